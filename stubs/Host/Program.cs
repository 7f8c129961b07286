// The start: runs the app through the host that stands in for the phone, prints the page it
// settles on, then takes taps from standard input, one per line, and prints the screen after each.
using System;
using System.Linq;

namespace PelraTo.Host
{
    /// <summary>
    /// An input line's first word picks one host action; an unknown word reprints the help, and a
    /// failing command only prints its error. quit exits 0; end of input exits 1 if the UI thread
    /// recorded errors, else 0.
    /// </summary>
    public static class Program
    {
        private const string Help =
            "Commands: tap <text>[#n] | image <file or App.xaml key> | bar | menu <entry> | back | outside | dialog <button> | time <HH:mm> | wait <ms> | show | quit";

        public static int Main()
        {
            var host = AppHost.Start();
            Console.WriteLine(host.Describe());
            Console.WriteLine("Menu:");
            foreach (var (title, icon) in host.MenuEntries)
                Console.WriteLine($"  {title} <{icon}>");
            Console.WriteLine(Help);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ', 2);
                var argument = parts.Length > 1 ? parts[1] : string.Empty;
                try
                {
                    switch (parts[0])
                    {
                        case "tap": host.Tap(argument.Split('#')[0], argument.Contains('#') ? int.Parse(argument.Split('#')[1]) : 0); break;
                        case "image": host.TapImage(argument); break;
                        case "bar": host.TapBarButton(); break;
                        case "menu": host.OpenSection(argument); break;
                        case "back": host.PressBack(); break;
                        case "outside": host.TapPopupBackground(); break;
                        case "dialog": host.Invoke(() => host.Dialogs.Tap(argument)); break;
                        case "time": host.PickTime(TimeSpan.Parse(argument)); break;
                        case "wait": System.Threading.Thread.Sleep(int.Parse(argument)); host.UiThread.WaitIdle(); break;
                        case "show": break;
                        case "quit": return 0;
                        case "": continue;
                        default: Console.WriteLine(Help); continue;
                    }
                    Console.WriteLine(host.Describe());
                }
                catch (Exception e)
                {
                    Console.WriteLine($"Error: {e.Message}");
                }
            }
            return host.UiThread.Errors.Any() ? 1 : 0;
        }
    }
}
