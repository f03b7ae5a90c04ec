/*
 * Lists screen and view names for the analytics layer as string constants on PageName, grouped
 * under comments by app area. Values are lower-case words joined by spaces, like the event names.
 * Several repeat a string in PropertyValue exactly: sign in, onboarding, assignments, activity
 * steps, program details and my programs. Code that compares only the text cannot tell which class
 * such a value came from.
 */
namespace LorveRix.EduAnalytics;

public class PageName
    {
        /// <summary>
        /// page and viewed are single generic words rather than the title of one screen, unlike the
        /// constants that follow them.
        /// </summary>
        public const string page = "page";
        public const string viewed = "viewed";
        public const string blank = "";

        // UB tablet web pages
        public const string onboarding = "onboarding";
        public const string about = "about";
        public const string troubleshooting = "troubleshooting";
        public const string blog = "blog";
        public const string javascriptWiki = "javascript wiki";

        public const string communityActivities = "community activities";
        public const string activityDetails = "activity details";
        public const string sytavanActivities = "sytavan activities";
        public const string premiumActivities = "premium activities";

        // activity
        public const string assignments = "assignments";
        public const string studentList = "student list";
        public const string classList = "class list";

        public const string activitySteps = "activity steps";
        public const string writeComment = "write comment";
        public const string drawCanvas = "draw canvas";
        public const string blockCanvas = "block canvas";
        public const string textCanvas = "text canvas";
        public const string videoRecorder = "video recorder";
        public const string addMedia = "add media";

        //dashboard
        public const string dashboard = "dashboard";
        public const string myFeed = "my feed";

        //profile
        public const string profile = "profile";
        public const string settings = "settings";
        public const string mediaDetails = "media details";
        public const string editDetails = "edit details";

        //programs
        public const string myPrograms = "my programs";
        public const string programDetails = "program details";
        public const string sytavanPrograms = "sytavan programs";

        // connect sytavan
        public const string reveal = "reveal";
        public const string chooseRobot = "choose robot";

        // drive
        public const string driving = "driving";

        // onboarding ui b
        public const string chooseAccountProvider = "choose account provider";
        public const string signIn = "sign in";
        public const string chooseType = "choose type";
        public const string studentAgeCheck = "student age check";
        /// <summary>
        /// The age check splits into under 13 and over 13 verify screens, with under 13 details as
        /// a separate screen; the age is written as digits inside each string.
        /// </summary>
        public const string under13Verify = "under 13 verify";
        public const string over13Verify = "over 13 verify";
        public const string parentVerify = "parent verify";
        public const string instructorVerify = "instructor verify";
        public const string instructorDetails = "instructor details";
        public const string studentDetails = "student details";
        public const string parentDetails = "parent details";
        public const string enterParentEmail = "enter parent email";
        public const string under13Details = "under 13 details";
        /// <summary>
        /// The string writes sso in lower case, though the identifier capitalises it.
        /// </summary>
        public const string googleSSOAboveAgeOfConsent = "google sso above age of consent";
        public const string subscribeToEmailUpdates = "subscribe to email updates";

        // robot
        public const string autoAim = "auto aim";
        public const string robotOptions = "robot options";
        public const string robotScanning = "robot scanning";

        // splash-screen
        public const string splashScreen = "splash screen";
        public const string camera = "camera";
        public const string cameraRoll = "camera roll";
        public const string cameraRollPreview = "camera roll preview";

        // help center
        public const string webBrowser = "web browser";
        public const string robotSensorData = "robot sensor data";

        public const string editProgram = "edit program";
        public const string gallery = "gallery";

        // Clever landing page
        public const string cleverLogin = "clever login";

        // check-for-update
        public const string updateFirmware = "update firmware";

        // workbook...
        public const string workbookActivities = "workbook activities";
        /// <summary>
        /// The identifier spells out three because a C# identifier cannot begin with a digit; the
        /// string itself starts with 3.
        /// </summary>
        public const string threeDModels = "3d models";
        public const string assignmentAnswers = "assignment answers";

        public const string assignmentNoProgramUploaded = "assignment no program uploaded";
        public const string locationRequirementExplanation = "location requirement explanation";

        // sensor playground
        public const string sensorDistance = "sensor distance";
        public const string sensorLocation = "sensor location";
        public const string sensorVelocity = "sensor velocity";
        public const string sensorOrientation = "sensor orientation";
        public const string sensorAccelerometer = "sensor accelerometer";
        public const string sensorGyroscope = "sensor gyroscope";
        public const string sensorColor = "sensor color";

        // help overlay
        public const string connectRobotHelp = "connect robot help";

        // qrcode page
        public const string qrcode = "qrcode scanning";

        //classroom
        public const string classroomMyActivities = "classroom my activities"; // class-membership-activities-page
        public const string classroomMyPrograms = "classroom my programs"; // class-membership-programs-page
        public const string classroomResources = "classroom resources"; // class-membership-professional-development-page
        public const string classroomClassmates = "classroom classmates"; // class-membership-student-rosters-page
    }
