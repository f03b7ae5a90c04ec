namespace SyriDex.SyriDex_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    xamlUserType.Activator = Activate_0_XamlControlsResources;
                    xamlUserType.DictionaryAdd = MapAdd_0_XamlControlsResources;
                    xamlUserType.AddMemberName("UseCompactResources");
                    xamlType = xamlUserType;
                }
                break;

            case 1:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 2:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 3:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 4:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.AddMemberName("A");
                    xamlUserType.AddMemberName("R");
                    xamlUserType.AddMemberName("G");
                    xamlUserType.AddMemberName("B");
                    xamlType = xamlUserType;
                }
                break;

            case 5:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 6:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 7: // Microsoft.UI.Xaml.Media.AcrylicBrush
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
                    xamlUserType.Activator = Activate_7_AcrylicBrush;
                    xamlUserType.AddMemberName("TintColor");
                    xamlUserType.AddMemberName("TintOpacity");
                    xamlUserType.AddMemberName("AlwaysUseFallback");
                    xamlUserType.AddMemberName("TintLuminosityOpacity");
                    xamlUserType.AddMemberName("TintTransitionDuration");
                    xamlType = xamlUserType;
                }
                break;

            case 8:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 9:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 10:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetBoxedType(GetXamlTypeByName("Double"));
                    xamlUserType.BoxInstance = xamlUserType.BoxType<double>;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 11:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;

            case 12: // SyriDex.UserControls.Authentication.ThirdPartySignInButton
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_12_ThirdPartySignInButton;
                    xamlUserType.AddMemberName("ButtonColor");
                    xamlUserType.AddMemberName("ButtonText");
                    xamlUserType.AddMemberName("HoveredImageSource");
                    xamlUserType.AddMemberName("ImageSource");
                    xamlUserType.AddMemberName("PressedImageSource");
                    xamlUserType.AddMemberName("IconPadding");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 13:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 14:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 15:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 16:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 17:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.AddMemberName("Left");
                    xamlUserType.AddMemberName("Top");
                    xamlUserType.AddMemberName("Right");
                    xamlUserType.AddMemberName("Bottom");
                    xamlType = xamlUserType;
                }
                break;

            case 18: // SyriDex.UserControls.Authentication.AccountSignInControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_18_AccountSignInControl;
                    xamlUserType.AddMemberName("IsEmbeddedInSubFrame");
                    xamlUserType.AddMemberName("IsCleverLoginEnabled");
                    xamlUserType.AddMemberName("IsAccountCreationAndPasswordRetrievalEnabled");
                    xamlUserType.AddMemberName("UserType");
                    xamlUserType.AddMemberName("LandingFrame");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 19: // SyriDex.Models.SignUpUserType
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("NONE", global::SyriDex.Models.SignUpUserType.NONE);
                    xamlUserType.AddEnumValue("LEARNER", global::SyriDex.Models.SignUpUserType.LEARNER);
                    xamlUserType.AddEnumValue("PARENT", global::SyriDex.Models.SignUpUserType.PARENT);
                    xamlUserType.AddEnumValue("TEACHER", global::SyriDex.Models.SignUpUserType.TEACHER);
                    xamlUserType.AddEnumValue("YOUNGLEARNER", global::SyriDex.Models.SignUpUserType.YOUNGLEARNER);
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 20:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;

            case 21:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 22:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 23: // SyriDex.UserControls.AskAi.AskAiButtonControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_23_AskAiButtonControl;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 24: // SyriDex.Converters.InvertBooleanToVisibilityConverter
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.Activator = Activate_24_InvertBooleanToVisibilityConverter;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 25: // Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlUserType.Activator = Activate_25_AnimatedVisualPlayer;
                    xamlUserType.SetContentPropertyName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source");
                    xamlUserType.AddMemberName("Source");
                    xamlUserType.AddMemberName("AnimationOptimization");
                    xamlUserType.AddMemberName("AutoPlay");
                    xamlUserType.AddMemberName("Diagnostics");
                    xamlUserType.AddMemberName("Duration");
                    xamlUserType.AddMemberName("FallbackContent");
                    xamlUserType.AddMemberName("IsAnimatedVisualLoaded");
                    xamlUserType.AddMemberName("IsPlaying");
                    xamlUserType.AddMemberName("PlaybackRate");
                    xamlUserType.AddMemberName("ProgressObject");
                    xamlUserType.AddMemberName("Stretch");
                    xamlType = xamlUserType;
                }
                break;

            case 26:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 27:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 28: // Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Latency", global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization.Latency);
                    xamlUserType.AddEnumValue("Resources", global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization.Resources);
                    xamlType = xamlUserType;
                }
                break;

            case 29:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 30:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 31:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 32: // CommunityToolkit.WinUI.Lottie.LottieVisualSource
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.Activator = Activate_32_LottieVisualSource;
                    xamlUserType.AddMemberName("UriSource");
                    xamlUserType.AddMemberName("Options");
                    xamlType = xamlUserType;
                }
                break;

            case 33:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 34:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 35: // CommunityToolkit.WinUI.Lottie.LottieVisualOptions
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("None", global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions.None);
                    xamlUserType.AddEnumValue("Optimize", global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions.Optimize);
                    xamlUserType.AddEnumValue("IncludeDiagnostics", global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions.IncludeDiagnostics);
                    xamlUserType.AddEnumValue("BindableColors", global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions.BindableColors);
                    xamlUserType.AddEnumValue("All", global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions.All);
                    xamlType = xamlUserType;
                }
                break;

            case 36: // SyriDex.UserControls.Calibration.CalibrationControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_36_CalibrationControl;
                    xamlUserType.AddMemberName("IsAimOnly");
                    xamlUserType.AddMemberName("ShowCloseButton");
                    xamlUserType.AddMemberName("TimerEnabled");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 37: // SyriDex.UserControls.Common.WaitingSpinnerControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_37_WaitingSpinnerControl;
                    xamlUserType.AddMemberName("IsDismissable");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 38: // SyriDex.UserControls.Controlbox.ClassCodeInfoControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_38_ClassCodeInfoControl;
                    xamlUserType.AddMemberName("ShowCloseButton");
                    xamlUserType.AddMemberName("ButtonStyle");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 39:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 40: // SyriDex.UserControls.Controlbox.ClassCodeSignInControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_40_ClassCodeSignInControl;
                    xamlUserType.AddMemberName("ButtonStyle");
                    xamlUserType.AddMemberName("ShowCloseButton");
                    xamlUserType.AddMemberName("FastClassInfoResponse");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 41:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 42: // Microsoft.UI.Xaml.Controls.ItemsRepeater
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlUserType.Activator = Activate_42_ItemsRepeater;
                    xamlUserType.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                    xamlUserType.AddMemberName("ItemTemplate");
                    xamlUserType.AddMemberName("ItemsSource");
                    xamlUserType.AddMemberName("Layout");
                    xamlUserType.AddMemberName("Background");
                    xamlUserType.AddMemberName("HorizontalCacheLength");
                    xamlUserType.AddMemberName("ItemTransitionProvider");
                    xamlUserType.AddMemberName("ItemsSourceView");
                    xamlUserType.AddMemberName("VerticalCacheLength");
                    xamlType = xamlUserType;
                }
                break;

            case 43:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.AddMemberName("IndexBasedLayoutOrientation");
                    xamlType = xamlUserType;
                }
                break;

            case 44:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 45:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 46: // Microsoft.UI.Xaml.Controls.UniformGridLayout
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    xamlUserType.Activator = Activate_46_UniformGridLayout;
                    xamlUserType.AddMemberName("MinItemWidth");
                    xamlUserType.AddMemberName("MinColumnSpacing");
                    xamlUserType.AddMemberName("ItemsJustification");
                    xamlUserType.AddMemberName("ItemsStretch");
                    xamlUserType.AddMemberName("MaximumRowsOrColumns");
                    xamlUserType.AddMemberName("MinItemHeight");
                    xamlUserType.AddMemberName("MinRowSpacing");
                    xamlUserType.AddMemberName("Orientation");
                    xamlType = xamlUserType;
                }
                break;

            case 47: // Microsoft.UI.Xaml.Controls.VirtualizingLayout
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                    xamlUserType.Activator = Activate_47_VirtualizingLayout;
                    xamlType = xamlUserType;
                }
                break;

            case 48: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Start", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                    xamlUserType.AddEnumValue("Center", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                    xamlUserType.AddEnumValue("End", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                    xamlUserType.AddEnumValue("SpaceAround", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                    xamlUserType.AddEnumValue("SpaceBetween", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                    xamlUserType.AddEnumValue("SpaceEvenly", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                    xamlType = xamlUserType;
                }
                break;

            case 49: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                    xamlUserType.AddEnumValue("Fill", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                    xamlUserType.AddEnumValue("Uniform", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                    xamlType = xamlUserType;
                }
                break;

            case 50:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 51:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 52: // Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                    xamlUserType.AddEnumValue("TopToBottom", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                    xamlUserType.AddEnumValue("LeftToRight", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                    xamlType = xamlUserType;
                }
                break;

            case 53: // SyriDex.UserControls.SelectionControls.CompatibleRobotControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_53_CompatibleRobotControl;
                    xamlUserType.AddMemberName("RobotTypes");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 54:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 55: // SyriDex.UserControls.Controlbox.CopyCodeButtonControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_55_CopyCodeButtonControl;
                    xamlUserType.AddMemberName("CopyCodeButtonText");
                    xamlUserType.AddMemberName("ButtonColor");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 56: // SyriDex.Converters.BooleanToVisibilityConverter
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.Activator = Activate_56_BooleanToVisibilityConverter;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 57: // SyriDex.UserControls.Filtering.DataManipulationControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_57_DataManipulationControl;
                    xamlUserType.AddMemberName("DataManipulation");
                    xamlUserType.AddMemberName("IsActivityCodeButtonVisible");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 58: // Sytavan.Edu.Models.Filtering.DataManipulationType
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("MY_PROGRAMS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.MY_PROGRAMS);
                    xamlUserType.AddEnumValue("SYTAVAN_PROGRAMS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.SYTAVAN_PROGRAMS);
                    xamlUserType.AddEnumValue("COMMUNITY_PROGRAMS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.COMMUNITY_PROGRAMS);
                    xamlUserType.AddEnumValue("WORKBOOK", global::Sytavan.Edu.Models.Filtering.DataManipulationType.WORKBOOK);
                    xamlUserType.AddEnumValue("SYTAVAN_LESSONS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.SYTAVAN_LESSONS);
                    xamlUserType.AddEnumValue("COMMUNITY_LESSONS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.COMMUNITY_LESSONS);
                    xamlUserType.AddEnumValue("CSF_LESSONS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.CSF_LESSONS);
                    xamlUserType.AddEnumValue("TEACHERS", global::Sytavan.Edu.Models.Filtering.DataManipulationType.TEACHERS);
                    xamlUserType.AddEnumValue("CLASSMATES", global::Sytavan.Edu.Models.Filtering.DataManipulationType.CLASSMATES);
                    xamlUserType.AddEnumValue("REFRESH_ONLY", global::Sytavan.Edu.Models.Filtering.DataManipulationType.REFRESH_ONLY);
                    xamlUserType.AddEnumValue("NONE", global::Sytavan.Edu.Models.Filtering.DataManipulationType.NONE);
                    xamlType = xamlUserType;
                }
                break;

            case 59: // SyriDex.UserControls.DriveAndAim.DriveAndAimControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_59_DriveAndAimControl;
                    xamlUserType.AddMemberName("ShowAim");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 60: // Microsoft.UI.Xaml.Controls.ColorSpectrum
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlUserType.Activator = Activate_60_ColorSpectrum;
                    xamlUserType.AddMemberName("Shape");
                    xamlUserType.AddMemberName("Color");
                    xamlUserType.AddMemberName("Components");
                    xamlUserType.AddMemberName("HsvColor");
                    xamlUserType.AddMemberName("MaxHue");
                    xamlUserType.AddMemberName("MaxSaturation");
                    xamlUserType.AddMemberName("MaxValue");
                    xamlUserType.AddMemberName("MinHue");
                    xamlUserType.AddMemberName("MinSaturation");
                    xamlUserType.AddMemberName("MinValue");
                    xamlType = xamlUserType;
                }
                break;

            case 61:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 62: // Microsoft.UI.Xaml.Controls.ColorSpectrumShape
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Box", global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Box);
                    xamlUserType.AddEnumValue("Ring", global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Ring);
                    xamlType = xamlUserType;
                }
                break;

            case 63: // Microsoft.UI.Xaml.Controls.ColorSpectrumComponents
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("HueValue", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.HueValue);
                    xamlUserType.AddEnumValue("ValueHue", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.ValueHue);
                    xamlUserType.AddEnumValue("HueSaturation", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.HueSaturation);
                    xamlUserType.AddEnumValue("SaturationHue", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.SaturationHue);
                    xamlUserType.AddEnumValue("SaturationValue", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.SaturationValue);
                    xamlUserType.AddEnumValue("ValueSaturation", global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.ValueSaturation);
                    xamlType = xamlUserType;
                }
                break;

            case 64:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 65: // Microsoft.UI.Xaml.Controls.ColorPickerSlider
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Slider"));
                    xamlUserType.Activator = Activate_65_ColorPickerSlider;
                    xamlUserType.AddMemberName("ColorChannel");
                    xamlType = xamlUserType;
                }
                break;

            case 66:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 67: // Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Hue", global::Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel.Hue);
                    xamlUserType.AddEnumValue("Saturation", global::Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel.Saturation);
                    xamlUserType.AddEnumValue("Value", global::Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel.Value);
                    xamlUserType.AddEnumValue("Alpha", global::Microsoft.UI.Xaml.Controls.ColorPickerHsvChannel.Alpha);
                    xamlType = xamlUserType;
                }
                break;

            case 68: // SyriDex.UserControls.Drive.DriveControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_68_DriveControl;
                    xamlUserType.AddMemberName("ShowCloseButton");
                    xamlUserType.AddMemberName("HideColorControl");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 69: // Microsoft.UI.Xaml.Controls.ProgressBar
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    xamlUserType.Activator = Activate_69_ProgressBar;
                    xamlUserType.AddMemberName("IsIndeterminate");
                    xamlUserType.AddMemberName("ShowError");
                    xamlUserType.AddMemberName("ShowPaused");
                    xamlUserType.AddMemberName("TemplateSettings");
                    xamlType = xamlUserType;
                }
                break;

            case 70:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 71:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 72: // SyriDex.UserControls.SignIn.SytavanFlyout
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_72_SytavanFlyout;
                    xamlUserType.AddMemberName("FlyoutImage");
                    xamlUserType.AddMemberName("FlyoutMessage");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 73: // Microsoft.UI.Xaml.Controls.WebView2
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlUserType.Activator = Activate_73_WebView2;
                    xamlUserType.AddMemberName("Source");
                    xamlUserType.AddMemberName("CanGoBack");
                    xamlUserType.AddMemberName("CanGoForward");
                    xamlUserType.AddMemberName("CoreWebView2");
                    xamlUserType.AddMemberName("DefaultBackgroundColor");
                    xamlType = xamlUserType;
                }
                break;

            case 74:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 75:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.Activator = Activate_75_Loading;
                    xamlUserType.AddMemberName("IsLoading");
                    xamlType = xamlUserType;
                }
                break;

            case 76:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 77: // SyriDex.UserControls.Graphing.GraphingControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_77_GraphingControl;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 78: // Microsoft.UI.Xaml.Controls.ProgressRing
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlUserType.Activator = Activate_78_ProgressRing;
                    xamlUserType.AddMemberName("IsActive");
                    xamlUserType.AddMemberName("IsIndeterminate");
                    xamlUserType.AddMemberName("Maximum");
                    xamlUserType.AddMemberName("Minimum");
                    xamlUserType.AddMemberName("TemplateSettings");
                    xamlUserType.AddMemberName("Value");
                    xamlType = xamlUserType;
                }
                break;

            case 79:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 80: // SyriDex.UserControls.ProgramEditors.EditorsControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_80_EditorsControl;
                    xamlUserType.AddMemberName("ProgramLoadCancellationTokenSource");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 81:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 82:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 83:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.Activator = Activate_83_SplitButton;
                    xamlUserType.AddMemberName("Command");
                    xamlUserType.AddMemberName("CommandParameter");
                    xamlUserType.AddMemberName("Flyout");
                    xamlType = xamlUserType;
                }
                break;

            case 84:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 85:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 86:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton"));
                    xamlUserType.Activator = Activate_86_ToggleSplitButton;
                    xamlUserType.AddMemberName("IsChecked");
                    xamlType = xamlUserType;
                }
                break;

            case 87: // SyriDex.UserControls.ProgramEditors.EditorsMoreButtonControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_87_EditorsMoreButtonControl;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 88: // LiveChartsCore.SkiaSharpView.WinUI.CartesianChart
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_88_CartesianChart;
                    xamlUserType.AddMemberName("Series");
                    xamlUserType.AddMemberName("XAxes");
                    xamlUserType.AddMemberName("YAxes");
                    xamlUserType.AddMemberName("DrawMarginFrame");
                    xamlUserType.AddMemberName("CoreChart");
                    xamlUserType.AddMemberName("DrawMargin");
                    xamlUserType.AddMemberName("CoreCanvas");
                    xamlUserType.AddMemberName("SyncContext");
                    xamlUserType.AddMemberName("Title");
                    xamlUserType.AddMemberName("Sections");
                    xamlUserType.AddMemberName("VisualElements");
                    xamlUserType.AddMemberName("ZoomMode");
                    xamlUserType.AddMemberName("ZoomingSpeed");
                    xamlUserType.AddMemberName("TooltipFindingStrategy");
                    xamlUserType.AddMemberName("AnimationsSpeed");
                    xamlUserType.AddMemberName("EasingFunction");
                    xamlUserType.AddMemberName("LegendPosition");
                    xamlUserType.AddMemberName("LegendBackgroundPaint");
                    xamlUserType.AddMemberName("LegendTextPaint");
                    xamlUserType.AddMemberName("LegendTextSize");
                    xamlUserType.AddMemberName("Legend");
                    xamlUserType.AddMemberName("TooltipPosition");
                    xamlUserType.AddMemberName("TooltipBackgroundPaint");
                    xamlUserType.AddMemberName("TooltipTextPaint");
                    xamlUserType.AddMemberName("TooltipTextSize");
                    xamlUserType.AddMemberName("Tooltip");
                    xamlUserType.AddMemberName("AutoUpdateEnabled");
                    xamlUserType.AddMemberName("UpdaterThrottler");
                    xamlUserType.AddMemberName("UpdateStartedCommand");
                    xamlUserType.AddMemberName("PointerPressedCommand");
                    xamlUserType.AddMemberName("PointerReleasedCommand");
                    xamlUserType.AddMemberName("PointerMoveCommand");
                    xamlUserType.AddMemberName("DataPointerDownCommand");
                    xamlUserType.AddMemberName("ChartPointPointerDownCommand");
                    xamlUserType.AddMemberName("VisualElementsPointerDownCommand");
                    xamlType = xamlUserType;
                }
                break;

            case 89:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 90:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 91:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("LiveChartsCore.Kernel.ChartElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 92:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 93:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 94:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 95:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 96:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("LiveChartsCore.Kernel.ChartElement`1<LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 97:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 98:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 99: // LiveChartsCore.Measure.ZoomAndPanMode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("None", global::LiveChartsCore.Measure.ZoomAndPanMode.None);
                    xamlUserType.AddEnumValue("PanX", global::LiveChartsCore.Measure.ZoomAndPanMode.PanX);
                    xamlUserType.AddEnumValue("PanY", global::LiveChartsCore.Measure.ZoomAndPanMode.PanY);
                    xamlUserType.AddEnumValue("ZoomX", global::LiveChartsCore.Measure.ZoomAndPanMode.ZoomX);
                    xamlUserType.AddEnumValue("X", global::LiveChartsCore.Measure.ZoomAndPanMode.X);
                    xamlUserType.AddEnumValue("ZoomY", global::LiveChartsCore.Measure.ZoomAndPanMode.ZoomY);
                    xamlUserType.AddEnumValue("Y", global::LiveChartsCore.Measure.ZoomAndPanMode.Y);
                    xamlUserType.AddEnumValue("Both", global::LiveChartsCore.Measure.ZoomAndPanMode.Both);
                    xamlUserType.AddEnumValue("InvertPanningPointerTrigger", global::LiveChartsCore.Measure.ZoomAndPanMode.InvertPanningPointerTrigger);
                    xamlType = xamlUserType;
                }
                break;

            case 100: // LiveChartsCore.Measure.TooltipFindingStrategy
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Automatic", global::LiveChartsCore.Measure.TooltipFindingStrategy.Automatic);
                    xamlUserType.AddEnumValue("CompareAll", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareAll);
                    xamlUserType.AddEnumValue("CompareOnlyX", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyX);
                    xamlUserType.AddEnumValue("CompareOnlyY", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyY);
                    xamlUserType.AddEnumValue("CompareAllTakeClosest", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareAllTakeClosest);
                    xamlUserType.AddEnumValue("CompareOnlyXTakeClosest", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyXTakeClosest);
                    xamlUserType.AddEnumValue("CompareOnlyYTakeClosest", global::LiveChartsCore.Measure.TooltipFindingStrategy.CompareOnlyYTakeClosest);
                    xamlType = xamlUserType;
                }
                break;

            case 101:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 102:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Delegate"));
                }
                break;

            case 103:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 104: // LiveChartsCore.Measure.LegendPosition
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Hidden", global::LiveChartsCore.Measure.LegendPosition.Hidden);
                    xamlUserType.AddEnumValue("Top", global::LiveChartsCore.Measure.LegendPosition.Top);
                    xamlUserType.AddEnumValue("Left", global::LiveChartsCore.Measure.LegendPosition.Left);
                    xamlUserType.AddEnumValue("Right", global::LiveChartsCore.Measure.LegendPosition.Right);
                    xamlUserType.AddEnumValue("Bottom", global::LiveChartsCore.Measure.LegendPosition.Bottom);
                    xamlType = xamlUserType;
                }
                break;

            case 105:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 106:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 107: // LiveChartsCore.Measure.TooltipPosition
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Hidden", global::LiveChartsCore.Measure.TooltipPosition.Hidden);
                    xamlUserType.AddEnumValue("Auto", global::LiveChartsCore.Measure.TooltipPosition.Auto);
                    xamlUserType.AddEnumValue("Top", global::LiveChartsCore.Measure.TooltipPosition.Top);
                    xamlUserType.AddEnumValue("Bottom", global::LiveChartsCore.Measure.TooltipPosition.Bottom);
                    xamlUserType.AddEnumValue("Left", global::LiveChartsCore.Measure.TooltipPosition.Left);
                    xamlUserType.AddEnumValue("Right", global::LiveChartsCore.Measure.TooltipPosition.Right);
                    xamlUserType.AddEnumValue("Center", global::LiveChartsCore.Measure.TooltipPosition.Center);
                    xamlType = xamlUserType;
                }
                break;

            case 108:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 109: // CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlUserType.Activator = Activate_109_MarkdownTextBlock;
                    xamlUserType.AddMemberName("Text");
                    xamlUserType.AddMemberName("TextWrapping");
                    xamlUserType.AddMemberName("ImageMaxWidth");
                    xamlUserType.AddMemberName("ImageMaxHeight");
                    xamlUserType.AddMemberName("ImageStretch");
                    xamlUserType.AddMemberName("CodeBorderThickness");
                    xamlUserType.AddMemberName("InlineCodeBorderThickness");
                    xamlUserType.AddMemberName("InlineCodePadding");
                    xamlUserType.AddMemberName("InlineCodeMargin");
                    xamlUserType.AddMemberName("CodeMargin");
                    xamlUserType.AddMemberName("CodePadding");
                    xamlUserType.AddMemberName("Header1FontSize");
                    xamlUserType.AddMemberName("Header1Margin");
                    xamlUserType.AddMemberName("Header2FontSize");
                    xamlUserType.AddMemberName("Header2Margin");
                    xamlUserType.AddMemberName("Header3FontSize");
                    xamlUserType.AddMemberName("Header3Margin");
                    xamlUserType.AddMemberName("Header4FontSize");
                    xamlUserType.AddMemberName("Header4Margin");
                    xamlUserType.AddMemberName("Header5FontSize");
                    xamlUserType.AddMemberName("Header5Margin");
                    xamlUserType.AddMemberName("Header6FontSize");
                    xamlUserType.AddMemberName("Header6Margin");
                    xamlUserType.AddMemberName("HorizontalRuleMargin");
                    xamlUserType.AddMemberName("HorizontalRuleThickness");
                    xamlUserType.AddMemberName("ListMargin");
                    xamlUserType.AddMemberName("ListGutterWidth");
                    xamlUserType.AddMemberName("ListBulletSpacing");
                    xamlUserType.AddMemberName("ParagraphMargin");
                    xamlUserType.AddMemberName("ParagraphLineHeight");
                    xamlUserType.AddMemberName("QuoteBorderThickness");
                    xamlUserType.AddMemberName("QuoteMargin");
                    xamlUserType.AddMemberName("QuotePadding");
                    xamlUserType.AddMemberName("YamlBorderThickness");
                    xamlUserType.AddMemberName("TableBorderThickness");
                    xamlUserType.AddMemberName("TableCellPadding");
                    xamlUserType.AddMemberName("TableMargin");
                    xamlUserType.AddMemberName("UseSyntaxHighlighting");
                    xamlUserType.AddMemberName("WrapCodeBlock");
                    xamlUserType.AddMemberName("CodeStyling");
                    xamlUserType.AddMemberName("IsTextSelectionEnabled");
                    xamlUserType.AddMemberName("LinkForeground");
                    xamlUserType.AddMemberName("CodeBackground");
                    xamlUserType.AddMemberName("CodeBorderBrush");
                    xamlUserType.AddMemberName("CodeForeground");
                    xamlUserType.AddMemberName("CodeFontFamily");
                    xamlUserType.AddMemberName("InlineCodeFontFamily");
                    xamlUserType.AddMemberName("InlineCodeBackground");
                    xamlUserType.AddMemberName("InlineCodeForeground");
                    xamlUserType.AddMemberName("InlineCodeBorderBrush");
                    xamlUserType.AddMemberName("EmojiFontFamily");
                    xamlUserType.AddMemberName("Header1FontWeight");
                    xamlUserType.AddMemberName("Header1Foreground");
                    xamlUserType.AddMemberName("Header2FontWeight");
                    xamlUserType.AddMemberName("Header2Foreground");
                    xamlUserType.AddMemberName("Header3FontWeight");
                    xamlUserType.AddMemberName("Header3Foreground");
                    xamlUserType.AddMemberName("Header4FontWeight");
                    xamlUserType.AddMemberName("Header4Foreground");
                    xamlUserType.AddMemberName("Header5FontWeight");
                    xamlUserType.AddMemberName("Header5Foreground");
                    xamlUserType.AddMemberName("Header6FontWeight");
                    xamlUserType.AddMemberName("Header6Foreground");
                    xamlUserType.AddMemberName("HorizontalRuleBrush");
                    xamlUserType.AddMemberName("QuoteBackground");
                    xamlUserType.AddMemberName("QuoteBorderBrush");
                    xamlUserType.AddMemberName("QuoteForeground");
                    xamlUserType.AddMemberName("TableBorderBrush");
                    xamlUserType.AddMemberName("YamlBorderBrush");
                    xamlUserType.AddMemberName("UriPrefix");
                    xamlUserType.AddMemberName("SchemeList");
                    xamlType = xamlUserType;
                }
                break;

            case 110:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 111:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.KeyedCollection`2<String, ColorCode.Styling.Style>"));
                    xamlUserType.CollectionAdd = VectorAdd_111_StyleDictionary;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 112:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<ColorCode.Styling.Style>"));
                    xamlUserType.CollectionAdd = VectorAdd_112_KeyedCollection;
                    xamlType = xamlUserType;
                }
                break;

            case 113:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.Activator = Activate_113_Collection;
                    xamlUserType.CollectionAdd = VectorAdd_113_Collection;
                    xamlType = xamlUserType;
                }
                break;

            case 114:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.AddMemberName("Background");
                    xamlUserType.AddMemberName("Foreground");
                    xamlUserType.AddMemberName("ScopeName");
                    xamlUserType.AddMemberName("ReferenceName");
                    xamlUserType.AddMemberName("Italic");
                    xamlUserType.AddMemberName("Bold");
                    xamlType = xamlUserType;
                }
                break;

            case 115:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 116:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 117: // SyriDex.UserControls.LessonSteps.LessonStepControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_117_LessonStepControl;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.AddMemberName("StepContainer");
                    xamlUserType.AddMemberName("CanStartActivity");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 118:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 119:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 120:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 121: // SyriDex.UserControls.Common.LineTextControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_121_LineTextControl;
                    xamlUserType.AddMemberName("Text");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 122: // SyriDex.UserControls.Authentication.LoginCardControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_122_LoginCardControl;
                    xamlUserType.AddMemberName("TitleBlock");
                    xamlUserType.AddMemberName("StringImageSource");
                    xamlUserType.AddMemberName("ImageSource");
                    xamlUserType.AddMemberName("ImageHeight");
                    xamlUserType.AddMemberName("BodyBlock");
                    xamlUserType.AddMemberName("ButtonText");
                    xamlUserType.AddMemberName("ButtonColor");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 123: // SyriDex.UserControls.Authentication.LoginCleverControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_123_LoginCleverControl;
                    xamlUserType.AddMemberName("IsLoading");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 124:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 125: // SyriDex.Models.MultipleCheckboxesMenuFlyoutItem
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyoutItem"));
                    xamlUserType.Activator = Activate_125_MultipleCheckboxesMenuFlyoutItem;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 126: // SyriDex.UserControls.Common.NoContentControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_126_NoContentControl;
                    xamlUserType.AddMemberName("NoContentMessageTitle");
                    xamlUserType.AddMemberName("NoContentMessageBody");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 127:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 128: // SyriDex.UserControls.ProgramOptions.ProgramLanguageControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_128_ProgramLanguageControl;
                    xamlUserType.AddMemberName("ProgramLanguages");
                    xamlUserType.AddMemberName("SelectedProgramLanguage");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 129:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 130:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 131: // SyriDex.UserControls.ProgramOptions.ProgramTypeSelectionControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_131_ProgramTypeSelectionControl;
                    xamlUserType.AddMemberName("ProgramTypes");
                    xamlUserType.AddMemberName("SelectedProgramType");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 132:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 133:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 134: // SyriDex.UserControls.Robots.RobotConnectionControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_134_RobotConnectionControl;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 135: // SyriDex.UserControls.Robots.RobotSelectionControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_135_RobotSelectionControl;
                    xamlUserType.AddMemberName("RobotTypes");
                    xamlUserType.AddMemberName("SelectedItems");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 136:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.CollectionAdd = VectorAdd_136_List;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 137:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.AddMemberName("RobotId");
                    xamlUserType.AddMemberName("DisplaySortOrder");
                    xamlUserType.AddMemberName("MiniIcon");
                    xamlUserType.AddMemberName("LargeIcon");
                    xamlUserType.AddMemberName("SelectedIcon");
                    xamlUserType.AddMemberName("UnselectedIcon");
                    xamlUserType.AddMemberName("CanvasIdentifier");
                    xamlUserType.AddMemberName("DisplayName");
                    xamlUserType.AddMemberName("BitmaskIndex");
                    xamlUserType.AddMemberName("IsImageSvg");
                    xamlUserType.AddMemberName("ShowInDisplay");
                    xamlType = xamlUserType;
                }
                break;

            case 138: // SyriDex.UserControls.Graphing.SensorGraphControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_138_SensorGraphControl;
                    xamlUserType.AddMemberName("Title");
                    xamlUserType.AddMemberName("Series");
                    xamlUserType.AddMemberName("GraphType");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 139:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Array"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 140:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 141:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.AddMemberName("SeriesId");
                    xamlUserType.AddMemberName("SeriesProperties");
                    xamlUserType.AddMemberName("RequiresFindClosestOnPointerDown");
                    xamlUserType.AddMemberName("Name");
                    xamlUserType.AddMemberName("Values");
                    xamlUserType.AddMemberName("IsVisible");
                    xamlUserType.AddMemberName("IsHoverable");
                    xamlUserType.AddMemberName("IsVisibleAtLegend");
                    xamlUserType.AddMemberName("MiniatureShapeSize");
                    xamlUserType.AddMemberName("DataPadding");
                    xamlUserType.AddMemberName("ZIndex");
                    xamlUserType.AddMemberName("Pivot");
                    xamlUserType.AddMemberName("GeometrySvg");
                    xamlUserType.AddMemberName("AnimationsSpeed");
                    xamlUserType.AddMemberName("EasingFunction");
                    xamlType = xamlUserType;
                }
                break;

            case 142: // LiveChartsCore.Kernel.SeriesProperties
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("AllSeries", global::LiveChartsCore.Kernel.SeriesProperties.AllSeries);
                    xamlUserType.AddEnumValue("CartesianSeries", global::LiveChartsCore.Kernel.SeriesProperties.CartesianSeries);
                    xamlUserType.AddEnumValue("Bar", global::LiveChartsCore.Kernel.SeriesProperties.Bar);
                    xamlUserType.AddEnumValue("Line", global::LiveChartsCore.Kernel.SeriesProperties.Line);
                    xamlUserType.AddEnumValue("StepLine", global::LiveChartsCore.Kernel.SeriesProperties.StepLine);
                    xamlUserType.AddEnumValue("Scatter", global::LiveChartsCore.Kernel.SeriesProperties.Scatter);
                    xamlUserType.AddEnumValue("Heat", global::LiveChartsCore.Kernel.SeriesProperties.Heat);
                    xamlUserType.AddEnumValue("Financial", global::LiveChartsCore.Kernel.SeriesProperties.Financial);
                    xamlUserType.AddEnumValue("PieSeries", global::LiveChartsCore.Kernel.SeriesProperties.PieSeries);
                    xamlUserType.AddEnumValue("Stacked", global::LiveChartsCore.Kernel.SeriesProperties.Stacked);
                    xamlUserType.AddEnumValue("PrimaryAxisVerticalOrientation", global::LiveChartsCore.Kernel.SeriesProperties.PrimaryAxisVerticalOrientation);
                    xamlUserType.AddEnumValue("PrimaryAxisHorizontalOrientation", global::LiveChartsCore.Kernel.SeriesProperties.PrimaryAxisHorizontalOrientation);
                    xamlUserType.AddEnumValue("Gauge", global::LiveChartsCore.Kernel.SeriesProperties.Gauge);
                    xamlUserType.AddEnumValue("GaugeFill", global::LiveChartsCore.Kernel.SeriesProperties.GaugeFill);
                    xamlUserType.AddEnumValue("Sketch", global::LiveChartsCore.Kernel.SeriesProperties.Sketch);
                    xamlUserType.AddEnumValue("Solid", global::LiveChartsCore.Kernel.SeriesProperties.Solid);
                    xamlUserType.AddEnumValue("PrefersXStrategyTooltips", global::LiveChartsCore.Kernel.SeriesProperties.PrefersXStrategyTooltips);
                    xamlUserType.AddEnumValue("PrefersYStrategyTooltips", global::LiveChartsCore.Kernel.SeriesProperties.PrefersYStrategyTooltips);
                    xamlUserType.AddEnumValue("PrefersXYStrategyTooltips", global::LiveChartsCore.Kernel.SeriesProperties.PrefersXYStrategyTooltips);
                    xamlUserType.AddEnumValue("Polar", global::LiveChartsCore.Kernel.SeriesProperties.Polar);
                    xamlUserType.AddEnumValue("PolarLine", global::LiveChartsCore.Kernel.SeriesProperties.PolarLine);
                    xamlUserType.AddEnumValue("IsSVGPath", global::LiveChartsCore.Kernel.SeriesProperties.IsSVGPath);
                    xamlUserType.AddEnumValue("BoxSeries", global::LiveChartsCore.Kernel.SeriesProperties.BoxSeries);
                    xamlType = xamlUserType;
                }
                break;

            case 143:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 144:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 145:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetBoxedType(GetXamlTypeByName("TimeSpan"));
                    xamlUserType.BoxInstance = xamlUserType.BoxType<global::System.TimeSpan>;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 146: // SyriDex.Models.SensorGraphType
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Location", global::SyriDex.Models.SensorGraphType.Location);
                    xamlUserType.AddEnumValue("Orientation", global::SyriDex.Models.SensorGraphType.Orientation);
                    xamlUserType.AddEnumValue("Gyroscope", global::SyriDex.Models.SensorGraphType.Gyroscope);
                    xamlUserType.AddEnumValue("Accelerometer", global::SyriDex.Models.SensorGraphType.Accelerometer);
                    xamlUserType.AddEnumValue("Velocity", global::SyriDex.Models.SensorGraphType.Velocity);
                    xamlUserType.AddEnumValue("Distance", global::SyriDex.Models.SensorGraphType.Distance);
                    xamlUserType.AddEnumValue("AmbientLight", global::SyriDex.Models.SensorGraphType.AmbientLight);
                    xamlUserType.AddEnumValue("Color", global::SyriDex.Models.SensorGraphType.Color);
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 147: // SyriDex.UserControls.StartStopButton.StartStopButtonControl
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlUserType.Activator = Activate_147_StartStopButtonControl;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 148:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    xamlUserType.AddMemberName("IsDismissable");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 149:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 150: // SyriDex.Dialogs.ActivityCodeDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_150_ActivityCodeDialog;
                    xamlUserType.AddMemberName("ShowSpinner");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 151:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 152: // SyriDex.Dialogs.ChooseRobotTypeDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_152_ChooseRobotTypeDialog;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 153:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 154: // SyriDex.Dialogs.ClassCodeSignInDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_154_ClassCodeSignInDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 155: // SyriDex.Dialogs.ConnectionAnimationDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_155_ConnectionAnimationDialog;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 156:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 157: // SyriDex.Dialogs.CreateProgramDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_157_CreateProgramDialog;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 158:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 159:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    xamlUserType.Activator = Activate_159_StackLayout;
                    xamlUserType.AddMemberName("Orientation");
                    xamlUserType.AddMemberName("Spacing");
                    xamlType = xamlUserType;
                }
                break;

            case 160: // SyriDex.Dialogs.DisplayImageViewerDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_160_DisplayImageViewerDialog;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.AddMemberName("SelectedManifest");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 161:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 162:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 163:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 164: // SyriDex.Dialogs.FirmwareUpdateDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_164_FirmwareUpdateDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 165: // SyriDex.Dialogs.FirmwareUpdateFailedAnimationDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_165_FirmwareUpdateFailedAnimationDialog;
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 166:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 167:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.AddMemberName("ViewSteps");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 168: // SyriDex.Dialogs.LogoutUserDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_168_LogoutUserDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 169: // SyriDex.Dialogs.MatrixAnimationLoadingDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_169_MatrixAnimationLoadingDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 170:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 171: // SyriDex.Dialogs.NetworkErrorDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_171_NetworkErrorDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 172: // SyriDex.Dialogs.NoContentDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_172_NoContentDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 173: // Microsoft.UI.Xaml.Controls.CommandBarFlyout
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase"));
                    xamlUserType.Activator = Activate_173_CommandBarFlyout;
                    xamlUserType.SetContentPropertyName("Microsoft.UI.Xaml.Controls.CommandBarFlyout.PrimaryCommands");
                    xamlUserType.AddMemberName("PrimaryCommands");
                    xamlUserType.AddMemberName("SecondaryCommands");
                    xamlUserType.AddMemberName("AlwaysExpanded");
                    xamlType = xamlUserType;
                }
                break;

            case 174:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.CollectionAdd = VectorAdd_174_IObservableVector;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 175:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 176: // CommunityToolkit.WinUI.UI.Controls.InAppNotification
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.Activator = Activate_176_InAppNotification;
                    xamlUserType.AddMemberName("ShowDismissButton");
                    xamlUserType.AddMemberName("AnimationDuration");
                    xamlUserType.AddMemberName("VerticalOffset");
                    xamlUserType.AddMemberName("HorizontalOffset");
                    xamlUserType.AddMemberName("StackMode");
                    xamlUserType.AddMemberName("KeyFrameDuration");
                    xamlType = xamlUserType;
                }
                break;

            case 177: // CommunityToolkit.WinUI.UI.Controls.StackMode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Replace", global::CommunityToolkit.WinUI.UI.Controls.StackMode.Replace);
                    xamlUserType.AddEnumValue("StackInFront", global::CommunityToolkit.WinUI.UI.Controls.StackMode.StackInFront);
                    xamlUserType.AddEnumValue("QueueBehind", global::CommunityToolkit.WinUI.UI.Controls.StackMode.QueueBehind);
                    xamlType = xamlUserType;
                }
                break;

            case 178:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.AddMemberName("ProgramToView");
                    xamlUserType.AddMemberName("ProgramToDelete");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 179:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 180: // SyriDex.Dialogs.ProgramLoadErrorDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_180_ProgramLoadErrorDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 181:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.AddMemberName("ReconnectRequested");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 182:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 183:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 184:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.Activator = Activate_184_DropShadowPanel;
                    xamlUserType.AddMemberName("BlurRadius");
                    xamlUserType.AddMemberName("Color");
                    xamlUserType.AddMemberName("DropShadow");
                    xamlUserType.AddMemberName("Mask");
                    xamlUserType.AddMemberName("OffsetX");
                    xamlUserType.AddMemberName("OffsetY");
                    xamlUserType.AddMemberName("OffsetZ");
                    xamlUserType.AddMemberName("ShadowOpacity");
                    xamlUserType.AddMemberName("IsMasked");
                    xamlType = xamlUserType;
                }
                break;

            case 185:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Composition.CompositionShadow"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 186:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Composition.CompositionObject"));
                }
                break;

            case 187:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Composition.CompositionObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 188: // SyriDex.Dialogs.RobotOptionsDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_188_RobotOptionsDialog;
                    xamlUserType.AddMemberName("ForceFirmwareUpdateRequested");
                    xamlUserType.AddMemberName("OptionalFirmwareUpdateRequested");
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 189:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 190:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 191:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 192: // SyriDex.Dialogs.ScanForRobotsDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_192_ScanForRobotsDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 193:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 194:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.AddMemberName("ViewModel");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 195:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 196: // SyriDex.Dialogs.TermsOfUseDialog
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.Activator = Activate_196_TermsOfUseDialog;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 197:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Dialogs.ContentDialogBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 198: // SyriDex.MainWindow
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    xamlUserType.Activator = Activate_198_MainWindow;
                    xamlUserType.AddMemberName("IsActive");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 199:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 200: // SyriDex.Pages.AlmostDoneSignUpPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_200_AlmostDoneSignUpPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 201:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 202: // SyriDex.Pages.ChooseAccountRolePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_202_ChooseAccountRolePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 203:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.AddMemberName("ItemWidth");
                    xamlUserType.AddMemberName("ItemHeight");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 204: // SyriDex.Pages.ClasscodeActivities
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ContentPageBase"));
                    xamlUserType.Activator = Activate_204_ClasscodeActivities;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 205:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ContentPageBase"));
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 206: // SyriDex.Pages.ClasscodeClassmates
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ProgramsBase"));
                    xamlUserType.Activator = Activate_206_ClasscodeClassmates;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 207: // SyriDex.Pages.ClasscodePrograms
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ProgramsBase"));
                    xamlUserType.Activator = Activate_207_ClasscodePrograms;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 208: // SyriDex.Pages.ClasscodeTeachers
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ProgramsBase"));
                    xamlUserType.Activator = Activate_208_ClasscodeTeachers;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 209: // SyriDex.Pages.ClassesPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_209_ClassesPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 210: // SyriDex.Pages.CleverLoginPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_210_CleverLoginPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 211: // SyriDex.Pages.CommunityActivitiesPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ContentPageBase"));
                    xamlUserType.Activator = Activate_211_CommunityActivitiesPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 212: // SyriDex.Pages.CreateAccountHeaderFramePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_212_CreateAccountHeaderFramePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 213: // SyriDex.Pages.CsfPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_213_CsfPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 214: // SyriDex.Pages.EditorsPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_214_EditorsPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 215: // SyriDex.Pages.FastClassLoginPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_215_FastClassLoginPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 216: // SyriDex.Pages.GoogleSsoAlmostDonePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_216_GoogleSsoAlmostDonePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 217: // SyriDex.Pages.GuardianHelpPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_217_GuardianHelpPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 218: // SyriDex.Pages.HeaderAndContentFramesPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_218_HeaderAndContentFramesPage;
                    xamlUserType.AddMemberName("SubHeaderContentFrame");
                    xamlUserType.AddMemberName("TopHeaderFrame");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 219: // SyriDex.Pages.HomeActivitiesPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_219_HomeActivitiesPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 220: // SyriDex.Pages.HomeLandingPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_220_HomeLandingPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 221: // SyriDex.Pages.HomeViewModel
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.Activator = Activate_221_HomeViewModel;
                    xamlUserType.AddMemberName("HomeCategories");
                    xamlUserType.AddMemberName("IsLoading");
                    xamlUserType.AddMemberName("Close");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 222:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<SyriDex.Models.ActivityCategoryItem>"));
                    xamlUserType.CollectionAdd = VectorAdd_222_ObservableCollection;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 223:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.Activator = Activate_223_Collection;
                    xamlUserType.CollectionAdd = VectorAdd_223_Collection;
                    xamlType = xamlUserType;
                }
                break;

            case 224: // SyriDex.Models.ActivityCategoryItem
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.Activator = Activate_224_ActivityCategoryItem;
                    xamlUserType.AddMemberName("Title");
                    xamlUserType.AddMemberName("ShowCloseButton");
                    xamlUserType.AddMemberName("ShowMore");
                    xamlUserType.AddMemberName("Items");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 225:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.CollectionAdd = VectorAdd_225_List;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 226:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.AddMemberName("Id");
                    xamlUserType.AddMemberName("Title");
                    xamlUserType.AddMemberName("ImageUrl");
                    xamlUserType.AddMemberName("ModifiedDate");
                    xamlUserType.AddMemberName("DisplayDate");
                    xamlUserType.AddMemberName("LikeCount");
                    xamlUserType.AddMemberName("HasLikes");
                    xamlUserType.AddMemberName("IsPaidContent");
                    xamlUserType.AddMemberName("HasProgram");
                    xamlUserType.AddMemberName("CanvasType");
                    xamlUserType.AddMemberName("CanvasTypeImage");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 227:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetBoxedType(GetXamlTypeByName("Int64"));
                    xamlUserType.BoxInstance = xamlUserType.BoxType<long>;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 228:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 229:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlUserType.SetBoxedType(GetXamlTypeByName("System.DateTimeOffset"));
                    xamlUserType.BoxInstance = xamlUserType.BoxType<global::System.DateTimeOffset>;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 230:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;

            case 231: // Sytavan.Edu.Models.EduCanvasType
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("BLOCK", global::Sytavan.Edu.Models.EduCanvasType.BLOCK);
                    xamlUserType.AddEnumValue("TEXT", global::Sytavan.Edu.Models.EduCanvasType.TEXT);
                    xamlUserType.AddEnumValue("DRAW", global::Sytavan.Edu.Models.EduCanvasType.DRAW);
                    xamlType = xamlUserType;
                }
                break;

            case 232: // SyriDex.Pages.HomeItemDataTemplateSelector
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                    xamlUserType.Activator = Activate_232_HomeItemDataTemplateSelector;
                    xamlUserType.AddMemberName("ActivityItem");
                    xamlUserType.AddMemberName("SeeMoreItem");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 233:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 234: // SyriDex.Pages.HomePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_234_HomePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 235: // SyriDex.Pages.LandingHeaderWrappedFramePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_235_LandingHeaderWrappedFramePage;
                    xamlUserType.AddMemberName("EmbeddedContentFrame");
                    xamlUserType.AddMemberName("EmbeddedPageType");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 236:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Reflection.MemberInfo"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 237:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;

            case 238: // SyriDex.Pages.LandingScreensNavigationRootPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_238_LandingScreensNavigationRootPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 239: // SyriDex.Pages.LessonStepsEditorPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_239_LessonStepsEditorPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 240: // SyriDex.Pages.LessonStepsPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_240_LessonStepsPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 241: // SyriDex.Pages.MainLandingPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_241_MainLandingPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 242: // SyriDex.Pages.MainNavigationViewModel
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlUserType.Activator = Activate_242_MainNavigationViewModel;
                    xamlUserType.AddMemberName("AppDisplayName");
                    xamlUserType.AddMemberName("LessonsText");
                    xamlUserType.AddMemberName("WorkbookText");
                    xamlUserType.AddMemberName("CsfText");
                    xamlUserType.AddMemberName("ProgramsText");
                    xamlUserType.AddMemberName("SytavanText");
                    xamlUserType.AddMemberName("SytavanProgramsText");
                    xamlUserType.AddMemberName("CommunityText");
                    xamlUserType.AddMemberName("MyProgramsText");
                    xamlUserType.AddMemberName("SignInText");
                    xamlUserType.AddMemberName("LeaveClass");
                    xamlUserType.AddMemberName("ShowClassView");
                    xamlUserType.AddMemberName("ResourcesText");
                    xamlUserType.AddMemberName("ClassmatesText");
                    xamlUserType.AddMemberName("ScreenTitle");
                    xamlUserType.AddMemberName("HasCanvas");
                    xamlUserType.AddMemberName("HeaderCommandBarEnabled");
                    xamlUserType.AddMemberName("ShowDriveOverlay");
                    xamlUserType.AddMemberName("ShowOverlayBackground");
                    xamlUserType.AddMemberName("ShowAimOverlay");
                    xamlUserType.AddMemberName("Classes");
                    xamlUserType.AddMemberName("Children");
                    xamlUserType.AddMemberName("ShowMoreMenu");
                    xamlUserType.AddMemberName("ShowAiButton");
                    xamlUserType.AddMemberName("PageDataManipulation");
                    xamlUserType.AddMemberName("IsRobotConnected");
                    xamlUserType.AddMemberName("RobotConnectionStatus");
                    xamlUserType.AddMemberName("RobotFirmwareUpdateStatus");
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 243: // Sytavan.Edu.Models.RobotConnectionStatus
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("CONNECTED", global::Sytavan.Edu.Models.RobotConnectionStatus.CONNECTED);
                    xamlUserType.AddEnumValue("DISCONNECTED", global::Sytavan.Edu.Models.RobotConnectionStatus.DISCONNECTED);
                    xamlUserType.AddEnumValue("CONNECTING", global::Sytavan.Edu.Models.RobotConnectionStatus.CONNECTING);
                    xamlUserType.AddEnumValue("FAILED", global::Sytavan.Edu.Models.RobotConnectionStatus.FAILED);
                    xamlUserType.AddEnumValue("CORRUPT", global::Sytavan.Edu.Models.RobotConnectionStatus.CORRUPT);
                    xamlUserType.AddEnumValue("UPDATING_FIRMWARE", global::Sytavan.Edu.Models.RobotConnectionStatus.UPDATING_FIRMWARE);
                    xamlUserType.AddEnumValue("BLE_NOT_READY", global::Sytavan.Edu.Models.RobotConnectionStatus.BLE_NOT_READY);
                    xamlUserType.AddEnumValue("FAILED_IN_CHARGER", global::Sytavan.Edu.Models.RobotConnectionStatus.FAILED_IN_CHARGER);
                    xamlType = xamlUserType;
                }
                break;

            case 244:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 245: // Microsoft.UI.Xaml.Controls.NavigationView
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.Activator = Activate_245_NavigationView;
                    xamlUserType.AddMemberName("AlwaysShowHeader");
                    xamlUserType.AddMemberName("IsBackButtonVisible");
                    xamlUserType.AddMemberName("IsBackEnabled");
                    xamlUserType.AddMemberName("IsSettingsVisible");
                    xamlUserType.AddMemberName("OpenPaneLength");
                    xamlUserType.AddMemberName("PaneDisplayMode");
                    xamlUserType.AddMemberName("PaneTitle");
                    xamlUserType.AddMemberName("HeaderTemplate");
                    xamlUserType.AddMemberName("PaneFooter");
                    xamlUserType.AddMemberName("AutoSuggestBox");
                    xamlUserType.AddMemberName("CompactModeThresholdWidth");
                    xamlUserType.AddMemberName("CompactPaneLength");
                    xamlUserType.AddMemberName("ContentOverlay");
                    xamlUserType.AddMemberName("DisplayMode");
                    xamlUserType.AddMemberName("ExpandedModeThresholdWidth");
                    xamlUserType.AddMemberName("FooterMenuItems");
                    xamlUserType.AddMemberName("FooterMenuItemsSource");
                    xamlUserType.AddMemberName("Header");
                    xamlUserType.AddMemberName("IsPaneOpen");
                    xamlUserType.AddMemberName("IsPaneToggleButtonVisible");
                    xamlUserType.AddMemberName("IsPaneVisible");
                    xamlUserType.AddMemberName("IsTitleBarAutoPaddingEnabled");
                    xamlUserType.AddMemberName("MenuItemContainerStyle");
                    xamlUserType.AddMemberName("MenuItemContainerStyleSelector");
                    xamlUserType.AddMemberName("MenuItemTemplate");
                    xamlUserType.AddMemberName("MenuItemTemplateSelector");
                    xamlUserType.AddMemberName("MenuItems");
                    xamlUserType.AddMemberName("MenuItemsSource");
                    xamlUserType.AddMemberName("OverflowLabelMode");
                    xamlUserType.AddMemberName("PaneCustomContent");
                    xamlUserType.AddMemberName("PaneHeader");
                    xamlUserType.AddMemberName("PaneToggleButtonStyle");
                    xamlUserType.AddMemberName("SelectedItem");
                    xamlUserType.AddMemberName("SelectionFollowsFocus");
                    xamlUserType.AddMemberName("SettingsItem");
                    xamlUserType.AddMemberName("ShoulderNavigationEnabled");
                    xamlUserType.AddMemberName("TemplateSettings");
                    xamlType = xamlUserType;
                }
                break;

            case 246: // Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                    xamlUserType.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                    xamlUserType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                    xamlType = xamlUserType;
                }
                break;

            case 247: // Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                    xamlUserType.AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                    xamlUserType.AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                    xamlUserType.AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                    xamlUserType.AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                    xamlType = xamlUserType;
                }
                break;

            case 248:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 249:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 250: // Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                    xamlUserType.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                    xamlUserType.AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                    xamlType = xamlUserType;
                }
                break;

            case 251:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.CollectionAdd = VectorAdd_251_IList;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 252:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 253: // Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                    xamlUserType.AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                    xamlType = xamlUserType;
                }
                break;

            case 254: // Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                    xamlUserType.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                    xamlType = xamlUserType;
                }
                break;

            case 255: // Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlUserType.AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                    xamlUserType.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                    xamlUserType.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                    xamlType = xamlUserType;
                }
                break;

            case 256:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 257: // Microsoft.UI.Xaml.Controls.NavigationViewItem
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
                    xamlUserType.Activator = Activate_257_NavigationViewItem;
                    xamlUserType.AddMemberName("Icon");
                    xamlUserType.AddMemberName("CompactPaneLength");
                    xamlUserType.AddMemberName("HasUnrealizedChildren");
                    xamlUserType.AddMemberName("InfoBadge");
                    xamlUserType.AddMemberName("IsChildSelected");
                    xamlUserType.AddMemberName("IsExpanded");
                    xamlUserType.AddMemberName("MenuItems");
                    xamlUserType.AddMemberName("MenuItemsSource");
                    xamlUserType.AddMemberName("SelectsOnInvoked");
                    xamlType = xamlUserType;
                }
                break;

            case 258:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    xamlUserType.AddMemberName("IsSelected");
                    xamlType = xamlUserType;
                }
                break;

            case 259:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 260:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;

            case 261: // SyriDex.Pages.MainNavigationPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_261_MainNavigationPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 262: // SyriDex.Pages.MyProgramsPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ProgramsBase"));
                    xamlUserType.Activator = Activate_262_MyProgramsPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 263: // SyriDex.Pages.ProfilePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_263_ProfilePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 264: // SyriDex.Pages.RobotFramePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_264_RobotFramePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 265: // SyriDex.Pages.SchoolLandingPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_265_SchoolLandingPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 266: // SyriDex.Pages.SettingsPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_266_SettingsPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 267: // SyriDex.Pages.SignUpPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_267_SignUpPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 268: // SyriDex.Pages.SytavanActivitiesPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ContentPageBase"));
                    xamlUserType.Activator = Activate_268_SytavanActivitiesPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 269: // SyriDex.Pages.SytavanProgramsPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ProgramsBase"));
                    xamlUserType.Activator = Activate_269_SytavanProgramsPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 270: // SyriDex.Pages.StandaloneSignInPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_270_StandaloneSignInPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 271: // SyriDex.Pages.StudentLandingPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_271_StudentLandingPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 272: // SyriDex.Pages.VerifyLearnerAgePage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    xamlUserType.Activator = Activate_272_VerifyLearnerAgePage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 273: // SyriDex.Pages.WorkbookPage
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("SyriDex.Pages.ContentPageBase"));
                    xamlUserType.Activator = Activate_273_WorkbookPage;
                    xamlUserType.SetIsLocalType();
                    xamlType = xamlUserType;
                }
                break;

            case 274:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 275:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 276:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 277:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 278:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 279: // Microsoft.UI.Xaml.Controls.TreeViewNode
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlUserType.Activator = Activate_279_TreeViewNode;
                    xamlUserType.AddMemberName("Children");
                    xamlUserType.AddMemberName("Content");
                    xamlUserType.AddMemberName("Depth");
                    xamlUserType.AddMemberName("HasChildren");
                    xamlUserType.AddMemberName("HasUnrealizedChildren");
                    xamlUserType.AddMemberName("IsExpanded");
                    xamlUserType.AddMemberName("Parent");
                    xamlUserType.SetIsBindable();
                    xamlType = xamlUserType;
                }
                break;

            case 280:
                {
                    XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
                    xamlUserType.CollectionAdd = VectorAdd_280_IList;
                    xamlUserType.SetIsReturnTypeStub();
                    xamlType = xamlUserType;
                }
                break;
            }
            return xamlType;
        }
    }
}
