/*
 * Builds the page's views in code, with text, sizes and resources looked up by numeric id; header,
 * animation, bead and progress layers share grid rows, and bindings toggle their visibility.
 */
using App.Embedded;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Lottie.Forms;
using PelraTo.Shared.Converters;
using PelraTo.Shared.Views;
using PelraTo.Shared.Views.Controls.AudioPlayer;
using PelraTo.Shared.Views.Controls.NavigationBar;
using Xamarin.Forms;
using XFGloss;
using IosPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace PelraTo.RosaryPrayer.Views
{
    public partial class RosaryPrayerPage : BaseContentPage
    {
        /// <summary>
        /// GetResource checks the page's own Resources before the application's, so the converter
        /// added at the start of this method is found locally.
        /// </summary>
        private void InitializeComponent()
        {
            string GetText(int id) => StringTable.GetString(id);
            double Size(int id) => ArrayData.GetDouble(id);
            GridLength Length(int id) => (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(GetText(id));
            TextAlignment Alignment(int id) => (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString(GetText(id));
            bool Visibility(int id) => (bool)new VisualElement.VisibilityConverter().ConvertFromInvariantString(GetText(id));
            object GetResource(int id)
            {
                string key = GetText(id);
                return Resources.TryGetValue(key, out object value) ? value : Application.Current.Resources[key];
            }
            AnimationView CreateAnimation(int animationId)
            {
                var animation = new AnimationView
                {
                    Scale = Size(0),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                animation.SetValue(AnimationView.AnimationProperty, GetText(animationId));
                animation.SetValue(AnimationView.LoopProperty, false);
                animation.SetValue(AnimationView.AutoPlayProperty, false);
                return animation;
            }
            SvgCachedImage CreateIconButton(int sourceKey, int commandPath)
            {
                var icon = new SvgCachedImage { Source = (ImageSource)GetResource(sourceKey) };
                var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(GetText(commandPath)));
                icon.GestureRecognizers.Add(tap);
                return icon;
            }

            var inverseBoolConverter = new InverseBoolConverter();
            Resources = new ResourceDictionary();
            Resources.Add(GetText(14152), inverseBoolConverter);
            this.SetBinding(ContentPageGloss.BackgroundGradientProperty, new Binding(GetText(14173)));
            SetValue(IosPage.UseSafeAreaProperty, true);
            NavigationPage.SetHasNavigationBar(this, false);

            var rootGrid = new Grid
            {
                Margin = new Thickness(Size(17)),
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14192) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Length(19357) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14195) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14199) });

            // Header
            var navBar = new TopNavBar { BackgroundColor = Color.Transparent };
            navBar.SetValue(TopNavBar.ModeProperty, TopNavBarMode.LightModal);
            Grid.SetRow(navBar, 0);
            var navBarTitle = new TopNavBarTitle();
            Grid.SetRow(navBarTitle, 0);
            Grid.SetColumn(navBarTitle, 1);
            navBarTitle.SetBinding(Label.TextProperty, new Binding(GetText(14202)));
            navBarTitle.TextColor = (Color)GetResource(14080);
            navBar.Children.Add(navBarTitle);
            rootGrid.Children.Add(navBar);

            // Prayer animations
            var prayerGrid = new Grid
            {
                Margin = new Thickness(Size(17), Size(17), Size(17), Size(78)),
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsClippedToBounds = true,
            };
            Grid.SetRow(prayerGrid, 1);
            Grid.SetRowSpan(prayerGrid, 1);
            prayerGrid.SetBinding(IsVisibleProperty, new Binding(GetText(19335)));
            prayerGrid.RowDefinitions.Add(new RowDefinition { Height = Length(19357) });

            PrayerAnimation = CreateAnimation(19359);
            PrayerAnimation.IsVisible = Visibility(19376);
            prayerGrid.Children.Add(PrayerAnimation);

            IntroAnimation = CreateAnimation(19359);
            prayerGrid.Children.Add(IntroAnimation);
            rootGrid.Children.Add(prayerGrid);

            // Beads and meditation card
            var beadsGrid = new Grid
            {
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(beadsGrid, 1);
            Grid.SetRowSpan(beadsGrid, 2);
            beadsGrid.SetBinding(IsVisibleProperty, new Binding(GetText(14091)));
            beadsGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14110) });
            beadsGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14113) });
            beadsGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14113) });
            beadsGrid.RowDefinitions.Add(new RowDefinition { Height = Length(19357) });

            OutroAnimation = CreateAnimation(19382);
            Grid.SetRow(OutroAnimation, 0);
            OutroAnimation.Margin = new Thickness(Size(17));
            OutroAnimation.SetBinding(IsVisibleProperty, new Binding(GetText(12318)));
            beadsGrid.Children.Add(OutroAnimation);

            BeadAnimation = CreateAnimation(19382);
            Grid.SetRow(BeadAnimation, 0);
            BeadAnimation.Margin = new Thickness(Size(17));
            BeadAnimation.SetBinding(IsVisibleProperty, new Binding(GetText(18985)));
            beadsGrid.Children.Add(BeadAnimation);

            var meditationGrid = new Grid
            {
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                Margin = new Thickness(Size(17), Size(17), Size(17), Size(79)),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(meditationGrid, 2);
            Grid.SetRowSpan(meditationGrid, 2);

            var meditationFrame = new Frame
            {
                Padding = new Thickness(Size(17)),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = ArrayData.GetFloat(2),
                HasShadow = false,
            };

            var meditationContent = new Grid
            {
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            meditationContent.RowDefinitions.Add(new RowDefinition { Height = Length(12421) });
            meditationContent.RowDefinitions.Add(new RowDefinition { Height = Length(12438) });
            meditationContent.RowDefinitions.Add(new RowDefinition { Height = Length(19357) });

            var headerLayout = new StackLayout
            {
                HeightRequest = Size(57),
                Margin = new Thickness(Size(17), Size(80), Size(17), Size(17)),
            };
            Grid.SetRow(headerLayout, 0);
            var headerLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)GetResource(12424),
                TextColor = (Color)GetResource(12441),
                HorizontalTextAlignment = Alignment(19297),
            };
            headerLabel.SetBinding(Label.TextProperty, new Binding(GetText(12459)));
            headerLayout.Children.Add(headerLabel);
            meditationContent.Children.Add(headerLayout);

            var navigationGrid = new Grid
            {
                Margin = new Thickness(Size(17), Size(17), Size(17), Size(17)),
                HeightRequest = Size(68),
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(navigationGrid, 1);
            navigationGrid.RowDefinitions.Add(new RowDefinition { Height = Length(12712) });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14116) });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(19357) });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14116) });

            var leftButton = CreateIconButton(12527, 14136);
            Grid.SetRow(leftButton, 0);
            Grid.SetColumn(leftButton, 0);
            leftButton.WidthRequest = Size(68);
            leftButton.HeightRequest = Size(68);
            leftButton.Margin = new Thickness(Size(44), Size(17), Size(17), Size(17));
            leftButton.HorizontalOptions = LayoutOptions.End;
            leftButton.VerticalOptions = LayoutOptions.CenterAndExpand;
            navigationGrid.Children.Add(leftButton);

            var titleLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRow(titleLayout, 0);
            Grid.SetRowSpan(titleLayout, 1);
            Grid.SetColumn(titleLayout, 1);
            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = Alignment(19297),
                TextColor = (Color)GetResource(12441),
                Style = (Style)GetResource(19304),
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding(GetText(14261)));
            titleLayout.Children.Add(titleLabel);
            navigationGrid.Children.Add(titleLayout);

            var rightButton = CreateIconButton(12764, 12403);
            Grid.SetRow(rightButton, 0);
            Grid.SetColumn(rightButton, 2);
            rightButton.WidthRequest = Size(68);
            rightButton.HeightRequest = Size(68);
            rightButton.Margin = new Thickness(Size(17), Size(17), Size(44), Size(17));
            rightButton.HorizontalOptions = LayoutOptions.Start;
            rightButton.VerticalOptions = LayoutOptions.CenterAndExpand;
            navigationGrid.Children.Add(rightButton);
            meditationContent.Children.Add(navigationGrid);

            var textScroll = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                Orientation = ScrollOrientation.Vertical,
                Padding = new Thickness(Size(17), Size(17), Size(17), Size(81)),
                Margin = new Thickness(Size(44), Size(62), Size(44), Size(17)),
            };
            Grid.SetRow(textScroll, 2);
            var textLabel = new Label
            {
                LineHeight = Size(82),
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetResource(12624),
            };
            textLabel.SetBinding(Label.TextProperty, new Binding(GetText(12733)));
            textScroll.Content = textLabel;
            meditationContent.Children.Add(textScroll);

            meditationFrame.Content = meditationContent;
            meditationGrid.Children.Add(meditationFrame);
            beadsGrid.Children.Add(meditationGrid);

            var centerFrame = new Frame
            {
                WidthRequest = Size(81),
                HeightRequest = Size(67),
                CornerRadius = ArrayData.GetFloat(3),
                HasShadow = false,
                BorderColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(Size(17)),
                Margin = new Thickness(Size(17)),
            };
            Grid.SetRow(centerFrame, 1);
            Grid.SetRowSpan(centerFrame, 2);
            var centerButton = CreateIconButton(12637, 12654);
            centerButton.WidthRequest = Size(81);
            centerButton.HeightRequest = Size(67);
            centerButton.HorizontalOptions = LayoutOptions.Center;
            centerButton.VerticalOptions = LayoutOptions.Center;
            centerFrame.Content = centerButton;
            beadsGrid.Children.Add(centerFrame);
            rootGrid.Children.Add(beadsGrid);

            // Mystery progress
            var progressGrid = new Grid
            {
                Margin = new Thickness(Size(17)),
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(progressGrid, 1);
            progressGrid.SetBinding(IsVisibleProperty, new Binding(GetText(12347)));
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(12756) });
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(12758) });
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(19357) });
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14199) });
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(14199) });
            progressGrid.RowDefinitions.Add(new RowDefinition { Height = Length(12761) });

            var pictureGrid = new Grid
            {
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(pictureGrid, 1);
            Grid.SetRowSpan(pictureGrid, 2);
            pictureGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14199) });
            pictureGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(19357) });
            pictureGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14199) });

            var leftImage = new CachedImage
            {
                WidthRequest = Size(83),
                HeightRequest = Size(84),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetColumn(leftImage, 0);
            leftImage.SetBinding(IsVisibleProperty, new Binding(GetText(12303), converter: inverseBoolConverter));
            leftImage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(GetText(12358));
            pictureGrid.Children.Add(leftImage);

            var pictureFrame = new Frame
            {
                Padding = new Thickness(Size(17)),
                WidthRequest = Size(50),
                HeightRequest = Size(85),
                CornerRadius = ArrayData.GetFloat(4),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsClippedToBounds = true,
            };
            Grid.SetColumn(pictureFrame, 1);
            var pictureImage = new Image { Aspect = Aspect.Fill };
            pictureImage.SetBinding(Image.SourceProperty, new Binding(GetText(12375)));
            pictureFrame.Content = pictureImage;
            pictureGrid.Children.Add(pictureFrame);

            var rightImage = new CachedImage
            {
                WidthRequest = Size(83),
                HeightRequest = Size(84),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetColumn(rightImage, 2);
            rightImage.SetBinding(IsVisibleProperty, new Binding(GetText(12787), converter: inverseBoolConverter));
            rightImage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(GetText(12673));
            pictureGrid.Children.Add(rightImage);
            progressGrid.Children.Add(pictureGrid);

            ProgressAnimation = CreateAnimation(19382);
            Grid.SetRow(ProgressAnimation, 4);
            ProgressAnimation.Margin = new Thickness(Size(17));
            ProgressAnimation.SetBinding(IsVisibleProperty, new Binding(GetText(12686)));
            progressGrid.Children.Add(ProgressAnimation);

            CrossAnimation = CreateAnimation(19382);
            Grid.SetRow(CrossAnimation, 4);
            CrossAnimation.Margin = new Thickness(Size(17));
            CrossAnimation.SetBinding(IsVisibleProperty, new Binding(GetText(19271)));
            progressGrid.Children.Add(CrossAnimation);
            rootGrid.Children.Add(progressGrid);

            // Bottom controls
            var bottomPanel = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(bottomPanel, 2);
            var bottomTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding(GetText(14091)),
                Value = GetText(12494),
            };
            bottomTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = Visibility(19376) });
            bottomPanel.Triggers.Add(bottomTrigger);

            var bottomButton = CreateIconButton(12499, 12511);
            bottomButton.WidthRequest = Size(81);
            bottomButton.HeightRequest = Size(67);
            bottomButton.HorizontalOptions = LayoutOptions.Center;
            bottomButton.VerticalOptions = LayoutOptions.End;
            bottomPanel.Children.Add(bottomButton);

            var bottomHeaderLayout = new StackLayout
            {
                HeightRequest = Size(57),
                Margin = new Thickness(Size(17), Size(44), Size(17), Size(17)),
            };
            var bottomHeaderLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)GetResource(12424),
                HorizontalTextAlignment = Alignment(19297),
            };
            bottomHeaderLabel.SetBinding(Label.TextProperty, new Binding(GetText(12459)));
            bottomHeaderLayout.Children.Add(bottomHeaderLabel);
            bottomPanel.Children.Add(bottomHeaderLayout);

            var bottomNavigationGrid = new Grid
            {
                Margin = new Thickness(Size(17), Size(0), Size(17), Size(86)),
                HeightRequest = Size(68),
                RowSpacing = Size(17),
                ColumnSpacing = Size(17),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            bottomNavigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14116) });
            bottomNavigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(19357) });
            bottomNavigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(14116) });

            var bottomLeftButton = CreateIconButton(14119, 14136);
            Grid.SetColumn(bottomLeftButton, 0);
            bottomLeftButton.WidthRequest = Size(68);
            bottomLeftButton.HeightRequest = Size(68);
            bottomLeftButton.Margin = new Thickness(Size(44), Size(17), Size(17), Size(17));
            bottomLeftButton.HorizontalOptions = LayoutOptions.End;
            bottomLeftButton.VerticalOptions = LayoutOptions.CenterAndExpand;
            bottomNavigationGrid.Children.Add(bottomLeftButton);

            var bottomTitleLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetColumn(bottomTitleLayout, 1);
            var bottomTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = Alignment(19297),
                Style = (Style)GetResource(19304),
            };
            bottomTitleLabel.SetBinding(Label.TextProperty, new Binding(GetText(14261)));
            bottomTitleLayout.Children.Add(bottomTitleLabel);
            bottomNavigationGrid.Children.Add(bottomTitleLayout);

            var bottomRightButton = CreateIconButton(12715, 12403);
            Grid.SetColumn(bottomRightButton, 2);
            bottomRightButton.WidthRequest = Size(68);
            bottomRightButton.HeightRequest = Size(68);
            bottomRightButton.Margin = new Thickness(Size(17), Size(17), Size(44), Size(17));
            bottomRightButton.HorizontalOptions = LayoutOptions.Start;
            bottomRightButton.VerticalOptions = LayoutOptions.CenterAndExpand;
            bottomNavigationGrid.Children.Add(bottomRightButton);
            bottomPanel.Children.Add(bottomNavigationGrid);
            rootGrid.Children.Add(bottomPanel);

            // Audio player
            AudioPlayer = new AudioPlayerView
            {
                HeightRequest = Size(67),
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(AudioPlayer, 3);
            AudioPlayer.SetBinding(AudioPlayerView.SourceModelProperty, new Binding(GetText(12670)));
            var audioTrigger = new DataTrigger(typeof(AudioPlayerView))
            {
                Binding = new Binding(GetText(14091)),
                Value = GetText(12494),
            };
            audioTrigger.Setters.Add(new Setter { Property = BackgroundColorProperty, Value = Color.White });
            AudioPlayer.Triggers.Add(audioTrigger);
            rootGrid.Children.Add(AudioPlayer);

            Content = rootGrid;
        }
    }
}
