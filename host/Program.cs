using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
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
    /// --fingerprint gives the phone a fingerprint sensor with a finger enrolled.
    /// </summary>
    public static class Program
    {
        const string Help = "commands: show | type VIEW TEXT | tap VIEW | enter | back | button positive|negative|neutral |\n" +
                            "  home [MINUTES] | open | link URI | notification ID | finger known|unknown | quit\n" +
                            "VIEW is the [number] shown before a view (a list row's views too) or its id name; a date picker takes TEXT as DD-MM-YYYY";

        public static int Main(string[] args)
        {
            if (args.Contains("--server"))
            {
                AlriTo.Core.Utils.Environment.ServerUrl = BankServer.BankServerHost.StartAsync(0).GetAwaiter().GetResult();
                System.Environment.SetEnvironmentVariable("MELRATIA_SERVER", AlriTo.Core.Utils.Environment.ServerUrl);
            }
            Android.Hardware.Fingerprints.FingerprintManager.HardwareDetected = Android.Hardware.Fingerprints.FingerprintManager.Enrolled = args.Contains("--fingerprint");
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

        /// <summary>Sets the device's data folder and its locale (pt-PT, for the calling thread and as every thread's
        /// default, the thread pool's too) and starts the app; the calling thread becomes its UI thread.</summary>
        public static void Start(string dataDirectory)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("pt-PT");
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
                case "home": Home(words.Length > 1 ? int.Parse(words[1]) : 0); break;
                case "open": Phone.Open(); break;
                case "link": Phone.OpenLink(Word(words, 1)); break;
                case "notification": NotificationManager.FromContext(Phone.Application).Open(int.Parse(Word(words, 1))); break;
                case "finger": Android.Hardware.Fingerprints.FingerprintManager.Touch(Word(words, 1) == "known"); break;
                default: Console.WriteLine(Help); break;
            }
        }

        /// <summary>The home key; then <paramref name="minutes"/> pass before the next command: the times the app noted
        /// on going away (EvreTor's DateTime fields that changed) are moved back as far, as the phone's clock moves on.</summary>
        static void Home(int minutes)
        {
            var app = MelraTia.App.EvreTor.Instance;
            var times = app.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(DateTime)).ToList();
            var before = times.Select(f => f.GetValue(app)).ToList();
            Phone.Home();
            for (var i = 0; i < times.Count; i++)
                if (!Equals(times[i].GetValue(app), before[i])) times[i].SetValue(app, ((DateTime)times[i].GetValue(app)).AddMinutes(-minutes));
        }

        static string Word(string[] words, int i) => i < words.Length ? words[i] : throw new ArgumentException("missing argument");

        static View View(string[] words, int i)
        {
            var name = Word(words, i).Trim('[', ']');
            return int.TryParse(name, out var n) ? Phone.Views().ElementAtOrDefault(n) ?? throw new ArgumentException("no view [" + n + "]")
                : Phone.Find(name) ?? throw new ArgumentException("no view #" + name);
        }

        /// <summary>The screen: the activity, its fragments, an open dialog, each shown view (Phone.DescribeScreen), the
        /// toasts shown and the intents sent out of the app since the last time, and the posted notifications (after the
        /// bank's pushes are delivered); the home screen while the app is in the background.</summary>
        public static string Screen()
        {
            Push();
            if (!Phone.IsForeground)
                return "home screen (the app is in the background)" + string.Concat(Notifications());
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
            if (Android.Hardware.Fingerprints.FingerprintManager.IsListening) text += "\nfingerprint sensor waiting for a finger";
            return text + string.Concat(Notifications());
        }

        static IEnumerable<string> Notifications() => NotificationManager.FromContext(Phone.Application).Posted
            .Select(n => "\nnotification " + n.Key + " \"" + n.Value.Title + "\" " + n.Value.Text);

        sealed class PushMessage
        {
            public string Title { get; set; }
            public string Body { get; set; }
            public Dictionary<string, string> Data { get; set; }
        }

        static readonly HttpClient Http = new HttpClient();

        /// <summary>Push delivery: the messages the bank server queued for the app's push token (GET /push/TOKEN, each
        /// answered once) go to the app's messaging service; a 404 or no answer is no messages.</summary>
        static void Push()
        {
            var token = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Phone.Application).GetString("firebase.token", null);
            if (token == null) return;
            HttpResponseMessage answer;
            try { answer = Http.GetAsync(AlriTo.Core.Utils.Environment.ServerUrl.TrimEnd('/') + "/push/" + token).GetAwaiter().GetResult(); }
            catch (HttpRequestException) { return; }
            using var _ = answer;
            if (!answer.IsSuccessStatusCode) return;
            var messages = System.Text.Json.JsonSerializer.Deserialize<List<PushMessage>>(answer.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            if (messages.Count == 0) return;
            var service = typeof(TalbeRaApplication).Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(Firebase.Messaging.FirebaseMessagingService)));
            foreach (var m in messages)
                Firebase.Messaging.FirebaseMessagingService.Deliver(service, new Firebase.Messaging.RemoteMessage(m.Data, m.Title, m.Body));
            Settle();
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
