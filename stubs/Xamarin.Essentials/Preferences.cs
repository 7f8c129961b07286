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
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static bool Get(string key, bool defaultValue) => GetValue(key, defaultValue);

        public static string Get(string key, string defaultValue) => GetValue(key, defaultValue);

        public static void Set(string key, bool value) => SetValue(key, value);

        public static void Set(string key, string value) => SetValue(key, value);

        public static void Clear()
        {
            lock (Gate)
            {
                Values.Clear();
            }
        }

        private static T GetValue<T>(string key, T defaultValue)
        {
            lock (Gate)
            {
                return Values.TryGetValue(key, out object value) && value is T typed ? typed : defaultValue;
            }
        }

        private static void SetValue<T>(string key, T value)
        {
            lock (Gate)
            {
                // Storing null removes the key, so the default is given back next time.
                if (value == null)
                {
                    Values.Remove(key);
                }
                else
                {
                    Values[key] = value;
                }
            }
        }
    }
}
