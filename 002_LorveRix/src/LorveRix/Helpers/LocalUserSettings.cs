/*
 * Keeps the user's preferences and session data in the app's local settings store, with a typed
 * property for each value and one shared instance. Loading happens once when the instance is
 * created, and again whenever Refresh is called. Each value is read inside its own try block, so a
 * missing or unreadable entry falls back to a default without touching the others. Most fallbacks
 * are written back through the matching setter. Every setter updates the property first and then
 * writes the store, using the format the loader expects to read: plain values, an int for enums,
 * JSON strings, or composite values. Reset clears the session-related subset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Storage;
using static Sytavan.Edu.Models.EndpointConfiguration;
using Newtonsoft.Json;
using Sytavan.Edu.Models;
using Windows.UI;
using CommunityToolkit.WinUI.Helpers;
using Sytavan.Edu.Helper;

namespace LorveRix.Helpers
{
    public sealed class LocalUserSettings
    {
        // Instance holder for the singleton instance
        static readonly LocalUserSettings _localUserSettings = new LocalUserSettings();

        // The list of Constants stored in Local Storage
        readonly Constants Constants = new Constants();
        /// <summary>
        /// Every read and write in this class goes through this container, taken when the instance
        /// is built.
        /// </summary>
        ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;

        // The list of constants used by this local storage object 
        private const string DEFAULT_ROBOT_COLOR = "#0085CA";
        /// <summary>
        /// Default colour string used instead of DEFAULT_ROBOT_COLOR when the robot type's ToyType
        /// matches BOLT_PLUS.
        /// </summary>
        private const string DEFAULT_ROBOT_COLOR_BOLT_PLUS = "White";

        /// <summary>
        /// Used when no speed is stored, when the stored speed is unreadable, or when it is
        /// negative.
        /// </summary>
        const float USER_SPEED_DEFAULT = 1.0f;
        /// <summary>
        /// Upper end of the accepted volume range of 0 to 255.
        /// </summary>
        const Int16 USER_SPEAKER_VOLUME_DEFAULT = 255;
        /// <summary>
        /// Passed as a double to SetUserRobotColorBrightness when the stored brightness is missing,
        /// unreadable or negative.
        /// </summary>
        const float USER_COLOR_BRIGHTNESS_DEFAULT = 100.0f;

        // Singleton
        public static LocalUserSettings Instance
        {
            // Returns the instance built by the static initializer, whose constructor has already
            // loaded every setting.
            get { return _localUserSettings; }
        }

        // Setup the private constructor.
        LocalUserSettings()
        {
            // Runs while the static field is initialized, so the first access to Instance loads
            // all settings.
            LoadUserSettings();
        }

        /// <summary>
        /// Refresh the local storage
        /// </summary>
        /// <param name="refreshFromStorage">
        /// If true, read the storage again.  
        /// </param>
        public void Refresh(bool refreshFromStorage = true)
        {
            // With false nothing happens, and the cached properties stay as they are.
            if (refreshFromStorage)
            {
                LoadUserSettings();
            }
        }

        #region Getters / Setters

        public UserMode UserType { get; private set; }
        public RobotType UserRobotType { get; private set; }
        public float UserSpeed { get; private set; }
        public Int16 UserSpeakerVolume { get; private set; }
        public EduUserToken UserToken { get; private set; }

        public EduClassCode UserClassCode { get; private set; }
        public EduProfileType UserProfileType { get; private set; }

        /// <summary>
        /// Private cache for the colour string, filled lazily by GetUserRobotColor and set by
        /// SetRobotColor; LoadUserSettings does not touch it, so Refresh leaves it as it is.
        /// </summary>
        string UserRobotColor { get; set; }
        public double UserRobotColorBrightness { get; private set; }
        public string AnlalyticsUser { get; private set; }

        public DateTimeOffset LastPlatformRefresh { get; private set; }
        public DateTimeOffset LastMyProgramsRefresh { get; private set; }

        /// <summary>
        /// Has the user accepted the terms of use?
        /// </summary>
        public bool UserAcceptedTermsOfUse{ get; private set; }

        /// <summary>
        /// Should the Getting Started flow be present for the user?
        /// </summary>
        public bool GettingStartedEnabled { get; private set; }

        /// <summary>
        /// Which endpoint configuration to use
        /// </summary>
        public EndpointConfigurationType EndpointConfiguration { get; private set; }

        /// <summary>
        /// Is the Robot Display Linked - CommAPI connection has occured at least once
        /// </summary>
        public bool IsRobotDisplayLinked { get; private set; }

        public LorveRix.Display.DisplayManifest RobotDisplayImage { get; private set; }

        /// <summary>
        /// Gets the users preferred language for code blocks and programs from 
        /// how the User last edited a Program
        /// </summary>
        public ProgramLanguage PreferredLanguage { get; private set; }

        /// <summary>
        /// Gets or sets the current sytavan bot configuration, if there is one.
        /// </summary>
        public SytavanBotConfig SytavanBotConfig { get; private set; }

        #endregion

        /// <summary>
        /// Reads each setting in turn into its property. A wrong stored type makes the unboxing
        /// cast throw, and the catch for that setting then applies its default. Settings without a
        /// fallback on a missing key (robot type, token) keep their previous values during a
        /// Refresh.
        /// </summary>
        private void LoadUserSettings()
        {
            if (!localSettings.Values.ContainsKey(Constants.USER_TYPE))
                InitializeNewUser();
            try
            {
                // A missing user type becomes Standard, and the setter writes it so that later
                // loads find the key.
                if (!localSettings.Values.ContainsKey(Constants.USER_TYPE))
                    SetUserType(UserMode.Standard);
                else
                {
                    // Stored as an int by SetUserType; it is cast back without checking that the
                    // value is a defined UserMode.
                    int storedLoginMode = (int)localSettings.Values[Constants.USER_TYPE];
                    UserType = (UserMode)storedLoginMode;
                }
            }
            catch
            {
                SetUserType(UserMode.Standard);
            }
            Logger.Instance.Debug("UserType: UserType");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.USER_SPEED))
                    SetUserSpeed(USER_SPEED_DEFAULT);
                else
                    UserSpeed = (float)localSettings.Values[Constants.USER_SPEED];
                if (UserSpeed < 0)
                {
                    SetUserSpeed(USER_SPEED_DEFAULT);
                }
            }
            catch
            {
                SetUserSpeed(USER_SPEED_DEFAULT);
            }


            Logger.Instance.Debug($"UserSpeed: {UserSpeed}");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.USER_SPEAKER_VOLUME))
                    SetUserSpeakerVolume(USER_SPEAKER_VOLUME_DEFAULT);
                else
                    UserSpeakerVolume = (short)localSettings.Values[Constants.USER_SPEAKER_VOLUME];
                // Example: a stored 300 cannot fit a short and would fail the cast above, while a
                // stored -1 reaches this check and is replaced by 255.
                if (UserSpeakerVolume < 0 || UserSpeakerVolume > 255)
                {
                    SetUserSpeakerVolume(USER_SPEAKER_VOLUME_DEFAULT);
                }
            }
            catch
            {
                SetUserSpeakerVolume(USER_SPEAKER_VOLUME_DEFAULT);
            }

            Logger.Instance.Debug($"UserSpeakerVolume: {UserSpeakerVolume}");

            try
            {
                // Robot type is JSON written by SetUserRobotType. With no key, or when parsing
                // fails, nothing is assigned and no default is written, so the property stays null
                // on first load.
                if (localSettings.Values.ContainsKey(Constants.ROBOT_TYPE))
                {
                    UserRobotType = JsonConvert.DeserializeObject<RobotType>(localSettings.Values[Constants.ROBOT_TYPE] as string);
                    Logger.Instance.Debug($"UserRobotType: {UserRobotType}");

                }
            }
            catch
            {
            }
            try
            {
                if (localSettings.Values.ContainsKey(Constants.USER_TOKEN))
                {
                    // this could be the older type string
                    if (localSettings.Values[Constants.USER_TOKEN] is string)
                    {
                        // The plain-string form gets the load time as its expiry and MinValue as
                        // LastUpdated. It is not rewritten as a composite here, so it stays a
                        // string in storage until SetUserToken is called.
                        UserToken = new EduUserToken()
                        {
                            Token = (string)localSettings.Values[Constants.USER_TOKEN],
                            ExpirationDate = System.DateTimeOffset.Now,
                            LastUpdated = DateTimeOffset.MinValue
                        };
                    }
                    else
                    {
                        // A stored value of any other type throws here, and the catch removes the
                        // token; with no key at all, the property is left unchanged.
                        ApplicationDataCompositeValue composite = (ApplicationDataCompositeValue)localSettings.Values[Constants.USER_TOKEN];
                        if (composite != null)
                        {
                            UserToken = new EduUserToken();
                            UserToken.Token = (string)composite["user_token"];
                            UserToken.ExpirationDate = (DateTimeOffset)composite["user_token_expiry"];
                            UserToken.LastUpdated = (DateTimeOffset)composite["user_token_last_update"];
                        }
                        else
                        {
                            SetUserToken((EduUserToken)null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error getting UserToken from local storage");
                SetUserToken((EduUserToken)null);
            }

            try
            {
                // Stored as JSON by SetUserProfileType; a missing key maps to none without writing
                // it.
                if (localSettings.Values.ContainsKey(Constants.USER_PROFILE_TYPE))
                    UserProfileType = JsonConvert.DeserializeObject<EduProfileType>(localSettings.Values[Constants.USER_PROFILE_TYPE] as string);
                else
                    UserProfileType = EduProfileType.none;
            }
            catch
            {
                UserProfileType = EduProfileType.none;
            }

            try
            {
                // SetClasscode with a null code removes the key and sets the property to null, so
                // "no class code" is a null property rather than an empty object.
                if (!localSettings.Values.ContainsKey(Constants.CLASSCODE))
                {
                    SetClasscode(0, null, null);
                }
                else
                {
                    ApplicationDataCompositeValue composite = (ApplicationDataCompositeValue)localSettings.Values[Constants.CLASSCODE];
                    if (composite != null)
                    {
                        UserClassCode = new EduClassCode();
                        // The unboxing cast needs a long, which SetClasscode writes because its id
                        // parameter is a long.
                        UserClassCode.ClassCodeId = (long)composite["classcodeid"];
                        UserClassCode.ClassCode = (string)composite["classcode"];
                        UserClassCode.Name = (string)composite["classcodename"];
                    }
                    else
                    {
                        SetClasscode(0, null, null);
                    }
                }
            }
            catch
            {
                SetClasscode(0, null, null);
            }

            try
            {
                // The id is created once and persisted, so it stays the same across launches until
                // CreateAnalyticsUser is called again.
                if (!localSettings.Values.ContainsKey(Constants.ANALYTICS_USER))
                {
                    CreateAnalyticsUser();
                }
                else
                {
                    AnlalyticsUser = (string)localSettings.Values[Constants.ANALYTICS_USER];
                }
            }
            catch
            {
                CreateAnalyticsUser();
            }
            try
            {
                // The refresh times are stored as DateTimeOffset.Ticks, which count local clock
                // time without the offset. They are rebuilt with the current offset, so the clock
                // time read back matches the one saved even if the offset has changed since.
                if (!localSettings.Values.ContainsKey(Constants.LAST_PLATFORM_REFRESH))
                    SetLastPlatformRefresh(DateTimeOffset.MinValue);
                else
                    LastPlatformRefresh = new DateTimeOffset((long)localSettings.Values[Constants.LAST_PLATFORM_REFRESH], DateTimeOffset.Now.Offset);
            }
            catch
            {
                SetLastPlatformRefresh(DateTimeOffset.MinValue);
            }
            try
            {
                if (!localSettings.Values.ContainsKey(Constants.LAST_MY_PROGRAMS_REFRESH))
                    SetLastMyProgramsRefresh(DateTimeOffset.MinValue);
                else
                    LastMyProgramsRefresh = new DateTimeOffset((long)localSettings.Values[Constants.LAST_MY_PROGRAMS_REFRESH], DateTimeOffset.Now.Offset);
            }
            catch
            {
                SetLastMyProgramsRefresh(DateTimeOffset.MinValue);
            }
            try
            {
                // Defaults apply only when the key is missing or unreadable: terms not accepted,
                // getting started enabled, display not linked; each is written back.
                if (!localSettings.Values.ContainsKey(Constants.USER_TERMS_OF_USER))
                    SetAcceptedTermsOfUse(false);
                else
                    UserAcceptedTermsOfUse = (bool)localSettings.Values[Constants.USER_TERMS_OF_USER];
            }
            catch
            {
                SetAcceptedTermsOfUse(false);
            }
            Logger.Instance.Debug($"UserAcceptedTermsOfUse: {UserAcceptedTermsOfUse}");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.GETTING_STARTED_ENABLE))
                    SetGettingStartedEnabled(true);
                else
                    GettingStartedEnabled = (bool)localSettings.Values[Constants.GETTING_STARTED_ENABLE];
            }
            catch
            {
                SetGettingStartedEnabled(true);
            }
            Logger.Instance.Debug($"GettingStartedEnabled: {GettingStartedEnabled}");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.ROBOT_DISPLAY_LINKED))
                    SetRobotDisplayLinked(false);
                else
                    IsRobotDisplayLinked = (bool)localSettings.Values[Constants.ROBOT_DISPLAY_LINKED];
            }
            catch
            {
                SetRobotDisplayLinked(false);
            }
            Logger.Instance.Debug($"IsRobotDisplayLinked: {IsRobotDisplayLinked}");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.ROBOT_DISPLAY_IMAGE))
                    SetRobotDisplayImage(null);
                else
                {
                    // Stored as JSON by SetRobotDisplayImage; a parse failure clears both the
                    // property and the key.
                    string manifestString = (string)localSettings.Values[Constants.ROBOT_DISPLAY_IMAGE];
                    RobotDisplayImage = JsonConvert.DeserializeObject<LorveRix.Display.DisplayManifest>(manifestString);
                }
            }
            catch (Exception ex)
            {
                SetRobotDisplayImage(null);
            }

            // Logs -1 when there is no display manifest.
            Logger.Instance.Debug($"RobotDisplayImage: {RobotDisplayImage?.FirmwareId ?? -1}");

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.PREFERRED_LANGUAGE))
                    SetPreferredLanguage(ProgramLanguage.JavaScript);
                else
                {
                    // Stored as an int; a missing or unreadable value becomes JavaScript and is
                    // written back.
                    int storedLanguage = (int)localSettings.Values[Constants.PREFERRED_LANGUAGE];
                    PreferredLanguage = (ProgramLanguage)storedLanguage;
                }
            }
            catch
            {
                SetPreferredLanguage(ProgramLanguage.JavaScript);
            }
            Logger.Instance.Debug($"PreferredLanguage: {PreferredLanguage}");
            try
            {
                // Falls back to Prod without writing it, so the key stays absent until
                // SetEndpointConfiguration is called.
                if (localSettings.Values.ContainsKey(Constants.ENDPOINT_CONFIGURATION))
                {
                    EndpointConfiguration = JsonConvert.DeserializeObject<EndpointConfigurationType>(localSettings.Values[Constants.ENDPOINT_CONFIGURATION] as string);
                }
                else
                {
                    EndpointConfiguration = EndpointConfigurationType.Prod;
                }
            }
            catch
            {
                EndpointConfiguration = EndpointConfigurationType.Prod;

            }

            try
            {
                if (!localSettings.Values.ContainsKey(Constants.USER_ROBOT_COLOR_BRIGHTNESS))
                    SetUserRobotColorBrightness(USER_COLOR_BRIGHTNESS_DEFAULT);
                else
                    UserRobotColorBrightness = (double)localSettings.Values[Constants.USER_ROBOT_COLOR_BRIGHTNESS];
                if (UserRobotColorBrightness < 0f)
                {
                    SetUserRobotColorBrightness(USER_COLOR_BRIGHTNESS_DEFAULT);
                }
            }
            catch
            {
                SetUserRobotColorBrightness(USER_COLOR_BRIGHTNESS_DEFAULT);
            }
            Logger.Instance.Debug($"UserRobotColorBrightness: {UserRobotColorBrightness}");

            try
            {
                // Stored as JSON; a missing key or a parse failure sets the property to null and
                // removes the key.
                if (!localSettings.Values.ContainsKey(Constants.SYTAVAN_BOT_CONFIG))
                    SetSytavanBotConfig(null);
                else
                {
                    string botConfigJson = (string)localSettings.Values[Constants.SYTAVAN_BOT_CONFIG];
                    SytavanBotConfig = JsonConvert.DeserializeObject<SytavanBotConfig>(botConfigJson);
                }
            }
            catch (Exception ex)
            {
                SetSytavanBotConfig(null);
            }
            Logger.Instance.Debug($"SytavanBotConfig: {SytavanBotConfig?.Enabled ?? false}");
        }


        private void InitializeNewUser()
        {
        }

        public bool IsUserInClasscodeMode()
        {
            // Checks Instance, which is this same object. Only Classcode counts; ClassCodeNoAnon
            // returns false.
            if (Instance.UserType == UserMode.Classcode)
                return true;
            return false;
        }

        /// <summary>
        /// A null or empty code clears the stored class code and ignores the id and name. Otherwise
        /// the three fields go into one composite under the keys that LoadUserSettings reads.
        /// </summary>
        public void SetClasscode(long classCodeId, string classCode, string name)
        {
            if (string.IsNullOrEmpty(classCode))
            {
                localSettings.Values.Remove(Constants.CLASSCODE);
                UserClassCode = null;
                return;
            }
            UserClassCode = new EduClassCode()
            {
                ClassCode = classCode,
                ClassCodeId = classCodeId,
                Name = name
            };

            ApplicationDataCompositeValue composite = new ApplicationDataCompositeValue();
            composite["classcodeid"] = UserClassCode.ClassCodeId;
            composite["classcode"] = UserClassCode.ClassCode;
            composite["classcodename"] = UserClassCode.Name;
            localSettings.Values[Constants.CLASSCODE] = composite;
        }

        /// <summary>
        /// An empty string clears the token. Otherwise both the expiry and the last-update time are
        /// set to now before storing it as a composite.
        /// </summary>
        public void SetUserToken(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                SetUserToken((EduUserToken)null);
                return;
            }

            SetUserToken(new EduUserToken()
            {
                Token = token,
                ExpirationDate = DateTimeOffset.Now,
                LastUpdated = DateTimeOffset.Now
            });
        }

        public void SetUserToken(EduUserToken eduUserToken)
        {
            // The property is set before the null check, so null clears both the property and the
            // stored key.
            UserToken = eduUserToken;

            if (eduUserToken == null)
            {
                localSettings.Values.Remove(Constants.USER_TOKEN);
                return;
            }
            // Stored as a composite whose three keys must match the ones LoadUserSettings reads.
            ApplicationDataCompositeValue composite = new ApplicationDataCompositeValue();
            composite["user_token"] = UserToken.Token;
            composite["user_token_expiry"] = UserToken.ExpirationDate;
            composite["user_token_last_update"] = UserToken.LastUpdated;

            localSettings.Values[Constants.USER_TOKEN] = composite;
        }

        /// <summary>
        /// With a value, that mode is stored. With null the current mode is promoted: Classcode
        /// becomes ClassCodeNoAnon, and any other mode, Standard included, becomes Pro. Stored as
        /// an int, which the loader casts back.
        /// </summary>
        public void SetUserType(UserMode? userMode)
        {
            if (userMode.HasValue)
            {
                UserType = userMode.Value;
            }
            else
            {
                if (UserType == UserMode.Classcode)
                    UserType = UserMode.ClassCodeNoAnon;
                else
                    UserType = UserMode.Pro;
            }
            localSettings.Values[Constants.USER_TYPE] = (int)UserType;
        }

        public void SetUserSpeed(float speed)
        {
            UserSpeed = speed;
            // Stored as a float, the type the loader's unboxing cast expects.
            localSettings.Values[Constants.USER_SPEED] = speed;
        }
        public void SetUserSpeakerVolume(short volume)
        {
            UserSpeakerVolume = volume;
            localSettings.Values[Constants.USER_SPEAKER_VOLUME] = volume;
        }

        /// <summary>
        /// Finds the colour from the cached string, then from storage, then from a default chosen
        /// by robot type. The default is neither cached nor stored, so it follows later changes to
        /// the robot type. The chosen string, either a hex value or a colour name, is parsed by
        /// ColorHelper.ToColor.
        /// </summary>
        public Color GetUserRobotColor()
        {

            string robotColorString = UserRobotColor;
            if (string.IsNullOrEmpty(robotColorString))
            {
                try
                {
                    if (localSettings.Values.ContainsKey(Constants.USER_ROBOT_COLOR))
                    {
                        robotColorString = (string)localSettings.Values[Constants.USER_ROBOT_COLOR];
                        // Caches the stored string so that later calls skip the storage lookup.
                        UserRobotColor = robotColorString;

                    }
                }
                catch
                {
                }
                //If we still don't have a robotColor, set it to the default.
                if (string.IsNullOrEmpty(robotColorString))
                {
                    // Compares only the ToyType, so any RobotType with BOLT_PLUS's toy type gets
                    // the Bolt Plus default.
                    if (UserRobotType != null && UserRobotType.ToyType == RobotType.BOLT_PLUS.ToyType)
                    {
                        robotColorString = DEFAULT_ROBOT_COLOR_BOLT_PLUS;
                    }
                    else
                    {
                        robotColorString = DEFAULT_ROBOT_COLOR;
                    }
                }
            }

            Logger.Instance.Debug("LocalUserSettings.GetUserRobotColor - userColor: " + robotColorString);

            return ColorHelper.ToColor(robotColorString);
        }

        /// <summary>
        /// Has no effect while no robot type is set; neither the cache nor storage is changed.
        /// </summary>
        public void SetRobotColor(string userColor)
        {
            if (UserRobotType != null)
            {
                Logger.Instance.Debug("LocalUserSettings.SetRobotColor - userColor: " + userColor);
                localSettings.Values[Constants.USER_ROBOT_COLOR] = userColor;
                UserRobotColor = userColor;
            }
        }

        public void SetRobotColor(double hue, double saturation, double brightness)
        {
            // Converts HSV to a colour and then to a hex string, which then goes through the
            // string overload with its robot-type check.
            SetRobotColor(ColorHelper.ToHex(ColorHelper.FromHsv(hue, saturation, brightness)));
        }

        public void SetUserRobotType(RobotType robotType)
        {
            UserRobotType = robotType;
            // Stored as JSON, which LoadUserSettings parses back; a null robot type is written as
            // JSON null.
            localSettings.Values[Constants.ROBOT_TYPE] = JsonConvert.SerializeObject(robotType);
        }

        public void SetUserProfileType(EduProfileType? profileType)
        {
            // Null maps to none, which is stored as well, so Reset leaves an explicit none in
            // storage.
            UserProfileType = profileType ?? EduProfileType.none;
            localSettings.Values[Constants.USER_PROFILE_TYPE] = JsonConvert.SerializeObject(UserProfileType);
        }

        public void SetLastPlatformRefresh(DateTimeOffset? lastPlatformRefresh)
        {
            LastPlatformRefresh = lastPlatformRefresh ?? DateTimeOffset.MinValue;
            // Only Ticks are stored; the offset is reapplied from the current time zone when
            // loading.
            localSettings.Values[Constants.LAST_PLATFORM_REFRESH] = LastPlatformRefresh.Ticks;
        }

        public void SetLastMyProgramsRefresh(DateTimeOffset? lastRefresh)
        {
            LastMyProgramsRefresh = lastRefresh ?? DateTimeOffset.MinValue;
            localSettings.Values[Constants.LAST_MY_PROGRAMS_REFRESH] = LastMyProgramsRefresh.Ticks;
        }

        /// <summary>
        /// Builds an id from "win-" plus the current tick count plus a random int. Example: ticks
        /// 1000 and a random value of -300 give "win-700". It always overwrites the stored id, so
        /// each call makes AnalyticsService build a new service on its next track.
        /// </summary>
        public void CreateAnalyticsUser()
        {
            Random r = new Random();
            AnlalyticsUser = string.Format("win-{0}", DateTimeOffset.Now.Ticks + r.Next(int.MinValue, int.MaxValue));
            localSettings.Values[Constants.ANALYTICS_USER] = AnlalyticsUser;
        }

        public void SetAcceptedTermsOfUse(bool accepted)
        {
            UserAcceptedTermsOfUse = accepted;
            localSettings.Values[Constants.USER_TERMS_OF_USER] = UserAcceptedTermsOfUse;
        }
        public void SetGettingStartedEnabled(bool enabled)
        {
            GettingStartedEnabled = enabled;
            localSettings.Values[Constants.GETTING_STARTED_ENABLE] = GettingStartedEnabled;
        }
        public void SetRobotDisplayLinked(bool linked)
        {
            IsRobotDisplayLinked = linked;
            localSettings.Values[Constants.ROBOT_DISPLAY_LINKED] = IsRobotDisplayLinked;
        }

        public void SetRobotDisplayImage(LorveRix.Display.DisplayManifest manifest)
        {
            // A null manifest removes the key instead of storing JSON null, which the loader
            // treats the same as a missing key.
            if (manifest == null)
            {
                RobotDisplayImage = null;
                localSettings.Values.Remove(Constants.ROBOT_DISPLAY_IMAGE);
            }
            else
            {
                RobotDisplayImage = manifest;
                string manifestString = JsonConvert.SerializeObject(manifest);
                localSettings.Values[Constants.ROBOT_DISPLAY_IMAGE] = manifestString;
            }
        }

        public void SetPreferredLanguage(ProgramLanguage language)
        {
            PreferredLanguage = language;
            // Stored as an int, which the loader casts back to ProgramLanguage.
            localSettings.Values[Constants.PREFERRED_LANGUAGE] = (int)language;
        }

        public void SetEndpointConfiguration(EndpointConfigurationType endpointConfiguration)
        {
            EndpointConfiguration = endpointConfiguration;
            // Stored as JSON, which the loader parses with JsonConvert.
            localSettings.Values[Constants.ENDPOINT_CONFIGURATION] = JsonConvert.SerializeObject(EndpointConfiguration);
        }

        public void SetUserRobotColorBrightness(double brightness)
        {
            UserRobotColorBrightness = brightness;
            localSettings.Values[Constants.USER_ROBOT_COLOR_BRIGHTNESS] = brightness;
        }

        /// <summary>
        /// Null removes the key; otherwise the config is stored as JSON, the form the loader reads.
        /// </summary>
        public void SetSytavanBotConfig(SytavanBotConfig config)
        {
            if (config == null)
            {
                SytavanBotConfig = null;
                localSettings.Values.Remove(Constants.SYTAVAN_BOT_CONFIG);
            }
            else
            {
                SytavanBotConfig = config;
                string configString = JsonConvert.SerializeObject(config);
                localSettings.Values[Constants.SYTAVAN_BOT_CONFIG] = configString;
            }
        }

        /// <summary>
        /// Clears the token, both refresh times, the class code and the profile type, and turns
        /// Getting Started back on. User type, robot type and colour, speed, volume, analytics id,
        /// terms acceptance, endpoint and display settings are left unchanged.
        /// </summary>
        public void Reset()
        {
            SetUserToken((EduUserToken)null);
            SetLastPlatformRefresh(null);
            SetLastMyProgramsRefresh(null);
            SetClasscode(0, null, null);
            SetUserProfileType(null);
            SetGettingStartedEnabled(true);
        }

    }

}
