namespace SyriDex.Models
{
    /// <summary>
    /// Where a program opened in the editors comes from.
    /// </summary>
    public enum EditorProgramType
    {
        USER_PROGRAM,
        SAMPLE_PROGRAM,
        EXPLORE_PROGRAM,
        EXPLORE_MEDIA,
        REMIX,
        LESSON,
        TEACHER_PROGRAM,
        CLASSMATES_PROGRAM,
        MY_PROGRAM = USER_PROGRAM
    }

    /// <summary>
    /// The kind of account being created.
    /// </summary>
    public enum SignUpUserType
    {
        NONE,
        LEARNER,
        YOUNGLEARNER,
        PARENT,
        TEACHER
    }

    public enum SensorGraphType
    {
        Location,
        Orientation,
        Gyroscope,
        Accelerometer,
        Velocity,
        Distance,
        AmbientLight,
        Color
    }

    /// <summary>
    /// The toggle of a sensor graph, one per data value (A to D).
    /// </summary>
    public enum GraphButtonState
    {
        ButtonA,
        ButtonB,
        ButtonC,
        ButtonD
    }

    /// <summary>
    /// How a lesson step is answered.
    /// </summary>
    public enum AnswerType
    {
        TEXT,
        QUIZ,
        CHECKBOX,
        MEDIA
    }
}
