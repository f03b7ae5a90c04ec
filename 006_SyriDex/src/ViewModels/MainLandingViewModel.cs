/*
 * Supplies the text, button style and image for two landing cards, all fixed in the constructor
 * and exposed as change-notifying properties for binding. Texts come from the localized resource
 * file named by Constants.ResourceFileName, button styles come from application-wide XAML
 * resources, and images come from package-relative URIs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using Windows.UI;
using static CommunityToolkit.WinUI.StringExtensions;

namespace SyriDex.ViewModels
{
    public class MainLandingViewModel : ObservableObject
    {
        string _card1Title;
        string _card1Body;
        string _card1ButtonText;
        /// <summary>
        /// Holds a whole XAML Style taken from the application resources, not a color value; the
        /// second card's field is the same.
        /// </summary>
        Microsoft.UI.Xaml.Style _card1ButtonColor;
        Uri _card1Image;
        string _card2Title;
        string _card2Body;
        string _card2ButtonText;
        Microsoft.UI.Xaml.Style _card2ButtonColor;
        Uri _card2Image;
        public string Card1Title
        {
            get => _card1Title;
            set { SetProperty(ref _card1Title, value); }
        }

        public string Card1Body
        {
            get => _card1Body;
            set { SetProperty(ref _card1Body, value); }
        }

        public string Card1ButtonText
        {
            get => _card1ButtonText;
            set { SetProperty(ref _card1ButtonText, value); }
        }

        public Microsoft.UI.Xaml.Style Card1ButtonColor
        {
            get => _card1ButtonColor;
            set { SetProperty(ref _card1ButtonColor, value); }
        }

        public Uri Card1Image
        {
            get => _card1Image;
            set { SetProperty(ref _card1Image, value); }
        }

        public string Card2Title
        {
            get => _card2Title;
            set { SetProperty(ref _card2Title, value); }
        }

        public string Card2Body
        {
            get => _card2Body;
            set { SetProperty(ref _card2Body, value); }
        }

        public string Card2ButtonText
        {
            get => _card2ButtonText;
            set { SetProperty(ref _card2ButtonText, value); }
        }

        public Microsoft.UI.Xaml.Style Card2ButtonColor
        {
            get => _card2ButtonColor;
            set { SetProperty(ref _card2ButtonColor, value); }
        }

        public Uri Card2Image
        {
            get => _card2Image;
            set { SetProperty(ref _card2Image, value); }
        }

        public MainLandingViewModel()
        {
            // Card 1 takes the school-user texts and the tertiary button style, while card 2 below
            // takes the home texts and the secondary style.
            Card1Title = "user_type_school".GetLocalized(SyriDex.Constants.ResourceFileName);
            Card1Body = "classroom_section_body".GetLocalized(SyriDex.Constants.ResourceFileName);
            Card1ButtonText = "main_landing_school_user_button".GetLocalized(SyriDex.Constants.ResourceFileName);
            // The resource under this key must be a Style, otherwise the explicit cast throws
            // InvalidCastException and the constructor fails; card 2 depends on the same rule for
            // its key.
            Card1ButtonColor = (Microsoft.UI.Xaml.Style)Application.Current.Resources["ButtonTertiary"];
            // The authority part of an ms-appx URI names the package; left empty, it is this app's
            // package, and the path starts at its root.
            Card1Image = new Uri("ms-appx:///Images/LandingScreens/landingSchool@3x.png");

            Card2Title = "home".GetLocalized(SyriDex.Constants.ResourceFileName);
            Card2Body = "classroom_home_body".GetLocalized(SyriDex.Constants.ResourceFileName);
            Card2ButtonText = "main_landing_home_user_button".GetLocalized(SyriDex.Constants.ResourceFileName);
            Card2ButtonColor = (Microsoft.UI.Xaml.Style)Application.Current.Resources["ButtonSecondary"];
            // Card 1 points at a PNG and card 2 at an SVG, so whatever renders Card1Image and
            // Card2Image gets a different image format for each card.
            Card2Image = new Uri("ms-appx:///Images/LandingScreens/landing_home.svg");
        }
    }
}
