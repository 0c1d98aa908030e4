// Stand-in for the Android platform: the device side that Android itself runs (no Android type of that
// name exists). It keeps the activity stack, starts and finishes activities with their lifecycle, keeps
// the UI queue that RunOnUiThread and the UI synchronization context post to, what dialogs and toasts
// were shown, and the app's web requests still unanswered. The device host (stubs/DeviceHost) drives it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static class Host
    {
        static readonly List<KeyValuePair<DateTime, Action>> queue = new List<KeyValuePair<DateTime, Action>>();
        static int uiThreadId = Thread.CurrentThread.ManagedThreadId;

        /// <summary>The activities started and not finished, the current one last.</summary>
        public static readonly List<Activity> Activities = new List<Activity>();

        /// <summary>Dialogs shown and not dismissed, the top one last.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();

        /// <summary>Toast texts shown since the host last took them.</summary>
        public static readonly List<string> Toasts = new List<string>();

        /// <summary>The intents handed to other apps since the host last took them (action, data, type).</summary>
        public static readonly List<string> Handed = new List<string>();

        /// <summary>The app's assembly: its class Resource names the ids, its folder holds Resources/.</summary>
        public static Assembly AppAssembly
        {
            get { return appAssembly; }
            set { appAssembly = value; names = null; } // the ids are read again from the new app's Resource
        }
        static Assembly appAssembly;

        /// <summary>The device's own storage (shared preferences, shared storage): "device-data" beside the app unless set.</summary>
        public static string DataDirectory
        {
            get
            {
                return dataDirectory ?? System.IO.Path.Combine(AppDirectory, "device-data");
            }
            set { dataDirectory = value; }
        }
        static string dataDirectory;

        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();

        /// <summary>Creates the service the intent names (once) and runs its OnCreate.</summary>
        internal static void StartService(Intent intent)
        {
            if (!IsUiThread) { Post(() => StartService(intent)); return; }
            lock (services) if (services.ContainsKey(intent.ComponentType)) return;
            var service = (Service)Activator.CreateInstance(intent.ComponentType);
            lock (services) services[intent.ComponentType] = service;
            service.OnCreate();
        }

        public static Activity Current { get { lock (Activities) return Activities.Count > 0 ? Activities[Activities.Count - 1] : null; } }

        public static bool IsUiThread { get { return Thread.CurrentThread.ManagedThreadId == uiThreadId; } }

        /// <summary>Makes the calling thread the UI thread, with a synchronization context that posts to the UI queue;
        /// the app's web requests are kept from then on.</summary>
        public static void PrepareUiThread()
        {
            uiThreadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            WebRequest.RegisterPrefix("http://", new WebRequests());
            WebRequest.RegisterPrefix("https://", new WebRequests());
        }

        public static void Post(Action action, long delayMillis = 0)
        {
            lock (queue)
            {
                queue.Add(new KeyValuePair<DateTime, Action>(DateTime.UtcNow.AddMilliseconds(delayMillis), action));
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Runs on the UI thread: at once when called there, else posted.</summary>
        public static void RunOnUi(Action action)
        {
            if (IsUiThread) action(); else Post(action);
        }

        static void Send(Action action)
        {
            if (IsUiThread) { action(); return; }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
                if (error != null) throw new TargetInvocationException(error);
            }
        }

        /// <summary>Runs the posted work that is due; returns how many items ran.</summary>
        public static int RunPending()
        {
            int ran = 0;
            while (true)
            {
                Action next = null;
                lock (queue)
                {
                    var now = DateTime.UtcNow;
                    int i = queue.FindIndex(p => p.Key <= now);
                    if (i >= 0) { next = queue[i].Value; queue.RemoveAt(i); }
                }
                if (next == null) return ran;
                next();
                ran++;
            }
        }

        static bool PoolBusy()
        {
            int workers, io, maxWorkers, maxIo;
            ThreadPool.GetAvailableThreads(out workers, out io);
            ThreadPool.GetMaxThreads(out maxWorkers, out maxIo);
            if (workers < maxWorkers || io < maxIo) { Thread.Sleep(10); return true; }
            return false;
        }

        /// <summary>A frame: the lists on the screen (current activity and shown dialogs) lay out their rows.</summary>
        public static void Layout()
        {
            var current = Current;
            if (current?.ContentView != null) Layout(current.ContentView);
            Dialog[] dialogs;
            lock (Dialogs) dialogs = Dialogs.ToArray();
            foreach (var d in dialogs) if (d.ContentView != null) Layout(d.ContentView);
        }

        static void Layout(Android.Views.View view)
        {
            if (view.Visibility != Android.Views.ViewStates.Visible) return;
            (view as Android.Widget.AdapterView)?.LayoutRows();
            var group = view as Android.Views.ViewGroup;
            if (group != null) foreach (var child in group.children.ToArray()) Layout(child);
        }

        /// <summary>Runs posted work until, for quietMillis, none has come, no pool thread was busy and the app's
        /// other threads used little processor time, and then no web request of the app is on its way (or until
        /// timeoutMillis have passed).</summary>
        public static void RunUntilIdle(int quietMillis, int timeoutMillis)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            var quietSince = DateTime.UtcNow;
            var cpuAtQuiet = ProcessorTime();
            while (DateTime.UtcNow < end)
            {
                if (RunPending() > 0 || PoolBusy()) { quietSince = DateTime.UtcNow; cpuAtQuiet = ProcessorTime(); continue; }
                var quiet = (DateTime.UtcNow - quietSince).TotalMilliseconds;
                if (quiet >= quietMillis)
                {
                    if ((ProcessorTime() - cpuAtQuiet).TotalMilliseconds < quiet / 4 && !WebRequests.Unanswered()) return;
                    quietSince = DateTime.UtcNow; cpuAtQuiet = ProcessorTime();
                }
                lock (queue) Monitor.Wait(queue, 20);
            }
        }

        /// <summary>The app's web requests (SOAP calls, web clients: all made by WebRequest.Create), each kept until answered.</summary>
        class WebRequests : IWebRequestCreate
        {
            static readonly List<WeakReference> made = new List<WeakReference>();

            public WebRequest Create(Uri uri)
            {
                var request = WebRequest.CreateHttp(uri); // the platform's own request for the scheme
                lock (made) made.Add(new WeakReference(request));
                return request;
            }

            /// <summary>Whether a request is on its way: held and not answered. One that failed before it was sent
            /// is let go by the app, so a collection drops it.</summary>
            public static bool Unanswered()
            {
                if (Count() == 0) return false;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return Count() > 0;
            }

            static int Count()
            {
                lock (made)
                {
                    made.RemoveAll(w => (w.Target as HttpWebRequest)?.HaveResponse != false);
                    return made.Count;
                }
            }
        }

        static TimeSpan ProcessorTime() { return System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime; }

        /// <summary>An app's start request: checked now (an implicit intent goes to another app, see OtherApp), run from the UI queue.</summary>
        internal static void RequestStart(Intent intent, Activity caller, int requestCode)
        {
            var type = intent.ComponentType ?? OtherApp.For(intent);
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
                throw new ActivityNotFoundException("No Activity found to handle " + intent.Action); // no mail app here
            Post(() => StartActivity(intent, caller, requestCode, type));
        }

        /// <summary>Creates the activity the intent names (or the given one) and runs it to resumed; the one below pauses before and stops after.</summary>
        public static Activity StartActivity(Intent intent, Activity caller, int requestCode, Type type = null)
        {
            var below = Current;
            if (below != null && below.resumed) { below.resumed = false; below.OnPause(); }
            var activity = (Activity)Activator.CreateInstance(type ?? intent.ComponentType, true);
            activity.Intent = intent;
            activity.caller = caller;
            activity.requestCode = requestCode;
            lock (Activities) Activities.Add(activity);
            activity.OnCreate(null);
            if (activity.IsFinishing) return activity;
            activity.started = true; activity.OnStart();
            activity.resumed = true; activity.OnResume();
            if (below != null && below.started && !below.IsFinishing) { below.started = false; below.OnStop(); }
            return activity;
        }

        /// <summary>Takes a finished activity off the stack: it pauses, the one below gets the result and resumes, then it stops and is destroyed.</summary>
        internal static void Finished(Activity activity)
        {
            bool wasTop = activity == Current;
            lock (Activities) { if (!Activities.Remove(activity)) return; }
            if (activity.resumed) { activity.resumed = false; activity.OnPause(); }
            var top = Current;
            if (wasTop && top != null)
            {
                if (activity.caller == top && activity.requestCode >= 0)
                    top.OnActivityResult(activity.requestCode, activity.resultCode, activity.resultData);
                if (!top.started) { top.OnRestart(); top.started = true; top.OnStart(); }
                if (!top.resumed) { top.resumed = true; top.OnResume(); }
            }
            if (activity.started) { activity.started = false; activity.OnStop(); }
            activity.OnDestroy();
            Dialog[] shown;
            lock (Dialogs) shown = Dialogs.ToArray();
            foreach (var d in shown) if (d.Context == activity) d.Dismiss(); // its windows go with it
        }

        /// <summary>The back key: closes the top dialog, or tells the current activity.</summary>
        public static void Back()
        {
            Dialog dialog = null;
            lock (Dialogs) if (Dialogs.Count > 0) dialog = Dialogs[Dialogs.Count - 1];
            if (dialog != null) { if (dialog.cancelable) dialog.Cancel(); return; }
            Current?.DispatchBack();
        }

        static Dictionary<int, KeyValuePair<string, string>> names;

        /// <summary>The kind (Layout, Id, String, ...) and name of a resource id, from the app's class Resource.</summary>
        public static bool TryGetResourceName(int id, out string kind, out string name)
        {
            if (names == null)
            {
                var map = new Dictionary<int, KeyValuePair<string, string>>();
                foreach (var resource in AppTypes("Resource"))
                    foreach (var nested in resource.GetNestedTypes())
                        foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                            if (field.FieldType == typeof(int))
                                map[(int)field.GetValue(null)] = new KeyValuePair<string, string>(nested.Name, field.Name);
                names = map;
            }
            KeyValuePair<string, string> found;
            bool ok = names.TryGetValue(id, out found);
            kind = found.Key; name = found.Value;
            return ok;
        }

        /// <summary>The id of a named resource of a kind (Id, Layout, ...), or 0.</summary>
        public static int GetResourceId(string kind, string name)
        {
            foreach (var resource in AppTypes("Resource"))
            {
                var field = resource.GetNestedType(kind)?.GetField(name);
                if (field != null) return (int)field.GetValue(null);
            }
            return 0;
        }

        /// <summary>The folder holding the app's Resources/ (next to the app assembly).</summary>
        public static string ResourcesDirectory { get { return System.IO.Path.Combine(AppDirectory, "Resources"); } }

        /// <summary>The app assembly's own folder: where it was loaded from (a test runner's shadow copy has only the dll).</summary>
        public static string AppDirectory
        {
            get
            {
                var asm = AppAssembly ?? Assembly.GetEntryAssembly() ?? typeof(Host).Assembly;
                var codeBase = asm.CodeBase;
                var path = !string.IsNullOrEmpty(codeBase) && codeBase.StartsWith("file:") ? new Uri(codeBase).LocalPath : asm.Location;
                return System.IO.Path.GetDirectoryName(path);
            }
        }

        static IEnumerable<Type> AppTypes(string name)
        {
            if (AppAssembly == null) yield break;
            Type[] types;
            try { types = AppAssembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
            foreach (var t in types)
                if (t != null && t.Name == name && !t.IsNested) yield return t;
        }

        class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { Host.Post(() => d(state)); }

            public override void Send(SendOrPostCallback d, object state) { Host.Send(() => d(state)); }

            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
