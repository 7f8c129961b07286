/*
 * File names of two animation JSON assets used by the app.
 */
namespace PelraTo.Shared.Constants
{
    public static class AnimationsConsts
    {
        public const string FirstAnimation = "animation_1.json";
        public const string ThirdAnimation = "animation_3.json";
    }
}
