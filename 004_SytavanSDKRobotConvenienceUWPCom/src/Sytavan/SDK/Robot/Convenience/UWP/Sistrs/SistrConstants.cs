/*
 * Character and string constants for the message text that SistrFactory builds and parses, in the
 * form "t:name(key=value;)". The three char constants fit the single type character written before
 * the colon. By prefix, the strings group into message names, argument keys and argument values.
 * Changing any text changes every message built with it, and ParseSistr splits on '(', ';' and '='
 * without escaping. A name, key or value containing those characters can therefore fail to survive
 * a round trip.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
    class SistrConstants
    {
        /// <summary>
        /// These are chars, not strings, because ParseSistr reads the type as the single character
        /// at index 0.
        /// </summary>
        public const char SistrTypeBridge = 'b';
        public const char SistrTypeConnection = 'c';
        public const char SistrTypeFirmware = 'f';

        /// <summary>
        /// Message names go between the colon and the opening parenthesis. A '(' inside a name
        /// would make the split on '(' yield more than two parts, and the parse would fail.
        /// </summary>
        public const string SistrNameConnect = "connecttoyds";
        public const string SistrNameDisconnectToy = "disconnecttoy";
        public const string SistrNameToyChangedState = "toychangedstate";
        public const string SistrNameGetBluetoothState = "getbthstate";
        public const string SistrNameForwardAllAsyncs = "forwardasyncs";

        public const string SistrNameCreate = "create";
        public const string SistrNameCreated = "created";
        public const string SistrNameDestroy = "destroy";
        public const string SistrNameDestroyed = "destroyed";
        public const string SistrNameStart = "start";
        public const string SistrNameStop = "stop";
        public const string SistrNameCancel = "cancel";
        public const string SistrNameReset = "reset";
        public const string SistrNameSucceeded = "succeeded";
        public const string SistrNameFailed = "failed";
        public const string SistrNameCancelled = "cancelled";
        public const string SistrNameProgress = "progress";
        public const string SistrNameWaiting = "waiting";
        public const string SistrNameInterrupt = "interrupt";
        public const string SistrNameMessagePump = "messagepump";
        public const string SistrNameSetToyFilter = "settoyfilter";
        public const string SistrNameLookForToys = "lookfortoys";
        public const string SistrNameStopLookForToys = "stoplookfortoys";
        public const string SistrNameToyFound = "toyfound";
        public const string SistrNameSetLogs = "setlogs";
        public const string SistrNameSleepAndDisconnect = "sleepanddisconnect";
        public const string SistrNameGetPairedClassicDevices = "getpairedclassic";
        public const string SistrNameSetCommandQueue = "setapicommandqueue";
        /// <summary>
        /// These two names use mixed case, unlike the lower-case names around them, so their exact
        /// casing is part of the text.
        /// </summary>
        public const string SistrNameLogMessage = "logMessage";
        public const string SistrNameLogErrorMessage = "logErrorMessage";
        /// <summary>
        /// This is the same text as SistrArgValue below, so one string serves both as a message
        /// name and as an argument key.
        /// </summary>
        public const string SistrNameValue = "value";

        /// <summary>
        /// Argument keys appear as key=value inside the parentheses. A key must not contain '=',
        /// since ParseSistr treats everything before the first '=' as the key.
        /// </summary>
        public const string SistrArgId = "id";
        public const string SistrArgType = "type";
        public const string SistrArgName = "name";
        public const string SistrArgMac = "mac";
        public const string SistrArgState = "state";
        /// <summary>
        /// Path arguments are carried inside the parentheses like any value. A path containing '('
        /// or ';' would not survive ParseSistr, which splits on both.
        /// </summary>
        public const string SistrArgNordicBinPath = "nordicbinpath";
        public const string SistrArgNordicDatPath = "nordicdatpath";
        public const string SistrArgNordicMetadataPath = "nordicmetadatapath";
        public const string SistrArgNordicBinString = "nordicbinstring";
        public const string SistrArgNordicDatString = "nordicdatsting";
        public const string SistrArgNordicMetadataString = "nordicmetadatastring";
        public const string SistrArgStBinPath = "stbinpath";
        public const string SistrArgStMetadataPath = "stmetadatapath";
        public const string SistrArgStBinString = "stbinstring";
        public const string SistrArgStMetadataString = "stmetadatastring";
        public const string SistrArgV1BinPath = "v1binpath";
        public const string SistrArgV1BinString = "v1binstring";
        public const string SistrArgAudioPath = "audiopath";
        public const string SistrArgAudioStartBlock = "audiostartblock";
        public const string SistrArgAudioImage = "audioimage";
        public const string SistrArgValue = "value";
        public const string SistrArgAnimationDataMapPath = "animationDataMapPath";
        public const string SistrArgAnimationDataPath = "animationDataPath";
        public const string SistrArgDiscoveryString = "ds";
        public const string SistrArgThrottle = "throttle";
        public const string SistrArgDelay = "delay";
        public const string SistrArgEnable = "enable";
        public const string SistrArgDisable = "disable";
        public const string SistrArgPrefixes = "prefixes";
        public const string SistrArgThreshold = "threshold";
        public const string SistrArgTimeout = "timeout";
        /// <summary>
        /// A base64 payload can end in '=' padding. That is safe as a value because ParseSistr
        /// keeps everything after the first '=', and the base64 alphabet has no ';' or '('.
        /// </summary>
        public const string SistrArgBase64Data = "base64data";

        /// <summary>
        /// Values for the arguments above. All of these are plain lower-case words, so none of them
        /// clashes with the parser's separators.
        /// </summary>
        public const string SistrValueLmq = "lmq";
        public const string SistrValueVd1 = "vd1";
        public const string SistrValueV1Robot = "v1robot";
        public const string SistrValueMini = "mini";
        public const string SistrValueBolt = "bolt";
        public const string SistrValueClassic = "classic";
        public const string SistrValueDisconnected = "disconnected";
        public const string SistrValueConnecting = "connecting";
        public const string SistrValueConnected = "connected";
        public const string SistrValueOff = "off";
        public const string SistrValueOn = "on";
        public const string SistrValueNotSupported = "notsupported";
        public const string SistrValueNotAuthorized = "notauthorized";
        public const string SistrValueAny = "any";
        public const string SistrValuePrefix = "prefix";
        public const string SistrValueProximity = "proximity";
    }
}
