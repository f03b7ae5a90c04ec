using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace SyriDex.SyriDex_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;

            switch (longMemberName)
            {
                case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");

                        xamlMember = new XamlMember(this, "UseCompactResources", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_0_XamlControlsResources_UseCompactResources;
                        xamlMember.Setter = set_0_XamlControlsResources_UseCompactResources;

                        break;
                    }
                case "Windows.UI.Color.A":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");

                        xamlMember = new XamlMember(this, "A", "Byte");



                        xamlMember.Getter = get_1_Color_A;
                        xamlMember.Setter = set_1_Color_A;

                        break;
                    }
                case "Windows.UI.Color.R":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");

                        xamlMember = new XamlMember(this, "R", "Byte");



                        xamlMember.Getter = get_2_Color_R;
                        xamlMember.Setter = set_2_Color_R;

                        break;
                    }
                case "Windows.UI.Color.G":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");

                        xamlMember = new XamlMember(this, "G", "Byte");



                        xamlMember.Getter = get_3_Color_G;
                        xamlMember.Setter = set_3_Color_G;

                        break;
                    }
                case "Windows.UI.Color.B":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");

                        xamlMember = new XamlMember(this, "B", "Byte");



                        xamlMember.Getter = get_4_Color_B;
                        xamlMember.Setter = set_4_Color_B;

                        break;
                    }
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");

                        xamlMember = new XamlMember(this, "TintColor", "Windows.UI.Color");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_5_AcrylicBrush_TintColor;
                        xamlMember.Setter = set_5_AcrylicBrush_TintColor;

                        break;
                    }
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintOpacity":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");

                        xamlMember = new XamlMember(this, "TintOpacity", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_6_AcrylicBrush_TintOpacity;
                        xamlMember.Setter = set_6_AcrylicBrush_TintOpacity;

                        break;
                    }
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.AlwaysUseFallback":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");

                        xamlMember = new XamlMember(this, "AlwaysUseFallback", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_7_AcrylicBrush_AlwaysUseFallback;
                        xamlMember.Setter = set_7_AcrylicBrush_AlwaysUseFallback;

                        break;
                    }
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintLuminosityOpacity":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");

                        xamlMember = new XamlMember(this, "TintLuminosityOpacity", "System.Nullable`1<Double>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_8_AcrylicBrush_TintLuminosityOpacity;
                        xamlMember.Setter = set_8_AcrylicBrush_TintLuminosityOpacity;

                        break;
                    }
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintTransitionDuration":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");

                        xamlMember = new XamlMember(this, "TintTransitionDuration", "TimeSpan");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_9_AcrylicBrush_TintTransitionDuration;
                        xamlMember.Setter = set_9_AcrylicBrush_TintTransitionDuration;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.ButtonColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "ButtonColor", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_10_ThirdPartySignInButton_ButtonColor;
                        xamlMember.Setter = set_10_ThirdPartySignInButton_ButtonColor;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.ButtonText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "ButtonText", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_11_ThirdPartySignInButton_ButtonText;
                        xamlMember.Setter = set_11_ThirdPartySignInButton_ButtonText;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.HoveredImageSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "HoveredImageSource", "Microsoft.UI.Xaml.Media.ImageSource");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_12_ThirdPartySignInButton_HoveredImageSource;
                        xamlMember.Setter = set_12_ThirdPartySignInButton_HoveredImageSource;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.ImageSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "ImageSource", "Microsoft.UI.Xaml.Media.ImageSource");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_13_ThirdPartySignInButton_ImageSource;
                        xamlMember.Setter = set_13_ThirdPartySignInButton_ImageSource;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.PressedImageSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "PressedImageSource", "Microsoft.UI.Xaml.Media.ImageSource");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_14_ThirdPartySignInButton_PressedImageSource;
                        xamlMember.Setter = set_14_ThirdPartySignInButton_PressedImageSource;

                        break;
                    }
                case "SyriDex.Controls.ThirdPartySignInButton.IconPadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ThirdPartySignInButton");

                        xamlMember = new XamlMember(this, "IconPadding", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_15_ThirdPartySignInButton_IconPadding;
                        xamlMember.Setter = set_15_ThirdPartySignInButton_IconPadding;

                        break;
                    }
                case "SyriDex.Controls.AccountSignInControl.IsEmbeddedInSubFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.AccountSignInControl");

                        xamlMember = new XamlMember(this, "IsEmbeddedInSubFrame", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_16_AccountSignInControl_IsEmbeddedInSubFrame;
                        xamlMember.Setter = set_16_AccountSignInControl_IsEmbeddedInSubFrame;

                        break;
                    }
                case "SyriDex.Controls.AccountSignInControl.IsCleverLoginEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.AccountSignInControl");

                        xamlMember = new XamlMember(this, "IsCleverLoginEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_17_AccountSignInControl_IsCleverLoginEnabled;
                        xamlMember.Setter = set_17_AccountSignInControl_IsCleverLoginEnabled;

                        break;
                    }
                case "SyriDex.Controls.AccountSignInControl.IsAccountCreationAndPasswordRetrievalEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.AccountSignInControl");

                        xamlMember = new XamlMember(this, "IsAccountCreationAndPasswordRetrievalEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_18_AccountSignInControl_IsAccountCreationAndPasswordRetrievalEnabled;
                        xamlMember.Setter = set_18_AccountSignInControl_IsAccountCreationAndPasswordRetrievalEnabled;

                        break;
                    }
                case "SyriDex.Controls.AccountSignInControl.UserType":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.AccountSignInControl");

                        xamlMember = new XamlMember(this, "UserType", "SyriDex.Models.SignUpUserType");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_19_AccountSignInControl_UserType;
                        xamlMember.Setter = set_19_AccountSignInControl_UserType;

                        break;
                    }
                case "SyriDex.Controls.AccountSignInControl.LandingFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.AccountSignInControl");

                        xamlMember = new XamlMember(this, "LandingFrame", "Microsoft.UI.Xaml.Controls.Frame");



                        xamlMember.Getter = get_20_AccountSignInControl_LandingFrame;
                        xamlMember.Setter = set_20_AccountSignInControl_LandingFrame;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "Source", "Microsoft.UI.Xaml.Controls.IAnimatedVisualSource");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_21_AnimatedVisualPlayer_Source;
                        xamlMember.Setter = set_21_AnimatedVisualPlayer_Source;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.AnimationOptimization":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "AnimationOptimization", "Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_22_AnimatedVisualPlayer_AnimationOptimization;
                        xamlMember.Setter = set_22_AnimatedVisualPlayer_AnimationOptimization;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.AutoPlay":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "AutoPlay", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_23_AnimatedVisualPlayer_AutoPlay;
                        xamlMember.Setter = set_23_AnimatedVisualPlayer_AutoPlay;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Diagnostics":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "Diagnostics", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_24_AnimatedVisualPlayer_Diagnostics;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Duration":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "Duration", "TimeSpan");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_25_AnimatedVisualPlayer_Duration;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.FallbackContent":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "FallbackContent", "Microsoft.UI.Xaml.DataTemplate");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_26_AnimatedVisualPlayer_FallbackContent;
                        xamlMember.Setter = set_26_AnimatedVisualPlayer_FallbackContent;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsAnimatedVisualLoaded":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "IsAnimatedVisualLoaded", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_27_AnimatedVisualPlayer_IsAnimatedVisualLoaded;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsPlaying":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "IsPlaying", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_28_AnimatedVisualPlayer_IsPlaying;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.PlaybackRate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "PlaybackRate", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_29_AnimatedVisualPlayer_PlaybackRate;
                        xamlMember.Setter = set_29_AnimatedVisualPlayer_PlaybackRate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.ProgressObject":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "ProgressObject", "Microsoft.UI.Composition.CompositionObject");


                        xamlMember.Getter = get_30_AnimatedVisualPlayer_ProgressObject;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Stretch":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");

                        xamlMember = new XamlMember(this, "Stretch", "Microsoft.UI.Xaml.Media.Stretch");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_31_AnimatedVisualPlayer_Stretch;
                        xamlMember.Setter = set_31_AnimatedVisualPlayer_Stretch;

                        break;
                    }
                case "CommunityToolkit.WinUI.Lottie.LottieVisualSource.UriSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Lottie.LottieVisualSource");

                        xamlMember = new XamlMember(this, "UriSource", "System.Uri");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_32_LottieVisualSource_UriSource;
                        xamlMember.Setter = set_32_LottieVisualSource_UriSource;

                        break;
                    }
                case "CommunityToolkit.WinUI.Lottie.LottieVisualSource.Options":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Lottie.LottieVisualSource");

                        xamlMember = new XamlMember(this, "Options", "CommunityToolkit.WinUI.Lottie.LottieVisualOptions");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_33_LottieVisualSource_Options;
                        xamlMember.Setter = set_33_LottieVisualSource_Options;

                        break;
                    }
                case "SyriDex.Controls.CalibrationControl.IsAimOnly":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CalibrationControl");

                        xamlMember = new XamlMember(this, "IsAimOnly", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_34_CalibrationControl_IsAimOnly;
                        xamlMember.Setter = set_34_CalibrationControl_IsAimOnly;

                        break;
                    }
                case "SyriDex.Controls.CalibrationControl.ShowCloseButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CalibrationControl");

                        xamlMember = new XamlMember(this, "ShowCloseButton", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_35_CalibrationControl_ShowCloseButton;
                        xamlMember.Setter = set_35_CalibrationControl_ShowCloseButton;

                        break;
                    }
                case "SyriDex.Controls.CalibrationControl.TimerEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CalibrationControl");

                        xamlMember = new XamlMember(this, "TimerEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_36_CalibrationControl_TimerEnabled;
                        xamlMember.Setter = set_36_CalibrationControl_TimerEnabled;

                        break;
                    }
                case "SyriDex.Controls.WaitingSpinnerControl.IsDismissable":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.WaitingSpinnerControl");

                        xamlMember = new XamlMember(this, "IsDismissable", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_37_WaitingSpinnerControl_IsDismissable;
                        xamlMember.Setter = set_37_WaitingSpinnerControl_IsDismissable;

                        break;
                    }
                case "SyriDex.Controls.ClassCodeInfoControl.ShowCloseButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ClassCodeInfoControl");

                        xamlMember = new XamlMember(this, "ShowCloseButton", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_38_ClassCodeInfoControl_ShowCloseButton;
                        xamlMember.Setter = set_38_ClassCodeInfoControl_ShowCloseButton;

                        break;
                    }
                case "SyriDex.Controls.ClassCodeInfoControl.ButtonStyle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ClassCodeInfoControl");

                        xamlMember = new XamlMember(this, "ButtonStyle", "Microsoft.UI.Xaml.Style");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_39_ClassCodeInfoControl_ButtonStyle;
                        xamlMember.Setter = set_39_ClassCodeInfoControl_ButtonStyle;

                        break;
                    }
                case "SyriDex.Controls.ClassCodeSignInControl.ButtonStyle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ClassCodeSignInControl");

                        xamlMember = new XamlMember(this, "ButtonStyle", "Microsoft.UI.Xaml.Style");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_40_ClassCodeSignInControl_ButtonStyle;
                        xamlMember.Setter = set_40_ClassCodeSignInControl_ButtonStyle;

                        break;
                    }
                case "SyriDex.Controls.ClassCodeSignInControl.ShowCloseButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ClassCodeSignInControl");

                        xamlMember = new XamlMember(this, "ShowCloseButton", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_41_ClassCodeSignInControl_ShowCloseButton;
                        xamlMember.Setter = set_41_ClassCodeSignInControl_ShowCloseButton;

                        break;
                    }
                case "SyriDex.Controls.ClassCodeSignInControl.FastClassInfoResponse":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ClassCodeSignInControl");

                        xamlMember = new XamlMember(this, "FastClassInfoResponse", "Sytavan.Edu.Models.FastClassInfoResponse");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_42_ClassCodeSignInControl_FastClassInfoResponse;
                        xamlMember.Setter = set_42_ClassCodeSignInControl_FastClassInfoResponse;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "ItemTemplate", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_43_ItemsRepeater_ItemTemplate;
                        xamlMember.Setter = set_43_ItemsRepeater_ItemTemplate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "ItemsSource", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_44_ItemsRepeater_ItemsSource;
                        xamlMember.Setter = set_44_ItemsRepeater_ItemsSource;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_45_ItemsRepeater_Layout;
                        xamlMember.Setter = set_45_ItemsRepeater_Layout;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_46_ItemsRepeater_Background;
                        xamlMember.Setter = set_46_ItemsRepeater_Background;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "HorizontalCacheLength", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_47_ItemsRepeater_HorizontalCacheLength;
                        xamlMember.Setter = set_47_ItemsRepeater_HorizontalCacheLength;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "ItemTransitionProvider", "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_48_ItemsRepeater_ItemTransitionProvider;
                        xamlMember.Setter = set_48_ItemsRepeater_ItemTransitionProvider;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");


                        xamlMember.Getter = get_49_ItemsRepeater_ItemsSourceView;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                        xamlMember = new XamlMember(this, "VerticalCacheLength", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_50_ItemsRepeater_VerticalCacheLength;
                        xamlMember.Setter = set_50_ItemsRepeater_VerticalCacheLength;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "MinItemWidth", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_51_UniformGridLayout_MinItemWidth;
                        xamlMember.Setter = set_51_UniformGridLayout_MinItemWidth;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinColumnSpacing":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "MinColumnSpacing", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_52_UniformGridLayout_MinColumnSpacing;
                        xamlMember.Setter = set_52_UniformGridLayout_MinColumnSpacing;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsJustification":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "ItemsJustification", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_53_UniformGridLayout_ItemsJustification;
                        xamlMember.Setter = set_53_UniformGridLayout_ItemsJustification;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsStretch":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "ItemsStretch", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_54_UniformGridLayout_ItemsStretch;
                        xamlMember.Setter = set_54_UniformGridLayout_ItemsStretch;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MaximumRowsOrColumns":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "MaximumRowsOrColumns", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_55_UniformGridLayout_MaximumRowsOrColumns;
                        xamlMember.Setter = set_55_UniformGridLayout_MaximumRowsOrColumns;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemHeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "MinItemHeight", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_56_UniformGridLayout_MinItemHeight;
                        xamlMember.Setter = set_56_UniformGridLayout_MinItemHeight;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinRowSpacing":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "MinRowSpacing", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_57_UniformGridLayout_MinRowSpacing;
                        xamlMember.Setter = set_57_UniformGridLayout_MinRowSpacing;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.UniformGridLayout.Orientation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");

                        xamlMember = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_58_UniformGridLayout_Orientation;
                        xamlMember.Setter = set_58_UniformGridLayout_Orientation;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout");

                        xamlMember = new XamlMember(this, "IndexBasedLayoutOrientation", "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");


                        xamlMember.Getter = get_59_Layout_IndexBasedLayoutOrientation;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.CompatibleRobotControl.RobotTypes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CompatibleRobotControl");

                        xamlMember = new XamlMember(this, "RobotTypes", "System.Collections.Generic.IEnumerable`1<Sytavan.Edu.Models.ProgramRobot>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_60_CompatibleRobotControl_RobotTypes;
                        xamlMember.Setter = set_60_CompatibleRobotControl_RobotTypes;

                        break;
                    }
                case "SyriDex.Controls.CopyCodeButtonControl.CopyCodeButtonText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CopyCodeButtonControl");

                        xamlMember = new XamlMember(this, "CopyCodeButtonText", "String");



                        xamlMember.Getter = get_61_CopyCodeButtonControl_CopyCodeButtonText;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.CopyCodeButtonControl.ButtonColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.CopyCodeButtonControl");

                        xamlMember = new XamlMember(this, "ButtonColor", "Microsoft.UI.Xaml.Style");



                        xamlMember.Getter = get_62_CopyCodeButtonControl_ButtonColor;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.DataManipulationControl.DataManipulation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.DataManipulationControl");

                        xamlMember = new XamlMember(this, "DataManipulation", "Sytavan.Edu.Models.Filtering.DataManipulationType");



                        xamlMember.Getter = get_63_DataManipulationControl_DataManipulation;
                        xamlMember.Setter = set_63_DataManipulationControl_DataManipulation;

                        break;
                    }
                case "SyriDex.Controls.DataManipulationControl.IsActivityCodeButtonVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.DataManipulationControl");

                        xamlMember = new XamlMember(this, "IsActivityCodeButtonVisible", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_64_DataManipulationControl_IsActivityCodeButtonVisible;
                        xamlMember.Setter = set_64_DataManipulationControl_IsActivityCodeButtonVisible;

                        break;
                    }
                case "SyriDex.Controls.DriveAndAimControl.ShowAim":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.DriveAndAimControl");

                        xamlMember = new XamlMember(this, "ShowAim", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_65_DriveAndAimControl_ShowAim;
                        xamlMember.Setter = set_65_DriveAndAimControl_ShowAim;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Shape":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "Shape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_66_ColorSpectrum_Shape;
                        xamlMember.Setter = set_66_ColorSpectrum_Shape;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Color":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "Color", "Windows.UI.Color");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_67_ColorSpectrum_Color;
                        xamlMember.Setter = set_67_ColorSpectrum_Color;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Components":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "Components", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_68_ColorSpectrum_Components;
                        xamlMember.Setter = set_68_ColorSpectrum_Components;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.HsvColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "HsvColor", "System.Numerics.Vector4");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_69_ColorSpectrum_HsvColor;
                        xamlMember.Setter = set_69_ColorSpectrum_HsvColor;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxHue":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MaxHue", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_70_ColorSpectrum_MaxHue;
                        xamlMember.Setter = set_70_ColorSpectrum_MaxHue;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxSaturation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MaxSaturation", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_71_ColorSpectrum_MaxSaturation;
                        xamlMember.Setter = set_71_ColorSpectrum_MaxSaturation;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxValue":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MaxValue", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_72_ColorSpectrum_MaxValue;
                        xamlMember.Setter = set_72_ColorSpectrum_MaxValue;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinHue":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MinHue", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_73_ColorSpectrum_MinHue;
                        xamlMember.Setter = set_73_ColorSpectrum_MinHue;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinSaturation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MinSaturation", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_74_ColorSpectrum_MinSaturation;
                        xamlMember.Setter = set_74_ColorSpectrum_MinSaturation;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinValue":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                        xamlMember = new XamlMember(this, "MinValue", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_75_ColorSpectrum_MinValue;
                        xamlMember.Setter = set_75_ColorSpectrum_MinValue;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSlider.ColorChannel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSlider");

                        xamlMember = new XamlMember(this, "ColorChannel", "Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_76_ColorPickerSlider_ColorChannel;
                        xamlMember.Setter = set_76_ColorPickerSlider_ColorChannel;

                        break;
                    }
                case "SyriDex.Controls.DriveControl.ShowCloseButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.DriveControl");

                        xamlMember = new XamlMember(this, "ShowCloseButton", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_77_DriveControl_ShowCloseButton;
                        xamlMember.Setter = set_77_DriveControl_ShowCloseButton;

                        break;
                    }
                case "SyriDex.Controls.DriveControl.HideColorControl":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.DriveControl");

                        xamlMember = new XamlMember(this, "HideColorControl", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_78_DriveControl_HideColorControl;
                        xamlMember.Setter = set_78_DriveControl_HideColorControl;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");

                        xamlMember = new XamlMember(this, "IsIndeterminate", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_79_ProgressBar_IsIndeterminate;
                        xamlMember.Setter = set_79_ProgressBar_IsIndeterminate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");

                        xamlMember = new XamlMember(this, "ShowError", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_80_ProgressBar_ShowError;
                        xamlMember.Setter = set_80_ProgressBar_ShowError;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");

                        xamlMember = new XamlMember(this, "ShowPaused", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_81_ProgressBar_ShowPaused;
                        xamlMember.Setter = set_81_ProgressBar_ShowPaused;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");

                        xamlMember = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");


                        xamlMember.Getter = get_82_ProgressBar_TemplateSettings;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.SytavanFlyout.FlyoutImage":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.SytavanFlyout");

                        xamlMember = new XamlMember(this, "FlyoutImage", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_83_SytavanFlyout_FlyoutImage;
                        xamlMember.Setter = set_83_SytavanFlyout_FlyoutImage;

                        break;
                    }
                case "SyriDex.Controls.SytavanFlyout.FlyoutMessage":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.SytavanFlyout");

                        xamlMember = new XamlMember(this, "FlyoutMessage", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_84_SytavanFlyout_FlyoutMessage;
                        xamlMember.Setter = set_84_SytavanFlyout_FlyoutMessage;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.WebView2.Source":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");

                        xamlMember = new XamlMember(this, "Source", "System.Uri");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_85_WebView2_Source;
                        xamlMember.Setter = set_85_WebView2_Source;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.WebView2.CanGoBack":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");

                        xamlMember = new XamlMember(this, "CanGoBack", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_86_WebView2_CanGoBack;
                        xamlMember.Setter = set_86_WebView2_CanGoBack;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.WebView2.CanGoForward":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");

                        xamlMember = new XamlMember(this, "CanGoForward", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_87_WebView2_CanGoForward;
                        xamlMember.Setter = set_87_WebView2_CanGoForward;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.WebView2.CoreWebView2":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");

                        xamlMember = new XamlMember(this, "CoreWebView2", "Microsoft.Web.WebView2.Core.CoreWebView2");


                        xamlMember.Getter = get_88_WebView2_CoreWebView2;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.WebView2.DefaultBackgroundColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");

                        xamlMember = new XamlMember(this, "DefaultBackgroundColor", "Windows.UI.Color");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_89_WebView2_DefaultBackgroundColor;
                        xamlMember.Setter = set_89_WebView2_DefaultBackgroundColor;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.Loading.IsLoading":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.Loading");

                        xamlMember = new XamlMember(this, "IsLoading", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_90_Loading_IsLoading;
                        xamlMember.Setter = set_90_Loading_IsLoading;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "IsActive", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_91_ProgressRing_IsActive;
                        xamlMember.Setter = set_91_ProgressRing_IsActive;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "IsIndeterminate", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_92_ProgressRing_IsIndeterminate;
                        xamlMember.Setter = set_92_ProgressRing_IsIndeterminate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "Maximum", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_93_ProgressRing_Maximum;
                        xamlMember.Setter = set_93_ProgressRing_Maximum;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "Minimum", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_94_ProgressRing_Minimum;
                        xamlMember.Setter = set_94_ProgressRing_Minimum;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");


                        xamlMember.Getter = get_95_ProgressRing_TemplateSettings;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");

                        xamlMember = new XamlMember(this, "Value", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_96_ProgressRing_Value;
                        xamlMember.Setter = set_96_ProgressRing_Value;

                        break;
                    }
                case "SyriDex.Controls.EditorsControl.ProgramLoadCancellationTokenSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.EditorsControl");

                        xamlMember = new XamlMember(this, "ProgramLoadCancellationTokenSource", "System.Threading.CancellationTokenSource");



                        xamlMember.Getter = get_97_EditorsControl_ProgramLoadCancellationTokenSource;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.SplitButton.Command":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");

                        xamlMember = new XamlMember(this, "Command", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_98_SplitButton_Command;
                        xamlMember.Setter = set_98_SplitButton_Command;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.SplitButton.CommandParameter":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");

                        xamlMember = new XamlMember(this, "CommandParameter", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_99_SplitButton_CommandParameter;
                        xamlMember.Setter = set_99_SplitButton_CommandParameter;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.SplitButton.Flyout":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");

                        xamlMember = new XamlMember(this, "Flyout", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_100_SplitButton_Flyout;
                        xamlMember.Setter = set_100_SplitButton_Flyout;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.ToggleSplitButton.IsChecked":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ToggleSplitButton");

                        xamlMember = new XamlMember(this, "IsChecked", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_101_ToggleSplitButton_IsChecked;
                        xamlMember.Setter = set_101_ToggleSplitButton_IsChecked;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.Series":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "Series", "System.Collections.Generic.IEnumerable`1<LiveChartsCore.ISeries>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_102_CartesianChart_Series;
                        xamlMember.Setter = set_102_CartesianChart_Series;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.XAxes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "XAxes", "System.Collections.Generic.IEnumerable`1<LiveChartsCore.Kernel.Sketches.ICartesianAxis>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_103_CartesianChart_XAxes;
                        xamlMember.Setter = set_103_CartesianChart_XAxes;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.YAxes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "YAxes", "System.Collections.Generic.IEnumerable`1<LiveChartsCore.Kernel.Sketches.ICartesianAxis>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_104_CartesianChart_YAxes;
                        xamlMember.Setter = set_104_CartesianChart_YAxes;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.DrawMarginFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "DrawMarginFrame", "LiveChartsCore.DrawMarginFrame`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_105_CartesianChart_DrawMarginFrame;
                        xamlMember.Setter = set_105_CartesianChart_DrawMarginFrame;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.CoreChart":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "CoreChart", "LiveChartsCore.Kernel.Sketches.IChart");


                        xamlMember.Getter = get_106_CartesianChart_CoreChart;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.DrawMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "DrawMargin", "LiveChartsCore.Measure.Margin");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_107_CartesianChart_DrawMargin;
                        xamlMember.Setter = set_107_CartesianChart_DrawMargin;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.CoreCanvas":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "CoreCanvas", "LiveChartsCore.Motion.MotionCanvas`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.Getter = get_108_CartesianChart_CoreCanvas;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.SyncContext":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "SyncContext", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_109_CartesianChart_SyncContext;
                        xamlMember.Setter = set_109_CartesianChart_SyncContext;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.Title":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "Title", "LiveChartsCore.VisualElements.VisualElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_110_CartesianChart_Title;
                        xamlMember.Setter = set_110_CartesianChart_Title;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.Sections":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "Sections", "System.Collections.Generic.IEnumerable`1<LiveChartsCore.Section`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_111_CartesianChart_Sections;
                        xamlMember.Setter = set_111_CartesianChart_Sections;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.VisualElements":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "VisualElements", "System.Collections.Generic.IEnumerable`1<LiveChartsCore.Kernel.ChartElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_112_CartesianChart_VisualElements;
                        xamlMember.Setter = set_112_CartesianChart_VisualElements;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.ZoomMode":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "ZoomMode", "LiveChartsCore.Measure.ZoomAndPanMode");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_113_CartesianChart_ZoomMode;
                        xamlMember.Setter = set_113_CartesianChart_ZoomMode;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.ZoomingSpeed":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "ZoomingSpeed", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_114_CartesianChart_ZoomingSpeed;
                        xamlMember.Setter = set_114_CartesianChart_ZoomingSpeed;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.TooltipFindingStrategy":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "TooltipFindingStrategy", "LiveChartsCore.Measure.TooltipFindingStrategy");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_115_CartesianChart_TooltipFindingStrategy;
                        xamlMember.Setter = set_115_CartesianChart_TooltipFindingStrategy;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.AnimationsSpeed":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "AnimationsSpeed", "TimeSpan");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_116_CartesianChart_AnimationsSpeed;
                        xamlMember.Setter = set_116_CartesianChart_AnimationsSpeed;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.EasingFunction":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "EasingFunction", "System.Func`2<Single, Single>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_117_CartesianChart_EasingFunction;
                        xamlMember.Setter = set_117_CartesianChart_EasingFunction;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.LegendPosition":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "LegendPosition", "LiveChartsCore.Measure.LegendPosition");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_118_CartesianChart_LegendPosition;
                        xamlMember.Setter = set_118_CartesianChart_LegendPosition;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.LegendBackgroundPaint":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "LegendBackgroundPaint", "LiveChartsCore.Drawing.IPaint`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_119_CartesianChart_LegendBackgroundPaint;
                        xamlMember.Setter = set_119_CartesianChart_LegendBackgroundPaint;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.LegendTextPaint":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "LegendTextPaint", "LiveChartsCore.Drawing.IPaint`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_120_CartesianChart_LegendTextPaint;
                        xamlMember.Setter = set_120_CartesianChart_LegendTextPaint;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.LegendTextSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "LegendTextSize", "System.Nullable`1<Double>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_121_CartesianChart_LegendTextSize;
                        xamlMember.Setter = set_121_CartesianChart_LegendTextSize;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.Legend":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "Legend", "LiveChartsCore.Kernel.Sketches.IChartLegend`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");



                        xamlMember.Getter = get_122_CartesianChart_Legend;
                        xamlMember.Setter = set_122_CartesianChart_Legend;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.TooltipPosition":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "TooltipPosition", "LiveChartsCore.Measure.TooltipPosition");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_123_CartesianChart_TooltipPosition;
                        xamlMember.Setter = set_123_CartesianChart_TooltipPosition;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.TooltipBackgroundPaint":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "TooltipBackgroundPaint", "LiveChartsCore.Drawing.IPaint`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_124_CartesianChart_TooltipBackgroundPaint;
                        xamlMember.Setter = set_124_CartesianChart_TooltipBackgroundPaint;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.TooltipTextPaint":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "TooltipTextPaint", "LiveChartsCore.Drawing.IPaint`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_125_CartesianChart_TooltipTextPaint;
                        xamlMember.Setter = set_125_CartesianChart_TooltipTextPaint;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.TooltipTextSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "TooltipTextSize", "System.Nullable`1<Double>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_126_CartesianChart_TooltipTextSize;
                        xamlMember.Setter = set_126_CartesianChart_TooltipTextSize;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.Tooltip":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "Tooltip", "LiveChartsCore.Kernel.Sketches.IChartTooltip`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>");



                        xamlMember.Getter = get_127_CartesianChart_Tooltip;
                        xamlMember.Setter = set_127_CartesianChart_Tooltip;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.AutoUpdateEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "AutoUpdateEnabled", "Boolean");



                        xamlMember.Getter = get_128_CartesianChart_AutoUpdateEnabled;
                        xamlMember.Setter = set_128_CartesianChart_AutoUpdateEnabled;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.UpdaterThrottler":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "UpdaterThrottler", "TimeSpan");



                        xamlMember.Getter = get_129_CartesianChart_UpdaterThrottler;
                        xamlMember.Setter = set_129_CartesianChart_UpdaterThrottler;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.UpdateStartedCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "UpdateStartedCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_130_CartesianChart_UpdateStartedCommand;
                        xamlMember.Setter = set_130_CartesianChart_UpdateStartedCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.PointerPressedCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "PointerPressedCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_131_CartesianChart_PointerPressedCommand;
                        xamlMember.Setter = set_131_CartesianChart_PointerPressedCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.PointerReleasedCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "PointerReleasedCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_132_CartesianChart_PointerReleasedCommand;
                        xamlMember.Setter = set_132_CartesianChart_PointerReleasedCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.PointerMoveCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "PointerMoveCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_133_CartesianChart_PointerMoveCommand;
                        xamlMember.Setter = set_133_CartesianChart_PointerMoveCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.DataPointerDownCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "DataPointerDownCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_134_CartesianChart_DataPointerDownCommand;
                        xamlMember.Setter = set_134_CartesianChart_DataPointerDownCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.ChartPointPointerDownCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "ChartPointPointerDownCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_135_CartesianChart_ChartPointPointerDownCommand;
                        xamlMember.Setter = set_135_CartesianChart_ChartPointPointerDownCommand;

                        break;
                    }
                case "LiveChartsCore.SkiaSharpView.WinUI.CartesianChart.VisualElementsPointerDownCommand":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.SkiaSharpView.WinUI.CartesianChart");

                        xamlMember = new XamlMember(this, "VisualElementsPointerDownCommand", "System.Windows.Input.ICommand");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_136_CartesianChart_VisualElementsPointerDownCommand;
                        xamlMember.Setter = set_136_CartesianChart_VisualElementsPointerDownCommand;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Text":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Text", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_137_MarkdownTextBlock_Text;
                        xamlMember.Setter = set_137_MarkdownTextBlock_Text;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TextWrapping":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "TextWrapping", "Microsoft.UI.Xaml.TextWrapping");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_138_MarkdownTextBlock_TextWrapping;
                        xamlMember.Setter = set_138_MarkdownTextBlock_TextWrapping;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageMaxWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ImageMaxWidth", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_139_MarkdownTextBlock_ImageMaxWidth;
                        xamlMember.Setter = set_139_MarkdownTextBlock_ImageMaxWidth;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageMaxHeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ImageMaxHeight", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_140_MarkdownTextBlock_ImageMaxHeight;
                        xamlMember.Setter = set_140_MarkdownTextBlock_ImageMaxHeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageStretch":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ImageStretch", "Microsoft.UI.Xaml.Media.Stretch");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_141_MarkdownTextBlock_ImageStretch;
                        xamlMember.Setter = set_141_MarkdownTextBlock_ImageStretch;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBorderThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeBorderThickness", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_142_MarkdownTextBlock_CodeBorderThickness;
                        xamlMember.Setter = set_142_MarkdownTextBlock_CodeBorderThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBorderThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeBorderThickness", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_143_MarkdownTextBlock_InlineCodeBorderThickness;
                        xamlMember.Setter = set_143_MarkdownTextBlock_InlineCodeBorderThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodePadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodePadding", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_144_MarkdownTextBlock_InlineCodePadding;
                        xamlMember.Setter = set_144_MarkdownTextBlock_InlineCodePadding;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_145_MarkdownTextBlock_InlineCodeMargin;
                        xamlMember.Setter = set_145_MarkdownTextBlock_InlineCodeMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_146_MarkdownTextBlock_CodeMargin;
                        xamlMember.Setter = set_146_MarkdownTextBlock_CodeMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodePadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodePadding", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_147_MarkdownTextBlock_CodePadding;
                        xamlMember.Setter = set_147_MarkdownTextBlock_CodePadding;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header1FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_148_MarkdownTextBlock_Header1FontSize;
                        xamlMember.Setter = set_148_MarkdownTextBlock_Header1FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header1Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_149_MarkdownTextBlock_Header1Margin;
                        xamlMember.Setter = set_149_MarkdownTextBlock_Header1Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header2FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_150_MarkdownTextBlock_Header2FontSize;
                        xamlMember.Setter = set_150_MarkdownTextBlock_Header2FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header2Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_151_MarkdownTextBlock_Header2Margin;
                        xamlMember.Setter = set_151_MarkdownTextBlock_Header2Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header3FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_152_MarkdownTextBlock_Header3FontSize;
                        xamlMember.Setter = set_152_MarkdownTextBlock_Header3FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header3Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_153_MarkdownTextBlock_Header3Margin;
                        xamlMember.Setter = set_153_MarkdownTextBlock_Header3Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header4FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_154_MarkdownTextBlock_Header4FontSize;
                        xamlMember.Setter = set_154_MarkdownTextBlock_Header4FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header4Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_155_MarkdownTextBlock_Header4Margin;
                        xamlMember.Setter = set_155_MarkdownTextBlock_Header4Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header5FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_156_MarkdownTextBlock_Header5FontSize;
                        xamlMember.Setter = set_156_MarkdownTextBlock_Header5FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header5Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_157_MarkdownTextBlock_Header5Margin;
                        xamlMember.Setter = set_157_MarkdownTextBlock_Header5Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6FontSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header6FontSize", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_158_MarkdownTextBlock_Header6FontSize;
                        xamlMember.Setter = set_158_MarkdownTextBlock_Header6FontSize;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6Margin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header6Margin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_159_MarkdownTextBlock_Header6Margin;
                        xamlMember.Setter = set_159_MarkdownTextBlock_Header6Margin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "HorizontalRuleMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_160_MarkdownTextBlock_HorizontalRuleMargin;
                        xamlMember.Setter = set_160_MarkdownTextBlock_HorizontalRuleMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "HorizontalRuleThickness", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_161_MarkdownTextBlock_HorizontalRuleThickness;
                        xamlMember.Setter = set_161_MarkdownTextBlock_HorizontalRuleThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ListMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_162_MarkdownTextBlock_ListMargin;
                        xamlMember.Setter = set_162_MarkdownTextBlock_ListMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListGutterWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ListGutterWidth", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_163_MarkdownTextBlock_ListGutterWidth;
                        xamlMember.Setter = set_163_MarkdownTextBlock_ListGutterWidth;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListBulletSpacing":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ListBulletSpacing", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_164_MarkdownTextBlock_ListBulletSpacing;
                        xamlMember.Setter = set_164_MarkdownTextBlock_ListBulletSpacing;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ParagraphMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ParagraphMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_165_MarkdownTextBlock_ParagraphMargin;
                        xamlMember.Setter = set_165_MarkdownTextBlock_ParagraphMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ParagraphLineHeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "ParagraphLineHeight", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_166_MarkdownTextBlock_ParagraphLineHeight;
                        xamlMember.Setter = set_166_MarkdownTextBlock_ParagraphLineHeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBorderThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuoteBorderThickness", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_167_MarkdownTextBlock_QuoteBorderThickness;
                        xamlMember.Setter = set_167_MarkdownTextBlock_QuoteBorderThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuoteMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_168_MarkdownTextBlock_QuoteMargin;
                        xamlMember.Setter = set_168_MarkdownTextBlock_QuoteMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuotePadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuotePadding", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_169_MarkdownTextBlock_QuotePadding;
                        xamlMember.Setter = set_169_MarkdownTextBlock_QuotePadding;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.YamlBorderThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "YamlBorderThickness", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_170_MarkdownTextBlock_YamlBorderThickness;
                        xamlMember.Setter = set_170_MarkdownTextBlock_YamlBorderThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableBorderThickness":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "TableBorderThickness", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_171_MarkdownTextBlock_TableBorderThickness;
                        xamlMember.Setter = set_171_MarkdownTextBlock_TableBorderThickness;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableCellPadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "TableCellPadding", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_172_MarkdownTextBlock_TableCellPadding;
                        xamlMember.Setter = set_172_MarkdownTextBlock_TableCellPadding;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableMargin":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "TableMargin", "Microsoft.UI.Xaml.Thickness");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_173_MarkdownTextBlock_TableMargin;
                        xamlMember.Setter = set_173_MarkdownTextBlock_TableMargin;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.UseSyntaxHighlighting":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "UseSyntaxHighlighting", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_174_MarkdownTextBlock_UseSyntaxHighlighting;
                        xamlMember.Setter = set_174_MarkdownTextBlock_UseSyntaxHighlighting;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.WrapCodeBlock":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "WrapCodeBlock", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_175_MarkdownTextBlock_WrapCodeBlock;
                        xamlMember.Setter = set_175_MarkdownTextBlock_WrapCodeBlock;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeStyling":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeStyling", "ColorCode.Styling.StyleDictionary");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_176_MarkdownTextBlock_CodeStyling;
                        xamlMember.Setter = set_176_MarkdownTextBlock_CodeStyling;

                        break;
                    }
                case "ColorCode.Styling.Style.Background":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "Background", "String");



                        xamlMember.Getter = get_177_Style_Background;
                        xamlMember.Setter = set_177_Style_Background;

                        break;
                    }
                case "ColorCode.Styling.Style.Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "Foreground", "String");



                        xamlMember.Getter = get_178_Style_Foreground;
                        xamlMember.Setter = set_178_Style_Foreground;

                        break;
                    }
                case "ColorCode.Styling.Style.ScopeName":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "ScopeName", "String");



                        xamlMember.Getter = get_179_Style_ScopeName;
                        xamlMember.Setter = set_179_Style_ScopeName;

                        break;
                    }
                case "ColorCode.Styling.Style.ReferenceName":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "ReferenceName", "String");



                        xamlMember.Getter = get_180_Style_ReferenceName;
                        xamlMember.Setter = set_180_Style_ReferenceName;

                        break;
                    }
                case "ColorCode.Styling.Style.Italic":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "Italic", "Boolean");



                        xamlMember.Getter = get_181_Style_Italic;
                        xamlMember.Setter = set_181_Style_Italic;

                        break;
                    }
                case "ColorCode.Styling.Style.Bold":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("ColorCode.Styling.Style");

                        xamlMember = new XamlMember(this, "Bold", "Boolean");



                        xamlMember.Getter = get_182_Style_Bold;
                        xamlMember.Setter = set_182_Style_Bold;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.IsTextSelectionEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "IsTextSelectionEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_183_MarkdownTextBlock_IsTextSelectionEnabled;
                        xamlMember.Setter = set_183_MarkdownTextBlock_IsTextSelectionEnabled;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.LinkForeground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "LinkForeground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_184_MarkdownTextBlock_LinkForeground;
                        xamlMember.Setter = set_184_MarkdownTextBlock_LinkForeground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBackground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeBackground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_185_MarkdownTextBlock_CodeBackground;
                        xamlMember.Setter = set_185_MarkdownTextBlock_CodeBackground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBorderBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeBorderBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_186_MarkdownTextBlock_CodeBorderBrush;
                        xamlMember.Setter = set_186_MarkdownTextBlock_CodeBorderBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeForeground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeForeground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_187_MarkdownTextBlock_CodeForeground;
                        xamlMember.Setter = set_187_MarkdownTextBlock_CodeForeground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeFontFamily":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "CodeFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_188_MarkdownTextBlock_CodeFontFamily;
                        xamlMember.Setter = set_188_MarkdownTextBlock_CodeFontFamily;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeFontFamily":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_189_MarkdownTextBlock_InlineCodeFontFamily;
                        xamlMember.Setter = set_189_MarkdownTextBlock_InlineCodeFontFamily;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBackground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeBackground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_190_MarkdownTextBlock_InlineCodeBackground;
                        xamlMember.Setter = set_190_MarkdownTextBlock_InlineCodeBackground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeForeground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeForeground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_191_MarkdownTextBlock_InlineCodeForeground;
                        xamlMember.Setter = set_191_MarkdownTextBlock_InlineCodeForeground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBorderBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "InlineCodeBorderBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_192_MarkdownTextBlock_InlineCodeBorderBrush;
                        xamlMember.Setter = set_192_MarkdownTextBlock_InlineCodeBorderBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.EmojiFontFamily":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "EmojiFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_193_MarkdownTextBlock_EmojiFontFamily;
                        xamlMember.Setter = set_193_MarkdownTextBlock_EmojiFontFamily;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header1FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_194_MarkdownTextBlock_Header1FontWeight;
                        xamlMember.Setter = set_194_MarkdownTextBlock_Header1FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header1Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_195_MarkdownTextBlock_Header1Foreground;
                        xamlMember.Setter = set_195_MarkdownTextBlock_Header1Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header2FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_196_MarkdownTextBlock_Header2FontWeight;
                        xamlMember.Setter = set_196_MarkdownTextBlock_Header2FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header2Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_197_MarkdownTextBlock_Header2Foreground;
                        xamlMember.Setter = set_197_MarkdownTextBlock_Header2Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header3FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_198_MarkdownTextBlock_Header3FontWeight;
                        xamlMember.Setter = set_198_MarkdownTextBlock_Header3FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header3Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_199_MarkdownTextBlock_Header3Foreground;
                        xamlMember.Setter = set_199_MarkdownTextBlock_Header3Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header4FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_200_MarkdownTextBlock_Header4FontWeight;
                        xamlMember.Setter = set_200_MarkdownTextBlock_Header4FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header4Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_201_MarkdownTextBlock_Header4Foreground;
                        xamlMember.Setter = set_201_MarkdownTextBlock_Header4Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header5FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_202_MarkdownTextBlock_Header5FontWeight;
                        xamlMember.Setter = set_202_MarkdownTextBlock_Header5FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header5Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_203_MarkdownTextBlock_Header5Foreground;
                        xamlMember.Setter = set_203_MarkdownTextBlock_Header5Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6FontWeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header6FontWeight", "Windows.UI.Text.FontWeight");

                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_204_MarkdownTextBlock_Header6FontWeight;
                        xamlMember.Setter = set_204_MarkdownTextBlock_Header6FontWeight;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6Foreground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "Header6Foreground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_205_MarkdownTextBlock_Header6Foreground;
                        xamlMember.Setter = set_205_MarkdownTextBlock_Header6Foreground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "HorizontalRuleBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_206_MarkdownTextBlock_HorizontalRuleBrush;
                        xamlMember.Setter = set_206_MarkdownTextBlock_HorizontalRuleBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBackground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuoteBackground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_207_MarkdownTextBlock_QuoteBackground;
                        xamlMember.Setter = set_207_MarkdownTextBlock_QuoteBackground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBorderBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuoteBorderBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_208_MarkdownTextBlock_QuoteBorderBrush;
                        xamlMember.Setter = set_208_MarkdownTextBlock_QuoteBorderBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteForeground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "QuoteForeground", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_209_MarkdownTextBlock_QuoteForeground;
                        xamlMember.Setter = set_209_MarkdownTextBlock_QuoteForeground;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableBorderBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "TableBorderBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_210_MarkdownTextBlock_TableBorderBrush;
                        xamlMember.Setter = set_210_MarkdownTextBlock_TableBorderBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.YamlBorderBrush":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "YamlBorderBrush", "Microsoft.UI.Xaml.Media.Brush");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_211_MarkdownTextBlock_YamlBorderBrush;
                        xamlMember.Setter = set_211_MarkdownTextBlock_YamlBorderBrush;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.UriPrefix":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "UriPrefix", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_212_MarkdownTextBlock_UriPrefix;
                        xamlMember.Setter = set_212_MarkdownTextBlock_UriPrefix;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.SchemeList":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock");

                        xamlMember = new XamlMember(this, "SchemeList", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_213_MarkdownTextBlock_SchemeList;
                        xamlMember.Setter = set_213_MarkdownTextBlock_SchemeList;

                        break;
                    }
                case "SyriDex.Controls.LessonStepControl.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LessonStepControl");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.LessonStepsViewModel");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_214_LessonStepControl_ViewModel;
                        xamlMember.Setter = set_214_LessonStepControl_ViewModel;

                        break;
                    }
                case "SyriDex.Controls.LessonStepControl.StepContainer":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LessonStepControl");

                        xamlMember = new XamlMember(this, "StepContainer", "SyriDex.Models.LessonStepContainer");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_215_LessonStepControl_StepContainer;
                        xamlMember.Setter = set_215_LessonStepControl_StepContainer;

                        break;
                    }
                case "SyriDex.Controls.LessonStepControl.CanStartActivity":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LessonStepControl");

                        xamlMember = new XamlMember(this, "CanStartActivity", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_216_LessonStepControl_CanStartActivity;
                        xamlMember.Setter = set_216_LessonStepControl_CanStartActivity;

                        break;
                    }
                case "SyriDex.Controls.LineTextControl.Text":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LineTextControl");

                        xamlMember = new XamlMember(this, "Text", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_217_LineTextControl_Text;
                        xamlMember.Setter = set_217_LineTextControl_Text;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.TitleBlock":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "TitleBlock", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_218_LoginCardControl_TitleBlock;
                        xamlMember.Setter = set_218_LoginCardControl_TitleBlock;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.StringImageSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "StringImageSource", "String");



                        xamlMember.Getter = get_219_LoginCardControl_StringImageSource;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.ImageSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "ImageSource", "Microsoft.UI.Xaml.Media.ImageSource");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_220_LoginCardControl_ImageSource;
                        xamlMember.Setter = set_220_LoginCardControl_ImageSource;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.ImageHeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "ImageHeight", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_221_LoginCardControl_ImageHeight;
                        xamlMember.Setter = set_221_LoginCardControl_ImageHeight;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.BodyBlock":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "BodyBlock", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_222_LoginCardControl_BodyBlock;
                        xamlMember.Setter = set_222_LoginCardControl_BodyBlock;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.ButtonText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "ButtonText", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_223_LoginCardControl_ButtonText;
                        xamlMember.Setter = set_223_LoginCardControl_ButtonText;

                        break;
                    }
                case "SyriDex.Controls.LoginCardControl.ButtonColor":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCardControl");

                        xamlMember = new XamlMember(this, "ButtonColor", "Microsoft.UI.Xaml.Style");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_224_LoginCardControl_ButtonColor;
                        xamlMember.Setter = set_224_LoginCardControl_ButtonColor;

                        break;
                    }
                case "SyriDex.Controls.LoginCleverControl.IsLoading":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.LoginCleverControl");

                        xamlMember = new XamlMember(this, "IsLoading", "Boolean");



                        xamlMember.Getter = get_225_LoginCleverControl_IsLoading;
                        xamlMember.Setter = set_225_LoginCleverControl_IsLoading;

                        break;
                    }
                case "SyriDex.Controls.NoContentControl.NoContentMessageTitle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.NoContentControl");

                        xamlMember = new XamlMember(this, "NoContentMessageTitle", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_226_NoContentControl_NoContentMessageTitle;
                        xamlMember.Setter = set_226_NoContentControl_NoContentMessageTitle;

                        break;
                    }
                case "SyriDex.Controls.NoContentControl.NoContentMessageBody":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.NoContentControl");

                        xamlMember = new XamlMember(this, "NoContentMessageBody", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_227_NoContentControl_NoContentMessageBody;
                        xamlMember.Setter = set_227_NoContentControl_NoContentMessageBody;

                        break;
                    }
                case "SyriDex.Controls.ProgramLanguageControl.ProgramLanguages":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ProgramLanguageControl");

                        xamlMember = new XamlMember(this, "ProgramLanguages", "System.Collections.Generic.IEnumerable`1<Sytavan.Edu.Models.ProgramLanguageHelperItem>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_228_ProgramLanguageControl_ProgramLanguages;
                        xamlMember.Setter = set_228_ProgramLanguageControl_ProgramLanguages;

                        break;
                    }
                case "SyriDex.Controls.ProgramLanguageControl.SelectedProgramLanguage":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ProgramLanguageControl");

                        xamlMember = new XamlMember(this, "SelectedProgramLanguage", "Sytavan.Edu.Models.ProgramLanguageHelperItem");



                        xamlMember.Getter = get_229_ProgramLanguageControl_SelectedProgramLanguage;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.ProgramTypeSelectionControl.ProgramTypes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ProgramTypeSelectionControl");

                        xamlMember = new XamlMember(this, "ProgramTypes", "System.Collections.Generic.IEnumerable`1<Sytavan.Edu.Models.ProgramType>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_230_ProgramTypeSelectionControl_ProgramTypes;
                        xamlMember.Setter = set_230_ProgramTypeSelectionControl_ProgramTypes;

                        break;
                    }
                case "SyriDex.Controls.ProgramTypeSelectionControl.SelectedProgramType":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.ProgramTypeSelectionControl");

                        xamlMember = new XamlMember(this, "SelectedProgramType", "Sytavan.Edu.Models.ProgramType");



                        xamlMember.Getter = get_231_ProgramTypeSelectionControl_SelectedProgramType;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Controls.RobotSelectionControl.RobotTypes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.RobotSelectionControl");

                        xamlMember = new XamlMember(this, "RobotTypes", "System.Collections.Generic.IEnumerable`1<Sytavan.Edu.Models.ProgramRobot>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_232_RobotSelectionControl_RobotTypes;
                        xamlMember.Setter = set_232_RobotSelectionControl_RobotTypes;

                        break;
                    }
                case "SyriDex.Controls.RobotSelectionControl.SelectedItems":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.RobotSelectionControl");

                        xamlMember = new XamlMember(this, "SelectedItems", "System.Collections.Generic.List`1<Sytavan.Edu.Models.ProgramRobot>");



                        xamlMember.Getter = get_233_RobotSelectionControl_SelectedItems;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.RobotId":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "RobotId", "Int32");



                        xamlMember.Getter = get_234_ProgramRobot_RobotId;
                        xamlMember.Setter = set_234_ProgramRobot_RobotId;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.DisplaySortOrder":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "DisplaySortOrder", "Int32");



                        xamlMember.Getter = get_235_ProgramRobot_DisplaySortOrder;
                        xamlMember.Setter = set_235_ProgramRobot_DisplaySortOrder;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.MiniIcon":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "MiniIcon", "String");



                        xamlMember.Getter = get_236_ProgramRobot_MiniIcon;
                        xamlMember.Setter = set_236_ProgramRobot_MiniIcon;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.LargeIcon":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "LargeIcon", "String");



                        xamlMember.Getter = get_237_ProgramRobot_LargeIcon;
                        xamlMember.Setter = set_237_ProgramRobot_LargeIcon;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.SelectedIcon":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "SelectedIcon", "String");



                        xamlMember.Getter = get_238_ProgramRobot_SelectedIcon;
                        xamlMember.Setter = set_238_ProgramRobot_SelectedIcon;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.UnselectedIcon":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "UnselectedIcon", "String");



                        xamlMember.Getter = get_239_ProgramRobot_UnselectedIcon;
                        xamlMember.Setter = set_239_ProgramRobot_UnselectedIcon;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.CanvasIdentifier":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "CanvasIdentifier", "String");



                        xamlMember.Getter = get_240_ProgramRobot_CanvasIdentifier;
                        xamlMember.Setter = set_240_ProgramRobot_CanvasIdentifier;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.DisplayName":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "DisplayName", "String");



                        xamlMember.Getter = get_241_ProgramRobot_DisplayName;
                        xamlMember.Setter = set_241_ProgramRobot_DisplayName;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.BitmaskIndex":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "BitmaskIndex", "Int32");



                        xamlMember.Getter = get_242_ProgramRobot_BitmaskIndex;
                        xamlMember.Setter = set_242_ProgramRobot_BitmaskIndex;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.IsImageSvg":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "IsImageSvg", "Boolean");



                        xamlMember.Getter = get_243_ProgramRobot_IsImageSvg;
                        xamlMember.Setter = set_243_ProgramRobot_IsImageSvg;

                        break;
                    }
                case "Sytavan.Edu.Models.ProgramRobot.ShowInDisplay":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Sytavan.Edu.Models.ProgramRobot");

                        xamlMember = new XamlMember(this, "ShowInDisplay", "Boolean");



                        xamlMember.Getter = get_244_ProgramRobot_ShowInDisplay;
                        xamlMember.Setter = set_244_ProgramRobot_ShowInDisplay;

                        break;
                    }
                case "SyriDex.Controls.SensorGraphControl.Title":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.SensorGraphControl");

                        xamlMember = new XamlMember(this, "Title", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_245_SensorGraphControl_Title;
                        xamlMember.Setter = set_245_SensorGraphControl_Title;

                        break;
                    }
                case "SyriDex.Controls.SensorGraphControl.Series":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.SensorGraphControl");

                        xamlMember = new XamlMember(this, "Series", "LiveChartsCore.ISeries[]");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_246_SensorGraphControl_Series;
                        xamlMember.Setter = set_246_SensorGraphControl_Series;

                        break;
                    }
                case "LiveChartsCore.ISeries.SeriesId":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "SeriesId", "Int32");



                        xamlMember.Getter = get_247_ISeries_SeriesId;
                        xamlMember.Setter = set_247_ISeries_SeriesId;

                        break;
                    }
                case "LiveChartsCore.ISeries.SeriesProperties":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "SeriesProperties", "LiveChartsCore.Kernel.SeriesProperties");



                        xamlMember.Getter = get_248_ISeries_SeriesProperties;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "LiveChartsCore.ISeries.RequiresFindClosestOnPointerDown":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "RequiresFindClosestOnPointerDown", "Boolean");



                        xamlMember.Getter = get_249_ISeries_RequiresFindClosestOnPointerDown;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "LiveChartsCore.ISeries.Name":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "Name", "String");



                        xamlMember.Getter = get_250_ISeries_Name;
                        xamlMember.Setter = set_250_ISeries_Name;

                        break;
                    }
                case "LiveChartsCore.ISeries.Values":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "Values", "System.Collections.IEnumerable");



                        xamlMember.Getter = get_251_ISeries_Values;
                        xamlMember.Setter = set_251_ISeries_Values;

                        break;
                    }
                case "LiveChartsCore.ISeries.IsVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "IsVisible", "Boolean");



                        xamlMember.Getter = get_252_ISeries_IsVisible;
                        xamlMember.Setter = set_252_ISeries_IsVisible;

                        break;
                    }
                case "LiveChartsCore.ISeries.IsHoverable":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "IsHoverable", "Boolean");



                        xamlMember.Getter = get_253_ISeries_IsHoverable;
                        xamlMember.Setter = set_253_ISeries_IsHoverable;

                        break;
                    }
                case "LiveChartsCore.ISeries.IsVisibleAtLegend":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "IsVisibleAtLegend", "Boolean");



                        xamlMember.Getter = get_254_ISeries_IsVisibleAtLegend;
                        xamlMember.Setter = set_254_ISeries_IsVisibleAtLegend;

                        break;
                    }
                case "LiveChartsCore.ISeries.MiniatureShapeSize":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "MiniatureShapeSize", "Double");



                        xamlMember.Getter = get_255_ISeries_MiniatureShapeSize;
                        xamlMember.Setter = set_255_ISeries_MiniatureShapeSize;

                        break;
                    }
                case "LiveChartsCore.ISeries.DataPadding":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "DataPadding", "LiveChartsCore.Drawing.LvcPoint");



                        xamlMember.Getter = get_256_ISeries_DataPadding;
                        xamlMember.Setter = set_256_ISeries_DataPadding;

                        break;
                    }
                case "LiveChartsCore.ISeries.ZIndex":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "ZIndex", "Int32");



                        xamlMember.Getter = get_257_ISeries_ZIndex;
                        xamlMember.Setter = set_257_ISeries_ZIndex;

                        break;
                    }
                case "LiveChartsCore.ISeries.Pivot":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "Pivot", "Double");



                        xamlMember.Getter = get_258_ISeries_Pivot;
                        xamlMember.Setter = set_258_ISeries_Pivot;

                        break;
                    }
                case "LiveChartsCore.ISeries.GeometrySvg":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "GeometrySvg", "String");



                        xamlMember.Getter = get_259_ISeries_GeometrySvg;
                        xamlMember.Setter = set_259_ISeries_GeometrySvg;

                        break;
                    }
                case "LiveChartsCore.ISeries.AnimationsSpeed":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "AnimationsSpeed", "System.Nullable`1<TimeSpan>");



                        xamlMember.Getter = get_260_ISeries_AnimationsSpeed;
                        xamlMember.Setter = set_260_ISeries_AnimationsSpeed;

                        break;
                    }
                case "LiveChartsCore.ISeries.EasingFunction":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("LiveChartsCore.ISeries");

                        xamlMember = new XamlMember(this, "EasingFunction", "System.Func`2<Single, Single>");



                        xamlMember.Getter = get_261_ISeries_EasingFunction;
                        xamlMember.Setter = set_261_ISeries_EasingFunction;

                        break;
                    }
                case "SyriDex.Controls.SensorGraphControl.GraphType":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Controls.SensorGraphControl");

                        xamlMember = new XamlMember(this, "GraphType", "SyriDex.Models.SensorGraphType");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_262_SensorGraphControl_GraphType;
                        xamlMember.Setter = set_262_SensorGraphControl_GraphType;

                        break;
                    }
                case "SyriDex.Dialogs.ContentDialogBase.IsDismissable":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase");

                        xamlMember = new XamlMember(this, "IsDismissable", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_263_ContentDialogBase_IsDismissable;
                        xamlMember.Setter = set_263_ContentDialogBase_IsDismissable;

                        break;
                    }
                case "Microsoft.UI.Xaml.Thickness.Left":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                        xamlMember = new XamlMember(this, "Left", "Double");



                        xamlMember.Getter = get_264_Thickness_Left;
                        xamlMember.Setter = set_264_Thickness_Left;

                        break;
                    }
                case "Microsoft.UI.Xaml.Thickness.Top":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                        xamlMember = new XamlMember(this, "Top", "Double");



                        xamlMember.Getter = get_265_Thickness_Top;
                        xamlMember.Setter = set_265_Thickness_Top;

                        break;
                    }
                case "Microsoft.UI.Xaml.Thickness.Right":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                        xamlMember = new XamlMember(this, "Right", "Double");



                        xamlMember.Getter = get_266_Thickness_Right;
                        xamlMember.Setter = set_266_Thickness_Right;

                        break;
                    }
                case "Microsoft.UI.Xaml.Thickness.Bottom":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                        xamlMember = new XamlMember(this, "Bottom", "Double");



                        xamlMember.Getter = get_267_Thickness_Bottom;
                        xamlMember.Setter = set_267_Thickness_Bottom;

                        break;
                    }
                case "SyriDex.Dialogs.ActivityCodeDialog.ShowSpinner":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ActivityCodeDialog");

                        xamlMember = new XamlMember(this, "ShowSpinner", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_268_ActivityCodeDialog_ShowSpinner;
                        xamlMember.Setter = set_268_ActivityCodeDialog_ShowSpinner;

                        break;
                    }
                case "SyriDex.Dialogs.ChooseRobotTypeDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ChooseRobotTypeDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.ChooseRobotTypeViewModel");



                        xamlMember.Getter = get_269_ChooseRobotTypeDialog_ViewModel;
                        xamlMember.Setter = set_269_ChooseRobotTypeDialog_ViewModel;

                        break;
                    }
                case "SyriDex.Dialogs.ConnectionAnimationDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ConnectionAnimationDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.ConnectionAnimationViewModel");



                        xamlMember.Getter = get_270_ConnectionAnimationDialog_ViewModel;
                        xamlMember.Setter = set_270_ConnectionAnimationDialog_ViewModel;

                        break;
                    }
                case "SyriDex.Dialogs.CreateProgramDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.CreateProgramDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.CreateProgramViewModel");



                        xamlMember.Getter = get_271_CreateProgramDialog_ViewModel;
                        xamlMember.Setter = set_271_CreateProgramDialog_ViewModel;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");

                        xamlMember = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_272_StackLayout_Orientation;
                        xamlMember.Setter = set_272_StackLayout_Orientation;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");

                        xamlMember = new XamlMember(this, "Spacing", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_273_StackLayout_Spacing;
                        xamlMember.Setter = set_273_StackLayout_Spacing;

                        break;
                    }
                case "SyriDex.Dialogs.DisplayImageViewerDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.DisplayImageViewerDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.DisplayImageViewerDialogViewModel");



                        xamlMember.Getter = get_274_DisplayImageViewerDialog_ViewModel;
                        xamlMember.Setter = set_274_DisplayImageViewerDialog_ViewModel;

                        break;
                    }
                case "SyriDex.Dialogs.DisplayImageViewerDialog.SelectedManifest":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.DisplayImageViewerDialog");

                        xamlMember = new XamlMember(this, "SelectedManifest", "LorveRix.Display.DisplayManifest");



                        xamlMember.Getter = get_275_DisplayImageViewerDialog_SelectedManifest;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Dialogs.FirmwareUpdateFailedAnimationDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.FirmwareUpdateFailedAnimationDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.FirmwareUpdateFailedViewModel");



                        xamlMember.Getter = get_276_FirmwareUpdateFailedAnimationDialog_ViewModel;
                        xamlMember.Setter = set_276_FirmwareUpdateFailedAnimationDialog_ViewModel;

                        break;
                    }
                case "SyriDex.Dialogs.LessonDetailsDialog.ViewSteps":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.LessonDetailsDialog");

                        xamlMember = new XamlMember(this, "ViewSteps", "Boolean");



                        xamlMember.Getter = get_277_LessonDetailsDialog_ViewSteps;
                        xamlMember.Setter = set_277_LessonDetailsDialog_ViewSteps;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.CommandBarFlyout.PrimaryCommands":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.CommandBarFlyout");

                        xamlMember = new XamlMember(this, "PrimaryCommands", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Controls.ICommandBarElement>");



                        xamlMember.Getter = get_278_CommandBarFlyout_PrimaryCommands;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.CommandBarFlyout.SecondaryCommands":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.CommandBarFlyout");

                        xamlMember = new XamlMember(this, "SecondaryCommands", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Controls.ICommandBarElement>");



                        xamlMember.Getter = get_279_CommandBarFlyout_SecondaryCommands;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.CommandBarFlyout.AlwaysExpanded":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.CommandBarFlyout");

                        xamlMember = new XamlMember(this, "AlwaysExpanded", "Boolean");



                        xamlMember.Getter = get_280_CommandBarFlyout_AlwaysExpanded;
                        xamlMember.Setter = set_280_CommandBarFlyout_AlwaysExpanded;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.ShowDismissButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "ShowDismissButton", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_281_InAppNotification_ShowDismissButton;
                        xamlMember.Setter = set_281_InAppNotification_ShowDismissButton;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.AnimationDuration":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "AnimationDuration", "TimeSpan");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_282_InAppNotification_AnimationDuration;
                        xamlMember.Setter = set_282_InAppNotification_AnimationDuration;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.VerticalOffset":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "VerticalOffset", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_283_InAppNotification_VerticalOffset;
                        xamlMember.Setter = set_283_InAppNotification_VerticalOffset;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.HorizontalOffset":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "HorizontalOffset", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_284_InAppNotification_HorizontalOffset;
                        xamlMember.Setter = set_284_InAppNotification_HorizontalOffset;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.StackMode":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "StackMode", "CommunityToolkit.WinUI.UI.Controls.StackMode");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_285_InAppNotification_StackMode;
                        xamlMember.Setter = set_285_InAppNotification_StackMode;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.InAppNotification.KeyFrameDuration":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.InAppNotification");

                        xamlMember = new XamlMember(this, "KeyFrameDuration", "TimeSpan");
                        xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.SetIsAttachable();

                        xamlMember.Getter = get_286_InAppNotification_KeyFrameDuration;
                        xamlMember.Setter = set_286_InAppNotification_KeyFrameDuration;

                        break;
                    }
                case "SyriDex.Dialogs.ProgramDetailDialog.ProgramToView":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ProgramDetailDialog");

                        xamlMember = new XamlMember(this, "ProgramToView", "SyriDex.Models.IContentItem");



                        xamlMember.Getter = get_287_ProgramDetailDialog_ProgramToView;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Dialogs.ProgramDetailDialog.ProgramToDelete":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ProgramDetailDialog");

                        xamlMember = new XamlMember(this, "ProgramToDelete", "SyriDex.Models.IContentItem");



                        xamlMember.Getter = get_288_ProgramDetailDialog_ProgramToDelete;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Dialogs.ReconnectRobotDialog.ReconnectRequested":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.ReconnectRobotDialog");

                        xamlMember = new XamlMember(this, "ReconnectRequested", "Boolean");



                        xamlMember.Getter = get_289_ReconnectRobotDialog_ReconnectRequested;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.BlurRadius":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "BlurRadius", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_290_DropShadowPanel_BlurRadius;
                        xamlMember.Setter = set_290_DropShadowPanel_BlurRadius;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.Color":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "Color", "Windows.UI.Color");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_291_DropShadowPanel_Color;
                        xamlMember.Setter = set_291_DropShadowPanel_Color;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.DropShadow":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "DropShadow", "Microsoft.UI.Composition.DropShadow");



                        xamlMember.Getter = get_292_DropShadowPanel_DropShadow;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.Mask":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "Mask", "Microsoft.UI.Composition.CompositionBrush");



                        xamlMember.Getter = get_293_DropShadowPanel_Mask;
                        xamlMember.Setter = set_293_DropShadowPanel_Mask;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.OffsetX":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "OffsetX", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_294_DropShadowPanel_OffsetX;
                        xamlMember.Setter = set_294_DropShadowPanel_OffsetX;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.OffsetY":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "OffsetY", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_295_DropShadowPanel_OffsetY;
                        xamlMember.Setter = set_295_DropShadowPanel_OffsetY;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.OffsetZ":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "OffsetZ", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_296_DropShadowPanel_OffsetZ;
                        xamlMember.Setter = set_296_DropShadowPanel_OffsetZ;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.ShadowOpacity":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "ShadowOpacity", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_297_DropShadowPanel_ShadowOpacity;
                        xamlMember.Setter = set_297_DropShadowPanel_ShadowOpacity;

                        break;
                    }
                case "CommunityToolkit.WinUI.UI.Controls.DropShadowPanel.IsMasked":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DropShadowPanel");

                        xamlMember = new XamlMember(this, "IsMasked", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_298_DropShadowPanel_IsMasked;
                        xamlMember.Setter = set_298_DropShadowPanel_IsMasked;

                        break;
                    }
                case "SyriDex.Dialogs.RobotOptionsDialog.ForceFirmwareUpdateRequested":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.RobotOptionsDialog");

                        xamlMember = new XamlMember(this, "ForceFirmwareUpdateRequested", "Boolean");



                        xamlMember.Getter = get_299_RobotOptionsDialog_ForceFirmwareUpdateRequested;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Dialogs.RobotOptionsDialog.OptionalFirmwareUpdateRequested":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.RobotOptionsDialog");

                        xamlMember = new XamlMember(this, "OptionalFirmwareUpdateRequested", "Boolean");



                        xamlMember.Getter = get_300_RobotOptionsDialog_OptionalFirmwareUpdateRequested;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Dialogs.RobotOptionsDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.RobotOptionsDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.RobotOptionsViewModel");



                        xamlMember.Getter = get_301_RobotOptionsDialog_ViewModel;
                        xamlMember.Setter = set_301_RobotOptionsDialog_ViewModel;

                        break;
                    }
                case "SyriDex.Dialogs.SensorDownloadOptionsDialog.ViewModel":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Dialogs.SensorDownloadOptionsDialog");

                        xamlMember = new XamlMember(this, "ViewModel", "SyriDex.ViewModels.SensorDownloadOptionsViewModel");



                        xamlMember.Getter = get_302_SensorDownloadOptionsDialog_ViewModel;
                        xamlMember.Setter = set_302_SensorDownloadOptionsDialog_ViewModel;

                        break;
                    }
                case "SyriDex.MainWindow.IsActive":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.MainWindow");

                        xamlMember = new XamlMember(this, "IsActive", "Boolean");



                        xamlMember.Getter = get_303_MainWindow_IsActive;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Pages.ContentPageBase.ItemWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.ContentPageBase");

                        xamlMember = new XamlMember(this, "ItemWidth", "Double");



                        xamlMember.Getter = get_304_ContentPageBase_ItemWidth;
                        xamlMember.Setter = set_304_ContentPageBase_ItemWidth;

                        break;
                    }
                case "SyriDex.Pages.ContentPageBase.ItemHeight":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.ContentPageBase");

                        xamlMember = new XamlMember(this, "ItemHeight", "Double");



                        xamlMember.Getter = get_305_ContentPageBase_ItemHeight;
                        xamlMember.Setter = set_305_ContentPageBase_ItemHeight;

                        break;
                    }
                case "SyriDex.Pages.HeaderAndContentFramesPage.SubHeaderContentFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.HeaderAndContentFramesPage");

                        xamlMember = new XamlMember(this, "SubHeaderContentFrame", "Microsoft.UI.Xaml.Controls.Frame");



                        xamlMember.Getter = get_306_HeaderAndContentFramesPage_SubHeaderContentFrame;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Pages.HeaderAndContentFramesPage.TopHeaderFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.HeaderAndContentFramesPage");

                        xamlMember = new XamlMember(this, "TopHeaderFrame", "Microsoft.UI.Xaml.Controls.Frame");



                        xamlMember.Getter = get_307_HeaderAndContentFramesPage_TopHeaderFrame;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.ViewModels.HomeViewModel.HomeCategories":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.HomeViewModel");

                        xamlMember = new XamlMember(this, "HomeCategories", "System.Collections.ObjectModel.ObservableCollection`1<SyriDex.Models.ActivityCategoryItem>");



                        xamlMember.Getter = get_308_HomeViewModel_HomeCategories;
                        xamlMember.Setter = set_308_HomeViewModel_HomeCategories;

                        break;
                    }
                case "SyriDex.Models.ActivityCategoryItem.Title":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.ActivityCategoryItem");

                        xamlMember = new XamlMember(this, "Title", "String");



                        xamlMember.Getter = get_309_ActivityCategoryItem_Title;
                        xamlMember.Setter = set_309_ActivityCategoryItem_Title;

                        break;
                    }
                case "SyriDex.Models.ActivityCategoryItem.ShowCloseButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.ActivityCategoryItem");

                        xamlMember = new XamlMember(this, "ShowCloseButton", "Boolean");



                        xamlMember.Getter = get_310_ActivityCategoryItem_ShowCloseButton;
                        xamlMember.Setter = set_310_ActivityCategoryItem_ShowCloseButton;

                        break;
                    }
                case "SyriDex.Models.ActivityCategoryItem.ShowMore":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.ActivityCategoryItem");

                        xamlMember = new XamlMember(this, "ShowMore", "Boolean");



                        xamlMember.Getter = get_311_ActivityCategoryItem_ShowMore;
                        xamlMember.Setter = set_311_ActivityCategoryItem_ShowMore;

                        break;
                    }
                case "SyriDex.Models.ActivityCategoryItem.Items":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.ActivityCategoryItem");

                        xamlMember = new XamlMember(this, "Items", "System.Collections.Generic.List`1<SyriDex.Models.IActivityContentItem>");



                        xamlMember.Getter = get_312_ActivityCategoryItem_Items;
                        xamlMember.Setter = set_312_ActivityCategoryItem_Items;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.Id":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "Id", "System.Nullable`1<Int64>");



                        xamlMember.Getter = get_313_IActivityContentItem_Id;
                        xamlMember.Setter = set_313_IActivityContentItem_Id;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.Title":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "Title", "String");



                        xamlMember.Getter = get_314_IActivityContentItem_Title;
                        xamlMember.Setter = set_314_IActivityContentItem_Title;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.ImageUrl":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "ImageUrl", "String");



                        xamlMember.Getter = get_315_IActivityContentItem_ImageUrl;
                        xamlMember.Setter = set_315_IActivityContentItem_ImageUrl;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.ModifiedDate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "ModifiedDate", "System.Nullable`1<System.DateTimeOffset>");



                        xamlMember.Getter = get_316_IActivityContentItem_ModifiedDate;
                        xamlMember.Setter = set_316_IActivityContentItem_ModifiedDate;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.DisplayDate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "DisplayDate", "String");



                        xamlMember.Getter = get_317_IActivityContentItem_DisplayDate;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.LikeCount":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "LikeCount", "Int32");



                        xamlMember.Getter = get_318_IActivityContentItem_LikeCount;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.HasLikes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "HasLikes", "Boolean");



                        xamlMember.Getter = get_319_IActivityContentItem_HasLikes;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.IsPaidContent":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "IsPaidContent", "Boolean");



                        xamlMember.Getter = get_320_IActivityContentItem_IsPaidContent;
                        xamlMember.Setter = set_320_IActivityContentItem_IsPaidContent;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.HasProgram":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "HasProgram", "Boolean");



                        xamlMember.Getter = get_321_IActivityContentItem_HasProgram;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.CanvasType":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "CanvasType", "Sytavan.Edu.Models.EduCanvasType");



                        xamlMember.Getter = get_322_IActivityContentItem_CanvasType;
                        xamlMember.Setter = set_322_IActivityContentItem_CanvasType;

                        break;
                    }
                case "SyriDex.Models.IActivityContentItem.CanvasTypeImage":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Models.IActivityContentItem");

                        xamlMember = new XamlMember(this, "CanvasTypeImage", "String");



                        xamlMember.Getter = get_323_IActivityContentItem_CanvasTypeImage;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.ViewModels.HomeViewModel.IsLoading":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.HomeViewModel");

                        xamlMember = new XamlMember(this, "IsLoading", "Boolean");



                        xamlMember.Getter = get_324_HomeViewModel_IsLoading;
                        xamlMember.Setter = set_324_HomeViewModel_IsLoading;

                        break;
                    }
                case "SyriDex.ViewModels.HomeViewModel.Close":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.HomeViewModel");

                        xamlMember = new XamlMember(this, "Close", "String");



                        xamlMember.Getter = get_325_HomeViewModel_Close;
                        xamlMember.Setter = set_325_HomeViewModel_Close;

                        break;
                    }
                case "SyriDex.DataTemplates.HomeItemDataTemplateSelector.ActivityItem":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.DataTemplates.HomeItemDataTemplateSelector");

                        xamlMember = new XamlMember(this, "ActivityItem", "Microsoft.UI.Xaml.DataTemplate");



                        xamlMember.Getter = get_326_HomeItemDataTemplateSelector_ActivityItem;
                        xamlMember.Setter = set_326_HomeItemDataTemplateSelector_ActivityItem;

                        break;
                    }
                case "SyriDex.DataTemplates.HomeItemDataTemplateSelector.SeeMoreItem":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.DataTemplates.HomeItemDataTemplateSelector");

                        xamlMember = new XamlMember(this, "SeeMoreItem", "Microsoft.UI.Xaml.DataTemplate");



                        xamlMember.Getter = get_327_HomeItemDataTemplateSelector_SeeMoreItem;
                        xamlMember.Setter = set_327_HomeItemDataTemplateSelector_SeeMoreItem;

                        break;
                    }
                case "SyriDex.Pages.LandingHeaderWrappedFramePage.EmbeddedContentFrame":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.LandingHeaderWrappedFramePage");

                        xamlMember = new XamlMember(this, "EmbeddedContentFrame", "Microsoft.UI.Xaml.Controls.Frame");



                        xamlMember.Getter = get_328_LandingHeaderWrappedFramePage_EmbeddedContentFrame;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.Pages.LandingHeaderWrappedFramePage.EmbeddedPageType":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.Pages.LandingHeaderWrappedFramePage");

                        xamlMember = new XamlMember(this, "EmbeddedPageType", "System.Type");



                        xamlMember.Getter = get_329_LandingHeaderWrappedFramePage_EmbeddedPageType;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.AppDisplayName":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "AppDisplayName", "String");



                        xamlMember.Getter = get_330_MainNavigationViewModel_AppDisplayName;
                        xamlMember.Setter = set_330_MainNavigationViewModel_AppDisplayName;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.LessonsText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "LessonsText", "String");



                        xamlMember.Getter = get_331_MainNavigationViewModel_LessonsText;
                        xamlMember.Setter = set_331_MainNavigationViewModel_LessonsText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.WorkbookText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "WorkbookText", "String");



                        xamlMember.Getter = get_332_MainNavigationViewModel_WorkbookText;
                        xamlMember.Setter = set_332_MainNavigationViewModel_WorkbookText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.CsfText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "CsfText", "String");



                        xamlMember.Getter = get_333_MainNavigationViewModel_CsfText;
                        xamlMember.Setter = set_333_MainNavigationViewModel_CsfText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ProgramsText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ProgramsText", "String");



                        xamlMember.Getter = get_334_MainNavigationViewModel_ProgramsText;
                        xamlMember.Setter = set_334_MainNavigationViewModel_ProgramsText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.SytavanText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "SytavanText", "String");



                        xamlMember.Getter = get_335_MainNavigationViewModel_SytavanText;
                        xamlMember.Setter = set_335_MainNavigationViewModel_SytavanText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.SytavanProgramsText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "SytavanProgramsText", "String");



                        xamlMember.Getter = get_336_MainNavigationViewModel_SytavanProgramsText;
                        xamlMember.Setter = set_336_MainNavigationViewModel_SytavanProgramsText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.CommunityText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "CommunityText", "String");



                        xamlMember.Getter = get_337_MainNavigationViewModel_CommunityText;
                        xamlMember.Setter = set_337_MainNavigationViewModel_CommunityText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.MyProgramsText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "MyProgramsText", "String");



                        xamlMember.Getter = get_338_MainNavigationViewModel_MyProgramsText;
                        xamlMember.Setter = set_338_MainNavigationViewModel_MyProgramsText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.SignInText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "SignInText", "String");



                        xamlMember.Getter = get_339_MainNavigationViewModel_SignInText;
                        xamlMember.Setter = set_339_MainNavigationViewModel_SignInText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.LeaveClass":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "LeaveClass", "String");



                        xamlMember.Getter = get_340_MainNavigationViewModel_LeaveClass;
                        xamlMember.Setter = set_340_MainNavigationViewModel_LeaveClass;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowClassView":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowClassView", "Boolean");



                        xamlMember.Getter = get_341_MainNavigationViewModel_ShowClassView;
                        xamlMember.Setter = set_341_MainNavigationViewModel_ShowClassView;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ResourcesText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ResourcesText", "String");



                        xamlMember.Getter = get_342_MainNavigationViewModel_ResourcesText;
                        xamlMember.Setter = set_342_MainNavigationViewModel_ResourcesText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ClassmatesText":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ClassmatesText", "String");



                        xamlMember.Getter = get_343_MainNavigationViewModel_ClassmatesText;
                        xamlMember.Setter = set_343_MainNavigationViewModel_ClassmatesText;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ScreenTitle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ScreenTitle", "String");



                        xamlMember.Getter = get_344_MainNavigationViewModel_ScreenTitle;
                        xamlMember.Setter = set_344_MainNavigationViewModel_ScreenTitle;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.HasCanvas":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "HasCanvas", "Boolean");



                        xamlMember.Getter = get_345_MainNavigationViewModel_HasCanvas;
                        xamlMember.Setter = set_345_MainNavigationViewModel_HasCanvas;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.HeaderCommandBarEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "HeaderCommandBarEnabled", "Boolean");



                        xamlMember.Getter = get_346_MainNavigationViewModel_HeaderCommandBarEnabled;
                        xamlMember.Setter = set_346_MainNavigationViewModel_HeaderCommandBarEnabled;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowDriveOverlay":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowDriveOverlay", "Boolean");



                        xamlMember.Getter = get_347_MainNavigationViewModel_ShowDriveOverlay;
                        xamlMember.Setter = set_347_MainNavigationViewModel_ShowDriveOverlay;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowOverlayBackground":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowOverlayBackground", "Boolean");



                        xamlMember.Getter = get_348_MainNavigationViewModel_ShowOverlayBackground;
                        xamlMember.Setter = set_348_MainNavigationViewModel_ShowOverlayBackground;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowAimOverlay":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowAimOverlay", "Boolean");



                        xamlMember.Getter = get_349_MainNavigationViewModel_ShowAimOverlay;
                        xamlMember.Setter = set_349_MainNavigationViewModel_ShowAimOverlay;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.Classes":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "Classes", "String");



                        xamlMember.Getter = get_350_MainNavigationViewModel_Classes;
                        xamlMember.Setter = set_350_MainNavigationViewModel_Classes;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.Children":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "Children", "String");



                        xamlMember.Getter = get_351_MainNavigationViewModel_Children;
                        xamlMember.Setter = set_351_MainNavigationViewModel_Children;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowMoreMenu":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowMoreMenu", "Boolean");



                        xamlMember.Getter = get_352_MainNavigationViewModel_ShowMoreMenu;
                        xamlMember.Setter = set_352_MainNavigationViewModel_ShowMoreMenu;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.ShowAiButton":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "ShowAiButton", "Boolean");



                        xamlMember.Getter = get_353_MainNavigationViewModel_ShowAiButton;
                        xamlMember.Setter = set_353_MainNavigationViewModel_ShowAiButton;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.PageDataManipulation":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "PageDataManipulation", "Sytavan.Edu.Models.Filtering.DataManipulationType");



                        xamlMember.Getter = get_354_MainNavigationViewModel_PageDataManipulation;
                        xamlMember.Setter = set_354_MainNavigationViewModel_PageDataManipulation;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.IsRobotConnected":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "IsRobotConnected", "Boolean");



                        xamlMember.Getter = get_355_MainNavigationViewModel_IsRobotConnected;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.RobotConnectionStatus":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "RobotConnectionStatus", "Sytavan.Edu.Models.RobotConnectionStatus");



                        xamlMember.Getter = get_356_MainNavigationViewModel_RobotConnectionStatus;
                        xamlMember.Setter = set_356_MainNavigationViewModel_RobotConnectionStatus;

                        break;
                    }
                case "SyriDex.ViewModels.MainNavigationViewModel.RobotFirmwareUpdateStatus":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("SyriDex.ViewModels.MainNavigationViewModel");

                        xamlMember = new XamlMember(this, "RobotFirmwareUpdateStatus", "Sytavan.Edu.Models.RobotFirmwareUpdateStatus");



                        xamlMember.Getter = get_357_MainNavigationViewModel_RobotFirmwareUpdateStatus;
                        xamlMember.Setter = set_357_MainNavigationViewModel_RobotFirmwareUpdateStatus;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "AlwaysShowHeader", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_358_NavigationView_AlwaysShowHeader;
                        xamlMember.Setter = set_358_NavigationView_AlwaysShowHeader;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_359_NavigationView_IsBackButtonVisible;
                        xamlMember.Setter = set_359_NavigationView_IsBackButtonVisible;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsBackEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_360_NavigationView_IsBackEnabled;
                        xamlMember.Setter = set_360_NavigationView_IsBackEnabled;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsSettingsVisible", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_361_NavigationView_IsSettingsVisible;
                        xamlMember.Setter = set_361_NavigationView_IsSettingsVisible;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "OpenPaneLength", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_362_NavigationView_OpenPaneLength;
                        xamlMember.Setter = set_362_NavigationView_OpenPaneLength;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_363_NavigationView_PaneDisplayMode;
                        xamlMember.Setter = set_363_NavigationView_PaneDisplayMode;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneTitle", "String");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_364_NavigationView_PaneTitle;
                        xamlMember.Setter = set_364_NavigationView_PaneTitle;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_365_NavigationView_HeaderTemplate;
                        xamlMember.Setter = set_365_NavigationView_HeaderTemplate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_366_NavigationView_PaneFooter;
                        xamlMember.Setter = set_366_NavigationView_PaneFooter;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_367_NavigationView_AutoSuggestBox;
                        xamlMember.Setter = set_367_NavigationView_AutoSuggestBox;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "CompactModeThresholdWidth", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_368_NavigationView_CompactModeThresholdWidth;
                        xamlMember.Setter = set_368_NavigationView_CompactModeThresholdWidth;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "CompactPaneLength", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_369_NavigationView_CompactPaneLength;
                        xamlMember.Setter = set_369_NavigationView_CompactPaneLength;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_370_NavigationView_ContentOverlay;
                        xamlMember.Setter = set_370_NavigationView_ContentOverlay;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_371_NavigationView_DisplayMode;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "ExpandedModeThresholdWidth", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_372_NavigationView_ExpandedModeThresholdWidth;
                        xamlMember.Setter = set_372_NavigationView_ExpandedModeThresholdWidth;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_373_NavigationView_FooterMenuItems;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "FooterMenuItemsSource", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_374_NavigationView_FooterMenuItemsSource;
                        xamlMember.Setter = set_374_NavigationView_FooterMenuItemsSource;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "Header", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_375_NavigationView_Header;
                        xamlMember.Setter = set_375_NavigationView_Header;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsPaneOpen", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_376_NavigationView_IsPaneOpen;
                        xamlMember.Setter = set_376_NavigationView_IsPaneOpen;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_377_NavigationView_IsPaneToggleButtonVisible;
                        xamlMember.Setter = set_377_NavigationView_IsPaneToggleButtonVisible;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsPaneVisible", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_378_NavigationView_IsPaneVisible;
                        xamlMember.Setter = set_378_NavigationView_IsPaneVisible;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_379_NavigationView_IsTitleBarAutoPaddingEnabled;
                        xamlMember.Setter = set_379_NavigationView_IsTitleBarAutoPaddingEnabled;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_380_NavigationView_MenuItemContainerStyle;
                        xamlMember.Setter = set_380_NavigationView_MenuItemContainerStyle;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_381_NavigationView_MenuItemContainerStyleSelector;
                        xamlMember.Setter = set_381_NavigationView_MenuItemContainerStyleSelector;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_382_NavigationView_MenuItemTemplate;
                        xamlMember.Setter = set_382_NavigationView_MenuItemTemplate;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_383_NavigationView_MenuItemTemplateSelector;
                        xamlMember.Setter = set_383_NavigationView_MenuItemTemplateSelector;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_384_NavigationView_MenuItems;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "MenuItemsSource", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_385_NavigationView_MenuItemsSource;
                        xamlMember.Setter = set_385_NavigationView_MenuItemsSource;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_386_NavigationView_OverflowLabelMode;
                        xamlMember.Setter = set_386_NavigationView_OverflowLabelMode;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_387_NavigationView_PaneCustomContent;
                        xamlMember.Setter = set_387_NavigationView_PaneCustomContent;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_388_NavigationView_PaneHeader;
                        xamlMember.Setter = set_388_NavigationView_PaneHeader;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_389_NavigationView_PaneToggleButtonStyle;
                        xamlMember.Setter = set_389_NavigationView_PaneToggleButtonStyle;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "SelectedItem", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_390_NavigationView_SelectedItem;
                        xamlMember.Setter = set_390_NavigationView_SelectedItem;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_391_NavigationView_SelectionFollowsFocus;
                        xamlMember.Setter = set_391_NavigationView_SelectionFollowsFocus;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "SettingsItem", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_392_NavigationView_SettingsItem;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_393_NavigationView_ShoulderNavigationEnabled;
                        xamlMember.Setter = set_393_NavigationView_ShoulderNavigationEnabled;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");

                        xamlMember = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_394_NavigationView_TemplateSettings;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_395_NavigationViewItem_Icon;
                        xamlMember.Setter = set_395_NavigationViewItem_Icon;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "CompactPaneLength", "Double");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_396_NavigationViewItem_CompactPaneLength;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "HasUnrealizedChildren", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_397_NavigationViewItem_HasUnrealizedChildren;
                        xamlMember.Setter = set_397_NavigationViewItem_HasUnrealizedChildren;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "InfoBadge", "Microsoft.UI.Xaml.Controls.InfoBadge");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_398_NavigationViewItem_InfoBadge;
                        xamlMember.Setter = set_398_NavigationViewItem_InfoBadge;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "IsChildSelected", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_399_NavigationViewItem_IsChildSelected;
                        xamlMember.Setter = set_399_NavigationViewItem_IsChildSelected;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "IsExpanded", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_400_NavigationViewItem_IsExpanded;
                        xamlMember.Setter = set_400_NavigationViewItem_IsExpanded;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_401_NavigationViewItem_MenuItems;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "MenuItemsSource", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_402_NavigationViewItem_MenuItemsSource;
                        xamlMember.Setter = set_402_NavigationViewItem_MenuItemsSource;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");

                        xamlMember = new XamlMember(this, "SelectsOnInvoked", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_403_NavigationViewItem_SelectsOnInvoked;
                        xamlMember.Setter = set_403_NavigationViewItem_SelectsOnInvoked;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase");

                        xamlMember = new XamlMember(this, "IsSelected", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_404_NavigationViewItemBase_IsSelected;
                        xamlMember.Setter = set_404_NavigationViewItemBase_IsSelected;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");



                        xamlMember.Getter = get_405_TreeViewNode_Children;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "Content", "Object");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_406_TreeViewNode_Content;
                        xamlMember.Setter = set_406_TreeViewNode_Content;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "Depth", "Int32");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_407_TreeViewNode_Depth;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "HasChildren", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_408_TreeViewNode_HasChildren;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "HasUnrealizedChildren", "Boolean");



                        xamlMember.Getter = get_409_TreeViewNode_HasUnrealizedChildren;
                        xamlMember.Setter = set_409_TreeViewNode_HasUnrealizedChildren;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "IsExpanded", "Boolean");


                        xamlMember.SetIsDependencyProperty();
                        xamlMember.Getter = get_410_TreeViewNode_IsExpanded;
                        xamlMember.Setter = set_410_TreeViewNode_IsExpanded;

                        break;
                    }
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                    {
                        var xamlType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                        xamlMember = new XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");



                        xamlMember.Getter = get_411_TreeViewNode_Parent;

                        xamlMember.SetIsReadOnly();

                        break;
                    }
            }

            return xamlMember;
    }}
}
