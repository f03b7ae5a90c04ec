/*
 * A user control that swaps the picture in ButtonImage as the pointer moves over it and raises
 * Pressed when its inner button is clicked. The pointer handlers choose between ImageSource,
 * HoveredImageSource and PressedImageSource, and the hover and pressed images are optional. The
 * _pointerIsOver flag is set on enter and cleared on exit. The release handler reads it to decide
 * whether to go back to the hover picture or the plain one. The other dependency properties carry
 * padding, colour and text for the control's XAML.
 */
using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace SyriDex.Controls;

public sealed partial class ThirdPartySignInButton : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// Raised only from Button_Click with EventArgs.Empty, and the sender is this control rather
    /// than the inner button.
    /// </summary>
    public event EventHandler Pressed;

    public static readonly DependencyProperty IconPaddingProperty =
        DependencyProperty.Register(nameof(IconPadding), typeof(Thickness), typeof(ThirdPartySignInButton),
            null);

    public Thickness IconPadding
    {
        get => (Thickness)GetValue(IconPaddingProperty);
        set => SetValue(IconPaddingProperty, value);
    }
    
    public static readonly DependencyProperty ButtonColorProperty =
        DependencyProperty.Register(nameof(ButtonColor), typeof(Brush), typeof(ThirdPartySignInButton),
            new PropertyMetadata(null));


    public Brush ButtonColor
    {
        get { return (Brush)GetValue(ButtonColorProperty); }
        set { SetValue(ButtonColorProperty, value); }
    }

    public static readonly DependencyProperty ButtonTextProperty =
        DependencyProperty.Register(nameof(ButtonText), typeof(string), typeof(ThirdPartySignInButton),
            new PropertyMetadata(null));


    public string ButtonText
    {
        get { return (string)GetValue(ButtonTextProperty); }
        set { SetValue(ButtonTextProperty, value); }
    }

    public static readonly DependencyProperty ImageSourceProperty =
        DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(ThirdPartySignInButton),
            new PropertyMetadata(null));


    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    public static readonly DependencyProperty HoveredImageSourceProperty =
        DependencyProperty.Register(nameof(HoveredImageSource), typeof(ImageSource), typeof(ThirdPartySignInButton),
            new PropertyMetadata(null));


    public ImageSource HoveredImageSource
    {
        get => (ImageSource)GetValue(HoveredImageSourceProperty);
        set => SetValue(HoveredImageSourceProperty, value);
    }

    public static readonly DependencyProperty PressedImageSourceProperty =
        DependencyProperty.Register(nameof(PressedImageSource), typeof(ImageSource), typeof(ThirdPartySignInButton),
            new PropertyMetadata(null));

    public ImageSource PressedImageSource
    {
        get => (ImageSource)GetValue(PressedImageSourceProperty);
        set => SetValue(PressedImageSourceProperty, value);
    }

    /// <summary>
    /// True from PointerEntered until PointerExited; only Button_PointerReleased reads it.
    /// </summary>
    private bool _pointerIsOver;

    public ThirdPartySignInButton()
    {
        this.InitializeComponent();
    }

    private void Button_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        _pointerIsOver = true;
        // With no hover image set, the picture already showing stays unchanged.
        if (this.HoveredImageSource != null)
        {
            ButtonImage.Source = HoveredImageSource;
        }
    }

    private void Button_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // With no pressed image set, the picture stays as it was, so pressing gives no visual
        // change.
        if (this.PressedImageSource != null)
        {
            ButtonImage.Source = PressedImageSource;
        }
    }

    private void Button_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        // Pressing inside and releasing inside shows the hover image again. If HoveredImageSource
        // is null, or the pointer has left, the plain ImageSource is shown instead.
        if (_pointerIsOver && this.HoveredImageSource != null)
        {
            ButtonImage.Source = HoveredImageSource;
        }
        else
        {
            ButtonImage.Source = ImageSource;
        }
    }

    private void Button_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        _pointerIsOver = false;
        // This runs even while the button is held down, so dragging out drops the pressed picture
        // before release.
        ButtonImage.Source = ImageSource;
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Tied to the button's Click, not to PointerPressed, so the picture swaps and the event
        // fire from separate handlers.
        Pressed?.Invoke(this, EventArgs.Empty);
    }
}
