// Stands in for Android.Views.IMenu, IMenuItem and MenuInflater (Mono.Android): a menu is a list of items read
// from a menu resource's XML or added in code.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
        int GroupId { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void Clear();
    }

    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2 }

    /// <summary>A plain menu; the host lists its items and selects one.</summary>
    public sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<Item> _items = new List<Item>();

        public IReadOnlyList<IMenuItem> Items => _items;
        public int Size() => _items.Count;
        public IMenuItem GetItem(int index) => _items[index];
        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        /// <summary>
        /// The order argument is ignored and items keep insertion order, whereas Android sorts menu
        /// items by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Item { GroupId = groupId, ItemId = itemId, TitleFormatted = title };
            _items.Add(item);
            return item;
        }
        public void Clear() => _items.Clear();

        sealed class Item : Java.Lang.Object, IMenuItem
        {
            public int ItemId { get; set; }
            public int GroupId { get; set; }
            public string TitleFormatted { get; set; }
            public bool IsVisible { get; private set; } = true;
            public int IconRes { get; private set; }
            public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
            public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
            public IMenuItem SetIcon(int iconRes) { IconRes = iconRes; return this; }
            public override string ToString() => TitleFormatted;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { Context = context; }
        public Context Context { get; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var doc = ResourceRegistry.LoadXml(menuRes)
                ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + menuRes.ToString("x"));
            // Items inside submenus are flattened into the one menu, whereas Android builds
            // submenus; group, order, icon and showAsAction are not read.
            foreach (var e in doc.Root.Descendants().Where(d => d.Name.LocalName == "item"))
            {
                string Attr(string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
                var title = Attr("title");
                if (title != null && title.StartsWith("@string/")) title = ResourceRegistry.GetValue("string", title.Substring(8)) ?? title;
                var item = menu.Add(0, ResourceRegistry.Resolve(Attr("id")), 0, title);
                if (Attr("visible") == "false") item.SetVisible(false);
            }
        }
    }
}

namespace Android.Views.Animations
{
    /// <summary>An animation resource; it runs at once (nothing is drawn) and raises its start and end events.</summary>
    public class Animation : Java.Lang.Object
    {
        public Animation() { }
        internal Animation(int resId) { ResourceId = resId; }
        public int ResourceId { get; }
        public long Duration { get; set; }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            Android.OS.Looper.MainLooper.Post(() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this)), Duration);
        }

        public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
        public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
    }

    public class LayoutAnimationController : Java.Lang.Object
    {
        internal LayoutAnimationController(int resId) { ResourceId = resId; }
        public int ResourceId { get; }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// The resource is not read, so Duration stays 0 and a missing resource does not throw,
        /// unlike Android, which parses the animation XML.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation(id);
        public static LayoutAnimationController LoadLayoutAnimation(Context context, int id) => new LayoutAnimationController(id);
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    /// <summary>The soft keyboard: only whether it is shown is kept.</summary>
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();
        public bool IsKeyboardShown { get; private set; }
        /// <summary>
        /// The flags are ignored, so ImplicitOnly still hides a keyboard that was shown explicitly,
        /// unlike Android.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = IsKeyboardShown; IsKeyboardShown = false; return was; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsKeyboardShown = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsKeyboardShown = !IsKeyboardShown;
    }
}
