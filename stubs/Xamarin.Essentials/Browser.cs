// Stand-in for the Xamarin.Essentials package (its netstandard build throws for these members): only the members the app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Opening a web page is recorded and printed instead of launching a browser.
    /// </summary>
    public static class Browser
    {
        private static readonly List<string> Opened = new List<string>();

        /// <summary>
        /// Addresses opened so far, oldest first.
        /// </summary>
        public static IReadOnlyList<string> OpenedUris
        {
            get
            {
                lock (Opened)
                {
                    return Opened.ToArray();
                }
            }
        }

        public static Task<bool> OpenAsync(string uri, BrowserLaunchOptions options)
        {
            // Throws ArgumentNullException or UriFormatException for a missing or malformed address.
            var address = new Uri(uri);

            lock (Opened)
            {
                Opened.Add(address.OriginalString);
            }

            Console.Out.WriteLine("Browser: open " + address.OriginalString);
            return Task.FromResult(true);
        }
    }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }

        public BrowserTitleMode TitleMode { get; set; }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public enum BrowserTitleMode
    {
        Default,
        Show
    }
}
