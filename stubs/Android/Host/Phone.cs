// Stands in for the phone's side of Android (the activity manager, window manager and input): starts the
// Application, keeps the activity stack and runs each activity's lifecycle, shows dialogs, toasts and popups,
// and lets a host program or a test drive the app (list views, type, tap, back, dialog buttons).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    public static class Phone
    {
        static readonly List<Activity> _stack = new List<Activity>();
        static readonly List<Dialog> _dialogs = new List<Dialog>();
        static readonly List<string> _toasts = new List<string>();
        static readonly List<Intent> _external = new List<Intent>();
        static readonly Dictionary<Activity, Android.Views.Menu> _menus = new Dictionary<Activity, Android.Views.Menu>();
        static (IMenu menu, Action<IMenuItem> onClick) _popup;
        static int _started;
        static Type _launcher;

        /// <summary>The app's package and version, from its AndroidManifest.xml when there is one.</summary>
        public static string PackageName { get; set; } = "meltania.mobile";
        public static string VersionName { get; set; } = "1.0";
        /// <summary>Where preferences are kept between runs; null keeps them in memory only.</summary>
        public static string DataDirectory { get; set; }
        /// <summary>What the user answers to a permission request.</summary>
        public static bool GrantPermissions { get; set; } = true;

        public static Application Application { get; private set; }
        /// <summary>The back stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities => _stack;
        public static Activity CurrentActivity => _stack.Count == 0 ? null : _stack[_stack.Count - 1];
        /// <summary>Shown dialogs, the topmost last.</summary>
        public static IReadOnlyList<Dialog> Dialogs => _dialogs;
        public static Dialog CurrentDialog => _dialogs.Count == 0 ? null : _dialogs[_dialogs.Count - 1];
        public static IReadOnlyList<string> Toasts { get { lock (_toasts) return _toasts.ToList(); } }
        /// <summary>Intents that name no activity of the app (a browser, e-mail, share sheet on a phone).</summary>
        public static IReadOnlyList<Intent> ExternalIntents => _external;
        public static IMenu Popup => _popup.menu;
        public static bool IsForeground => _started > 0;

        internal static event Action<bool> ForegroundChanged;

        /// <summary>
        /// Starts the app: makes the calling thread the UI thread, registers the app's resources, creates the
        /// Application and runs OnCreate, starts the launcher activity ([Activity(MainLauncher = true)] unless
        /// <paramref name="launcher"/> is given) and runs the UI thread until idle.
        /// </summary>
        public static Application Start(Type applicationType, Type launcher = null, string resourcesDirectory = null, Intent intent = null)
        {
            Reset();
            Looper.Prepare();
            ResourceRegistry.RegisterAssembly(applicationType.Assembly, resourcesDirectory);
            if (ResourceRegistry.Manifest?.Root is System.Xml.Linq.XElement manifest)
            {
                PackageName = (string)manifest.Attribute("package") ?? PackageName;
                VersionName = manifest.Attributes().FirstOrDefault(a => a.Name.LocalName == "versionName")?.Value ?? VersionName;
            }
            var ctor = applicationType.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) });
            Application = (Application)(ctor != null
                ? ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                : Activator.CreateInstance(applicationType));
            Application.OnCreate();
            launcher ??= applicationType.Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity has MainLauncher = true");
            intent ??= new Intent(Intent.ActionMain);
            intent.ComponentType = _launcher = launcher;
            StartActivity(null, intent.AddFlags(ActivityFlags.NewTask), -1);
            RunUntilIdle();
            return Application;
        }

        /// <summary>The home key: the app's screen stops and the app goes to the background.</summary>
        public static void Home()
        {
            if (CurrentActivity != null) Move(CurrentActivity, Activity.State.Stopped);
        }

        /// <summary>The app's launcher icon: its screens come back to the foreground where they were, or the launcher
        /// activity starts when none is left.</summary>
        public static void Open()
        {
            if (CurrentActivity != null) Move(CurrentActivity, Activity.State.Resumed);
            else StartActivity(null, new Intent(Intent.ActionMain) { ComponentType = _launcher }.AddFlags(ActivityFlags.NewTask), -1);
        }

        /// <summary>A link tapped in another app: a VIEW intent for <paramref name="uri"/> starts the app's activity
        /// whose intent filter takes it, on top of the app's screens.</summary>
        public static void OpenLink(string uri)
            => StartActivity(null, new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)).AddFlags(ActivityFlags.NewTask), -1);

        /// <summary>Forgets the running app (stack, dialogs, toasts, queue).</summary>
        public static void Reset()
        {
            _stack.Clear(); _dialogs.Clear(); _toasts.Clear(); _external.Clear(); _menus.Clear();
            _popup = default; _started = 0; Application = null; ForegroundChanged = null;
            Android.Arch.Lifecycle.ProcessLifecycleOwner.Reset();
            Looper.Reset();
            Android.Content.SharedPreferences.Reset();
        }

        /// <summary>Runs the UI thread until nothing is left to do (see Looper.RunUntilIdle).</summary>
        public static bool RunUntilIdle(int timeoutMillis = 30000, int settleMillis = 150)
            => Looper.MainLooper.RunUntilIdle(TimeSpan.FromMilliseconds(settleMillis), TimeSpan.FromMilliseconds(timeoutMillis));

        public static bool RunUntil(Func<bool> condition, int timeoutMillis = 30000)
            => Looper.MainLooper.RunUntil(condition, TimeSpan.FromMilliseconds(timeoutMillis));

        // ---- activity stack ----

        /// <summary>Asks for an activity (from any thread); it starts on the UI thread. An intent that names no
        /// activity goes to the app's activity whose intent filter takes its action, else out of the app.</summary>
        internal static void StartActivity(Activity caller, Intent intent, int requestCode) => Looper.MainLooper.Post(() =>
        {
            if (intent.ComponentType == null) intent.ComponentType = ResolveAction(intent);
            if (intent.ComponentType == null) _external.Add(intent);
            else Launch(caller, intent, requestCode);
        });

        static Type ResolveAction(Intent intent)
        {
            if (intent.Action == null || Application == null) return null;
            return Application.GetType().Assembly.GetTypes().FirstOrDefault(t =>
                t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)
                    && (f.DataScheme == null || intent.Data?.Scheme == f.DataScheme)));
        }

        static void Launch(Activity caller, Intent intent, int requestCode)
        {
            var type = intent.ComponentType;
            var flags = intent.Flags;
            // Cleared screens leave the stack now (the top one paused) and are stopped and destroyed once the screen
            // asked for has resumed, as on Android.
            var cleared = new List<Activity>();
            Activity renewed = null;
            if (flags.HasFlag(ActivityFlags.NewTask) && flags.HasFlag(ActivityFlags.ClearTask))
                cleared.AddRange(_stack);
            else if (flags.HasFlag(ActivityFlags.ClearTop) && _stack.FindLastIndex(a => a.GetType() == type) is int at && at >= 0)
            {
                if (flags.HasFlag(ActivityFlags.SingleTop)) renewed = _stack[at];
                cleared.AddRange(_stack.Skip(renewed != null ? at + 1 : at));
            }
            else if (flags.HasFlag(ActivityFlags.SingleTop) && CurrentActivity?.GetType() == type && !CurrentActivity.IsFinishing)
                renewed = CurrentActivity;
            cleared.Reverse();
            foreach (var a in cleared) Remove(a, false, false);
            if (renewed != null) Renew(renewed, intent);
            else CreateOnTop(caller, intent, requestCode);
            foreach (var a in cleared) Move(a, Activity.State.Destroyed);
        }

        static void CreateOnTop(Activity caller, Intent intent, int requestCode)
        {
            var previous = CurrentActivity;
            if (previous?.LifeState == Activity.State.Resumed) Move(previous, Activity.State.Paused);
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            _stack.Add(activity);
            Move(activity, Activity.State.Resumed);
            if (previous != null && _stack.Contains(previous))
            {
                if (previous.IsFinishing || IsNoHistory(previous)) Remove(previous, false);
                else Move(previous, Activity.State.Stopped);
            }
        }

        static void Renew(Activity activity, Intent intent)
        {
            if (activity.LifeState == Activity.State.Resumed) Move(activity, Activity.State.Paused);
            activity.NewIntent(intent);
            Move(activity, Activity.State.Resumed);
        }

        static bool IsNoHistory(Activity a)
            => a.Intent?.Flags.HasFlag(ActivityFlags.NoHistory) == true || a.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;

        internal static void FinishActivity(Activity activity) => Looper.MainLooper.Post(() => Remove(activity, true));

        internal static void FinishAffinity(Activity activity)
        {
            foreach (var a in _stack.ToArray()) a.IsFinishing = true;
            Looper.MainLooper.Post(() => { while (_stack.Count > 0) Remove(_stack[_stack.Count - 1], true); });
        }

        /// <summary>Takes an activity off the stack; when it was on top the one below comes back (with its result)
        /// unless an activity started meanwhile is on top by then; the removed one is then destroyed.</summary>
        static void Remove(Activity activity, bool resumeNext, bool destroy = true)
        {
            var index = _stack.IndexOf(activity);
            if (index < 0) return;
            activity.IsFinishing = true;
            var wasTop = index == _stack.Count - 1;
            if (activity.LifeState == Activity.State.Resumed) Move(activity, Activity.State.Paused);
            _stack.RemoveAt(index);
            foreach (var d in _dialogs.Where(d => d.Context == activity).ToArray()) _dialogs.Remove(d);
            _menus.Remove(activity);
            if (activity.Caller != null && activity.RequestCode >= 0 && _stack.Contains(activity.Caller))
                activity.Caller.ActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            if (!wasTop || !resumeNext) { if (destroy) Move(activity, Activity.State.Destroyed); return; }
            Looper.MainLooper.Post(() =>
            {
                if (CurrentActivity != null) Move(CurrentActivity, Activity.State.Resumed);
                Move(activity, Activity.State.Destroyed);
            });
        }

        /// <summary>Runs lifecycle methods until the activity reaches <paramref name="target"/>.</summary>
        static void Move(Activity a, Activity.State target)
        {
            while (a.LifeState != target && a.LifeState != Activity.State.Destroyed)
            {
                switch (a.LifeState)
                {
                    case Activity.State.Initial:
                        a.Create();
                        Set(a, Activity.State.Created);
                        break;
                    case Activity.State.Created:
                        if (target == Activity.State.Destroyed) { Destroy(a); break; }
                        a.Start();
                        Set(a, Activity.State.Started);
                        Foreground(+1);
                        break;
                    case Activity.State.Started:
                        if (target == Activity.State.Resumed)
                        {
                            a.Resume();
                            Set(a, Activity.State.Resumed);
                            a.OnWindowFocusChanged(true);
                        }
                        else
                        {
                            a.Stop();
                            Set(a, Activity.State.Stopped);
                            Foreground(-1);
                        }
                        break;
                    case Activity.State.Resumed:
                        a.Pause();
                        Set(a, Activity.State.Paused);
                        a.OnWindowFocusChanged(false);
                        break;
                    case Activity.State.Paused:
                        if (target == Activity.State.Resumed)
                        {
                            a.Resume();
                            Set(a, Activity.State.Resumed);
                        }
                        else
                        {
                            a.Stop();
                            Set(a, Activity.State.Stopped);
                            Foreground(-1);
                        }
                        break;
                    case Activity.State.Stopped:
                        if (target == Activity.State.Destroyed) { Destroy(a); break; }
                        a.Restart();
                        a.Start();
                        Set(a, Activity.State.Started);
                        Foreground(+1);
                        break;
                }
            }
        }

        static void Destroy(Activity a)
        {
            a.Destroy();
            Set(a, Activity.State.Destroyed);
        }

        static void Set(Activity a, Activity.State state)
        {
            a.LifeState = state;
            a.DispatchState(state);
            if (state == Activity.State.Resumed && !_menus.ContainsKey(a)) Looper.MainLooper.Post(() => BuildMenu(a));
        }

        static void Foreground(int delta)
        {
            var was = _started > 0;
            _started += delta;
            if (was != _started > 0) ForegroundChanged?.Invoke(_started > 0);
        }

        internal static string ActivityLabel(Type type) => type.GetCustomAttribute<ActivityAttribute>()?.Label;

        // ---- services, dialogs, toasts, menus, permissions ----

        internal static Java.Lang.Object GetSystemService(Context context, string name) => name switch
        {
            Context.InputMethodService => Android.Views.InputMethods.InputMethodManager.Instance,
            Context.LayoutInflaterService => LayoutInflater.From(context),
            Context.ClipboardService => Services.Clipboard,
            Context.ConnectivityService => Android.Net.ConnectivityManager.Instance,
            Context.LocationService => Android.Locations.LocationManager.Instance,
            Context.NotificationService => NotificationManager.Instance,
            Context.FingerprintService => Android.Hardware.Fingerprints.FingerprintManager.Instance,
            Context.KeyguardService => KeyguardManager.Instance,
            _ => null,
        };

        static class Services { internal static readonly ClipboardManager Clipboard = new ClipboardManager(); }

        internal static void ShowDialog(Dialog dialog) { _dialogs.Remove(dialog); _dialogs.Add(dialog); }
        internal static void RemoveDialog(Dialog dialog) => _dialogs.Remove(dialog);
        internal static void ShowToast(string text) { lock (_toasts) _toasts.Add(text); }
        internal static void ShowPopup(IMenu menu, Action<IMenuItem> onClick) => _popup = (menu, onClick);

        /// <summary>Android builds an activity's options menu once it is shown, and again when it is invalidated.</summary>
        internal static void InvalidateOptionsMenu(Activity activity)
        {
            _menus.Remove(activity);
            Looper.MainLooper.Post(() => BuildMenu(activity));
        }

        static Android.Views.Menu BuildMenu(Activity a)
        {
            if (_menus.TryGetValue(a, out var menu) || !_stack.Contains(a)) return menu;
            menu = new Android.Views.Menu();
            if (!a.OnCreateOptionsMenu(menu)) menu.Clear();
            (a as Android.Support.V4.App.FragmentActivity)?.SupportFragmentManager.CreateOptionsMenu(menu, a.MenuInflater);
            return _menus[a] = menu;
        }

        internal static void RequestPermissions(string[] permissions, Action<Permission[]> answer)
        {
            var results = permissions.Select(_ => GrantPermissions ? Permission.Granted : Permission.Denied).ToArray();
            Looper.MainLooper.Post(() => answer(results));
        }

        // ---- driving the app ----

        /// <summary>The views of the current screen: the topmost dialog's, else the current activity's window.</summary>
        public static View ScreenRoot => (CurrentDialog?.Window ?? CurrentActivity?.Window)?.DecorView;

        /// <summary>Every view of the current screen that is shown (visible here and in its parents), in tree order:
        /// the action bar's custom view (when it shows) first, then the window's views.</summary>
        public static IEnumerable<View> Views()
        {
            var bar = CurrentDialog == null ? CurrentActivity?.ShownActionBar : null;
            var custom = bar != null && bar.IsShowing && bar.DisplayShowCustom ? bar.CustomView : null;
            return Walk(custom).Concat(Walk(ScreenRoot)).Where(v => v.IsShown);
        }

        static IEnumerable<View> Walk(View v)
        {
            if (v == null) yield break;
            yield return v;
            if (v is ViewGroup g)
                foreach (var c in g.Children.ToArray())
                    foreach (var d in Walk(c)) yield return d;
        }

        /// <summary>The shown view whose id is <c>Resource.Id.<paramref name="idName"/></c> on the current screen.</summary>
        public static View Find(string idName)
        {
            var id = ResourceRegistry.GetId("id", idName);
            return id == 0 ? null : Views().FirstOrDefault(v => v.Id == id);
        }

        /// <summary>The id name of a view ("" when it has none).</summary>
        public static string IdName(View view) => ResourceRegistry.GetName(view.Id) ?? "";

        /// <summary>Types into a text field: focuses it and replaces its text (the text-changed events fire; text that
        /// extends what is there comes as keys typed at its end, so a field that takes one key at a time is typed
        /// key by key: Type(field, field.Text + key)); into a date picker it sets the day, month and year that
        /// <paramref name="text"/> gives as DD-MM-YYYY, as the user turns its wheels before confirming.</summary>
        public static void Type(View view, string text)
        {
            if (view is DatePicker picker)
            {
                EnsureUsable(view);
                var date = DateTime.ParseExact(text, "d-M-yyyy", CultureInfo.InvariantCulture);
                picker.UpdateDate(date.Year, date.Month - 1, date.Day);
                return;
            }
            if (!(view is EditText edit)) throw new InvalidOperationException(Describe(view) + " is not a text field");
            EnsureUsable(view);
            view.RequestFocus();
            edit.SetText(new Android.Text.SpannableString(text), true);
            edit.SetSelection(edit.Length());
        }

        /// <summary>Taps a view as a finger does: the touch goes to the view, then up to its parents until one takes
        /// it (a touch handler, a clickable view's click handler or compound button's toggle, or a list row's item
        /// click); a disabled view takes it and does nothing.</summary>
        public static void Tap(View view)
        {
            EnsureShown(view);
            for (var v = view; v != null && v.Enabled; v = v.Parent as View)
            {
                if (v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down)))
                {
                    v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
                    return;
                }
                if (v.Focusable && v.FocusableInTouchMode) v.RequestFocus();
                if (v.Clickable)
                {
                    // As on Android, the view stays pressed while its click runs (the pressed state is unset after it).
                    v.Pressed = true;
                    try { if (v.PerformClick()) return; }
                    finally { v.Pressed = false; }
                }
                if (v.Parent is AdapterView list && list.Rows.FirstOrDefault(r => r.view == v) is var row && row.view != null)
                {
                    list.PerformItemClick(v, row.position, list.ItemIdAt(row.position));
                    return;
                }
            }
        }

        static void EnsureShown(View view)
        {
            if (!view.IsShown) throw new InvalidOperationException(Describe(view) + " is not shown");
        }

        static void EnsureUsable(View view)
        {
            EnsureShown(view);
            if (!view.Enabled) throw new InvalidOperationException(Describe(view) + " is disabled");
        }

        /// <summary>The view that has the focus on the current screen (where the keyboard types), if any.</summary>
        public static View Focused => (CurrentDialog?.Window ?? CurrentActivity?.Window)?.CurrentFocus;

        /// <summary>Presses Enter (the keyboard's action key) in the focused view.</summary>
        public static void Enter() => Focused?.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.Enter));

        /// <summary>The back key: closes an open popup or dialog, else goes to the current activity.</summary>
        public static void Back()
        {
            if (_popup.menu != null) { _popup = default; return; }
            if (CurrentDialog != null) { CurrentDialog.OnBackPressed(); return; }
            var a = CurrentActivity;
            if (a == null) return;
            a.BackTracking = false;
            var handled = a.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            if (!handled || a.BackTracking) a.OnBackPressed();
        }

        /// <summary>Presses a button of the topmost dialog (an AlertDialog).</summary>
        public static void PressDialogButton(DialogButtonType which)
        {
            if (!(CurrentDialog is AlertDialog alert)) throw new InvalidOperationException("No alert dialog is open");
            alert.Press(which);
        }

        /// <summary>The current activity's options menu (built through OnCreateOptionsMenu when first asked).</summary>
        public static IReadOnlyList<IMenuItem> OptionsMenu()
        {
            var a = CurrentActivity;
            if (a == null) return new IMenuItem[0];
            return BuildMenu(a).Items.Where(i => i.IsVisible).ToList();
        }

        /// <summary>Selects an options-menu item (or the action bar's home/up button, Android.Resource.Id.Home).</summary>
        public static void SelectMenuItem(int itemId)
        {
            var a = CurrentActivity ?? throw new InvalidOperationException("No activity");
            var item = OptionsMenu().FirstOrDefault(i => i.ItemId == itemId) ?? new Android.Views.Menu().Add(0, itemId, 0, "");
            if (!a.OnOptionsItemSelected(item))
                (a as Android.Support.V4.App.FragmentActivity)?.SupportFragmentManager.OptionsItemSelected(item);
        }

        /// <summary>Selects an item of the open popup menu.</summary>
        public static void SelectPopupItem(int itemId)
        {
            var (menu, onClick) = _popup;
            var item = menu?.FindItem(itemId) ?? throw new InvalidOperationException("No open popup has item " + itemId);
            _popup = default;
            onClick(item);
        }

        /// <summary>The current screen as text: the activity and its title, an open alert, a popup's items, then
        /// each shown view on a line with its index in <see cref="Views"/>.</summary>
        public static string DescribeScreen()
        {
            var lines = new List<string> { CurrentActivity == null ? "(no activity)" : CurrentActivity.GetType().Name + " \"" + CurrentActivity.Title + "\""
                + (CurrentActivity.ShownActionBar?.DisplayHomeAsUp == true ? " [up]" : "") };
            var menu = OptionsMenu();
            if (menu.Count > 0) lines.Add("menu [" + string.Join(", ", menu.Select(i => ResourceRegistry.GetName(i.ItemId) + ": " + i.TitleFormatted)) + "]");
            if (CurrentDialog is AlertDialog d)
                lines.Add("dialog \"" + d.Title + "\" " + d.Message + " [" + string.Join(", ", d.ButtonTypes.Select(b => b + ": " + d.GetButtonText(b))) + "]");
            if (Popup is Android.Views.Menu popup)
                lines.Add("popup [" + string.Join(", ", popup.Items.Select(i => ResourceRegistry.GetName(i.ItemId) + ": " + i.TitleFormatted)) + "]");
            lines.AddRange(Views().Select((v, i) => "  [" + i + "] " + Describe(v)));
            return string.Join("\n", lines);
        }

        /// <summary>One line for a view: type, id name, state and text.</summary>
        public static string Describe(View v)
        {
            var parts = new List<string> { v.GetType().Name };
            var name = IdName(v);
            if (name != "") parts.Add("#" + name);
            if (!v.Enabled) parts.Add("disabled");
            if (v is CompoundButton cb) parts.Add(cb.Checked ? "checked" : "unchecked");
            if (v.Selected && v.Parent is Android.Support.Design.Widget.TabLayout) parts.Add("selected");
            if (v is ProgressBar pb) parts.Add("progress=" + pb.Progress + "/" + pb.Max);
            if (v is DatePicker dp) parts.Add("date=" + dp.DateTime.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            if (v is TextView tv)
            {
                if (tv.Text != "") parts.Add("\"" + tv.Text + "\"");
                else if (!string.IsNullOrEmpty(tv.Hint)) parts.Add("hint=\"" + tv.Hint + "\"");
            }
            if (v.Parent is AdapterView list && list.Rows.FirstOrDefault(r => r.view == v) is var row && row.view != null) parts.Add("row " + row.position);
            if (v.Parent is Android.Support.V7.Widget.RecyclerView rv && rv.FindContainingViewHolder(v) is var h && h != null) parts.Add("row " + h.AdapterPosition);
            return string.Join(" ", parts);
        }
    }
}
