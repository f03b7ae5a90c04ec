namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Leg action requested with PerformLegAction (sent as a byte).
    /// </summary>
    public enum R2LegActions : byte
    {
        STOP = 0,
        THREE_LEGS = 1,
        TWO_LEGS = 2,
        WADDLE = 3,
        HIDE = 4
    }

    /// <summary>
    /// Leg action the toy reports (GetLegAction, LegActionCompleteNotify); same numbering as R2LegActions.
    /// </summary>
    public enum R2DoLegActions : byte
    {
        STOPPED = 0,
        THREE_LEGS = 1,
        TWO_LEGS = 2,
        WADDLE = 3,
        HIDE = 4,
        TRANSITIONING = 5
    }
}
