// Stand-in for an Android device's screen: prints the current activity, its shown views by Resource.Id name
// with type and text or state, list rows (built through the adapter's GetView), the top dialog with its
// title, message and buttons, and the toasts and the intents handed to other apps since the last screen.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace DeviceHost
{
    static class Screen
    {
        public static void Print(TextWriter o)
        {
            var current = Host.Current;
            o.WriteLine("activity " + (current == null ? "(none)" : current.GetType().Name));
            if (current?.ContentView != null) Views(o, current.ContentView, "  ");
            if (current != null)
                foreach (var f in current.FragmentManager.Fragments)
                {
                    o.WriteLine("  fragment " + Quote(f.Tag) + " " + f.GetType().Name + " in " + (IdName(f.ContainerId) ?? "-"));
                    var map = (f as Android.Gms.Maps.MapFragment)?.Map;
                    if (map != null) foreach (var m in map.Markers) o.WriteLine("    " + m);
                }
            foreach (var dialog in Host.Dialogs.ToArray())
            {
                o.WriteLine("dialog " + Quote(dialog.Title));
                var progress = dialog as ProgressDialog;
                if (progress != null) o.WriteLine("  message " + Quote(progress.Message));
                var alert = dialog as AlertDialog;
                if (alert != null) o.WriteLine("  buttons " + string.Join(" | ", alert.ButtonTexts));
                if (dialog.ContentView != null) Views(o, dialog.ContentView, "  ");
            }
            lock (Host.Toasts)
            {
                foreach (var t in Host.Toasts) o.WriteLine("toast " + Quote(t));
                Host.Toasts.Clear();
            }
            lock (Host.Handed)
            {
                foreach (var h in Host.Handed) o.WriteLine("handed to another app: " + h);
                Host.Handed.Clear();
            }
            o.WriteLine();
        }

        static void Views(TextWriter o, View root, string indent)
        {
            foreach (var v in Shown(root))
            {
                var line = Describe(v);
                if (line != null) o.WriteLine(indent + line);
                var list = v as AdapterView;
                if (list == null) continue;
                for (int i = 0; i < list.ChildCount; i++)
                    o.WriteLine(indent + "  [" + i + "] " + string.Join("  ", Shown(list.GetChildAt(i)).Select(Describe).Where(d => d != null)));
            }
        }

        /// <summary>The shown views under root, depth first; list rows only when asked (else left to their list).</summary>
        public static IEnumerable<View> Shown(View root, bool rows = false)
        {
            if (root == null || root.Visibility != ViewStates.Visible) yield break;
            yield return root;
            var group = root as ViewGroup;
            if (group == null || (root is AdapterView && !rows)) yield break;
            for (int i = 0; i < group.ChildCount; i++)
                foreach (var v in Shown(group.GetChildAt(i), rows)) yield return v;
        }

        public static string IdName(View v) { return v.Id == View.NoId ? null : IdName(v.Id); }

        static string IdName(int id)
        {
            string kind, name;
            return Host.TryGetResourceName(id, out kind, out name) && kind == "Id" ? name : null;
        }

        static string Describe(View v)
        {
            var id = IdName(v);
            string state = null;
            var compound = v as CompoundButton;
            var text = v as TextView;
            if (compound != null) state = (compound.Checked ? "[x] " : "[ ] ") + Quote(compound.Text);
            else if (text != null) state = Quote(text.Text) + (string.IsNullOrEmpty(text.Text) && text.Hint != null ? " hint " + Quote(text.Hint) : "");
            else if (v is Spinner) state = Quote(((Spinner)v).SelectedItem?.ToString());
            else if (v is AdapterView) state = ((AdapterView)v).ChildCount + " rows";
            else if (v is DatePicker) { var d = (DatePicker)v; state = d.Year + "-" + (d.Month + 1) + "-" + d.DayOfMonth; }
            else if (v is TimePicker) { var t = (TimePicker)v; state = t.CurrentHour.IntValue() + ":" + t.CurrentMinute.IntValue().ToString("00"); }
            else if (v is Android.Webkit.WebView) { var w = (Android.Webkit.WebView)v; state = Quote(w.Url ?? (w.Data == null ? null : "(page " + w.Data.Length + " chars)")); }
            else if (v is ViewGroup || id == null) return null;
            if (id == null && (text == null || string.IsNullOrEmpty(text.Text))) return null;
            return (id ?? "-") + " " + v.GetType().Name + (state == null ? "" : " " + state) + (v.Enabled ? "" : " (disabled)");
        }

        static string Quote(string s) { return s == null ? "\"\"" : "\"" + s.Replace("\n", "\\n") + "\""; }
    }
}
