// Stands in for Android.Views.LayoutInflater (Mono.Android): builds a view tree from a layout resource's XML
// (plain Android layout XML, found through Android.Runtime.ResourceRegistry), creating each element's view
// class by its tag name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static Dictionary<string, Type> _types;
        static int _assemblies;
        static readonly (string java, string dotnet)[] Packages =
        {
            ("android.support.constraint.", "android.support.constraints."),
            ("androidx.constraintlayout.widget.", "android.support.constraints."),
            ("com.google.android.gms.", "android.gms."),
            ("com.google.android.material.", "android.support.design.widget."),
        };
        static readonly string[] BarePackages = { "android.widget.", "android.views.", "android.webkit." };

        protected LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        /// <summary>
        /// Makes a new inflater on every call, whereas Android returns the inflater service that
        /// the context holds.
        /// </summary>
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);

        Android.Support.V4.App.FragmentManager _fragments;

        internal LayoutInflater ForFragments(Android.Support.V4.App.FragmentManager fragments) { _fragments = fragments; return this; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var doc = ResourceRegistry.LoadXml(resource)
                ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x") + " (" + ResourceRegistry.GetName(resource) + ")");
            var top = doc.Root;
            if (top.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                foreach (var child in top.Elements()) AddChild(root, child);
                return root;
            }
            var view = Create(top);
            if (root != null) view.LayoutParameters ??= ParamsFor(root, top);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        /// <summary>The layout_width/layout_height of an element as its parent's kind of LayoutParams (as
        /// ViewGroup.generateLayoutParams does); a size in dp or px is taken as pixels.</summary>
        static ViewGroup.LayoutParams ParamsFor(ViewGroup parent, XElement e)
        {
            var attrs = new XmlAttributeSet(e);
            // A missing or unrecognised size becomes WrapContent here, whereas Android throws when
            // layout_width or layout_height is missing; margins, gravity and weight are not read.
            int Size(string v) => v == "match_parent" || v == "fill_parent" ? ViewGroup.LayoutParams.MatchParent
                : float.TryParse(new string((v ?? "").TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var n) ? (int)n
                : ViewGroup.LayoutParams.WrapContent;
            var size = new object[] { Size(attrs.GetAttributeValue("layout_width")), Size(attrs.GetAttributeValue("layout_height")) };
            for (var t = parent.GetType(); t != null; t = t.BaseType)
                if (t.GetNestedType("LayoutParams")?.GetConstructor(new[] { typeof(int), typeof(int) }) is ConstructorInfo ctor)
                    return (ViewGroup.LayoutParams)ctor.Invoke(size);
            return new ViewGroup.LayoutParams((int)size[0], (int)size[1]);
        }

        View Create(XElement e)
        {
            var attrs = new XmlAttributeSet(e);
            var tag = e.Name.LocalName;
            if (tag == "view") tag = attrs.GetAttributeValue("class") ?? tag;
            if (tag == "include")
            {
                var included = Inflate(ResourceRegistry.Resolve(attrs.GetAttributeValue("layout")), null, false);
                var id = attrs.GetAttributeValue("id");
                // Only the id of the include tag is carried over, whereas Android also applies the
                // tag's layout_width, layout_height and visibility to the included root.
                if (id != null) included.Id = ResourceRegistry.Resolve(id);
                return included;
            }
            if (tag == "fragment") return CreateFragmentFrame(attrs);
            // An unknown tag falls back to a FrameLayout (if it has children) or a plain View,
            // whereas Android throws an InflateException.
            var type = FindType(tag) ?? (e.HasElements ? typeof(Android.Widget.FrameLayout) : typeof(View));
            var view = Instantiate(type, attrs);
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) AddChild(group, child);
            return view;
        }

        void AddChild(ViewGroup parent, XElement e)
        {
            // The tag is dropped here, whereas Android gives focus to the enclosing view.
            if (e.Name.LocalName == "requestFocus") return;
            var child = Create(e);
            child.LayoutParameters ??= ParamsFor(parent, e);
            parent.AddView(child);
        }

        View Instantiate(Type type, IAttributeSet attrs)
        {
            // Android needs the (Context, IAttributeSet) constructor; here a (Context) constructor
            // is also accepted, with the attributes applied after construction.
            var ctor2 = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor2 != null) return (View)Invoke(ctor2, new object[] { Context, attrs });
            var view = (View)Invoke(type.GetConstructor(new[] { typeof(Context) })
                ?? throw new InflateException("Binary XML: no (Context) constructor on " + type.FullName), new object[] { Context });
            view.ApplyAttributes(attrs);
            return view;
        }

        static object Invoke(ConstructorInfo ctor, object[] args)
        {
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        /// <summary>A &lt;fragment android:name="…"&gt; element: a frame with the fragment's id; the activity's
        /// fragment manager adds the fragment into it.</summary>
        View CreateFragmentFrame(IAttributeSet attrs)
        {
            // The fragment takes the place of this frame, whereas Android puts the fragment's own
            // view in the layout; with no fragment manager, no fragment is added at all.
            var frame = new Android.Widget.FrameLayout(Context, attrs);
            var name = attrs.GetAttributeValue("name") ?? attrs.GetAttributeValue("class");
            var type = FindType(name) ?? throw new InflateException("Binary XML: error inflating class fragment " + name);
            var manager = _fragments ?? (Context as Android.Support.V4.App.FragmentActivity)?.SupportFragmentManager;
            manager?.AddFromLayout((Android.Support.V4.App.Fragment)Activator.CreateInstance(type), frame);
            return frame;
        }

        /// <summary>The .NET type of a layout tag: a bare Android name ("TextView"), a Java class name
        /// ("android.support.v7.widget.RecyclerView") or an app class written in lower-case namespace form.</summary>
        public static Type FindType(string tag)
        {
            if (tag == null) return null;
            var loaded = AppDomain.CurrentDomain.GetAssemblies();
            if (_types == null || _assemblies != loaded.Length)
            {
                _assemblies = loaded.Length;
                var all = new Dictionary<string, Type>();
                foreach (var asm in loaded)
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in types)
                        if (typeof(View).IsAssignableFrom(t) || typeof(Android.Support.V4.App.Fragment).IsAssignableFrom(t))
                            all.TryAdd(t.FullName.Replace('+', '.').ToLowerInvariant(), t);
                }
                _types = all;
            }
            var key = tag.ToLowerInvariant();
            foreach (var (java, dotnet) in Packages)
                if (key.StartsWith(java)) key = dotnet + key.Substring(java.Length);
            if (_types.TryGetValue(key, out var found)) return found;
            if (!key.Contains('.'))
                foreach (var p in BarePackages)
                    if (_types.TryGetValue(p + key, out found)) return found;
            var simple = "." + key.Split('.').Last();
            var matches = _types.Where(kv => kv.Key.EndsWith(simple)).Select(kv => kv.Value).Distinct().ToList();
            return matches.Count == 1 ? matches[0] : null;
        }
    }

    public class InflateException : Android.Util.AndroidRuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>The attributes of one layout element, by local name (the "android:" prefix dropped).</summary>
    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement _element;
        public XmlAttributeSet(XElement element) { _element = element; }

        public string GetAttributeValue(string ns, string name)
            => _element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        public int AttributeCount => _element.Attributes().Count();
    }
}
