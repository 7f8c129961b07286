/*
 * Defines a content view whose bindable SourceModel property carries a ShareViewModel for its
 * compiled XAML layout. It also defines a Label subclass styled as a centered top-bar title, with
 * per-platform margins and fonts.
 */
using PelraTo.Shared.Views.Controls.ShareView;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.NavigationBar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopNavBarShare : ContentView
    {
        public ShareViewModel SourceModel
        {
            get => (ShareViewModel) GetValue(SourceModelProperty);
            set
            {
                // Writes and raises a change notification only when the new model differs by
                // Equals, so reassigning the same instance notifies nothing.
                if (!Equals(SourceModel, value))
                {
                    SetValue(SourceModelProperty, value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Defaults to null, and one-way binding pushes values only from source to view.
        /// </summary>
        public static readonly BindableProperty SourceModelProperty = BindableProperty.Create(
            propertyName: nameof(SourceModel),
            returnType: typeof(ShareViewModel),
            declaringType: typeof(ShareViewModel), defaultValue: default(ShareViewModel), defaultBindingMode: BindingMode.OneWay);

        public TopNavBarShare()
        {
            InitializeComponent();
        }
    }

    public class TopNavBarTitle : Label
    {
        [Obsolete]
        public TopNavBarTitle()
        {
            TextColor = Styles.Instance.Color;
            VerticalOptions=LayoutOptions.Center;
            HorizontalTextAlignment = TextAlignment.Center;
            FontSize=Settings.TopBarTextFontSize;
            // On iOS this gives LeftRightMargin at both sides, 63 on top and 64 below; on Android,
            // LeftRightMargin horizontally and 65 vertically.
            Margin = new OnPlatform<Thickness>
            {
                iOS = new Thickness(Settings.LeftRightMargin, 63, Settings.LeftRightMargin, 64),
                Android = new Thickness(Settings.LeftRightMargin, 65)
            };
            // The same font is named differently on each platform.
            FontFamily = new OnPlatform<string>
            {
                iOS = "Roboto-Regular",
                Android = "roboto_regular"
            };
        }
    }
}
