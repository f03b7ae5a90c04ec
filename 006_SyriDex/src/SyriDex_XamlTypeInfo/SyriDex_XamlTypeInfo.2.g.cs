namespace SyriDex.SyriDex_XamlTypeInfo
{
    using global::SyriDex.Helpers;
    using global::SyriDex.ViewModels;
    using global::SyriDex.Pages;
    using global::SyriDex.Controls;
    using global::SyriDex.Models;
    using global::SyriDex.DataTemplates;
    using global::SyriDex.Dialogs;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2406")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeNameTable.Length; i++)
            {
                if(string.CompareOrdinal(_typeNameTable[i], typeName)==0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        // Activator methods.
        // Activator for class Microsoft.UI.Xaml.Controls.XamlControlsResources
        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        // Activator for class Microsoft.UI.Xaml.Media.AcrylicBrush
        private object Activate_7_AcrylicBrush() { return new global::Microsoft.UI.Xaml.Media.AcrylicBrush(); }
        // Activator for class SyriDex.Controls.ThirdPartySignInButton
        private object Activate_12_ThirdPartySignInButton() { return new global::SyriDex.Controls.ThirdPartySignInButton(); }
        // Activator for class SyriDex.Controls.AccountSignInControl
        private object Activate_18_AccountSignInControl() { return new global::SyriDex.Controls.AccountSignInControl(); }
        // Activator for class SyriDex.Controls.AskAiButtonControl
        private object Activate_23_AskAiButtonControl() { return new global::SyriDex.Controls.AskAiButtonControl(); }
        // Activator for class SyriDex.Helpers.InvertBooleanToVisibilityConverter
        private object Activate_24_InvertBooleanToVisibilityConverter() { return new global::SyriDex.Helpers.InvertBooleanToVisibilityConverter(); }
        // Activator for class Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer
        private object Activate_25_AnimatedVisualPlayer() { return new global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer(); }
        // Activator for class CommunityToolkit.WinUI.Lottie.LottieVisualSource
        private object Activate_32_LottieVisualSource() { return new global::CommunityToolkit.WinUI.Lottie.LottieVisualSource(); }
        // Activator for class SyriDex.Controls.CalibrationControl
        private object Activate_36_CalibrationControl() { return new global::SyriDex.Controls.CalibrationControl(); }
        // Activator for class SyriDex.Controls.WaitingSpinnerControl
        private object Activate_37_WaitingSpinnerControl() { return new global::SyriDex.Controls.WaitingSpinnerControl(); }
        // Activator for class SyriDex.Controls.ClassCodeInfoControl
        private object Activate_38_ClassCodeInfoControl() { return new global::SyriDex.Controls.ClassCodeInfoControl(); }
        // Activator for class SyriDex.Controls.ClassCodeSignInControl
        private object Activate_40_ClassCodeSignInControl() { return new global::SyriDex.Controls.ClassCodeSignInControl(); }
        // Activator for class Sytavan.Edu.Models.FastClassInfoResponse
        private object Activate_41_FastClassInfoResponse() { return new global::Sytavan.Edu.Models.FastClassInfoResponse(); }
        // Activator for class Microsoft.UI.Xaml.Controls.ItemsRepeater
        private object Activate_42_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }
        // Activator for class Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider
        private object Activate_44_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }
        // Activator for class Microsoft.UI.Xaml.Controls.UniformGridLayout
        private object Activate_46_UniformGridLayout() { return new global::Microsoft.UI.Xaml.Controls.UniformGridLayout(); }
        // Activator for class Microsoft.UI.Xaml.Controls.VirtualizingLayout
        private object Activate_47_VirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); }
        // Activator for class SyriDex.Controls.CompatibleRobotControl
        private object Activate_53_CompatibleRobotControl() { return new global::SyriDex.Controls.CompatibleRobotControl(); }
        // Activator for class SyriDex.Controls.CopyCodeButtonControl
        private object Activate_55_CopyCodeButtonControl() { return new global::SyriDex.Controls.CopyCodeButtonControl(); }
        // Activator for class SyriDex.Helpers.BooleanToVisibilityConverter
        private object Activate_56_BooleanToVisibilityConverter() { return new global::SyriDex.Helpers.BooleanToVisibilityConverter(); }
        // Activator for class SyriDex.Controls.DataManipulationControl
        private object Activate_57_DataManipulationControl() { return new global::SyriDex.Controls.DataManipulationControl(); }
        // Activator for class SyriDex.Controls.DriveAndAimControl
        private object Activate_59_DriveAndAimControl() { return new global::SyriDex.Controls.DriveAndAimControl(); }
        // Activator for class Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum
        private object Activate_60_ColorSpectrum() { return new global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum(); }
        // Activator for class Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSlider
        private object Activate_65_ColorPickerSlider() { return new global::Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSlider(); }
        // Activator for class SyriDex.Controls.DriveControl
        private object Activate_68_DriveControl() { return new global::SyriDex.Controls.DriveControl(); }
        // Activator for class Microsoft.UI.Xaml.Controls.ProgressBar
        private object Activate_69_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        // Activator for class SyriDex.Controls.SytavanFlyout
        private object Activate_72_SytavanFlyout() { return new global::SyriDex.Controls.SytavanFlyout(); }
        // Activator for class Microsoft.UI.Xaml.Controls.WebView2
        private object Activate_73_WebView2() { return new global::Microsoft.UI.Xaml.Controls.WebView2(); }
        // Activator for class CommunityToolkit.WinUI.UI.Controls.Loading
        private object Activate_75_Loading() { return new global::CommunityToolkit.WinUI.UI.Controls.Loading(); }
        // Activator for class SyriDex.Controls.Graphing.GraphingControl
        private object Activate_77_GraphingControl() { return new global::SyriDex.Controls.Graphing.GraphingControl(); }
        // Activator for class Microsoft.UI.Xaml.Controls.ProgressRing
        private object Activate_78_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        // Activator for class SyriDex.Controls.EditorsControl
        private object Activate_80_EditorsControl() { return new global::SyriDex.Controls.EditorsControl(); }
        // Activator for class System.Threading.CancellationTokenSource
        private object Activate_81_CancellationTokenSource() { return new global::System.Threading.CancellationTokenSource(); }
        // Activator for class Microsoft.UI.Xaml.Controls.SplitButton
        private object Activate_83_SplitButton() { return new global::Microsoft.UI.Xaml.Controls.SplitButton(); }
        // Activator for class Microsoft.UI.Xaml.Controls.ToggleSplitButton
        private object Activate_86_ToggleSplitButton() { return new global::Microsoft.UI.Xaml.Controls.ToggleSplitButton(); }
        // Activator for class SyriDex.Controls.EditorsMoreButtonControl
        private object Activate_87_EditorsMoreButtonControl() { return new global::SyriDex.Controls.EditorsMoreButtonControl(); }
        // Activator for class LiveChartsCore.SkiaSharpView.WinUI.CartesianChart
        private object Activate_88_CartesianChart() { return new global::LiveChartsCore.SkiaSharpView.WinUI.CartesianChart(); }
        // Activator for class LiveChartsCore.Measure.Margin
        private object Activate_94_Margin() { return new global::LiveChartsCore.Measure.Margin(); }
        // Activator for class LiveChartsCore.Motion.MotionCanvas`1[[LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext, LiveChartsCore.SkiaSharpView, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null]]
        private object Activate_95_MotionCanvas() { return new global::LiveChartsCore.Motion.MotionCanvas<global::LiveChartsCore.SkiaSharpView.Drawing.SkiaSharpDrawingContext>(); }
        // Activator for class CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock
        private object Activate_109_MarkdownTextBlock() { return new global::CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock(); }
        // Activator for class ColorCode.Styling.StyleDictionary
        private object Activate_111_StyleDictionary() { return new global::ColorCode.Styling.StyleDictionary(); }
        // Activator for class System.Collections.ObjectModel.Collection`1[[ColorCode.Styling.Style, ColorCode.Core, Version=2.0.15.0, Culture=neutral, PublicKeyToken=db085f2f58af7279]]
        private object Activate_113_Collection() { return new global::System.Collections.ObjectModel.Collection<global::ColorCode.Styling.Style>(); }
        // Activator for class SyriDex.Controls.LessonStepControl
        private object Activate_117_LessonStepControl() { return new global::SyriDex.Controls.LessonStepControl(); }
        // Activator for class SyriDex.ViewModels.LessonStepsViewModel
        private object Activate_118_LessonStepsViewModel() { return new global::SyriDex.ViewModels.LessonStepsViewModel(); }
        // Activator for class SyriDex.Models.LessonStepContainer
        private object Activate_120_LessonStepContainer() { return new global::SyriDex.Models.LessonStepContainer(); }
        // Activator for class SyriDex.Controls.LineTextControl
        private object Activate_121_LineTextControl() { return new global::SyriDex.Controls.LineTextControl(); }
        // Activator for class SyriDex.Controls.LoginCardControl
        private object Activate_122_LoginCardControl() { return new global::SyriDex.Controls.LoginCardControl(); }
        // Activator for class SyriDex.Controls.LoginCleverControl
        private object Activate_123_LoginCleverControl() { return new global::SyriDex.Controls.LoginCleverControl(); }
        // Activator for class SyriDex.Controls.MultipleCheckboxesMenuFlyoutItem
        private object Activate_125_MultipleCheckboxesMenuFlyoutItem() { return new global::SyriDex.Controls.MultipleCheckboxesMenuFlyoutItem(); }
        // Activator for class SyriDex.Controls.NoContentControl
        private object Activate_126_NoContentControl() { return new global::SyriDex.Controls.NoContentControl(); }
        // Activator for class SyriDex.Controls.ProgramLanguageControl
        private object Activate_128_ProgramLanguageControl() { return new global::SyriDex.Controls.ProgramLanguageControl(); }
        // Activator for class SyriDex.Controls.ProgramTypeSelectionControl
        private object Activate_131_ProgramTypeSelectionControl() { return new global::SyriDex.Controls.ProgramTypeSelectionControl(); }
        // Activator for class SyriDex.Controls.RobotConnectionControl
        private object Activate_134_RobotConnectionControl() { return new global::SyriDex.Controls.RobotConnectionControl(); }
        // Activator for class SyriDex.Controls.RobotSelectionControl
        private object Activate_135_RobotSelectionControl() { return new global::SyriDex.Controls.RobotSelectionControl(); }
        // Activator for class System.Collections.Generic.List`1[[Sytavan.Edu.Models.ProgramRobot, Sytavan.Edu.Models, Version=2.0.8.0, Culture=neutral, PublicKeyToken=null]]
        private object Activate_136_List() { return new global::System.Collections.Generic.List<global::Sytavan.Edu.Models.ProgramRobot>(); }
        // Activator for class SyriDex.Controls.SensorGraphControl
        private object Activate_138_SensorGraphControl() { return new global::SyriDex.Controls.SensorGraphControl(); }
        // Activator for class SyriDex.Controls.StartStopButtonControl
        private object Activate_147_StartStopButtonControl() { return new global::SyriDex.Controls.StartStopButtonControl(); }
        // Activator for class SyriDex.Dialogs.ActivityCodeDialog
        private object Activate_150_ActivityCodeDialog() { return new global::SyriDex.Dialogs.ActivityCodeDialog(); }
        // Activator for class SyriDex.Dialogs.ChooseRobotTypeDialog
        private object Activate_152_ChooseRobotTypeDialog() { return new global::SyriDex.Dialogs.ChooseRobotTypeDialog(); }
        // Activator for class SyriDex.ViewModels.ChooseRobotTypeViewModel
        private object Activate_153_ChooseRobotTypeViewModel() { return new global::SyriDex.ViewModels.ChooseRobotTypeViewModel(); }
        // Activator for class SyriDex.Dialogs.ClassCodeSignInDialog
        private object Activate_154_ClassCodeSignInDialog() { return new global::SyriDex.Dialogs.ClassCodeSignInDialog(); }
        // Activator for class SyriDex.Dialogs.ConnectionAnimationDialog
        private object Activate_155_ConnectionAnimationDialog() { return new global::SyriDex.Dialogs.ConnectionAnimationDialog(); }
        // Activator for class SyriDex.ViewModels.ConnectionAnimationViewModel
        private object Activate_156_ConnectionAnimationViewModel() { return new global::SyriDex.ViewModels.ConnectionAnimationViewModel(); }
        // Activator for class SyriDex.Dialogs.CreateProgramDialog
        private object Activate_157_CreateProgramDialog() { return new global::SyriDex.Dialogs.CreateProgramDialog(); }
        // Activator for class SyriDex.ViewModels.CreateProgramViewModel
        private object Activate_158_CreateProgramViewModel() { return new global::SyriDex.ViewModels.CreateProgramViewModel(); }
        // Activator for class Microsoft.UI.Xaml.Controls.StackLayout
        private object Activate_159_StackLayout() { return new global::Microsoft.UI.Xaml.Controls.StackLayout(); }
        // Activator for class SyriDex.Dialogs.DisplayImageViewerDialog
        private object Activate_160_DisplayImageViewerDialog() { return new global::SyriDex.Dialogs.DisplayImageViewerDialog(); }
        // Activator for class SyriDex.ViewModels.DisplayImageViewerDialogViewModel
        private object Activate_161_DisplayImageViewerDialogViewModel() { return new global::SyriDex.ViewModels.DisplayImageViewerDialogViewModel(); }
        // Activator for class LorveRix.Display.DisplayManifest
        private object Activate_162_DisplayManifest() { return new global::LorveRix.Display.DisplayManifest(); }
        // Activator for class SyriDex.Dialogs.FirmwareUpdateDialog
        private object Activate_164_FirmwareUpdateDialog() { return new global::SyriDex.Dialogs.FirmwareUpdateDialog(); }
        // Activator for class SyriDex.Dialogs.FirmwareUpdateFailedAnimationDialog
        private object Activate_165_FirmwareUpdateFailedAnimationDialog() { return new global::SyriDex.Dialogs.FirmwareUpdateFailedAnimationDialog(); }
        // Activator for class SyriDex.ViewModels.FirmwareUpdateFailedViewModel
        private object Activate_166_FirmwareUpdateFailedViewModel() { return new global::SyriDex.ViewModels.FirmwareUpdateFailedViewModel(); }
        // Activator for class SyriDex.Dialogs.LogoutUserDialog
        private object Activate_168_LogoutUserDialog() { return new global::SyriDex.Dialogs.LogoutUserDialog(); }
        // Activator for class SyriDex.Dialogs.MatrixAnimationLoadingDialog
        private object Activate_169_MatrixAnimationLoadingDialog() { return new global::SyriDex.Dialogs.MatrixAnimationLoadingDialog(); }
        // Activator for class SyriDex.Dialogs.NetworkErrorDialog
        private object Activate_171_NetworkErrorDialog() { return new global::SyriDex.Dialogs.NetworkErrorDialog(); }
        // Activator for class SyriDex.Dialogs.NoContentDialog
        private object Activate_172_NoContentDialog() { return new global::SyriDex.Dialogs.NoContentDialog(); }
        // Activator for class Microsoft.UI.Xaml.Controls.CommandBarFlyout
        private object Activate_173_CommandBarFlyout() { return new global::Microsoft.UI.Xaml.Controls.CommandBarFlyout(); }
        // Activator for class CommunityToolkit.WinUI.UI.Controls.InAppNotification
        private object Activate_176_InAppNotification() { return new global::CommunityToolkit.WinUI.UI.Controls.InAppNotification(); }
        // Activator for class SyriDex.Dialogs.ProgramLoadErrorDialog
        private object Activate_180_ProgramLoadErrorDialog() { return new global::SyriDex.Dialogs.ProgramLoadErrorDialog(); }
        // Activator for class CommunityToolkit.WinUI.UI.Controls.DropShadowPanel
        private object Activate_184_DropShadowPanel() { return new global::CommunityToolkit.WinUI.UI.Controls.DropShadowPanel(); }
        // Activator for class SyriDex.Dialogs.RobotOptionsDialog
        private object Activate_188_RobotOptionsDialog() { return new global::SyriDex.Dialogs.RobotOptionsDialog(); }
        // Activator for class SyriDex.ViewModels.RobotOptionsViewModel
        private object Activate_189_RobotOptionsViewModel() { return new global::SyriDex.ViewModels.RobotOptionsViewModel(); }
        // Activator for class SyriDex.Dialogs.ScanForRobotsDialog
        private object Activate_192_ScanForRobotsDialog() { return new global::SyriDex.Dialogs.ScanForRobotsDialog(); }
        // Activator for class SyriDex.ViewModels.SensorDownloadOptionsViewModel
        private object Activate_195_SensorDownloadOptionsViewModel() { return new global::SyriDex.ViewModels.SensorDownloadOptionsViewModel(); }
        // Activator for class SyriDex.Dialogs.TermsOfUseDialog
        private object Activate_196_TermsOfUseDialog() { return new global::SyriDex.Dialogs.TermsOfUseDialog(); }
        // Activator for class SyriDex.MainWindow
        private object Activate_198_MainWindow() { return new global::SyriDex.MainWindow(); }
        // Activator for class SyriDex.Pages.AlmostDoneSignUpPage
        private object Activate_200_AlmostDoneSignUpPage() { return new global::SyriDex.Pages.AlmostDoneSignUpPage(); }
        // Activator for class SyriDex.Pages.ChooseAccountRolePage
        private object Activate_202_ChooseAccountRolePage() { return new global::SyriDex.Pages.ChooseAccountRolePage(); }
        // Activator for class SyriDex.Pages.ClasscodeActivities
        private object Activate_204_ClasscodeActivities() { return new global::SyriDex.Pages.ClasscodeActivities(); }
        // Activator for class SyriDex.Pages.ClasscodeClassmates
        private object Activate_206_ClasscodeClassmates() { return new global::SyriDex.Pages.ClasscodeClassmates(); }
        // Activator for class SyriDex.Pages.ClasscodePrograms
        private object Activate_207_ClasscodePrograms() { return new global::SyriDex.Pages.ClasscodePrograms(); }
        // Activator for class SyriDex.Pages.ClasscodeTeachers
        private object Activate_208_ClasscodeTeachers() { return new global::SyriDex.Pages.ClasscodeTeachers(); }
        // Activator for class SyriDex.Pages.ClassesPage
        private object Activate_209_ClassesPage() { return new global::SyriDex.Pages.ClassesPage(); }
        // Activator for class SyriDex.Pages.CleverLoginPage
        private object Activate_210_CleverLoginPage() { return new global::SyriDex.Pages.CleverLoginPage(); }
        // Activator for class SyriDex.Pages.CommunityActivitiesPage
        private object Activate_211_CommunityActivitiesPage() { return new global::SyriDex.Pages.CommunityActivitiesPage(); }
        // Activator for class SyriDex.Pages.CreateAccountHeaderFramePage
        private object Activate_212_CreateAccountHeaderFramePage() { return new global::SyriDex.Pages.CreateAccountHeaderFramePage(); }
        // Activator for class SyriDex.Pages.CsfPage
        private object Activate_213_CsfPage() { return new global::SyriDex.Pages.CsfPage(); }
        // Activator for class SyriDex.Pages.EditorsPage
        private object Activate_214_EditorsPage() { return new global::SyriDex.Pages.EditorsPage(); }
        // Activator for class SyriDex.Pages.FastClassLoginPage
        private object Activate_215_FastClassLoginPage() { return new global::SyriDex.Pages.FastClassLoginPage(); }
        // Activator for class SyriDex.Pages.GoogleSsoAlmostDonePage
        private object Activate_216_GoogleSsoAlmostDonePage() { return new global::SyriDex.Pages.GoogleSsoAlmostDonePage(); }
        // Activator for class SyriDex.Pages.GuardianHelpPage
        private object Activate_217_GuardianHelpPage() { return new global::SyriDex.Pages.GuardianHelpPage(); }
        // Activator for class SyriDex.Pages.HeaderAndContentFramesPage
        private object Activate_218_HeaderAndContentFramesPage() { return new global::SyriDex.Pages.HeaderAndContentFramesPage(); }
        // Activator for class SyriDex.Pages.HomeActivitiesPage
        private object Activate_219_HomeActivitiesPage() { return new global::SyriDex.Pages.HomeActivitiesPage(); }
        // Activator for class SyriDex.Pages.HomeLandingPage
        private object Activate_220_HomeLandingPage() { return new global::SyriDex.Pages.HomeLandingPage(); }
        // Activator for class SyriDex.ViewModels.HomeViewModel
        private object Activate_221_HomeViewModel() { return new global::SyriDex.ViewModels.HomeViewModel(); }
        // Activator for class System.Collections.ObjectModel.ObservableCollection`1[[SyriDex.Models.ActivityCategoryItem, SyriDex, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]
        private object Activate_222_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::SyriDex.Models.ActivityCategoryItem>(); }
        // Activator for class System.Collections.ObjectModel.Collection`1[[SyriDex.Models.ActivityCategoryItem, SyriDex, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]
        private object Activate_223_Collection() { return new global::System.Collections.ObjectModel.Collection<global::SyriDex.Models.ActivityCategoryItem>(); }
        // Activator for class SyriDex.Models.ActivityCategoryItem
        private object Activate_224_ActivityCategoryItem() { return new global::SyriDex.Models.ActivityCategoryItem(); }
        // Activator for class System.Collections.Generic.List`1[[SyriDex.Models.IActivityContentItem, SyriDex, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]
        private object Activate_225_List() { return new global::System.Collections.Generic.List<global::SyriDex.Models.IActivityContentItem>(); }
        // Activator for class SyriDex.DataTemplates.HomeItemDataTemplateSelector
        private object Activate_232_HomeItemDataTemplateSelector() { return new global::SyriDex.DataTemplates.HomeItemDataTemplateSelector(); }
        // Activator for class SyriDex.Pages.HomePage
        private object Activate_234_HomePage() { return new global::SyriDex.Pages.HomePage(); }
        // Activator for class SyriDex.Pages.LandingHeaderWrappedFramePage
        private object Activate_235_LandingHeaderWrappedFramePage() { return new global::SyriDex.Pages.LandingHeaderWrappedFramePage(); }
        // Activator for class SyriDex.Pages.LandingScreensNavigationRootPage
        private object Activate_238_LandingScreensNavigationRootPage() { return new global::SyriDex.Pages.LandingScreensNavigationRootPage(); }
        // Activator for class SyriDex.Pages.LessonStepsEditorPage
        private object Activate_239_LessonStepsEditorPage() { return new global::SyriDex.Pages.LessonStepsEditorPage(); }
        // Activator for class SyriDex.Pages.LessonStepsPage
        private object Activate_240_LessonStepsPage() { return new global::SyriDex.Pages.LessonStepsPage(); }
        // Activator for class SyriDex.Pages.MainLandingPage
        private object Activate_241_MainLandingPage() { return new global::SyriDex.Pages.MainLandingPage(); }
        // Activator for class SyriDex.ViewModels.MainNavigationViewModel
        private object Activate_242_MainNavigationViewModel() { return new global::SyriDex.ViewModels.MainNavigationViewModel(); }
        // Activator for class Sytavan.Edu.Models.RobotFirmwareUpdateStatus
        private object Activate_244_RobotFirmwareUpdateStatus() { return new global::Sytavan.Edu.Models.RobotFirmwareUpdateStatus(); }
        // Activator for class Microsoft.UI.Xaml.Controls.NavigationView
        private object Activate_245_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        // Activator for class Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings
        private object Activate_256_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
        // Activator for class Microsoft.UI.Xaml.Controls.NavigationViewItem
        private object Activate_257_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
        // Activator for class Microsoft.UI.Xaml.Controls.InfoBadge
        private object Activate_260_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
        // Activator for class SyriDex.Pages.MainNavigationPage
        private object Activate_261_MainNavigationPage() { return new global::SyriDex.Pages.MainNavigationPage(); }
        // Activator for class SyriDex.Pages.MyProgramsPage
        private object Activate_262_MyProgramsPage() { return new global::SyriDex.Pages.MyProgramsPage(); }
        // Activator for class SyriDex.Pages.ProfilePage
        private object Activate_263_ProfilePage() { return new global::SyriDex.Pages.ProfilePage(); }
        // Activator for class SyriDex.Pages.RobotFramePage
        private object Activate_264_RobotFramePage() { return new global::SyriDex.Pages.RobotFramePage(); }
        // Activator for class SyriDex.Pages.SchoolLandingPage
        private object Activate_265_SchoolLandingPage() { return new global::SyriDex.Pages.SchoolLandingPage(); }
        // Activator for class SyriDex.Pages.SettingsPage
        private object Activate_266_SettingsPage() { return new global::SyriDex.Pages.SettingsPage(); }
        // Activator for class SyriDex.Pages.SignUpPage
        private object Activate_267_SignUpPage() { return new global::SyriDex.Pages.SignUpPage(); }
        // Activator for class SyriDex.Pages.SytavanActivitiesPage
        private object Activate_268_SytavanActivitiesPage() { return new global::SyriDex.Pages.SytavanActivitiesPage(); }
        // Activator for class SyriDex.Pages.SytavanProgramsPage
        private object Activate_269_SytavanProgramsPage() { return new global::SyriDex.Pages.SytavanProgramsPage(); }
        // Activator for class SyriDex.Pages.StandaloneSignInPage
        private object Activate_270_StandaloneSignInPage() { return new global::SyriDex.Pages.StandaloneSignInPage(); }
        // Activator for class SyriDex.Pages.StudentLandingPage
        private object Activate_271_StudentLandingPage() { return new global::SyriDex.Pages.StudentLandingPage(); }
        // Activator for class SyriDex.Pages.VerifyLearnerAgePage
        private object Activate_272_VerifyLearnerAgePage() { return new global::SyriDex.Pages.VerifyLearnerAgePage(); }
        // Activator for class SyriDex.Pages.WorkbookPage
        private object Activate_273_WorkbookPage() { return new global::SyriDex.Pages.WorkbookPage(); }
        // Activator for class Microsoft.UI.Xaml.Controls.TreeViewNode
        private object Activate_279_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }

        // Add<T> methods.
        // Add<Microsoft.UI.Xaml.ResourceDictionary>
        private void MapAdd_0_XamlControlsResources(object instance, object key, object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            global::System.Object keyAsTyped = key;
            global::System.Object itemAsTyped = item;
            collection.Add(keyAsTyped, itemAsTyped);
        }
        // Add<#anon:105>
        private void VectorAdd_111_StyleDictionary(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemAsTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemAsTyped);
        }
        // Add<#anon:107>
        private void VectorAdd_112_KeyedCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemAsTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemAsTyped);
        }
        // Add<ColorCode.Styling.Style>
        private void VectorAdd_113_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemAsTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemAsTyped);
        }
        // Add<Sytavan.Edu.Models.ProgramRobot>
        private void VectorAdd_136_List(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Sytavan.Edu.Models.ProgramRobot>)instance;
            global::Sytavan.Edu.Models.ProgramRobot itemAsTyped = (global::Sytavan.Edu.Models.ProgramRobot)item;
            collection.Add(itemAsTyped);
        }
        // Add<#anon:322>
        private void VectorAdd_174_IObservableVector(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.ICommandBarElement>)instance;
            global::Microsoft.UI.Xaml.Controls.ICommandBarElement itemAsTyped = (global::Microsoft.UI.Xaml.Controls.ICommandBarElement)item;
            collection.Add(itemAsTyped);
        }
        // Add<#anon:422>
        private void VectorAdd_222_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::SyriDex.Models.ActivityCategoryItem>)instance;
            global::SyriDex.Models.ActivityCategoryItem itemAsTyped = (global::SyriDex.Models.ActivityCategoryItem)item;
            collection.Add(itemAsTyped);
        }
        // Add<SyriDex.Models.ActivityCategoryItem>
        private void VectorAdd_223_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::SyriDex.Models.ActivityCategoryItem>)instance;
            global::SyriDex.Models.ActivityCategoryItem itemAsTyped = (global::SyriDex.Models.ActivityCategoryItem)item;
            collection.Add(itemAsTyped);
        }
        // Add<SyriDex.Models.IActivityContentItem>
        private void VectorAdd_225_List(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::SyriDex.Models.IActivityContentItem>)instance;
            global::SyriDex.Models.IActivityContentItem itemAsTyped = (global::SyriDex.Models.IActivityContentItem)item;
            collection.Add(itemAsTyped);
        }
        // Add<#anon:540>
        private void VectorAdd_251_IList(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<object>)instance;
            global::System.Object itemAsTyped = item;
            collection.Add(itemAsTyped);
        }
        // Add<Microsoft.UI.Xaml.Controls.TreeViewNode>
        private void VectorAdd_280_IList(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode itemAsTyped = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(itemAsTyped);
        }
    }
}
