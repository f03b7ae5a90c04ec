#pragma warning disable 1591

namespace SyriDex.SyriDex_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get {
                if (_otherProviders == null)
                {
                    _otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xamlMetaDataProvider;
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_Core_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_DataGrid_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_Input_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_Layout_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_Markdown_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::CommunityToolkit.WinUI.UI.Controls.CommunityToolkit_WinUI_UI_Controls_Media_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::LiveChartsCore.SkiaSharpView.WinUI.LiveChartsCore_SkiaSharpView_WinUI_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaDataProvider);
                }
                return _otherProviders;
            }
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType_backup = null;
            foreach (var xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        // Hold on to this instance in case there is a more constructible
                        // instance available through further providers.
                        xamlType_backup = xamlType;
                    }
                }
            }
            return xamlType_backup;
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType_backup = null;
            foreach (var xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        // Hold on to this instance in case there is a more constructible
                        // instance available through further providers.
                        xamlType_backup = xamlType;
                    }
                }
            }
            return xamlType_backup;
        }

        object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources;
        }
        void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources = (bool)Value;
        }

        object get_1_Color_A(object instance)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            return instanceAsValue.A;
        }
        void set_1_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            instanceAsValue.A = (byte)Value;
        }
        object get_2_Color_R(object instance)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            return instanceAsValue.R;
        }
        void set_2_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            instanceAsValue.R = (byte)Value;
        }
        object get_3_Color_G(object instance)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            return instanceAsValue.G;
        }
        void set_3_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            instanceAsValue.G = (byte)Value;
        }
        object get_4_Color_B(object instance)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            return instanceAsValue.B;
        }
        void set_4_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color instanceAsValue = (global::Windows.UI.Color)instance;
            instanceAsValue.B = (byte)Value;
        }

        object get_5_AcrylicBrush_TintColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor;
        }
        void set_5_AcrylicBrush_TintColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor = (global::Windows.UI.Color)Value;
        }
        object get_6_AcrylicBrush_TintOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity;
        }
        void set_6_AcrylicBrush_TintOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity = (double)Value;
        }

        object get_7_AcrylicBrush_AlwaysUseFallback(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback;
        }
        void set_7_AcrylicBrush_AlwaysUseFallback(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback = (bool)Value;
        }

        object get_8_AcrylicBrush_TintLuminosityOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity;
        }
        void set_8_AcrylicBrush_TintLuminosityOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity = (global::System.Nullable<double>)Value;
        }

        object get_9_AcrylicBrush_TintTransitionDuration(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration;
        }
        void set_9_AcrylicBrush_TintTransitionDuration(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration = (global::System.TimeSpan)Value;
        }

        object get_10_ThirdPartySignInButton_ButtonColor(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ButtonColor;
        }
        void set_10_ThirdPartySignInButton_ButtonColor(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ButtonColor = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_11_ThirdPartySignInButton_ButtonText(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ButtonText;
        }
        void set_11_ThirdPartySignInButton_ButtonText(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ButtonText = (string)Value;
        }
        object get_12_ThirdPartySignInButton_HoveredImageSource(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).HoveredImageSource;
        }
        void set_12_ThirdPartySignInButton_HoveredImageSource(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).HoveredImageSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }
        object get_13_ThirdPartySignInButton_ImageSource(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ImageSource;
        }
        void set_13_ThirdPartySignInButton_ImageSource(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).ImageSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }
        object get_14_ThirdPartySignInButton_PressedImageSource(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).PressedImageSource;
        }
        void set_14_ThirdPartySignInButton_PressedImageSource(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).PressedImageSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }
        object get_15_ThirdPartySignInButton_IconPadding(object instance)
        {
            return ((global::SyriDex.Controls.ThirdPartySignInButton)instance).IconPadding;
        }
        void set_15_ThirdPartySignInButton_IconPadding(object instance, object Value)
        {
            ((global::SyriDex.Controls.ThirdPartySignInButton)instance).IconPadding = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        object get_16_AccountSignInControl_IsEmbeddedInSubFrame(object instance)
        {
            return ((global::SyriDex.Controls.AccountSignInControl)instance).IsEmbeddedInSubFrame;
        }
        void set_16_AccountSignInControl_IsEmbeddedInSubFrame(object instance, object Value)
        {
            ((global::SyriDex.Controls.AccountSignInControl)instance).IsEmbeddedInSubFrame = (bool)Value;
        }
        object get_17_AccountSignInControl_IsCleverLoginEnabled(object instance)
        {
            return ((global::SyriDex.Controls.AccountSignInControl)instance).IsCleverLoginEnabled;
        }
        void set_17_AccountSignInControl_IsCleverLoginEnabled(object instance, object Value)
        {
            ((global::SyriDex.Controls.AccountSignInControl)instance).IsCleverLoginEnabled = (bool)Value;
        }
        object get_18_AccountSignInControl_IsAccountCreationAndPasswordRetrievalEnabled(object instance)
        {
            return ((global::SyriDex.Controls.AccountSignInControl)instance).IsAccountCreationAndPasswordRetrievalEnabled;
        }
        void set_18_AccountSignInControl_IsAccountCreationAndPasswordRetrievalEnabled(object instance, object Value)
        {
            ((global::SyriDex.Controls.AccountSignInControl)instance).IsAccountCreationAndPasswordRetrievalEnabled = (bool)Value;
        }
        object get_19_AccountSignInControl_UserType(object instance)
        {
            return ((global::SyriDex.Controls.AccountSignInControl)instance).UserType;
        }
        void set_19_AccountSignInControl_UserType(object instance, object Value)
        {
            ((global::SyriDex.Controls.AccountSignInControl)instance).UserType = (global::SyriDex.Models.SignUpUserType)Value;
        }
        object get_20_AccountSignInControl_LandingFrame(object instance)
        {
            return ((global::SyriDex.Controls.AccountSignInControl)instance).LandingFrame;
        }
        void set_20_AccountSignInControl_LandingFrame(object instance, object Value)
        {
            ((global::SyriDex.Controls.AccountSignInControl)instance).LandingFrame = (global::Microsoft.UI.Xaml.Controls.Frame)Value;
        }

        object get_21_AnimatedVisualPlayer_Source(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Source;
        }
        void set_21_AnimatedVisualPlayer_Source(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Source = (global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource)Value;
        }
        object get_22_AnimatedVisualPlayer_AnimationOptimization(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).AnimationOptimization;
        }
        void set_22_AnimatedVisualPlayer_AnimationOptimization(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).AnimationOptimization = (global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization)Value;
        }
        object get_23_AnimatedVisualPlayer_AutoPlay(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).AutoPlay;
        }
        void set_23_AnimatedVisualPlayer_AutoPlay(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).AutoPlay = (bool)Value;
        }
        object get_24_AnimatedVisualPlayer_Diagnostics(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Diagnostics;
        }
        object get_25_AnimatedVisualPlayer_Duration(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Duration;
        }
        object get_26_AnimatedVisualPlayer_FallbackContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).FallbackContent;
        }
        void set_26_AnimatedVisualPlayer_FallbackContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).FallbackContent = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        object get_27_AnimatedVisualPlayer_IsAnimatedVisualLoaded(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).IsAnimatedVisualLoaded;
        }
        object get_28_AnimatedVisualPlayer_IsPlaying(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).IsPlaying;
        }
        object get_29_AnimatedVisualPlayer_PlaybackRate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).PlaybackRate;
        }
        void set_29_AnimatedVisualPlayer_PlaybackRate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).PlaybackRate = (double)Value;
        }
        object get_30_AnimatedVisualPlayer_ProgressObject(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).ProgressObject;
        }
        object get_31_AnimatedVisualPlayer_Stretch(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Stretch;
        }
        void set_31_AnimatedVisualPlayer_Stretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance).Stretch = (global::Microsoft.UI.Xaml.Media.Stretch)Value;
        }

        object get_32_LottieVisualSource_UriSource(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).UriSource;
        }
        void set_32_LottieVisualSource_UriSource(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).UriSource = (global::System.Uri)Value;
        }
        object get_33_LottieVisualSource_Options(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).Options;
        }
        void set_33_LottieVisualSource_Options(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).Options = (global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions)Value;
        }

        object get_34_CalibrationControl_IsAimOnly(object instance)
        {
            return ((global::SyriDex.Controls.CalibrationControl)instance).IsAimOnly;
        }
        void set_34_CalibrationControl_IsAimOnly(object instance, object Value)
        {
            ((global::SyriDex.Controls.CalibrationControl)instance).IsAimOnly = (bool)Value;
        }
        object get_35_CalibrationControl_ShowCloseButton(object instance)
        {
            return ((global::SyriDex.Controls.CalibrationControl)instance).ShowCloseButton;
        }
        void set_35_CalibrationControl_ShowCloseButton(object instance, object Value)
        {
            ((global::SyriDex.Controls.CalibrationControl)instance).ShowCloseButton = (bool)Value;
        }
        object get_36_CalibrationControl_TimerEnabled(object instance)
        {
            return ((global::SyriDex.Controls.CalibrationControl)instance).TimerEnabled;
        }
        void set_36_CalibrationControl_TimerEnabled(object instance, object Value)
        {
            ((global::SyriDex.Controls.CalibrationControl)instance).TimerEnabled = (bool)Value;
        }
        object get_37_WaitingSpinnerControl_IsDismissable(object instance)
        {
            return ((global::SyriDex.Controls.WaitingSpinnerControl)instance).IsDismissable;
        }
        void set_37_WaitingSpinnerControl_IsDismissable(object instance, object Value)
        {
            ((global::SyriDex.Controls.WaitingSpinnerControl)instance).IsDismissable = (bool)Value;
        }
        object get_38_ClassCodeInfoControl_ShowCloseButton(object instance)
        {
            return ((global::SyriDex.Controls.ClassCodeInfoControl)instance).ShowCloseButton;
        }
        void set_38_ClassCodeInfoControl_ShowCloseButton(object instance, object Value)
        {
            ((global::SyriDex.Controls.ClassCodeInfoControl)instance).ShowCloseButton = (bool)Value;
        }
        object get_39_ClassCodeInfoControl_ButtonStyle(object instance)
        {
            return ((global::SyriDex.Controls.ClassCodeInfoControl)instance).ButtonStyle;
        }
        void set_39_ClassCodeInfoControl_ButtonStyle(object instance, object Value)
        {
            ((global::SyriDex.Controls.ClassCodeInfoControl)instance).ButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        object get_40_ClassCodeSignInControl_ButtonStyle(object instance)
        {
            return ((global::SyriDex.Controls.ClassCodeSignInControl)instance).ButtonStyle;
        }
        void set_40_ClassCodeSignInControl_ButtonStyle(object instance, object Value)
        {
            ((global::SyriDex.Controls.ClassCodeSignInControl)instance).ButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        object get_41_ClassCodeSignInControl_ShowCloseButton(object instance)
        {
            return ((global::SyriDex.Controls.ClassCodeSignInControl)instance).ShowCloseButton;
        }
        void set_41_ClassCodeSignInControl_ShowCloseButton(object instance, object Value)
        {
            ((global::SyriDex.Controls.ClassCodeSignInControl)instance).ShowCloseButton = (bool)Value;
        }
        object get_42_ClassCodeSignInControl_FastClassInfoResponse(object instance)
        {
            return ((global::SyriDex.Controls.ClassCodeSignInControl)instance).FastClassInfoResponse;
        }
        void set_42_ClassCodeSignInControl_FastClassInfoResponse(object instance, object Value)
        {
            ((global::SyriDex.Controls.ClassCodeSignInControl)instance).FastClassInfoResponse = (global::Sytavan.Edu.Models.FastClassInfoResponse)Value;
        }
        object get_43_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        void set_43_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = (object)Value;
        }
        object get_44_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        void set_44_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = (object)Value;
        }
        object get_45_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        void set_45_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        object get_46_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        void set_46_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_47_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        void set_47_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (double)Value;
        }
        object get_48_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        void set_48_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        object get_49_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        object get_50_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        void set_50_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (double)Value;
        }
        object get_51_UniformGridLayout_MinItemWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth;
        }
        void set_51_UniformGridLayout_MinItemWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth = (double)Value;
        }
        object get_52_UniformGridLayout_MinColumnSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing;
        }
        void set_52_UniformGridLayout_MinColumnSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing = (double)Value;
        }
        object get_53_UniformGridLayout_ItemsJustification(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification;
        }
        void set_53_UniformGridLayout_ItemsJustification(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification)Value;
        }
        object get_54_UniformGridLayout_ItemsStretch(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch;
        }
        void set_54_UniformGridLayout_ItemsStretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch)Value;
        }
        object get_55_UniformGridLayout_MaximumRowsOrColumns(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns;
        }
        void set_55_UniformGridLayout_MaximumRowsOrColumns(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns = (int)Value;
        }
        object get_56_UniformGridLayout_MinItemHeight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight;
        }
        void set_56_UniformGridLayout_MinItemHeight(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight = (double)Value;
        }
        object get_57_UniformGridLayout_MinRowSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing;
        }
        void set_57_UniformGridLayout_MinRowSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing = (double)Value;
        }
        object get_58_UniformGridLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation;
        }
        void set_58_UniformGridLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        object get_59_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        object get_60_CompatibleRobotControl_RobotTypes(object instance)
        {
            return ((global::SyriDex.Controls.CompatibleRobotControl)instance).RobotTypes;
        }
        void set_60_CompatibleRobotControl_RobotTypes(object instance, object Value)
        {
            ((global::SyriDex.Controls.CompatibleRobotControl)instance).RobotTypes = (global::System.Collections.Generic.IEnumerable<global::Sytavan.Edu.Models.ProgramRobot>)Value;
        }
        object get_61_CopyCodeButtonControl_CopyCodeButtonText(object instance)
        {
            return ((global::SyriDex.Controls.CopyCodeButtonControl)instance).CopyCodeButtonText;
        }
        object get_62_CopyCodeButtonControl_ButtonColor(object instance)
        {
            return ((global::SyriDex.Controls.CopyCodeButtonControl)instance).ButtonColor;
        }
        object get_63_DataManipulationControl_DataManipulation(object instance)
        {
            return ((global::SyriDex.Controls.DataManipulationControl)instance).DataManipulation;
        }
        void set_63_DataManipulationControl_DataManipulation(object instance, object Value)
        {
            ((global::SyriDex.Controls.DataManipulationControl)instance).DataManipulation = (global::Sytavan.Edu.Models.Filtering.DataManipulationType)Value;
        }
        object get_64_DataManipulationControl_IsActivityCodeButtonVisible(object instance)
        {
            return ((global::SyriDex.Controls.DataManipulationControl)instance).IsActivityCodeButtonVisible;
        }
        void set_64_DataManipulationControl_IsActivityCodeButtonVisible(object instance, object Value)
        {
            ((global::SyriDex.Controls.DataManipulationControl)instance).IsActivityCodeButtonVisible = (bool)Value;
        }
        object get_65_DriveAndAimControl_ShowAim(object instance)
        {
            return ((global::SyriDex.Controls.DriveAndAimControl)instance).ShowAim;
        }
        void set_65_DriveAndAimControl_ShowAim(object instance, object Value)
        {
            ((global::SyriDex.Controls.DriveAndAimControl)instance).ShowAim = (bool)Value;
        }
        object get_66_ColorSpectrum_Shape(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Shape;
        }
        void set_66_ColorSpectrum_Shape(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Shape = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape)Value;
        }
        object get_67_ColorSpectrum_Color(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Color;
        }
        void set_67_ColorSpectrum_Color(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Color = (global::Windows.UI.Color)Value;
        }
        object get_68_ColorSpectrum_Components(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Components;
        }
        void set_68_ColorSpectrum_Components(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).Components = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents)Value;
        }
        object get_69_ColorSpectrum_HsvColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).HsvColor;
        }
        void set_69_ColorSpectrum_HsvColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).HsvColor = (global::System.Numerics.Vector4)Value;
        }
        object get_70_ColorSpectrum_MaxHue(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxHue;
        }
        void set_70_ColorSpectrum_MaxHue(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxHue = (int)Value;
        }
        object get_71_ColorSpectrum_MaxSaturation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxSaturation;
        }
        void set_71_ColorSpectrum_MaxSaturation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxSaturation = (int)Value;
        }
        object get_72_ColorSpectrum_MaxValue(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxValue;
        }
        void set_72_ColorSpectrum_MaxValue(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MaxValue = (int)Value;
        }
        object get_73_ColorSpectrum_MinHue(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MinHue;
        }
        void set_73_ColorSpectrum_MinHue(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MinHue = (int)Value;
        }
        object get_74_ColorSpectrum_MinSaturation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance).MinSaturation;
        }
    }
}
