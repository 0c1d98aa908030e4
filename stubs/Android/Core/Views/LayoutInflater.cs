// Stand-in for the Android platform: Android.Views.LayoutInflater. Builds views from the app's layout XML
// (Resources/layout/<name>.xml next to the app assembly, the name found from the id in its class Resource).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace app = "http://schemas.android.com/apk/res-auto";

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; private set; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = resource == Android.Resource.Layout.SelectDialogItem ? new Android.Widget.TextView(Context) : Build(LoadLayout(resource).Root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static XDocument LoadLayout(int resource)
        {
            string kind, name;
            if (!Host.TryGetResourceName(resource, out kind, out name))
                throw new InvalidOperationException("No layout resource with id " + resource);
            var dir = Path.Combine(Host.ResourcesDirectory, "layout");
            var path = Path.Combine(dir, name + ".xml");
            if (!File.Exists(path) && Directory.Exists(dir)) // resource file names are matched without case, as the build tools do
                path = Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileName(f), name + ".xml", StringComparison.OrdinalIgnoreCase)) ?? path;
            if (!File.Exists(path)) throw new FileNotFoundException("Layout file missing", path);
            return XDocument.Load(path);
        }

        View Build(XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                var layout = (string)element.Attribute("layout");
                var included = Build(LoadLayout(Host.GetResourceId("Layout", layout.Substring(layout.IndexOf('/') + 1))).Root);
                ApplyAttributes(included, element);
                return included;
            }
            var view = Create(element.Name.LocalName);
            ApplyAttributes(view, element);
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in element.Elements()) group.AddView(Build(child));
            return view;
        }

        View Create(string name)
        {
            var type = FindViewType(name);
            if (type == null) throw new InvalidOperationException("Unknown view class in layout: " + name);
            var ctor = type.GetConstructor(new[] { typeof(Context) });
            if (ctor == null) throw new InvalidOperationException("View class has no (Context) constructor: " + name);
            return (View)ctor.Invoke(new object[] { Context });
        }

        static Type FindViewType(string name)
        {
            // A merge element becomes a plain ViewGroup here, unlike Android, which adds its
            // children to the root and throws without one. A view element ignores its class
            // attribute.
            if (name == "view" || name == "merge") return typeof(ViewGroup);
            var own = typeof(View).Assembly;
            if (name.IndexOf('.') < 0)
                foreach (var ns in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
                {
                    var t = own.GetType(ns + name);
                    if (t != null) return t;
                }
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                var t = types.FirstOrDefault(x => x != null && typeof(View).IsAssignableFrom(x)
                    && (string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase) || x.Name == name));
                if (t != null) return t;
            }
            return null;
        }

        static void ApplyAttributes(View view, XElement element)
        {
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = Host.GetResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            var visibility = (string)element.Attribute(android + "visibility");
            if (visibility == "gone") view.Visibility = ViewStates.Gone;
            else if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            var enabled = (string)element.Attribute(android + "enabled");
            if (enabled == "false") view.Enabled = false;
            var own = element.Attributes().Where(a => a.Name.Namespace == app).ToDictionary(a => a.Name.LocalName, a => a.Value);
            if (own.Count > 0) view.AppAttributes = own; // an <include> keeps its root's
            view.LayoutParameters = new ViewGroup.LayoutParams( // from the parent: layout_width/height, else match/wrap
                Size(element, "layout_width", view.LayoutParameters?.Width ?? ViewGroup.LayoutParams.MatchParent),
                Size(element, "layout_height", view.LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent));
            view.ApplyLayoutAttributes(element.Attributes().Where(a => a.Name.Namespace == android)
                .ToDictionary(a => a.Name.LocalName, a => a.Value));
        }

        /// <summary>A layout size: match_parent/fill_parent, wrap_content or a number of dp/px/sp; else the default.</summary>
        static int Size(XElement element, string name, int absent)
        {
            var value = (string)element.Attribute(android + name);
            if (value == "match_parent" || value == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (value == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            int n;
            // Only the leading digits count and no unit is converted: "16dp" gives 16 and "1.5dp"
            // gives 1, where Android scales dp and sp by the display density.
            return value != null && int.TryParse(new string(value.TakeWhile(char.IsDigit).ToArray()), out n) ? n : absent;
        }
    }
}
