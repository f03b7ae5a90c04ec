/*
 * Holds the analytics event names as public string constants on EventName. Each value is a short
 * lower-case phrase with spaces between words. The class has no methods or state, and callers use
 * the constants by name. Because they are const, C# copies each value into every assembly that
 * references it at compile time, so changing a string means rebuilding those assemblies. The
 * identifier and its text are separate: renaming a constant leaves the string unchanged, and
 * editing the string leaves the name as it was.
 */
namespace LorveRix.EduAnalytics;

 public class EventName
    {
        /// <summary>
        /// Signing in and out are two separate past-tense phrases; the tap on the sign-in button
        /// further down is a different string, sign in tapped.
        /// </summary>
        public const string signedIn = "signed in";
        public const string signedOut = "signed out";
        public const string recordingUploaded = "recording uploaded";
        public const string activityCompleted = "activity completed";
        public const string activityStarted = "activity started";
        public const string assignmentViewed = "assignment viewed";
        public const string stepCompleted = "step completed";
        /// <summary>
        /// The two prompt review acceptances differ only in their last words, and the value writes
        /// appstore as one lower-case word even though the identifier splits it into two
        /// capitalised parts.
        /// </summary>
        public const string promptReviewEmailAccepted = "prompt review email accepted";
        public const string promptReviewAppStoreAccepted = "prompt review appstore accepted";
        /// <summary>
        /// Unlike most entries, this value is a single bare word with no verb.
        /// </summary>
        public const string error = "error";
        /// <summary>
        /// Filter and sort events exist for both programs and activities: four strings, each with
        /// the subject first and the action last.
        /// </summary>
        public const string programStarted = "program started";
        public const string programFilterApplied = "program filter applied";
        public const string programSortApplied = "program sort applied";
        public const string activityFilterApplied = "activity filter applied";
        public const string activitySortApplied = "activity sort applied";
        /// <summary>
        /// The tutorial program strings follow its steps: shown, named and opened here, plus
        /// tutorial program tapped further down under program name setting.
        /// </summary>
        public const string canvasTutorialFinished = "canvas tutorial finished";
        public const string tutorialProgramShown = "tutorial program shown";
        public const string tutorialProgramNamed = "tutorial program named";
        public const string tutorialProgramOpened = "tutorial program opened";
        public const string programCommentAdded = "program comment added";
        public const string sytavanProgramViewed = "sytavan program viewed";
        public const string myProgramViewed = "my program viewed";
        public const string programImported = "program imported";
        public const string instructorRegistered = "instructor registered"; // users
        /// <summary>
        /// Each user role, instructor, parent and student, has both a registered string and a
        /// separate registration completed string, six constants in all.
        /// </summary>
        public const string instructorRegistrationCompleted = "instructor registration completed";
        public const string parentRegistered = "parent registered";
        public const string parentRegistrationCompleted = "parent registration completed";
        public const string studentRegistered = "student registered";
        public const string studentRegistrationCompleted = "student registration completed";
        public const string appLaunched = "app launched";
        public const string assignmentApproved = "assignment approved";
        public const string activityCanceled = "activity canceled";
        public const string activityContinued = "activity continued";
        /// <summary>
        /// Flag events come in six kinds: comments on programs, media and activities, and the
        /// programs, media and activities themselves. Every one of these strings ends in flagged.
        /// </summary>
        public const string programCommentFlagged = "program comment flagged";
        public const string mediaCommentFlagged = "media comment flagged";
        public const string activityCommentFlagged = "activity comment flagged";
        public const string activityFlagged = "activity flagged";
        public const string mediaFlagged = "media flagged";
        public const string programFlagged = "program flagged";
        public const string newProgramCreated = "new program created";
        public const string activityProgramRemoved = "activity program removed";
        public const string activityProgramReplaced = "activity program replaced";
        public const string activityProgramReset = "activity program reset";
        /// <summary>
        /// Connecting a robot has two outcome strings here, succeeded and failed, with connect
        /// robot tapped and connect robot retry defined further down.
        /// </summary>
        public const string connectRobotSucceeded = "connect robot succeeded";
        public const string connectRobotFailed = "connect robot failed";
        public const string workUploaded = "work uploaded";
        public const string appUpdateTapped = "app update tapped";
        public const string activityProgramAttached = "activity program attached";
        public const string classAssignmentCanceled = "class assignment canceled";
        // page activity comments
        public const string activityCommentAdded = "activity comment added";
        // page activity-comments-community-activity, activity-comments-premium-activity, activity-comments-sytavan-activity
        public const string mediaCommentAdded = "media comment added";
        public const string activityCommunityViewed = "activity community viewed";
        public const string activitySytavanViewed = "activity sytavan viewed";
        public const string connectRobotTapped = "connect robot tapped";
        public const string connectRobotRetry = "connect robot retry";
        public const string editProfileTapped = "edit profile tapped";
        public const string programShared = "program shared";
        public const string manageClassesTapped = "manage classes tapped";

        // page: camera roll preview
        public const string mediaAttached = "media attached";
        public const string mediaLiked = "media liked";
        public const string programDeleted = "program deleted";
        public const string programDuplicated = "program duplicated";
        public const string programLiked = "program liked";
        public const string programSaved = "program saved";

        // page: camera-roll
        public const string cameraUploadTapped = "camera upload tapped";
        public const string shareButtonTapped = "share button tapped";
        public const string signInTapped = "sign in tapped";

        // page: camera
        public const string cameraProgramStarted = "camera program started";
        public const string cameraPhotoTapped = "camera photo tapped";
        public const string cameraVideoTapped = "camera video tapped";

        // program name setting
        public const string tutorialProgramTapped = "tutorial program tapped";
        public const string previewUploadTapped = "preview upload tapped";
        public const string activityLiked = "activity liked";
        public const string forgotPasswordTapped = "forgot password tapped";
        public const string signUpTapped = "sign up tapped";

        // firmware update offline
        public const string firmwareUpdateChecked = "firmware update checked";
        /// <summary>
        /// Firmware updates have checked, started, succeeded and failed strings; firmware critical
        /// update offline is a fifth, separate event.
        /// </summary>
        public const string firmwareUpdateStarted = "firmware update started";
        public const string firmwareUpdateSucceeded = "firmware update succeeded";
        public const string firmwareUpdateFailed = "firmware update failed";
        public const string firmwareCriticalUpdateOffline = "firmware critical update offline";

        public const string activityPremiumViewed = "activity premium viewed";

        public const string efuseFaultOccurred = "efuse fault occurred";
        public const string efuseStatusTripped = "efuse status tripped";
        public const string efuseCommandEnable = "efuse command enable";
        /// <summary>
        /// Here the identifier and the text differ: the name says Enable and Fail, the string says
        /// enabled and failed. Anything that matches on text must use the string, not the name.
        /// </summary>
        public const string efuseEnableCommandFail = "efuse enabled command failed";
        /// <summary>
        /// The three notify failures, for stall, fault and thermal, show the same mismatch: their
        /// names end in Fail while their strings end in failed.
        /// </summary>
        public const string enableMotorStallNotifyFail = "enable motor stall notify failed";
        public const string motorStallOccurred = "motor stall occurred";
        public const string enableMotorFaultNotifyFail = "enable motor fault notify failed";
        public const string motorFaultOccurred = "motor fault occurred";
        public const string motorFaultStatusTripped = "motor fault status tripped";
        public const string motorThermalWarningOccurred = "motor thermal warning occurred";
        public const string motorThermalCriticalOccurred = "motor thermal critical occurred";
        public const string enableMotorThermalNotifyFail = "enable motor thermal notify failed";

        public const string qrcodeTapped = "qrcode tapped";
        public const string qrcodeHelpTapped = "qrcode help tapped";
        /// <summary>
        /// Scan failure uses the word failed, while scan success keeps the noun success, so the two
        /// strings are not parallel in form.
        /// </summary>
        public const string qrcodeScanFail = "qrcode scan failed";
        public const string qrcodeScanSuccess = "qrcode scan success";

        public const string classroomSharedProgram = "classroom shared program";
        public const string classroomButtonClicked = "classroom button clicked";
        public const string homeButtonClicked = "home button clicked";

        public const string activityCode = "activity code";

        public const string findMyRobotPopup = "find my robot popup";
        public const string findMyRobotOnConnection = "find my robot on connection";
        /// <summary>
        /// Both text-to-speech strings start with activity though neither identifier does, and the
        /// toggle string says settings in the plural.
        /// </summary>
        public const string textToSpeechSettingToggle = "activity text to speech settings toggle";
        public const string textToSpeechButton = "activity text to speech button";
        public const string pageDrivingViewed = "page driving viewed";
        public const string noUserDataModeToggle = "no user data mode toggle";
        public const string disableCommunityActivitiesTabToggle = "disable community activities tab toggle";
        public const string multipleChoiceAssessment = "multiple choice assessment";
        public const string downloadProgram = "download program";
        public const string openProgram = "open program";

        public const string displayLibrary = "display library";

        /// <summary>
        /// These two strings carry an account management prefix followed by a dash, the only
        /// punctuation in any value of this class.
        /// </summary>
        public const string signInWithClassCode = "account management - sign in with class code";
        public const string signInWithAccount = "account management - sign in with account";

        /// <summary>
        /// The three drive display strings differ only in the word before selected: linked,
        /// unlinked or asset.
        /// </summary>
        public const string driveDisplayLinkedSelected = "drive display linked selected";
        public const string driveDisplayUnlinkedSelected = "drive display unlinked selected";
        public const string driveDisplayAssetSelected = "drive display asset selected";
        public const string convertLanguage = "convert language";
        public const string lessonAiButtonClicked = "lesson ai button clicked";
    }
