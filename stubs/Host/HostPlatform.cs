// Part of the host that stands in for the phone: Xamarin.Forms' platform services (what a phone's
// platform project gives Xamarin.Forms), with the idiom of a phone and no drawing.
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelraTo.Host
{
    internal sealed class HostPlatformServices : IPlatformServices
    {
        private readonly UiThread _ui;

        public HostPlatformServices(UiThread ui) => _ui = ui;

        public bool IsInvokeRequired => !_ui.IsCurrent;

        /// <summary>
        /// Always Light, whereas a phone reports the theme the user chose.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => _ui.Post(_ => action(), null);

        public Ticker CreateTicker() => new HostTicker(_ui);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) =>
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 20;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Returns an empty stream without downloading, whereas a phone's platform fetches the uri.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            Task.FromResult<Stream>(new MemoryStream());

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Only prints the uri, whereas a phone opens it in another app.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine($"Open: {uri}");

        /// <summary>
        /// Runs the callback on the UI thread every interval for as long as it answers true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _ui.PostTick(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => Console.WriteLine("Quit");

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(0, 0));
    }

    internal sealed class HostTicker : Ticker
    {
        private readonly UiThread _ui;
        private Timer _timer;

        public HostTicker(UiThread ui) => _ui = ui;

        protected override void EnableTimer() =>
            _timer = new Timer(_ => _ui.Post(__ => SendSignals(), null), null, 16, 16);

        protected override void DisableTimer() => _timer?.Dispose();
    }

    internal sealed class HostSystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// Empty, so Device.Styles keys find nothing here, unlike on a phone, which supplies those
        /// styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
