/*
 * Carries the status of a reply together with the ResetStrategies value decoded from its first
 * byte. Both are set in the constructor and read-only to outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class SetPendingUpdateForProcessorsResponseEventArgs : EventArgs
    {
        /// <summary>
        /// The value may be any byte cast to the enum, so it need not match a named member.
        /// </summary>
        public ResetStrategies ResetStrategyRecommendation { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        
        public SetPendingUpdateForProcessorsResponseEventArgs(IResponseStatus responseStatus, ResetStrategies resetStrategyRecommendation)
        {
            this.ResetStrategyRecommendation = resetStrategyRecommendation;
            this.ResponseStatus = responseStatus;
            
        }
    }
}
