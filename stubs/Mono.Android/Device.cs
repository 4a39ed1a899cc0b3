// Stand-in for the device: starts the launcher activity, keeps the stack of activities,
// shows the top screen as text and delivers taps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Webkit;
using Android.Widget;

namespace Android
{
    public static class Device
    {
        static readonly Stack<Activity> activities = new Stack<Activity>();

        public static Activity Top => activities.Peek();

        public static void Launch(Assembly app)
        {
            activities.Clear();
            Start(app.GetTypes().First(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        internal static void Start(Type type)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            activities.Push(activity);
            activity.Create();
        }

        /// <summary>
        /// Pops the activity without calling any lifecycle method on it, unlike Android, which
        /// pauses, stops and destroys the activity when back closes it.
        /// </summary>
        public static void Back() => activities.Pop();

        public static void Tap(int row) => Top.ContentView.Tree.OfType<ListView>().First().PerformItemClick(row);

        public static string Screen()
        {
            var screen = new StringBuilder("== " + Top.GetType().GetCustomAttribute<ActivityAttribute>().Label + "\n");
            foreach (var view in Top.ContentView.Tree)
                if (view is ListView list)
                    for (int i = 0; i < list.Adapter.Count; i++)
                        screen.Append(i + ": " + ((TextView)list.Adapter.GetView(i, null, list)).Text + "\n");
                else if (view is WebView web)
                    screen.Append("web: " + web.Url + "\n");
            return screen.ToString();
        }

        /// <summary>Reads "tap N" and "back" until the input ends, showing the screen after each.</summary>
        public static void Run(Assembly app, TextReader input)
        {
            Launch(app);
            Console.Write(Screen());
            for (string line; (line = input.ReadLine()) != null; Console.Write(Screen()))
                if (line.StartsWith("tap "))
                    Tap(int.Parse(line.Substring(4)));
                else if (line == "back")
                    Back();
        }
    }
}
