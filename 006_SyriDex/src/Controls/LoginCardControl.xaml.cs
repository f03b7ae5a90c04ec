/*
 * A clickable login card for XAML markup, with dependency properties for its title, image, image
 * height, body text, button text and button style. Whenever the control is resized, it copies the
 * content column's actual width onto the body text and the button. A click on the inner button is
 * passed on to host code as the LoginCardClicked event.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace SyriDex.Controls;

public sealed partial class LoginCardControl : UserControl
{
    public LoginCardControl()
    {
        InitializeComponent();
        // Subscribing here means every resize, including the first layout pass, syncs the child
        // widths.
        SizeChanged += LoginCardControl_SizeChanged;
    }

    private void LoginCardControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Capping the body text at the column's measured width keeps it inside that column, and
        // the minimum width makes the button at least as wide as the column.
        BodyText.MaxWidth = ContentColumn.ActualWidth;
        LoginSectionButton.MinWidth = ContentColumn.ActualWidth;
    }

    /// <summary>
    /// Raised with this control as the sender, not the inner button, and with empty event args.
    /// </summary>
    public event EventHandler? LoginCardClicked;

    public static readonly DependencyProperty TitleBlockProperty =
        DependencyProperty.Register("TitleBlock", typeof(string), typeof(LoginCardControl), null);

    public string TitleBlock
    {
        get => (string)GetValue(TitleBlockProperty);
        set => SetValue(TitleBlockProperty, value);
    }

    public static readonly DependencyProperty ImageSourceProperty =
        DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(LoginCardControl), null);

    /// <summary>
    /// A read-only view of ImageSource as text: the path part of the source URI for a BitmapImage
    /// or SvgImageSource, and "" for any other source or none.
    /// </summary>
    public string StringImageSource
    {
        get
        {
            object source = GetValue(ImageSourceProperty);
            if (source is BitmapImage image)
            {
                return image.UriSource.AbsolutePath;
            }

            if (source is SvgImageSource svg)
            {
                return svg.UriSource.AbsolutePath;
            }

            return "";
        }
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    public static readonly DependencyProperty ImageHeightProperty =
        DependencyProperty.Register("ImageHeight", typeof(double), typeof(LoginCardControl), null);

    public double ImageHeight
    {
        get => (double)GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    public static readonly DependencyProperty BodyBlockProperty =
        DependencyProperty.Register("BodyBlock", typeof(string), typeof(LoginCardControl), null);

    public string BodyBlock
    {
        get => (string)GetValue(BodyBlockProperty);
        set => SetValue(BodyBlockProperty, value);
    }

    public static readonly DependencyProperty ButtonTextProperty =
        DependencyProperty.Register("ButtonText", typeof(string), typeof(LoginCardControl), null);

    public string ButtonText
    {
        get => (string)GetValue(ButtonTextProperty);
        set => SetValue(ButtonTextProperty, value);
    }

    public static readonly DependencyProperty ButtonColorProperty =
        DependencyProperty.Register("ButtonColor", typeof(Style), typeof(LoginCardControl), null);

    /// <summary>
    /// Despite its name, this holds a Style, so it can change more about the button than its color.
    /// </summary>
    public Style ButtonColor
    {
        get => (Style)GetValue(ButtonColorProperty);
        set => SetValue(ButtonColorProperty, value);
    }

    private void LoginSectionButton_Click(object sender, RoutedEventArgs e)
    {
        // The null-conditional call means a click with no subscribers does nothing.
        LoginCardClicked?.Invoke(this, EventArgs.Empty);
    }
}
