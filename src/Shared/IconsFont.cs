namespace PelraTo.Shared
{
    /// <summary>
    /// Resource keys of the menu icons; their values live in App.xaml.
    /// </summary>
    public static class IconsFont
    {
        public const string Praying = "IconPraying";
        public const string ChurchBell = "IconChurchBell";
        public const string Bookmark = "IconBookmark";
        public const string Info = "IconInfo";
        public const string ParCoeur = "IconParCoeur";
        public const string SettingsOutline = "IconSettingsOutline";
    }
}
