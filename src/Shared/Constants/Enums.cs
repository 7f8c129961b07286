/*
 * Enumerations for the parts of a rosary scheme, the four rosary types and the background music
 * choice, the last two with fixed integer values.
 */
namespace PelraTo.Shared.Constants
{
    public enum RosarySchemePartTypeEnum
    {
        Intro,
        Mysteries,
        Outro
    }

    public enum RosaryTypeEnum
    {
        Joyful = 0,
        Sorrowful = 1,
        Glorious = 2,
        Luminous = 3
    }

    public enum BackgroundMusicEnum
    {
        None = 0,
        AveMaria = 1,
        Nature = 2,
    }
}
