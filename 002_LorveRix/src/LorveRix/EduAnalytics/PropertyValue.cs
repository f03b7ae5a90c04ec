namespace LorveRix.EduAnalytics;

 /// <summary>
 /// Holds the values that analytics properties can take, again as lower-case string constants. They
 /// are grouped into sign-in sources and user roles, canvas and program language kinds, content
 /// types, robot models, navigation places, operating systems and code conversion directions.
 /// Because the values are plain strings, comparisons against them are text comparisons, and a few
 /// values duplicate PageName strings exactly.
 /// </summary>
 public class PropertyValue
    {
        public const string signIn = "sign in";
        public const string onboarding = "onboarding";
        public const string verification = "verification";
        public const string clever = "clever";
        public const string google = "google";
        public const string guest = "guest";
        public const string learner = "learner";
        public const string educator = "educator";
        public const string parent = "parent";
        /// <summary>
        /// Yes and no are strings rather than booleans, so a reader must compare them as text.
        /// </summary>
        public const string yes = "yes";
        public const string no = "no";
        public const string profileDetails = "profile details";
        public const string canvas = "canvas";
        public const string assignments = "assignments";
        public const string programDetails = "program details";

        public const string activitySteps = "activity steps";
        public const string addButton = "add button";
        public const string addButtonDemo = "add button demo";
        public const string draw = "draw";
        public const string block = "block";
        public const string text = "text";
        /// <summary>
        /// The suffix is needed because virtual is a C# keyword and cannot be used as an identifier
        /// without the at sign.
        /// </summary>
        public const string virtual_type = "virtual";
        public const string javascript = "javascript";
        public const string python = "python";
        public const string none = "none";
        public const string unknown = "unknown";
        public const string program = "program";
        public const string activity = "activity";
        public const string media = "media";
        public const string newMedia = "new media";
        public const string signInGate = "sign in gate";
        public const string listView = "list view";
        public const string myPrograms = "my programs";
        public const string video = "video";
        public const string photo = "photo";
        public const string byMe = "by me";
        public const string myLikes = "my likes";
        public const string programStartFailed = "program start failed";

        /// <summary>
        /// Robot model strings mix two styles: some carry the sytavan prefix, while others use
        /// hyphenated names such as bb-8. The sprk value also ends in a plus sign.
        /// </summary>
        public const string sytavan = "sytavan";
        public const string sprk = "sytavan sprk+";
        public const string ollie = "ollie";
        public const string bb8 = "bb-8";
        public const string r2d2 = "r2-d2";
        public const string r2q5 = "r2-q5";
        public const string bb9e = "bb-9e";
        public const string mini = "sytavan mini";
        public const string bolt = "sytavan bolt";
        public const string rvr = "sytavan rvr";
        public const string bolt_plus = "sytavan bolt plus";

        /// <summary>
        /// classcode is a single word, while the class code sign-in event in EventName writes it as
        /// two.
        /// </summary>
        public const string classcode = "classcode";

        public const string home = "home";
        public const string classroom = "classroom";
        public const string teacher = "teacher";
        public const string classmates = "classmates";

        /// <summary>
        /// Each of the three operating system values ends in os with no space before it.
        /// </summary>
        public const string chromeos = "chromeos";
        public const string fireos = "fireos";
        public const string androidos = "androidos";

        public const string underage = "underage";

        /// <summary>
        /// One value per target language, each naming the direction of the conversion.
        /// </summary>
        public const string convertToPython = "convert to python";
        public const string convertToJavascript = "convert to javascript";

    }
