namespace Sytavan.Edu.Helper.EventActions
{
    /// <summary>What the app tells a robot about the user's work (editors open, program running).</summary>
    public enum RobotStateEvent
    {
        ENTER_EDITORS,
        ENTER_PROGRAM,
        EXIT_PROGRAM
    }
}
