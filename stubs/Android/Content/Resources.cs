// Stands in for Android.Content.Res.Resources, Configuration and the shared preferences of Android.Content
// (Mono.Android): resource values come from the app's values XML (Android.Runtime.ResourceRegistry);
// preferences are kept in memory and, when the host names a data directory, in a file there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object { }

    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id) => ResourceRegistry.GetValue(id) ?? throw NotFound(id);
        /// <summary>Formats with Java's %s/%d and %1$s placeholders, as getString(id, args) does.</summary>
        public string GetString(int id, params object[] formatArgs)
        {
            int next = 0;
            return global::System.Text.RegularExpressions.Regex.Replace(GetString(id), @"%(?:(\d+)\$)?[sd]|%%",
                m => m.Value == "%%" ? "%" : Convert.ToString(formatArgs[m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++], CultureInfo.CurrentCulture));
        }
        public string GetText(int id) => GetString(id);

        /// <summary>"@string/name" → its value; other text as written.</summary>
        internal string ResolveText(string text)
            => text.StartsWith("@string/") ? ResourceRegistry.GetValue("string", text.Substring(8)) ?? text : text;

        /// <summary>The id of "name" of defType, or of a full name "package:type/name".</summary>
        public int GetIdentifier(string name, string defType, string defPackage) => name.Contains('/') ? ResourceRegistry.Resolve("@" + name) : ResourceRegistry.GetId(defType, name);

        public int GetColor(int id) => Android.Graphics.Color.ParseColor(ResourceRegistry.GetValue(id) ?? throw NotFound(id));

        /// <summary>A dimension value in pixels ("16dp", "14sp", "2px").</summary>
        public float GetDimension(int id)
        {
            var v = ResourceRegistry.GetValue(id) ?? throw NotFound(id);
            foreach (var (suffix, unit) in new[] { ("dip", ComplexUnitType.Dip), ("dp", ComplexUnitType.Dip), ("sp", ComplexUnitType.Sp), ("pt", ComplexUnitType.Pt), ("px", ComplexUnitType.Px) })
                if (v.EndsWith(suffix))
                    return TypedValue.ApplyDimension(unit, float.Parse(v.Substring(0, v.Length - suffix.Length), CultureInfo.InvariantCulture), DisplayMetrics);
            return float.Parse(v, CultureInfo.InvariantCulture);
        }

        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ResourceDrawable(id);

        static NotFoundException NotFound(int id) => new NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + ResourceRegistry.GetName(id) + ")");

        public class Theme : Java.Lang.Object { }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Content
{
    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        IDictionary<string, object> All { get; }
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>A named preferences file: kept in memory, and in DataDirectory/shared_prefs/NAME.tsv when the host sets one.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> _all = new Dictionary<string, SharedPreferences>();
        readonly string _name;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        SharedPreferences(string name) { _name = name; Load(); }

        internal static SharedPreferences Get(string name)
        {
            lock (_all)
            {
                if (!_all.TryGetValue(name, out var p)) _all[name] = p = new SharedPreferences(name);
                return p;
            }
        }

        internal static void Reset() { lock (_all) _all.Clear(); }

        string FilePath => Phone.DataDirectory == null ? null : Path.Combine(Phone.DataDirectory, "shared_prefs", _name + ".tsv");

        void Load()
        {
            if (FilePath == null || !File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                var p = line.Split('\t');
                if (p.Length != 3) continue;
                var v = Uri.UnescapeDataString(p[2]);
                _values[Uri.UnescapeDataString(p[1])] = p[0] switch
                {
                    "bool" => bool.Parse(v), "int" => int.Parse(v, CultureInfo.InvariantCulture), "long" => long.Parse(v, CultureInfo.InvariantCulture),
                    "float" => float.Parse(v, CultureInfo.InvariantCulture), _ => (object)v,
                };
            }
        }

        void Save()
        {
            if (FilePath == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, _values.Select(kv => (kv.Value switch { bool _ => "bool", int _ => "int", long _ => "long", float _ => "float", _ => "string" })
                + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }

        T Read<T>(string key, T defValue) { lock (_values) return _values.TryGetValue(key, out var v) && v is T t ? t : defValue; }

        public bool Contains(string key) { lock (_values) return _values.ContainsKey(key); }
        public string GetString(string key, string defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public IDictionary<string, object> All { get { lock (_values) return new Dictionary<string, object>(_values); } }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _prefs;
            readonly List<Action<Dictionary<string, object>>> _changes = new List<Action<Dictionary<string, object>>>();
            public Editor(SharedPreferences prefs) { _prefs = prefs; }
            ISharedPreferencesEditor Change(Action<Dictionary<string, object>> change) { _changes.Add(change); return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Change(d => { if (value == null) d.Remove(key); else d[key] = value; });
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Change(d => d[key] = value);
            public ISharedPreferencesEditor Remove(string key) => Change(d => d.Remove(key));
            public ISharedPreferencesEditor Clear() => Change(d => d.Clear());
            public bool Commit()
            {
                lock (_prefs._values)
                {
                    foreach (var c in _changes) c(_prefs._values);
                    _changes.Clear();
                    _prefs.Save();
                }
                return true;
            }
            public void Apply() => Commit();
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
            => context.GetSharedPreferences(Android.Runtime.Phone.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
    }
}
