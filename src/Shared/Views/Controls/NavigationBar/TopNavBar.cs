/*
 * Builds a top navigation bar as a grid with a coloured backdrop row, a header row holding a
 * label, and a bar row holding a tappable share icon. The Mode property picks the icon source and
 * decides what a tap does: in the two Home modes it opens the master-detail menu, and in every
 * other mode it navigates back. A hidden BackgroundColor property keeps its own bindable value and
 * copies each change onto the underlying grid. The constructor must build the views before it
 * attaches gestures, because the tap recognizer is added to the trailing view.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;
using Xamarin.Essentials;
using PelraTo.Shared.Providers;
using FFImageLoading.Forms;
using PelraTo.Shared.Models;
using PelraTo.Shared.Navigation;

namespace PelraTo.Shared.Views.Controls.NavigationBar
{
  public class TopNavBar : Grid
  {
        #region SubViews
        StackLayout headerLayout;
        Label headerLabel;
        #endregion
        #region Definitions
        RowDefinition secondRow;
        ColumnDefinition thirdColumn;
        ColumnDefinition fourthColumn;
        #endregion

        /// <summary>
        /// The default is DarkHome. The callback runs only when the stored value actually changes,
        /// including changes from bindings that skip the CLR setter, and it refreshes the icon.
        /// </summary>
        public static readonly BindableProperty ModeProperty = BindableProperty.Create("Mode", typeof(TopNavBarMode), typeof(TopNavBar), TopNavBarMode.DarkHome,BindingMode.OneWay,null,(d,v,n)=> 
        {
            var p=(TopNavBar)d;
            p.UpdateColors();
        });

        public TopNavBarMode Mode
        {
            get
            {
                return (TopNavBarMode)GetValue(ModeProperty);
            }
            set
            {
                // Setting the same value returns early. Otherwise SetValue fires the callback
                // above, and the icon is then refreshed a second time here.
                if (Mode == value) return;
                SetValue(ModeProperty, value);
                UpdateColors();
                OnPropertyChanged("Mode");
            }
        }

        /// <summary>
        /// The default colour is read from the application resources when the static fields
        /// initialize, so a PrimaryColor entry must already exist by then. It must also be a Color,
        /// or the getter's cast fails.
        /// </summary>
        public static readonly BindableProperty TopNavBackgroundColorProperty = BindableProperty.Create("TopNavBackgroundColor", typeof(Color), typeof(TopNavBar), App.Current.Resources["PrimaryColor"], BindingMode.OneWay, null, (d, v, n) =>
      {
          var p = (TopNavBar)d;
          ((Grid)p).BackgroundColor = (Color)n;
      });

        /// <summary>
        /// This property hides Grid.BackgroundColor and reads and writes
        /// TopNavBackgroundColorProperty instead. Code that holds this control as a plain Grid
        /// reaches the grid's own property, not this one.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return (Color)GetValue(TopNavBackgroundColorProperty);
            }
            set
            {
                if (BackgroundColor == value) return;
                SetValue(TopNavBackgroundColorProperty, value);
                OnPropertyChanged("BackgroundColor");
            }
        }

        SvgCachedImage ShareButton;
        ContentView trailingView;
        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            // Every added child lands in row 2 by default. The backdrop and header move themselves
            // to rows 0 and 1 by calling SetRow after they are added, while the trailing view
            // stays in row 2, column 0.
            Grid.SetRow(child, 2);
        }

        // Constructors
        [Obsolete]
        public TopNavBar()
        {
            // Initialize Control
            Initialize();

            // Add Gestures
            AddGestures();
        }

        // Initialize Control
        [Obsolete]
        void Initialize()
        {

            Margin = new Thickness(16,16,16,0);
            Padding = new Thickness(16, 16, 52, 16);
            RowSpacing = 16;
            WidthRequest = 45;
            HeightRequest = Settings.TopBarHeight;
            // The default colour raises no property-changed callback, so the grid is given it here.
            base.BackgroundColor = BackgroundColor;

            #region Header Layout
            //Rows and Columns
            thirdColumn = new ColumnDefinition { Width = new GridLength(16, GridUnitType.Auto) };
            fourthColumn = new ColumnDefinition { Width = 48 };
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = 54 },
                new ColumnDefinition { Width=new GridLength(0,GridUnitType.Star)},
                thirdColumn,fourthColumn
            };
            var firstRow = new RowDefinition { Height = new GridLength(16, GridUnitType.Absolute) };
            secondRow = new RowDefinition { Height = new GridLength(16, GridUnitType.Absolute) };
            RowDefinitions = new RowDefinitionCollection
            {
                firstRow,
                secondRow,
                new RowDefinition { Height = new GridLength(Settings.TopBarHeight, GridUnitType.Absolute) }
            };

            // The backdrop copies BackgroundColor only once, at construction, so later colour
            // changes reach the grid but not this view.
            var view = new ContentView
            {
                BackgroundColor = BackgroundColor
            };
            // A span of 199 is larger than the four defined columns, so the backdrop covers them
            // all.
            Grid.SetColumnSpan(view, 199);
            Children.Add(view);
            Grid.SetRow(view, 0);

            //Views
            headerLayout = new StackLayout
            {
                HeightRequest = 16,
                BackgroundColor = BackgroundColor,
                Margin = new Thickness(16, 16, 55, 16),
                Padding = new Thickness(56, 16, 56, 16),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            headerLabel = new Label
            {
                Margin = new Thickness(16, 57, 16, 16),
                WidthRequest = 58,
                HeightRequest = 43,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.Black
            };
            headerLayout.Children.Add(headerLabel);
            Grid.SetColumnSpan(headerLayout, 199);
            Children.Add(headerLayout);
            Grid.SetRow(headerLayout, 1);
            // The button must exist before UpdateColors runs below. The Mode callback does not
            // fire for the default value, so the first icon has to be set explicitly.
            ShareButton = new SvgCachedImage
            {
                AutomationId="ShareButton",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(57,16,16,16),
                WidthRequest=Settings.TopBarButtonSize,
                HeightRequest=Settings.TopBarButtonSize
            };

            //Implement Colors
            UpdateColors();
            #endregion

            #region Trailing View
            trailingView = new ContentView
            {
                Content = ShareButton,
                HeightRequest = 51,
                WidthRequest = 51
            };
            Children.Add(trailingView);
            #endregion
        }

        #region Events
        /// <summary>
        /// This depends on Initialize having already created trailingView. Only the trailing view
        /// reacts to taps.
        /// </summary>
        void AddGestures()
        {
            TapGestureRecognizer backTapped = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
                Command = new Command(GoBackTapped)
            };
            trailingView.GestureRecognizers.Add(backTapped);
        }

        void UpdateColors()
        {
            UpdateNavigationBar();
        }

        #endregion

        /// <summary>
        /// Update navigation bar back-button icon when screen mode is changed
        /// </summary>
        void UpdateNavigationBar()
        {
            // Each of the four listed modes gets the same Share resource. Any other value leaves
            // the current Source unchanged.
            switch (Mode)
            {
                case TopNavBarMode.DarkHome:
                    ShareButton.Source = Application.Current.Resources["Share"].ToString();
                    break;
                case TopNavBarMode.DarkModal:
                    ShareButton.Source = Application.Current.Resources["Share"].ToString();
                    break;
                case TopNavBarMode.LightHome:
                    ShareButton.Source = Application.Current.Resources["Share"].ToString();
                    break;
                case TopNavBarMode.LightModal:
                    ShareButton.Source = Application.Current.Resources["Share"].ToString();
                    break;
            }
        }

        void GoBackTapped()
        {
            // The navigation service is looked up again on every tap, not cached.
            var navigationService = (INavigationService)App.Instance.ServiceProvider.GetService(typeof(INavigationService));
            // For example, in LightHome a tap opens the master-detail menu, while in DarkModal it
            // navigates back.
            switch (Mode)
            {
                case TopNavBarMode.DarkHome:
                case TopNavBarMode.LightHome:
                    navigationService.TryToggleMasterDetailExpanded(true);
                    break;
                default:
                    navigationService.NavigateBackAsync();
                    break;
            }
        }
    }
}
