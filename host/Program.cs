using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Views;
using MelraTia.Droid;

namespace MelraTia.Host
{
    /// <summary>
    /// The phone's part: sets the device's settings, starts TalbeRaApplication and its MainLauncher activity on the
    /// Android stand-in, then reads commands on standard input (help lists them).
    /// --server starts the bank server in-process on a free loopback port; else MELRATIA_SERVER names it.
    /// --data DIR keeps the app's files there (default: MELRATIA_DATA, else a new folder under the temp folder).
    /// </summary>
    public static class Program
    {
        const string Help = "commands: show | type VIEW TEXT | tap VIEW | enter | back | button positive|negative|neutral | quit\n" +
                            "VIEW is the [number] shown before a view (a list row's views too) or its id name";

        public static int Main(string[] args)
        {
            if (args.Contains("--server"))
                AlriTo.Core.Utils.Environment.ServerUrl = BankServer.BankServerHost.StartAsync(0).GetAwaiter().GetResult();
            var dataIndex = Array.IndexOf(args, "--data");
            var data = dataIndex >= 0 && dataIndex + 1 < args.Length ? args[dataIndex + 1]
                : System.Environment.GetEnvironmentVariable("MELRATIA_DATA") ?? Path.Combine(Path.GetTempPath(), "melratia-" + Guid.NewGuid().ToString("N"));
            Start(data);
            Console.WriteLine("bank server " + AlriTo.Core.Utils.Environment.ServerUrl + ", data " + data + "\n" + Help);
            Console.WriteLine(Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") break;
                try
                {
                    Run(words);
                    Settle();
                    Console.WriteLine(Screen());
                }
                catch (Exception e) when (!(e is OutOfMemoryException))
                {
                    Console.WriteLine("! " + e.Message);
                }
            }
            return 0;
        }

        /// <summary>Sets the device's data folder and starts the app; the calling thread becomes its UI thread.</summary>
        public static void Start(string dataDirectory)
        {
            Directory.CreateDirectory(dataDirectory);
            System.Environment.SetEnvironmentVariable("MELRATIA_DATA", dataDirectory);
            Phone.DataDirectory = dataDirectory;
            _toastsShown = _intentsShown = 0;
            Phone.Start(typeof(TalbeRaApplication));
            Settle();
        }

        /// <summary>Runs the UI thread until the app waits for the user: idle, past the splash, no progress dialog.</summary>
        public static void Settle()
        {
            do Phone.RunUntilIdle();
            while (Busy() && Phone.RunUntil(() => !Busy()));
        }

        static bool Busy() => Phone.CurrentActivity is MelraTia.Droid.Activities.SplashScreenActivity || Phone.CurrentDialog is ProgressDialog;

        static void Run(string[] words)
        {
            switch (words[0])
            {
                case "show": break;
                case "type": Phone.Type(View(words, 1), words.Length > 2 ? words[2] : ""); break;
                case "tap": Phone.Tap(View(words, 1)); break;
                case "enter": Phone.Enter(); break;
                case "back": Phone.Back(); break;
                case "button": Phone.PressDialogButton(Enum.Parse<DialogButtonType>(Word(words, 1), true)); break;
                default: Console.WriteLine(Help); break;
            }
        }

        static string Word(string[] words, int i) => i < words.Length ? words[i] : throw new ArgumentException("missing argument");

        static View View(string[] words, int i)
        {
            var name = Word(words, i).Trim('[', ']');
            return int.TryParse(name, out var n) ? Phone.Views().ElementAtOrDefault(n) ?? throw new ArgumentException("no view [" + n + "]")
                : Phone.Find(name) ?? throw new ArgumentException("no view #" + name);
        }

        /// <summary>The screen: the activity, its fragments, an open dialog, each shown view (Phone.DescribeScreen), the
        /// toasts shown and the intents sent out of the app since the last time.</summary>
        public static string Screen()
        {
            var fragments = (Phone.CurrentActivity as Android.Support.V4.App.FragmentActivity)?.SupportFragmentManager.Fragments;
            var text = Phone.DescribeScreen();
            if (fragments != null && fragments.Count > 0)
                text = text.Insert(text.IndexOf('\n') < 0 ? text.Length : text.IndexOf('\n'), "\nfragments: " + string.Join(", ", fragments.Select(f => f.GetType().Name)));
            foreach (var toast in Phone.Toasts.Skip(_toastsShown))
                text += "\ntoast \"" + toast + "\"";
            _toastsShown = Phone.Toasts.Count;
            foreach (var intent in Phone.ExternalIntents.Skip(_intentsShown))
                text += "\nintent " + Outside(intent);
            _intentsShown = Phone.ExternalIntents.Count;
            return text;
        }

        static int _toastsShown, _intentsShown;

        /// <summary>An intent the app sends out of itself (a dialler, e-mail, browser, maps), as one line: its action, data
        /// or type and extras (a chooser's: its target's).</summary>
        static string Outside(Android.Content.Intent intent)
        {
            if (intent.Extras?.Get(Android.Content.Intent.ExtraIntent) is Android.Content.Intent target) intent = target;
            var extras = intent.Extras?.KeySet().Select(k => k.Replace("android.intent.extra.", "") + "=" + (intent.Extras.Get(k) is string[] list ? string.Join(",", list) : intent.Extras.Get(k)));
            return string.Join(" ", new[] { intent.Action?.Replace("android.intent.action.", ""), intent.Data?.ToString(), intent.Type }.Concat(extras ?? new string[0]).Where(p => !string.IsNullOrEmpty(p)));
        }
    }
}
