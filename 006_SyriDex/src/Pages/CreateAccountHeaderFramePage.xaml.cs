/*
 * Page code-behind that builds its XAML content and owns a header-frame view model.
 */
using Microsoft.UI.Xaml.Controls;
using SyriDex.ViewModels.AccountCreation;

namespace SyriDex.Pages;

public sealed partial class CreateAccountHeaderFramePage : Page
{

    /// <summary>
    /// Created per page instance, before the constructor body runs.
    /// </summary>
    private CreateAccountHeaderFrameViewModel ViewModel = new CreateAccountHeaderFrameViewModel();



    public CreateAccountHeaderFramePage()
    {
        this.InitializeComponent();
    }
}
