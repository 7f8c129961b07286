/*
 * Starts the app by marking it as in the foreground and navigating to the splash screen. It also
 * gives typed, read-only access to colors, SVG icon strings and XFGloss gradients kept in the
 * application resource dictionary. Each accessor looks up the key that equals its own property
 * name through nameof, so renaming a property without renaming the resource key breaks its lookup.
 * Every read goes to Application.Current.Resources again, so the accessors work only once the
 * application and its resources have been created.
 */
using Xamarin.Forms;
using XFGloss;

namespace PelraTo
{
    public partial class App : Application
    {
        #region Protected Methods
        /// <summary>
        /// Intializes core states of the application. 
        /// </summary>
        protected override async void OnStart()
        {
            // The flag is set before the await, so it already reads true while splash navigation
            // is running. OnStart is async void and is not awaited, so an exception from
            // NavigateToSplashAsync is not returned to the code that called OnStart.
            IsAppInForeground = true;
            await NavigateToSplashAsync();
        }
        #endregion

        #region Colors
        /// <summary>
        /// Each color property casts the stored resource object to Color on every read. A missing
        /// key makes the dictionary indexer throw, and a value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static class Colors
        {
            public static Color ColorWhite =>
                (Color)(Application.Current.Resources[nameof(ColorWhite)]);

            public static Color ColorBlueyGrey =>
                (Color)(Application.Current.Resources[nameof(ColorBlueyGrey)]);

            public static Color ColorCharcoalGrey =>
                (Color)(Application.Current.Resources[nameof(ColorCharcoalGrey)]);

            public static Color ColorPaleGrey =>
                (Color)(Application.Current.Resources[nameof(ColorPaleGrey)]);

            public static Color ColorLightBlueGrey =>
                (Color)(Application.Current.Resources[nameof(ColorLightBlueGrey)]);

            public static Color ColorPaleLavender =>
                (Color)(Application.Current.Resources[nameof(ColorPaleLavender)]);

            public static Color ColorIndigo =>
                (Color)(Application.Current.Resources[nameof(ColorIndigo)]);

            public static Color ColorMasterDetailPageGradientEnd =>
                (Color)(Application.Current.Resources[nameof(ColorMasterDetailPageGradientEnd)]);
        }
        #endregion

        #region Images
        /// <summary>
        /// Although declared as a struct, Images holds only static properties, so it is used by
        /// name like the static classes around it and is never instantiated for its values.
        /// </summary>
        public struct Images
        {
            /// <summary>
            /// Each icon is read from the resource dictionary as a string and cast directly, so a
            /// resource stored under this key with a non-string type throws on access.
            /// </summary>
            public static string SvgIconVolumeOn => (string)(Application.Current.Resources[nameof(SvgIconVolumeOn)]);
            public static string SvgIconVolumeOff => (string)(Application.Current.Resources[nameof(SvgIconVolumeOff)]);
            public static string SvgIconVolumeOnBlack => (string)(Application.Current.Resources[nameof(SvgIconVolumeOnBlack)]);
            public static string SvgIconVolumeOffBlack => (string)(Application.Current.Resources[nameof(SvgIconVolumeOffBlack)]);
            public static string SvgIconPause => (string)(Application.Current.Resources[nameof(SvgIconPause)]);
            public static string SvgIconPlay => (string)(Application.Current.Resources[nameof(SvgIconPlay)]);
            public static string SvgIconBook => (string)(Application.Current.Resources[nameof(SvgIconBook)]);
            public static string SvgIconBookBlack => (string)(Application.Current.Resources[nameof(SvgIconBookBlack)]);
            public static string SvgIconArrowLeft => (string)(Application.Current.Resources[nameof(SvgIconArrowLeft)]);
            public static string SvgIconArrowRight => (string)(Application.Current.Resources[nameof(SvgIconArrowRight)]);
            public static string SvgIconArrowLeftBlack => (string)(Application.Current.Resources[nameof(SvgIconArrowLeftBlack)]);
            public static string SvgIconArrowRightBlack => (string)(Application.Current.Resources[nameof(SvgIconArrowRightBlack)]);
            public static string SvgIconPlaceholderPrevious => (string)(Application.Current.Resources[nameof(SvgIconPlaceholderPrevious)]);
            public static string SvgIconPlaceholderNext => (string)(Application.Current.Resources[nameof(SvgIconPlaceholderNext)]);
            public static string SvgIconPauseBlack => (string)(Application.Current.Resources[nameof(SvgIconPauseBlack)]);
            public static string SvgIconPlayBlack => (string)(Application.Current.Resources[nameof(SvgIconPlayBlack)]);
            public static string SvgIconSendPrayer => (string)(Application.Current.Resources[nameof(SvgIconSendPrayer)]);
            public static string SvgIconRequestPrayer => (string)(Application.Current.Resources[nameof(SvgIconRequestPrayer)]);
            public static string SvgIconInvite => (string)(Application.Current.Resources[nameof(SvgIconInvite)]);
        }
        #endregion
        #region Gradients
        /// <summary>
        /// Gradient is a reference type, so each property returns the object stored in the
        /// dictionary itself, and changes made to it are seen by every other user of the same
        /// resource.
        /// </summary>
        public static class Gradients
        {
            public static Gradient SorrowfulBackgroundGradient =>
                (Gradient)(Application.Current.Resources[nameof(SorrowfulBackgroundGradient)]);

            public static Gradient JoyfulBackgroundGradient =>
                (Gradient)(Application.Current.Resources[nameof(JoyfulBackgroundGradient)]);

            public static Gradient LuminousBackgroundGradient =>
                (Gradient)(Application.Current.Resources[nameof(LuminousBackgroundGradient)]);

            public static Gradient GloriousBackgroundGradient =>
                (Gradient)(Application.Current.Resources[nameof(GloriousBackgroundGradient)]);

            public static Gradient IndividualPrayerBackgroundGradient =>
                (Gradient)(Application.Current.Resources[nameof(IndividualPrayerBackgroundGradient)]);

        }
        #endregion
    }
}
