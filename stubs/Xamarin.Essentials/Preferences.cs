// Stand-in for the Xamarin.Essentials package (its netstandard build throws for these members): only the members the app calls.
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Key/value settings kept in memory for the life of the process.
    /// </summary>
    public static class Preferences
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, bool> Values = new Dictionary<string, bool>();

        public static bool Get(string key, bool defaultValue)
        {
            lock (Gate)
            {
                return Values.TryGetValue(key, out bool value) ? value : defaultValue;
            }
        }

        public static void Set(string key, bool value)
        {
            lock (Gate)
            {
                Values[key] = value;
            }
        }

        public static void Clear()
        {
            lock (Gate)
            {
                Values.Clear();
            }
        }
    }
}
