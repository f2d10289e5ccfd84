// Stands in for the Android resource system (aapt's compiled resources and the resource table): maps the app's
// generated Resource ids to resource names and reads the app's layout and values XML (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Runtime
{
    public static class ResourceRegistry
    {
        static readonly Dictionary<int, (string kind, string name)> _names = new Dictionary<int, (string, string)>();
        static readonly Dictionary<(string kind, string name), int> _ids = new Dictionary<(string, string), int>();
        static readonly Dictionary<(string kind, string name), string> _values = new Dictionary<(string, string), string>();
        static readonly List<Func<string, string, XDocument>> _sources = new List<Func<string, string, XDocument>>();
        static readonly HashSet<Type> _registered = new HashSet<Type>();

        /// <summary>The app's AndroidManifest.xml, when its resources directory has one.</summary>
        public static XDocument Manifest { get; private set; }

        static readonly Dictionary<string, string> _kinds = new Dictionary<string, string>
        {
            ["Animation"] = "anim", ["Dimension"] = "dimen", ["Attribute"] = "attr", ["Boolean"] = "bool",
        };

        /// <summary>
        /// Registers an app's generated Resource class (nested classes Layout, Id, String, Drawable, … holding
        /// const/static int fields) and where its XML lives: a directory holding layout/, values/, menu/, … or,
        /// when null, the XML files embedded in the class's assembly (any manifest name ending in
        /// "layout.NAME.xml" or "layout/NAME.xml").
        /// </summary>
        public static void Register(Type resourceClass, string resourcesDirectory = null)
        {
            if (!_registered.Add(resourceClass)) return;
            foreach (var nested in resourceClass.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
            {
                var kind = _kinds.TryGetValue(nested.Name, out var k) ? k : nested.Name.ToLowerInvariant();
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    var id = (int)f.GetValue(null);
                    _names[id] = (kind, f.Name);
                    _ids[(kind, f.Name)] = id;
                }
            }
            if (resourcesDirectory != null)
                _sources.Add((kind, name) =>
                {
                    var path = Directory.Exists(resourcesDirectory)
                        ? Directory.GetDirectories(resourcesDirectory, kind + "*").Select(d => Path.Combine(d, name + ".xml")).FirstOrDefault(File.Exists)
                        : null;
                    return path == null ? null : XDocument.Load(path);
                });
            else
            {
                var asm = resourceClass.Assembly;
                var all = asm.GetManifestResourceNames();
                _sources.Add((kind, name) =>
                {
                    var res = all.FirstOrDefault(r => r.EndsWith("/" + kind + "/" + name + ".xml") || r.EndsWith("." + kind + "." + name + ".xml"));
                    if (res == null) return null;
                    using var s = asm.GetManifestResourceStream(res);
                    return XDocument.Load(s);
                });
                foreach (var res in all.Where(r => r.Contains("values") && r.EndsWith(".xml")))
                    using (var s = asm.GetManifestResourceStream(res)) ReadValues(XDocument.Load(s));
            }
            var manifest = resourcesDirectory == null ? null : Path.Combine(resourcesDirectory, "AndroidManifest.xml");
            if (File.Exists(manifest)) Manifest = XDocument.Load(manifest);
            if (resourcesDirectory != null && Directory.Exists(resourcesDirectory))
                foreach (var dir in Directory.GetDirectories(resourcesDirectory, "values*").OrderBy(d => d.Length))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        ReadValues(XDocument.Load(file));
        }

        static void ReadValues(XDocument doc)
        {
            foreach (var e in doc.Root?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var name = ((string)e.Attribute("name"))?.Replace('.', '_');
                if (name == null) continue;
                var kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") ?? "item" : e.Name.LocalName;
                _values.TryAdd((kind, name), e.Value);
            }
        }

        /// <summary>Registers the Resource class of the assembly (a type named Resource with a nested Layout class),
        /// with its XML from <paramref name="resourcesDirectory"/>, else from a "Resources" folder beside the
        /// assembly, else embedded in it.</summary>
        public static void RegisterAssembly(Assembly assembly, string resourcesDirectory = null)
        {
            var res = assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            var beside = Path.Combine(Path.GetDirectoryName(assembly.Location), "Resources");
            if (res != null) Register(res, resourcesDirectory ?? (Directory.Exists(beside) ? beside : null));
        }

        public static int GetId(string kind, string name) => _ids.TryGetValue((kind, name), out var id) ? id : 0;

        public static string GetName(int id) => _names.TryGetValue(id, out var n) ? n.name : null;

        public static string GetKind(int id) => _names.TryGetValue(id, out var n) ? n.kind : null;

        /// <summary>The id of a reference such as "@+id/name" or "@string/name" (0 if unknown).</summary>
        public static int Resolve(string reference)
        {
            if (reference == null || !reference.StartsWith("@")) return 0;
            var parts = reference.TrimStart('@').Replace("+", "").Split('/');
            return parts.Length == 2 ? GetId(parts[0].Split(':').Last(), parts[1]) : 0;
        }

        /// <summary>A value from values/*.xml ("string", "color", "dimen", …), following "@kind/name" references.</summary>
        public static string GetValue(string kind, string name)
        {
            for (int depth = 0; depth < 8 && _values.TryGetValue((kind, name), out var v); depth++)
            {
                if (!v.StartsWith("@")) return v;
                var parts = v.TrimStart('@').Split('/');
                if (parts.Length != 2) return v;
                (kind, name) = (parts[0], parts[1]);
            }
            return null;
        }

        public static string GetValue(int id) => _names.TryGetValue(id, out var n) ? GetValue(n.kind, n.name) : null;

        /// <summary>The XML of a layout, menu, … resource by id; null when it is not there.</summary>
        public static XDocument LoadXml(int id)
        {
            if (!_names.TryGetValue(id, out var n)) return null;
            foreach (var source in _sources)
            {
                var doc = source(n.kind, n.name);
                if (doc != null) return doc;
            }
            return null;
        }
    }

    /// <summary>Stands in for Xamarin's ResourceIdManager: ids here are the compile-time constants, nothing to update.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
