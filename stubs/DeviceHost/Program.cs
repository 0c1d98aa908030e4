// Stand-in for an Android device: loads the app assembly, runs its setup, starts the MainLauncher activity
// and then takes one command a line from standard input (see ../../README.md):
//   type <id> <text> | click <id or text> [n] | item <id> <n> | check <id or text> | sign <id> | dialog <button text> |
//   back | wait | screen | quit
// Ids are the names in the app's Resource.Id. The start settles first (as `wait`); between commands the posted
// UI work runs and lists lay out.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace DeviceHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DeviceHost <app assembly> [--data <folder>]");
                return 2;
            }
            var appPath = Path.GetFullPath(args[0]);
            var appDir = Path.GetDirectoryName(appPath);
            int data = Array.IndexOf(args, "--data");
            if (data > 0 && data + 1 < args.Length) Host.DataDirectory = Path.GetFullPath(args[data + 1]);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var file = Path.Combine(appDir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };

            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            Host.PrepareUiThread();
            Host.AppAssembly = Assembly.LoadFrom(appPath);
            var types = LoadableTypes(Host.AppAssembly);
            Run("setup", () => RunSetup(types));
            var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null) { Console.Error.WriteLine("no MainLauncher activity in " + appPath); return 1; }
            Run("start", () => Host.StartActivity(new Intent(Application.Context, launcher), null, -1));
            Run("start", () => Host.RunUntilIdle(500, 60000)); // the app's start settles, as `wait` does
            Settle();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "quit") break;
                Run(line, () => Command(line));
                Settle();
            }
            return 0;
        }

        static Type[] LoadableTypes(Assembly asm)
        {
            try { return asm.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>The app's Android setup: a class whose base is the MVVM library's MvxAndroidSetup; Initialize() runs it.</summary>
        static void RunSetup(Type[] types)
        {
            var setup = types.FirstOrDefault(t => !t.IsAbstract && Bases(t).Any(b => b.Name == "MvxAndroidSetup`1"));
            if (setup == null) return;
            setup.GetMethod("Initialize", Type.EmptyTypes).Invoke(Activator.CreateInstance(setup), null);
        }

        static System.Collections.Generic.IEnumerable<Type> Bases(Type t)
        {
            for (var b = t.BaseType; b != null; b = b.BaseType) yield return b;
        }

        static void Run(string what, Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine("error (" + what + "): " + e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>Runs the posted UI work and lays the lists out, as the device does between two taps.</summary>
        static void Settle()
        {
            Run("ui", () => Host.RunPending());
            Run("layout", Host.Layout);
            Run("ui", () => Host.RunPending());
        }

        static void Command(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string verb = parts[0], arg = parts.Length > 1 ? parts[1] : null, rest = parts.Length > 2 ? parts[2] : null;
            switch (verb)
            {
                case "type":
                    Enabled(Find<TextView>(arg)).Text = rest ?? "";
                    break;
                case "click":
                    Tap(Enabled(Nth(line.Substring(verb.Length).Trim())));
                    break;
                case "check":
                    Enabled(CheckBoxFor(line.Substring(verb.Length).Trim())).PerformClick();
                    break;
                case "sign":
                    Sign(Enabled(Find<View>(arg)));
                    break;
                case "item":
                    Item(Find<AdapterView>(arg), int.Parse(rest));
                    break;
                case "dialog":
                    PressDialogButton(line.Substring(verb.Length).Trim());
                    break;
                case "back":
                    Host.Back();
                    break;
                case "wait":
                    Host.RunUntilIdle(500, 60000);
                    break;
                case "screen":
                    Host.Layout();
                    Screen.Print(Console.Out);
                    break;
                default:
                    throw new ArgumentException("unknown command " + verb);
            }
        }

        static T Enabled<T>(T view) where T : View
        {
            if (!view.Enabled) throw new InvalidOperationException((Screen.IdName(view) ?? view.GetType().Name) + " is disabled");
            return view;
        }

        /// <summary>The check box with that id name or text, or else the one in the row of the shown view showing that
        /// text (a row's box built in code with no id or text, beside its label), as a user taps the row's box.</summary>
        static CompoundButton CheckBoxFor(string name)
        {
            try { return Find<CompoundButton>(name); }
            catch (ArgumentException)
            {
                var row = Find<TextView>(name).Parent as ViewGroup;
                var box = row == null ? null : Enumerable.Range(0, row.ChildCount).Select(row.GetChildAt).OfType<CompoundButton>().FirstOrDefault();
                return box ?? throw new ArgumentException("no CompoundButton beside " + name + " on the screen");
            }
        }

        /// <summary>The shown view with that id name or text; or, when that ends in a number that is not part of it,
        /// the n-th such view (e.g. a list row's button).</summary>
        static View Nth(string name)
        {
            try { return Find<View>(name); }
            catch (ArgumentException)
            {
                int cut = name.LastIndexOf(' '), n;
                if (cut < 0 || !int.TryParse(name.Substring(cut + 1), out n)) throw;
                return Find<View>(name.Substring(0, cut), n);
            }
        }

        /// <summary>A tap: a button takes it; any other view takes it when it listens for clicks, else it goes to the
        /// group around it (a row built in code, clicked through its label).</summary>
        static void Tap(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
                if (v.PerformClick() || v is Button) return;
        }

        /// <summary>A finger draws one stroke (down, moves, up) on the view, or on the view in it that takes touches,
        /// as a signature on a signature pad.</summary>
        static void Sign(View view)
        {
            float[] xs = { 40, 90, 140, 200, 260, 330, 400, 470, 560, 610 }, ys = { 120, 40, 130, 60, 120, 50, 125, 70, 110, 90 };
            for (int i = 0; i < xs.Length; i++)
            {
                var action = i == 0 ? MotionEventActions.Down : i == xs.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move;
                if (!view.DispatchTouchEvent(new MotionEvent(action, xs[i], ys[i])) && i == 0)
                    throw new ArgumentException((Screen.IdName(view) ?? view.GetType().Name) + " takes no touch");
            }
        }

        static void Item(AdapterView list, int position)
        {
            var spinner = list as Spinner;
            if (spinner != null) { spinner.SetSelection(position); spinner.LayoutRows(); return; }
            list.LayoutRows();
            var adapter = ((AdapterView<IListAdapter>)list).Adapter;
            if (adapter == null || position < 0 || position >= adapter.Count) throw new ArgumentException("no row " + position);
            list.PerformItemClick(list.GetChildAt(position), position, adapter.GetItemId(position));
        }

        static void PressDialogButton(string text)
        {
            var dialog = Host.Dialogs.LastOrDefault();
            if (dialog == null) throw new InvalidOperationException("no dialog shows");
            if ((dialog as AlertDialog)?.PressButton(text) == true) return;
            var button = Screen.Shown(dialog.ContentView).OfType<Button>()
                .FirstOrDefault(b => string.Equals(b.Text?.Trim(), text, StringComparison.OrdinalIgnoreCase) || Screen.IdName(b) == text);
            if (button == null) throw new ArgumentException("the dialog has no button " + text);
            button.PerformClick();
        }

        /// <summary>The n-th shown view with that id name (the top dialog first), or else one showing that text.</summary>
        static T Find<T>(string name, int n = 0) where T : View
        {
            var roots = Host.Dialogs.Select(d => d.ContentView).Reverse().Concat(new[] { Host.Current?.ContentView }).Where(r => r != null);
            var dialogOnTop = Host.Dialogs.Count > 0;
            foreach (var root in dialogOnTop ? roots.Take(1) : roots)
            {
                var shown = Screen.Shown(root, true).OfType<T>().ToList();
                var byId = shown.Where(v => Screen.IdName(v) == name).ToList();
                if (byId.Count > n) return byId[n];
                var byText = shown.Where(v => (v as TextView)?.Text?.Trim() == name).ToList();
                if (byText.Count > n) return byText[n];
            }
            throw new ArgumentException("no " + typeof(T).Name + " " + name + " on the screen");
        }
    }
}
