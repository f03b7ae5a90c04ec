/*
 * Enumerations for canvas, challenge, profile, program, robot, sync and user-mode states, plus the
 * platform endpoint lookup. Several are stored or compared as numbers, and some members are
 * aliases that share a value with an earlier member. Each member without an explicit value takes
 * the previous value plus one, so inserting a member shifts every later number and changes what
 * stored rows and numeric checks mean.
 */
namespace Sytavan.Edu.Models
{
    public enum EduCanvasType
    {
        BLOCK,
        TEXT,
        DRAW
    }

    public enum EduChallengeStatus
    {
        Incomplete,
        COMPLETE
    }

    public enum EduProfileType
    {
        none,
        Student,
        Instructor
    }

    public enum EduProgramStatus
    {
        None,
        Active,
        Private,
        PendingModeration,
        Moderated,
        Rejected,
        Offline
    }

    public enum ProgramLanguage
    {
        Unknown,
        JavaScript,
        Python,
        SytavanBlocks
    }

    /// <summary>Where a locally stored program came from; stored as its number.</summary>
    public enum ProgramRequestType
    {
        MyPrograms,
        SharedPrograms,
        ChallengePrograms,
        SytavanPrograms,
        Search,
        Sytavan,
        Workbook,
        LessonAttach,
        ProgramEditor,
        ClassmatesPrograms,
        FromClasscode,
        PublicPrograms,
        /// <summary>
        /// UpdateExisting, FromCloud, OFFLINE and LOCAL all equal MyPrograms (0), DRIVE equals
        /// SytavanPrograms (3) and USER equals ProgramEditor (8), so a stored number cannot tell
        /// them apart and ToString on a shared value may give any of its names.
        /// </summary>
        UpdateExisting = MyPrograms,
        FromCloud = MyPrograms,
        OFFLINE = MyPrograms,
        LOCAL = MyPrograms,
        DRIVE = SytavanPrograms,
        USER = ProgramEditor
    }

    /// <summary>The order is the XAML compiler's; 3 and 7 are the failed states.</summary>
    public enum RobotConnectionStatus
    {
        CONNECTED,
        DISCONNECTED,
        CONNECTING,
        FAILED,
        CORRUPT,
        UPDATING_FIRMWARE,
        BLE_NOT_READY,
        FAILED_IN_CHARGER,
        /// <summary>
        /// ERROR is FAILED_IN_CHARGER (7), so it counts as one of the two failed states.
        /// </summary>
        ERROR = FAILED_IN_CHARGER
    }

    public enum RobotFirmwareUpdateState
    {
        ACTIVE,
        COMPLETED,
        InstallationFailed,
        /// <summary>
        /// Required is ACTIVE (0), which is also the default of a new value.
        /// </summary>
        Required = ACTIVE
    }

    public enum RobotPowerLevel
    {
        Percent100To80,
        Percent79To60,
        Percent59To40,
        Percent39To20,
        Percent19To0,
        Percent0,
        Charging
    }

    public enum RobotPowerState
    {
        Unknown,
        Charging,
        Low,
        Critical
    }

    /// <summary>RobotManager disconnects the robot on value 7 (CriticalLowBattery).</summary>
    public enum RobotWarningState
    {
        LowBattery,
        ElectronicFuse,
        Overheating,
        CriticalOverheating,
        StallProtection,
        MotorFault,
        VersionTooLow,
        CriticalLowBattery,
        /// <summary>
        /// FirmwareUpdateFailure equals VersionTooLow (6) and WatchdogTimerReset equals
        /// ElectronicFuse (1); CriticalLowBattery keeps 7 only while no member is inserted above
        /// it.
        /// </summary>
        FirmwareUpdateFailure = VersionTooLow,
        WatchdogTimerReset = ElectronicFuse
    }

    /// <summary>Sync state of a local program; stored as its number.</summary>
    public enum SyncState
    {
        Synced,
        CreatePendingUpload,
        LocalDeleteIsPendingUpload,
        PutSyncState,
        /// <summary>
        /// SyncedWithUpdatablePlatform is Synced (0); PendingSync and ApiRequestedButFailed are
        /// CreatePendingUpload (1), so a row stored as 1 reads back as the same state for all three
        /// names.
        /// </summary>
        SyncedWithUpdatablePlatform = Synced,
        PendingSync = CreatePendingUpload,
        ApiRequestedButFailed = CreatePendingUpload
    }

    public enum TimeoutType
    {
        Default,
        Long
    }

    /// <summary>The user's sign-in mode; stored as its number.</summary>
    public enum UserMode
    {
        None,
        Unknown,
        Standard,
        Pro,
        Guest,
        Anonymous,
        SignedOut,
        Home,
        Personal,
        Classroom,
        ClassCodeNoAnon,
        School,
        Teacher,
        Student,
        Caregiver,
        Creative,
        Educator,
        EducatorStudent,
        GuardianTeacher,
        Instructor,
        PersonalTeacher,
        StudyHalLTI,
        /// <summary>
        /// Classcode and Child are Classroom (9); new modes belong after StudyHalLTI so that stored
        /// numbers keep their meaning.
        /// </summary>
        Classcode = Classroom,
        Child = Classroom
    }

    /// <summary>The platform the app talks to, as the user settings hold it.</summary>
    public static class EndpointConfiguration
    {
        public enum EndpointConfigurationType
        {
            Prod
        }

        /// <summary>The platform's base URL (host only, no trailing slash) for an endpoint.</summary>
        public static string GetBaseUrl(EndpointConfigurationType endpointConfiguration)
        {
            // Only a default branch exists, so every value, even a number cast outside the enum,
            // returns the same base URL.
            switch (endpointConfiguration)
            {
                default:
                    return "https://edu.vendor.example";
            }
        }
    }
}
