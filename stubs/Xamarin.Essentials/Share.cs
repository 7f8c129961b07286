// Stand-in for the Xamarin.Essentials package (its netstandard build throws for these members): only the members the app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Share requests are recorded and printed instead of opening the share sheet.
    /// </summary>
    public static class Share
    {
        private static readonly List<ShareTextRequest> Made = new List<ShareTextRequest>();

        /// <summary>
        /// Requests made so far, oldest first.
        /// </summary>
        public static IReadOnlyList<ShareTextRequest> Requests
        {
            get
            {
                lock (Made)
                {
                    return Made.ToArray();
                }
            }
        }

        public static Task RequestAsync(ShareTextRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            lock (Made)
            {
                Made.Add(request);
            }

            Console.Out.WriteLine($"Share: {request.Title} | {request.Text} | {request.Uri}");
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string Uri { get; set; }
    }
}
