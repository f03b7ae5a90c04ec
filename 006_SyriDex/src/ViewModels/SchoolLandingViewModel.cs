/*
 * Supplies the content of three landing cards as change-notifying properties for a view to bind.
 * Each card has a title, body text, button label, button style and image. The constructor fills
 * all fifteen values once from localized strings, button styles in the application resources and
 * packaged SVG images. Nothing else in the class changes them, though the public setters let
 * callers replace any value later.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using System;
using static CommunityToolkit.WinUI.StringExtensions;

namespace SyriDex.ViewModels;

public class SchoolLandingViewModel : ObservableObject
{
    /// <summary>
    /// Per-card backing fields; cards 2 and 3 follow the same five-field layout below.
    /// </summary>
    private string _card1Title;
    private string _card1Body;
    private string _card1ButtonText;
    private Style _card1ButtonColor;
    private Uri _card1Image;
    private string _card2Title;
    private string _card2Body;
    private string _card2ButtonText;
    private Style _card2ButtonColor;
    private Uri _card2Image;

    private string _card3Title;
    private string _card3Body;
    private string _card3ButtonText;
    private Style _card3ButtonColor;
    private Uri _card3Image;

    public string Card1Title
    {
        get => _card1Title;
        set => SetProperty(ref _card1Title, value);
    }

    public string Card1Body
    {
        get => _card1Body;
        set => SetProperty(ref _card1Body, value);
    }

    public string Card1ButtonText
    {
        get => _card1ButtonText;
        set => SetProperty(ref _card1ButtonText, value);
    }

    public Style Card1ButtonColor
    {
        get => _card1ButtonColor;
        set => SetProperty(ref _card1ButtonColor, value);
    }

    public Uri Card1Image
    {
        get => _card1Image;
        set => SetProperty(ref _card1Image, value);
    }

    public string Card2Title
    {
        get => _card2Title;
        set => SetProperty(ref _card2Title, value);
    }

    public string Card2Body
    {
        get => _card2Body;
        set => SetProperty(ref _card2Body, value);
    }

    public string Card2ButtonText
    {
        get => _card2ButtonText;
        set => SetProperty(ref _card2ButtonText, value);
    }

    public Style Card2ButtonColor
    {
        get => _card2ButtonColor;
        set => SetProperty(ref _card2ButtonColor, value);
    }

    public Uri Card2Image
    {
        get => _card2Image;
        set => SetProperty(ref _card2Image, value);
    }

    public string Card3Title
    {
        get => _card3Title;
        set => SetProperty(ref _card3Title, value);
    }

    public string Card3Body
    {
        get => _card3Body;
        set => SetProperty(ref _card3Body, value);
    }

    public string Card3ButtonText
    {
        get => _card3ButtonText;
        set => SetProperty(ref _card3ButtonText, value);
    }

    public Style Card3ButtonColor
    {
        get => _card3ButtonColor;
        set => SetProperty(ref _card3ButtonColor, value);
    }

    public Uri Card3Image
    {
        get => _card3Image;
        set => SetProperty(ref _card3Image, value);
    }

    /// <summary>
    /// Application.Current and its resources must already be available, because the button styles
    /// are looked up there during construction.
    /// </summary>
    public SchoolLandingViewModel()
    {
        Card1Title = "students".GetLocalized();
        Card1Body = "landing_classroom_students_description".GetLocalized();
        Card1ButtonText = "landing_classroom_students_button".GetLocalized();
        // The resource must be a Style or the cast throws InvalidCastException; cards 1 and 3
        // share ButtonSecondary, and only card 2 uses ButtonTertiary.
        Card1ButtonColor = (Style)Application.Current.Resources["ButtonSecondary"];
        // Constructing this packaged-app Uri does not check that the image file exists.
        Card1Image = new Uri("ms-appx:///Images/LandingScreens/landing_students.svg");

        Card2Title = "teachers".GetLocalized();
        Card2Body = "landing_classroom_teachers_description".GetLocalized();
        Card2ButtonText = "landing_classroom_teachers_button".GetLocalized();
        Card2ButtonColor = (Style)Application.Current.Resources["ButtonTertiary"];
        Card2Image = new Uri("ms-appx:///Images/LandingScreens/landing_teacher.svg");

        // The quick start card pairs its localized text with the landing_justcode image.
        Card3Title = "quick_start".GetLocalized();
        Card3Body = "landing_classroom_quick_start_description".GetLocalized();
        Card3ButtonText = "quick_start_button".GetLocalized();
        Card3ButtonColor = (Style)Application.Current.Resources["ButtonSecondary"];
        Card3Image = new Uri("ms-appx:///Images/LandingScreens/landing_justcode.svg");
    }
}
