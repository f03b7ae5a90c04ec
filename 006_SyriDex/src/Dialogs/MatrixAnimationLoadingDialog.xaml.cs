/*
 * Loading dialog that only builds its XAML-defined content and has no behaviour of its own.
 */
using SyriDex.Helpers;



namespace SyriDex.Dialogs
{
    public sealed partial class MatrixAnimationLoadingDialog : ContentDialogBase
    {
        public MatrixAnimationLoadingDialog() : base()
        {
            this.InitializeComponent();
        }
    }
}
