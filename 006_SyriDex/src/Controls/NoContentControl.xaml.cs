/*
 * A WinUI user control that shows a title and body message when there is nothing to display, with
 * both texts exposed as dependency properties that can be set or bound from markup.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SyriDex.Controls
{
    /// <summary>
    /// Control to display a default message when there is nothing to show
    /// </summary>
    public sealed partial class NoContentControl : UserControl
    {
        #region Properties

        /// <summary>
        /// Registered with null metadata, so there is no default value and no change callback; an
        /// unset title reads back as null through the as-cast getter.
        /// </summary>
        public static readonly DependencyProperty NoContentMessageTitleProperty =
            DependencyProperty.Register(nameof(NoContentMessageTitle), typeof(string), typeof(NoContentControl), null);

        public string NoContentMessageTitle
        { 
            get => GetValue(NoContentMessageTitleProperty) as string; 
            set => SetValue(NoContentMessageTitleProperty, value);
        }

        public static readonly DependencyProperty NoContentMessageBodyProperty =
            DependencyProperty.Register(nameof(NoContentMessageBody),typeof(string), typeof(NoContentControl), null);

        public string NoContentMessageBody
        { 
            get => GetValue(NoContentMessageBodyProperty) as string; 
            set => SetValue(NoContentMessageBodyProperty, value);
        }

        #endregion Properties

        #region Constructor

        public NoContentControl()
        {
            // Loads the control's XAML tree; elements defined in the markup do not exist before
            // this call.
            InitializeComponent();
        }
        #endregion Constructor
    }
}
