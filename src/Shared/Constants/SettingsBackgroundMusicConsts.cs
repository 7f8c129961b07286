/*
 * Settings keys for each of the three background music choices, matching BackgroundMusicEnum, plus
 * audio file names for the two choices that play sound.
 */
namespace PelraTo.Shared.Constants
{
    public static class SettingsBackgroundMusicConsts
    {
        public const string IsNoneSelected = "IsNoneSelected";
        public const string IsAveMariaSelected = "IsAveMariaSelected";
        public const string IsNatureSelected = "IsNatureSelected";

        public const string File_AveMaria = "ave_maria.mp3";
        public const string File_Nature = "nature_music.mp3";
    }
}
