/*
 * Keeps the drive screen's bindable state in step with the robot that RobotManager reports as
 * connected, and pushes the user's display and LED choices back to it. Connection events, Show and
 * the constructor all call UpdateRobotContent. It reads the toy's RobotType and queues updates on
 * the captured dispatcher for the texts, icons, aim animation and feature flags. SetDisplayImage,
 * SetRobotUserColor and SetBrightness send values through RobotManager, persist them through
 * LocalUserSettings and update the preview properties on the UI thread. The saved "linked" setting
 * decides whether a BoltPlus preview shows the LED colour or the saved image or animation.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI.Dispatching;
using LorveRix.Display;
using SyriDex.Helpers;
using Sytavan.Edu.Models;
using LorveRix.Helpers;
using LorveRix.Manager;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml;
using SkiaSharp;
using System;
using Microsoft.UI.Xaml.Media;
using Windows.Media.Core;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Html2Markdown;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices.ComTypes;
using LorveRix.StateMachine;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace SyriDex.ViewModels
{
    /// <summary>
    /// Property setters go through SetProperty, so a binding is notified only when a value actually
    /// changes; most writes happen inside dispatcher callbacks rather than on the caller's thread.
    /// </summary>
    public class DriveViewModel : ObservableObject
    {
        /// <summary>
        /// Static initializers run once, on first use of the type, so Application.Current and its
        /// resources must already exist by then.
        /// </summary>
        private static Windows.UI.Color spkrBlack = (Windows.UI.Color)Application.Current.Resources["sprk_black_color"];
        private static Random _rnd = new Random();
        /// <summary>
        /// Computed once from RobotManager at type initialization, so later changes in what
        /// GetDefaultImageUrl returns do not reach this path.
        /// </summary>
        private static string _defaultDisplayImage = "ms-appx:///Images/" + RobotManager.Instance.GetDefaultImageUrl();
        private static string _defaultDisplayLinkedImage = "ms-appx:///Images/icon_linked.svg";
        private static string _defaultDisplayDetachedImage = "ms-appx:///Images/icon_detached.svg";
        private static string _defaultDisplayAnimation = "ms-appx:///Images/boltplus_animations/animations/source_lottie/roboteye-blink.json";
        /// <summary>
        /// Passed as the alpha argument of every SetRobotColor call, so the robot always receives a
        /// fully opaque colour.
        /// </summary>
        private const byte MAX_ALPHA = 255;
        /// <summary>
        /// GetForCurrentThread returns null on a thread without a dispatcher queue. SetBrightness
        /// and SetRobotUserColor use ?. and then simply skip their UI updates.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        /// <summary>
        /// Filled in the constructor and read only by SetRandomDisplayImage.
        /// </summary>
        private List<DisplayManifest> _driveManifestList;
        private string _driveText;
        private bool _isCalibrating = false;
        private bool _isAimingSupported;
        private bool _isBoostAndSlowSupported;
        private bool _isDrivingViewVisible = true;
        private string _placeRobotText;
        private string _placeRobotImageUrl = "ms-appx:///Images/Robots/sytavan_aim_icon.png";
        private string _aimRobotText;
        private string _aimRobotTitle;
        private string _aimRobotImageurl = "ms-appx:///Images/Robots/sytavan_rotate_icon.png";
        private string robotDriveIcon = "ms-appx:///Images/Robots/sytavan_black.png";
        private bool _showRobotDisplay;

        private string aimAnimationUrl = "ms-appx:///Animations/rvr-aim.json";

        private bool _canSetColor = true;
        private bool _showRobotDisplayImage = false;
        private bool _showRobotDisplayAnimation = false;
        private string _displayImage = _defaultDisplayImage;
        private string _displayAnimation = _defaultDisplayAnimation;
        /// <summary>
        /// Starts with the detached icon; SetRobotUserColor switches it to the linked icon once the
        /// saved setting says the display is linked.
        /// </summary>
        private string _displayLinkedImage = _defaultDisplayDetachedImage;
        private string _displayBackground = spkrBlack.ToHex();
        private string _displayBorderBackground = spkrBlack.ToHex();
        private string _ledColorTitle;
        private string _display;
        /// <summary>
        /// Percent scale, where 100 means full brightness; SetBrightness and SetRobotUserColor both
        /// divide by 100.
        /// </summary>
        private double _brightness = 100.0;
        /// <summary>
        /// ARGB hex. Alpha 00 leaves the preview uncovered; SetBrightness raises it as brightness
        /// drops.
        /// </summary>
        private string _brightnessOverlay = "#00000000";
        private string _robotImageUrl = RobotType.SYTAVAN.ChooseRobotIconPath;
        private bool _showRobotAimAnimation;

        public event EventHandler RobotConnected;
        public event EventHandler RobotDisconnected;

        public string DriveText
        {
            get => _driveText;
            set => SetProperty(ref _driveText, value);
        }

        public bool IsCalibrating
        {
            get => _isCalibrating;
            set
            {
                // DriveText is rewritten on every assignment, even when the flag keeps its value,
                // so it follows the current localized string.
                DriveText = value ? "aiming".GetLocalized("Resources") : "drive".GetLocalized("Resources");

                SetProperty(ref _isCalibrating, value);
            }
        }

        public bool IsDrivingViewVisible
        {
            get => _isDrivingViewVisible;
            set => SetProperty(ref _isDrivingViewVisible, value);
        }

        public bool IsAimingSupported
        {
            get => _isAimingSupported;
            set => SetProperty(ref _isAimingSupported, value);
        }

        public bool IsBoostAndSlowSupported
        {
            get => _isBoostAndSlowSupported;
            set => SetProperty(ref _isBoostAndSlowSupported, value);
        }

        public string PlaceRobotText
        {
            get => _placeRobotText;
            set => SetProperty(ref _placeRobotText, value);
        }

        public string PlaceRobotImageUrl
        {
            get => _placeRobotImageUrl;
            set => SetProperty(ref _placeRobotImageUrl, value);
        }

        public string AimRobotText
        {
            get => _aimRobotText;
            set => SetProperty(ref _aimRobotText, value);
        }

        public string AimRobotTitle
        {
            get => _aimRobotTitle;
            set => SetProperty(ref _aimRobotTitle, value);
        }

        public string AimRobotImageUrl
        {
            get => _aimRobotImageurl;
            set => SetProperty(ref _aimRobotImageurl, value);
        }

        public string RobotDriveIcon
        {
            get => robotDriveIcon;
            set => SetProperty(ref robotDriveIcon, value);
        }

        public string AimAnimationUrl
        {
            get => this.aimAnimationUrl;
            set => SetProperty(ref this.aimAnimationUrl, value);
        }

        public bool CanSetColor
        {
            get => _canSetColor;
            set => SetProperty(ref _canSetColor, value);
        }

        // Displays
        public string DisplayImage
        {
            get => _displayImage;
            set => SetProperty(ref _displayImage, value);
        }

        public string DisplayAnimation
        {
            get => _displayAnimation;
            set => SetProperty(ref _displayAnimation, value);
        }

        public string DisplayLinkedImage
        {
            get => _displayLinkedImage;
            set => SetProperty(ref _displayLinkedImage, value);
        }

        public string DisplayBackground
        {
            get => _displayBackground;
            set => SetProperty(ref _displayBackground, value);
        }

        public string DisplayBorderBackground
        {
            get => _displayBorderBackground;
            set => SetProperty(ref _displayBorderBackground, value);
        }

        public bool ShowRobotDisplay
        {
            get => _showRobotDisplay;
            set => SetProperty(ref _showRobotDisplay, value);
        }

        public bool ShowRobotDisplayImage
        {
            get => _showRobotDisplayImage;
            set => SetProperty(ref _showRobotDisplayImage, value);
        }

        public bool ShowRobotDisplayAnimation
        {
            get => _showRobotDisplayAnimation;
            set => SetProperty(ref _showRobotDisplayAnimation, value);
        }

        public string LEDColorTitle
        {
            get => _ledColorTitle;
            set => SetProperty(ref _ledColorTitle, value);
        }

        public string Display
        {
            get => _display;
            set => SetProperty(ref _display, value);
        }

        public double Brightness
        {
            get => _brightness;
            set => SetProperty(ref _brightness, value);
        }

        public string BrightnessOverlay
        {
            get => _brightnessOverlay;
            set => SetProperty(ref _brightnessOverlay, value);
        }

        public string RobotImageUrl
        {
            get => _robotImageUrl;
            set => SetProperty(ref _robotImageUrl, value);
        }

        public bool ShowRobotAimAnimation
        {
            get => _showRobotAimAnimation;
            set => SetProperty(ref _showRobotAimAnimation, value);
        }

        public DriveViewModel()
        {
            // Subscribes before UpdateRobotContent runs, so a connection reported after
            // construction still refreshes the content.
            RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;

            DriveText = "drive".GetLocalized("Resources");
            LEDColorTitle = "led_color_title".GetLocalized("Resources");
            Display = "display_title".GetLocalized("Resources");
            AimRobotTitle = "aim_your_robot".GetLocalized("Resources");
            _driveManifestList = RobotManager.Instance.GetDriveImageManifest();

            // Seeds the bound brightness from the saved setting without computing
            // BrightnessOverlay; that is only done by SetBrightness.
            Brightness = LocalUserSettings.Instance.UserRobotColorBrightness;
            // Returns early without queuing anything if no toy is connected yet.
            UpdateRobotContent();
        }

        ~DriveViewModel()
        {
            // Removes the handler from the manager's event if this object is ever finalized.
            RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
        }

        /// <summary>
        /// The drive control calls this as it loads and unloads, so the manager singleton does not
        /// keep an unloaded control's view model alive.
        /// </summary>
        public void ListenForConnectionStatus(bool listen)
        {
            // Removing a handler that is not attached does nothing in C#, so removing first keeps
            // at most one subscription however often this is called with true.
            RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
            if (listen)
            {
                RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;
            }
        }

        private void ToyConnectionStatus(object sender, RobotConnectionStatus e)
        {
            // Only CONNECTED and DISCONNECTED are handled; any other status is ignored.
            if (e == RobotConnectionStatus.CONNECTED)
            {
                // UpdateRobotContent only queues its property changes and is not awaited, so
                // RobotConnected listeners can run before those properties change.
                UpdateRobotContent();
                RobotConnected?.Invoke(this, EventArgs.Empty);
            }
            if (e == RobotConnectionStatus.DISCONNECTED)
            {
                RobotDisconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Updates the drive display with data related to the connected robot.
        /// </summary>
        public void UpdateRobotContent()
        {
            // The robot type is read here, before queuing, so the queued work uses the toy that
            // was connected at call time.
            var toy = RobotManager.Instance.GetToy();
            if (toy == null) return;

            var robotType = toy.RobotType;
            _dispatcherQueue.EnqueueAsync(() =>
            {
                // The BoltPlus preview is hidden on every refresh until SetRobotUserColor decides
                // to show it again.
                ShowRobotDisplay = false;
                ShowRobotAimAnimation = !RobotManager.Instance.IsConnectedToyOfDroidType();
                // Falls back to the generic black icon when the type has no drive icon path.
                RobotDriveIcon = !string.IsNullOrEmpty(robotType.DriveIconPath) ? robotType.DriveIconPath :  "ms-appx:///Images/Robots/sytavan_black.png";
                CanSetColor = robotType.CanSetColor;

                // The two flags are always opposites: an RVR gets boost and slow but no aiming,
                // and every other toy the reverse.
                IsAimingSupported = robotType.ToyType != ToyTypes.SytavanRvr;
                IsBoostAndSlowSupported = robotType.ToyType == ToyTypes.SytavanRvr;
                RobotImageUrl = robotType.ChooseRobotIconPath;

                // The localized string is a format pattern whose placeholder receives the robot's
                // display name.
                PlaceRobotText = string.Format(CultureInfo.CurrentCulture, "place_robot_on_the_ground".GetLocalized("Resources"), robotType.DisplayName);
                // R2D2 and R2Q5 get the "back faces you" hint, Bb8 and Bb9E the "blue tail light"
                // hint, and every other type the generic aim description.
                switch (robotType.ToyType)
                {
                    case ToyTypes.R2D2:
                    case ToyTypes.R2Q5:
                        AimRobotText = string.Format(CultureInfo.CurrentCulture, "drag_the_aim_ring_until_robot_back_faces_you".GetLocalized("Resources"), robotType.DisplayName);
                        break;

                    case ToyTypes.Bb8:
                    case ToyTypes.Bb9E:
                        AimRobotText = string.Format(CultureInfo.CurrentCulture, "drag_the_aim_ring_until_robot_blue_tail_light_faces_you".GetLocalized("Resources"), robotType.DisplayName);
                        break;

                    default:
                        AimRobotText = string.Format(CultureInfo.CurrentCulture, "aim_controls_des".GetLocalized("Resources"), robotType.DisplayName);
                        break;
                }

                // Assigned through the properties, so a bound view sees the connected robot's icons.
                switch (robotType.ToyType)
                {
                    case ToyTypes.Ollie:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/ollie_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/ollie_rotate_icon.png";
                        break;
                    case ToyTypes.Bb8:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/bb8_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/bb8_rotate_icon.png";
                        break;
                    case ToyTypes.SytavanMini:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/sytavan_mini_aim_icon.svg";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/sytavan_mini_rotate_icon.png";
                        break;
                    case ToyTypes.Bb9E:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/bb9e_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/bb9e_rotate_icon.png";
                        break;
                    case ToyTypes.R2D2:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/r2d2_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/r2d2_rotate_icon.png";
                        break;
                    case ToyTypes.R2Q5:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/r2q5_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/r2q5_rotate_icon.png";
                        break;
                    // Sytavan and SprkPlus share icons, and the default branch reuses the same
                    // pair for types with no case of their own.
                    case ToyTypes.Sytavan:
                    case ToyTypes.SprkPlus:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/sytavan_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/sytavan_rotate_icon.png";
                        break;
                    case ToyTypes.SytavanRvr:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/ic_rvr_aim_place_on_ground.svg";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/ic_rvr_aim_drag_aim_ring.svg";

                        break;
                    default:
                        PlaceRobotImageUrl = "ms-appx:///Images/Robots/sytavan_aim_icon.png";
                        AimRobotImageUrl = "ms-appx:///Images/Robots/sytavan_rotate_icon.png";
                        break;
                }
                // The aim animation is chosen by asking the manager about the connected type,
                // separately from the switch: an RVR gets the RVR file, a BOLT_PLUS its own file,
                // and any other toy the mini file.
                if (RobotManager.Instance.IsConnectedToyOfType(RobotType.RVR.ToyType))
                {
                    AimAnimationUrl = "ms-appx:///Animations/rvr-aim.json";
                }
                else if (RobotManager.Instance.IsConnectedToyOfType(RobotType.BOLT_PLUS.ToyType))
                {

                    AimAnimationUrl = "ms-appx:///Animations/bolt-plus-aim.json";
                }
                else
                {
                    AimAnimationUrl = "ms-appx:///Animations/bolt-mini-aim.json";
                }
            });
        }

        public void Show()
        {
            // Signals that the drive view is loaded, then refreshes the content for the connected
            // toy.
            RobotManager.Instance.FireDriveLoaded();
            UpdateRobotContent();

            //set colors when returning back from device drive/aim pages, we dont want to update it on launch since we want a black display
            if (!RobotManager.Instance.IsInDisplayState(RobotDisplayState.DriveDisconnected))
            {
                // The saved colour and brightness are resent unless the display state is
                // DriveDisconnected.
                SetRobotUserColor(LocalUserSettings.Instance.GetUserRobotColor(), LocalUserSettings.Instance.UserRobotColorBrightness);
            }
        }

        public void Dismiss()
        {
            // Counterpart of Show's FireDriveLoaded; nothing else is reset here.
            RobotManager.Instance.FireDriveUnloaded();
        }

        public void SetDisplayImage(DisplayManifest manifest)
        {
            // A null manifest changes nothing, on screen or on the robot.
            if (manifest is null) return;

            // All work, including the robot call and saving the choice, happens on the dispatcher
            // thread.
            _dispatcherQueue.EnqueueAsync(() =>
            {
                // Animation needs both IsAnimation and a Lottie path. A manifest flagged as
                // animation with an empty LottiePath goes through the image branch and is sent
                // with SetDisplayImage.
                if (manifest.IsAnimation && !string.IsNullOrEmpty(manifest.LottiePath))
                {
                    ShowRobotDisplayImage = false;
                    ShowRobotDisplayAnimation = true;
                    DisplayImage = _defaultDisplayImage;
                    DisplayAnimation = "ms-appx:///Images/" + manifest.LottiePath;
                    // The robot gets the manifest's FirmwareId as a string; the second argument is
                    // passed as true.
                    RobotManager.Instance.SetDisplayAnimation(manifest.FirmwareId.ToString(), true);
                }
                else
                {
                    ShowRobotDisplayImage = true;
                    ShowRobotDisplayAnimation = false;
                    DisplayImage = manifest != null ? "ms-appx:///Images/" + manifest.ImagePath : _defaultDisplayImage;
                    DisplayAnimation = _defaultDisplayAnimation;
                    RobotManager.Instance.SetDisplayImage(manifest.FirmwareId.ToString());
                }
                // Saved after the robot call, so a later SetRobotUserColor with the display
                // unlinked previews this same manifest.
                LocalUserSettings.Instance.SetRobotDisplayImage(manifest);
            });
        }

        public void SetRandomDisplayImage()
        {
            // Next(Count) yields 0 to Count-1, so the list must not be empty: Next(0) returns 0
            // and indexing an empty list throws.
            int index = _rnd.Next(_driveManifestList.Count);
            SetDisplayImage(_driveManifestList[index]);
        }

        public void SetDisplayLinked(bool linked)
        {
            // Must be saved before SetRobotUserColor runs, because that method reads
            // IsRobotDisplayLinked to choose between the colour and the saved picture.
            LocalUserSettings.Instance.SetRobotDisplayLinked(linked);
            SetRobotUserColor(LocalUserSettings.Instance.GetUserRobotColor(), LocalUserSettings.Instance.UserRobotColorBrightness);
            if (!linked)
            {
                // When unlinking, the robot is also told to use its default display, passing null.
                RobotManager.Instance.SetDefaultDisplay(null);
            }
        }

        public void SetBrightness(double brightness)
        {
            // Both the stored brightness and the overlay are set on the dispatcher; if there is no
            // dispatcher queue, neither changes.
            _dispatcherQueue?.EnqueueAsync(() =>
            {
                Brightness = brightness;
                // Maps brightness to a darkness digit: 100 gives floor(0)=0, 75 gives
                // floor(2.5)=2, and 0 gives 10, capped to 9. Over 0 to 100 the digit stays within
                // 0 to 9.
                var opacityValue = Math.Min((int)Math.Floor((1 - (brightness / 100)) * 10), 9);
                // The digit becomes the high nibble of the alpha on a black colour: 75 gives
                // "#20000000" and 0 gives "#90000000", the darkest overlay.
                BrightnessOverlay = "#" + opacityValue.ToString() + "0000000";
            });
        }

        public void SetRobotUserColor(Windows.UI.Color color, double brightness, bool isFromCalibration = false, bool isAimOnly = false)
        {

            // to get a color which maps to brightness
            var hsv = color.ToHsv();
            // The brightness percent replaces the colour's HSV value, capped at 1. For example,
            // pure red at brightness 50 becomes red at half value, and 150 is treated as 100.
            var newBrightnessOffset = Math.Min(brightness * 0.01f, 1);
            var robotColor = ColorHelper.FromHsv(hsv.H , hsv.S, newBrightnessOffset , hsv.A);
            // maps the brightness with the corresponding hex code
            RobotManager.Instance.SetRobotColor(robotColor.R, robotColor.G, robotColor.B, MAX_ALPHA);
            _dispatcherQueue?.EnqueueAsync(() =>
            {
                var toyModel = RobotManager.Instance.GetToy()?.RobotType;
                // The preview applies only to a connected SytavanBoltPlus and is skipped when the
                // call comes from calibration with isAimOnly both true; every other case lands in
                // the else branch below.
                if (toyModel is not null && toyModel.ToyType is ToyTypes.SytavanBoltPlus && !(isFromCalibration && isAimOnly)) 
                {
                    // The preview is only visible while the robot is in the Drive or DriveEditors
                    // display state. In other states, such as DriveProgramming, the preview stays hidden even
                    // for BoltPlus.
                    ShowRobotDisplay = RobotManager.Instance.IsInDisplayState(RobotDisplayState.Drive) || RobotManager.Instance.IsInDisplayState(RobotDisplayState.DriveEditors);
                    // The border follows the LED colour whether or not the display is linked.
                    DisplayBorderBackground = robotColor.ToHex();

                    // Linked means the display shows the LED colour as a solid background instead
                    // of a picture.
                    if (LocalUserSettings.Instance.IsRobotDisplayLinked)
                    {
                        ShowRobotDisplayImage = false;
                        ShowRobotDisplayAnimation = false;
                        DisplayBackground = robotColor.ToHex();
                        DisplayLinkedImage = _defaultDisplayLinkedImage;
                        if (RobotManager.Instance.IsInDisplayState(RobotDisplayState.Drive) || RobotManager.Instance.IsInDisplayState(RobotDisplayState.DriveEditors))
                        {
                            // The colour goes to the physical display only in the Drive or
                            // DriveEditors state, the same condition that controls the preview's
                            // visibility.
                            RobotManager.Instance.FireDisplayColor(robotColor);
                        }
                    }
                    else
                    {
                        // Unlinked shows a black background with the saved manifest, using the
                        // same animation-or-image rule as SetDisplayImage.
                        DisplayBackground = spkrBlack.ToHex();
                        DisplayLinkedImage = _defaultDisplayDetachedImage;
                        var manifest = LocalUserSettings.Instance.RobotDisplayImage;
                        if (manifest?.IsAnimation == true && !string.IsNullOrEmpty(manifest.LottiePath))
                        {
                            ShowRobotDisplayImage = false;
                            ShowRobotDisplayAnimation = true;
                            DisplayImage = _defaultDisplayImage;
                            DisplayAnimation = "ms-appx:///Images/" + manifest.LottiePath;
                        }
                        else
                        {
                            ShowRobotDisplayImage = true;
                            ShowRobotDisplayAnimation = false;
                            // Inside this else branch a null manifest falls back to the default
                            // image.
                            DisplayImage = manifest != null ? "ms-appx:///Images/" + manifest.ImagePath : _defaultDisplayImage;
                            DisplayAnimation = _defaultDisplayAnimation;
                        }

                        // The saved picture is re-sent to the robot only when there is one and the
                        // display is in Drive or DriveEditors. Otherwise only the on-screen preview
                        // changes.
                        if ((RobotManager.Instance.IsInDisplayState(RobotDisplayState.Drive) || RobotManager.Instance.IsInDisplayState(RobotDisplayState.DriveEditors))
                            && manifest != null)
                        {
                            // This branch checks only IsAnimation, so an animation manifest with
                            // an empty LottiePath shows an image preview but is still sent as an
                            // animation. These calls pass manifest.Id, while SetDisplayImage
                            // passes FirmwareId to different manager methods.
                            if (manifest.IsAnimation)
                            {
                                RobotManager.Instance.FireDisplayAnimation(manifest.Id, true);
                            }
                            else
                            {
                                RobotManager.Instance.FireDisplayImage(manifest.Id);
                            }
                        }
                        
                    }
                }
                else
                {
                    // Non-BoltPlus toys, no connected toy, or an aim-only calibration call all
                    // hide the preview.
                    ShowRobotDisplay = false;
                }
            });
        }
    }
}
