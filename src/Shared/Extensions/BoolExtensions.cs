namespace PelraTo.Shared.Extensions
{
    public static class BoolExtensions
    {
        /// <summary>
        /// True gives 1, false gives 0.
        /// </summary>
        public static int ToInt(this bool value) => value ? 1 : 0;
    }
}
