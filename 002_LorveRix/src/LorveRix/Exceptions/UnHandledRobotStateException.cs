/*
 * Reports a robot state machine trigger that the current state cannot handle. Besides the standard
 * exception constructors, it has one that formats the trigger and the state into its message.
 */
using System;
using LorveRix.StateMachine;

namespace LorveRix.Exceptions
{
    class UnHandledRobotStateException : Exception
    {
        public UnHandledRobotStateException()
        { }

        public UnHandledRobotStateException(string message)
            : base(message)
        { }

        public UnHandledRobotStateException(string message, Exception inner)
            : base(message, inner)
        { }

        public UnHandledRobotStateException(RobotState state, RobotTrigger trigger)
            : base($"RobotStateMachine unable to handle state trigger: {trigger} state: {state}")
        { }
    }
}
