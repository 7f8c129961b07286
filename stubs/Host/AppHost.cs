// Part of the host that stands in for the phone: it starts the app as a phone's platform project
// does, sends Appearing and Disappearing to the pages that come to be shown or leave, as a phone's
// renderer does, and lets a person or a test read the screen and tap on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using FFImageLoading.Forms;
using Microsoft.Extensions.DependencyInjection;
using PelraTo.Shared.DependencyInjection.Core;
using PelraTo.Shared.PlatformServices;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelraTo.Host
{
    public sealed class AppHost
    {
        private static readonly UiThread Ui = new UiThread();
        private static AppHost _current;
        private List<Page> _shownPages = new List<Page>();

        public App App { get; private set; }

        public UiThread UiThread => Ui;

        public HostPopupService Dialogs => Get<IPopupService>() as HostPopupService;

        public HostLocalNotificationService Notifications => Get<ILocalNotificationService>() as HostLocalNotificationService;

        private AppHost()
        {
        }

        /// <summary>
        /// Starts the app as on a freshly installed phone (no preferences kept) and waits until it
        /// has settled.
        /// </summary>
        public static AppHost Start()
        {
            var host = new AppHost();
            Ui.Invoke(() =>
            {
                Device.PlatformServices = new HostPlatformServices(Ui);
                // The idiom is fixed at Phone, whereas Xamarin.Forms on a real device picks Phone
                // or Tablet from the screen size.
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, HostSystemResources>();
                Preferences.Clear();
                while (PopupNavigation.Instance.PopupStack.Count > 0)
                    PopupNavigation.Instance.PopAsync(false);

                host.App = new App(new IDependencyInjectionModule[] { new HostModule() });
                Application.Current = host.App;
                _current = host;
                host.App.SendStart();
            });
            Ui.WaitIdle();
            return host;
        }

        static AppHost()
        {
            Ui.ItemProcessed += () => _current?.SyncShownPages();
        }

        public T Get<T>() => App.ServiceProvider.GetService<T>();

        public void Invoke(Action action)
        {
            Ui.Invoke(action);
            Ui.WaitIdle();
        }

        public T Invoke<T>(Func<T> func)
        {
            var result = Ui.Invoke(func);
            Ui.WaitIdle();
            return result;
        }

        /// <summary>Waits until the condition (read on the UI thread) holds.</summary>
        public bool WaitUntil(Func<bool> condition, int timeoutMilliseconds = 5000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            while (DateTime.UtcNow < deadline)
            {
                if (Ui.Invoke(condition))
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        #region What the screen shows

        public MasterDetailPage MainPage => Ui.Invoke(() => App.MainPage as MasterDetailPage);

        /// <summary>The page in front: the top popup, else the detail's top page, else the main page.</summary>
        public Page CurrentPage => Ui.Invoke(() => PopupNavigation.Instance.PopupStack.LastOrDefault()
                                                  ?? DetailPage ?? App.MainPage);

        private Page DetailPage =>
            ((App.MainPage as MasterDetailPage)?.Detail as NavigationPage)?.CurrentPage;

        public object CurrentViewModel => Ui.Invoke(() => CurrentPage.BindingContext);

        public bool IsMenuShown => Ui.Invoke(() => (App.MainPage as MasterDetailPage)?.IsPresented == true);

        /// <summary>The menu's entries: title and icon file.</summary>
        public IList<(string Title, string Icon)> MenuEntries => Ui.Invoke(() =>
            Descendants(((MasterDetailPage)App.MainPage).Master)
                .OfType<ViewCell>()
                .Select(cell => cell.View)
                .Select(row => (Descendants(row).OfType<Label>().First().Text,
                                FileOf(Descendants(row).OfType<CachedImage>().First().Source)))
                .ToList());

        /// <summary>The texts shown on the page in front (and the menu, when it is open).</summary>
        public IList<string> Texts => Ui.Invoke(() => Shown().SelectMany(Visible).Where(e => !(e is Span)).SelectMany(TextsOf).Where(t => !string.IsNullOrEmpty(t)).ToList());

        /// <summary>The image files shown on the page in front.</summary>
        public IList<string> Images => Ui.Invoke(() => Shown().SelectMany(Visible).Select(ImageOf).Where(f => f != null).ToList());

        public string Describe() => Ui.Invoke(() =>
        {
            var text = new StringBuilder();
            var main = App.MainPage;
            text.AppendLine(main is MasterDetailPage md
                ? $"Main page: {main.GetType().Name} (menu: {md.Master.GetType().Name}{(md.IsPresented ? ", open" : ", closed")}; detail: {DetailPage?.GetType().Name})"
                : $"Main page: {main?.GetType().Name}");
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
                text.AppendLine($"Popup: {popup.GetType().Name}");
            if (Dialogs?.Shown is HostPopupService.Dialog dialog)
                text.AppendLine($"Dialog: {dialog.Title} | {dialog.Message} [{dialog.Accept}] [{dialog.Cancel}]");
            foreach (var page in Shown())
            {
                text.AppendLine($"-- {page.GetType().Name} ({page.BindingContext?.GetType().Name})");
                Dump(page, text, 1);
            }
            return text.ToString();
        });

        /// <summary>The pages that take taps, front-most first: a popup, else the open menu and the detail.</summary>
        private IEnumerable<Page> Shown()
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                yield return popup;
                yield break;
            }
            if (IsMenuShownUnsafe)
                yield return ((MasterDetailPage)App.MainPage).Master;
            if ((DetailPage ?? App.MainPage) is Page page)
                yield return page;
        }

        private bool IsMenuShownUnsafe => (App.MainPage as MasterDetailPage)?.IsPresented == true;

        private static void Dump(Element element, StringBuilder text, int depth)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;

            var line = TextsOf(element).FirstOrDefault() is string t && element is Label ? $"\"{t}\""
                : element is Button button ? $"[{button.Text}]"
                : ImageOf(element) is string file ? $"<{file}>"
                : element is TimePicker picker ? $"time {picker.Time:hh\\:mm}"
                : element is Plugin.InputKit.Shared.Controls.RadioButton radio ? (radio.IsChecked ? "(x)" : "( )")
                : element is ProgressBar bar ? $"progress {bar.Progress:0.00}"
                : null;
            if (line != null)
                text.Append(' ', depth * 2).AppendLine(line);

            foreach (var child in Children(element))
                Dump(child, text, line == null ? depth : depth + 1);
        }

        #endregion

        #region Acting as a tap would

        /// <summary>
        /// Taps the shown text (a label, a span or a button) or the row that holds it; index picks
        /// among equal texts.
        /// </summary>
        public void Tap(string text, int index = 0) => Invoke(() =>
        {
            foreach (var page in Shown())
            {
                var element = Visible(page).Where(e => TextsOf(e).Contains(text) && (e is Label || e is Button || e is Span))
                                           .Skip(index).FirstOrDefault();
                if (element == null)
                    continue;
                TapElement(element);
                return;
            }
            throw new InvalidOperationException($"\"{text}\" is not shown.\n{Describe()}");
        });

        /// <summary>Taps the shown image with this file name, or with the file of this App.xaml key.</summary>
        public void TapImage(string fileOrKey, int index = 0) => Invoke(() =>
        {
            var file = Application.Current.Resources.TryGetValue(fileOrKey, out var value) ? value as string : fileOrKey;
            var image = Shown().SelectMany(Visible).Where(e => ImageOf(e) == file).Skip(index).FirstOrDefault()
                        ?? throw new InvalidOperationException($"<{file}> is not shown.\n{Describe()}");
            TapElement(image);
        });

        /// <summary>The navigation bar's button (menu on section pages, back on the others).</summary>
        public void TapBarButton() => Invoke(() =>
            TapElement(Visible(CurrentPage).OfType<VisualElement>().First(e => e.AutomationId == "ShareButton")));

        /// <summary>
        /// Taps a popup outside its content: on its empty overlay when it has one, else on its
        /// background.
        /// </summary>
        public void TapPopupBackground() => Invoke(() =>
        {
            var popup = PopupNavigation.Instance.PopupStack.Last();
            var overlay = Visible(popup).OfType<ContentView>()
                .LastOrDefault(view => view.Content == null && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            if (overlay != null)
                TapElement(overlay);
            else
                popup.SendBackgroundClick();
        });

        /// <summary>
        /// The phone's back button: the top popup takes it (and closes unless it handles it),
        /// else the main page, which hands it to the detail's navigation.
        /// </summary>
        public void PressBack() => Invoke(() =>
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup == null)
                App.MainPage.SendBackButtonPressed();
            else if (!popup.SendBackButtonPressed())
                PopupNavigation.Instance.RemovePageAsync(popup);
        });

        /// <summary>Opens the menu with the bar's button, then taps its entry.</summary>
        public void OpenSection(string menuTitle)
        {
            if (!IsMenuShown)
                TapBarButton();
            Tap(menuTitle);
        }

        /// <summary>Picks a time in the shown time picker.</summary>
        public void PickTime(TimeSpan time) => Invoke(() =>
            Visible(CurrentPage).OfType<TimePicker>().First().Time = time);

        private void TapElement(Element element)
        {
            var cell = Ancestors(element).OfType<Cell>().FirstOrDefault();
            if (cell != null && cell.Parent is ListView list)
            {
                var items = list.ItemsSource.Cast<object>().ToList();
                ((IListViewController)list).NotifyRowTapped(items.IndexOf(cell.BindingContext), cell);
                return;
            }

            if (element is IButtonController button)
            {
                // Only Clicked is raised; a phone's button also raises Pressed and Released as the
                // finger goes down and up.
                button.SendClicked();
                return;
            }

            foreach (var target in new[] { element }.Concat(Ancestors(element)))
            {
                var recognizers = target is View view ? view.GestureRecognizers
                    : target is GestureElement span ? span.GestureRecognizers : null;
                var tap = recognizers?.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    // Fires the first tap recognizer at once and ignores NumberOfTapsRequired,
                    // whereas a phone waits for that many taps.
                    tap.SendTapped(target as View ?? Ancestors(target).OfType<View>().First());
                    return;
                }
            }
            throw new InvalidOperationException($"Nothing to tap at {element.GetType().Name}.");
        }

        #endregion

        #region Pages shown, as a phone's renderer tells them

        private void SyncShownPages()
        {
            if (App == null)
                return;

            // Only the main page, the detail's navigation page, its top page and the top popup are
            // tracked. So a page pushed modally gets no Appearing or Disappearing here, unlike on
            // a phone.
            var shown = new List<Page>();
            if (App.MainPage != null)
                shown.Add(App.MainPage);
            if (App.MainPage is MasterDetailPage md && md.Detail is NavigationPage navigation)
            {
                shown.Add(navigation);
                if (navigation.CurrentPage != null)
                    shown.Add(navigation.CurrentPage);
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
                shown.Add(popup);

            var left = _shownPages.Except(shown).ToList();
            var came = shown.Except(_shownPages).ToList();
            _shownPages = shown;
            foreach (var page in left)
                page.SendDisappearing();
            foreach (var page in came)
                page.SendAppearing();
        }

        #endregion

        #region The element tree

        private static IEnumerable<Element> Children(Element element)
        {
            if (element is ListView list)
                return ((ITemplatedItemsView<Cell>)list).TemplatedItems.Cast<Element>();
            if (element is MasterDetailPage || element is NavigationPage)
                return Enumerable.Empty<Element>();
            return ((IElementController)element).LogicalChildren;
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            Children(element).SelectMany(child => new[] { child }.Concat(Descendants(child)));

        private static IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return element;
            if (element is Label label && label.FormattedText != null)
                foreach (var span in label.FormattedText.Spans)
                    yield return span;
            foreach (var child in Children(element))
                foreach (var shown in Visible(child))
                    yield return shown;
        }

        private static IEnumerable<Element> Ancestors(Element element)
        {
            for (var parent = element.Parent; parent != null; parent = parent.Parent)
                yield return parent;
        }

        private static IEnumerable<string> TextsOf(Element element)
        {
            switch (element)
            {
                case Label label when label.FormattedText != null:
                    return new[] { string.Concat(label.FormattedText.Spans.Select(s => s.Text)) };
                case Label label:
                    return new[] { label.Text };
                case Span span:
                    return new[] { span.Text };
                case Button button:
                    return new[] { button.Text };
                default:
                    return Enumerable.Empty<string>();
            }
        }

        private static string ImageOf(Element element) =>
            element is CachedImage cached ? FileOf(cached.Source)
            : element is Image image ? FileOf(image.Source)
            : element is ImageButton imageButton ? FileOf(imageButton.Source)
            : null;

        private static string FileOf(ImageSource source) =>
            source is FileImageSource file ? file.File
            : source is UriImageSource uri ? uri.Uri?.ToString()
            : null;

        #endregion
    }
}
