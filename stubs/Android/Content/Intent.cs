// Stands in for Android.Content.Intent and Android.OS.Bundle/BaseBundle: the target activity type, action, data,
// flags and extras, kept as plain values.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly List<string> _categories = new List<string>();
        Bundle _extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent other)
        {
            ComponentType = other.ComponentType; Action = other.Action; Data = other.Data; Type = other.Type; Flags = other.Flags;
            _categories.AddRange(other._categories);
            if (other._extras != null) _extras = new Bundle(other._extras);
        }

        /// <summary>The activity class the intent names (the component), if any.</summary>
        public Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ICollection<string> Categories => _categories;
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        void Put(string name, object value) => (_extras ??= new Bundle()).Put(name, value);

        public Intent PutExtra(string name, string value) { Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Put(name, value); return this; }
        public Intent PutExtra(string name, double value) { Put(name, value); return this; }

        public bool HasExtra(string name) => _extras != null && _extras.ContainsKey(name);
        public string GetStringExtra(string name) => _extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => _extras?.Get(name) is int v ? v : defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras?.Get(name) is bool v ? v : defaultValue;

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddCategory(string category) { _categories.Add(category); return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Put(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }
    }
}

namespace Android.OS
{
    public class BaseBundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();

        internal void Put(string key, object value) => Map[key] = value;

        public object Get(string key) => Map.TryGetValue(key, out var v) ? v : null;
        public string GetString(string key) => Get(key) as string;
        public string GetString(string key, string defaultValue) => Get(key) as string ?? defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Get(key) is int v ? v : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => Get(key) is long v ? v : defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool v ? v : defaultValue;
        public bool ContainsKey(string key) => Map.ContainsKey(key);
        public ICollection<string> KeySet() => new List<string>(Map.Keys);
        public void Remove(string key) => Map.Remove(key);
        public int Size() => Map.Count;

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutStringArray(string key, string[] value) => Put(key, value);
        public string[] GetStringArray(string key) => Get(key) as string[];
    }

    public sealed class Bundle : BaseBundle
    {
        public Bundle() { }
        public Bundle(Bundle other) { foreach (var kv in other.Map) Map[kv.Key] = kv.Value; }
    }
}
