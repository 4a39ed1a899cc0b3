// Stand-in for Mono.Android's App, Content, OS and Runtime members that appbox calls.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        internal View ContentView;

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void Create() => OnCreate(null);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => ContentView.FindViewById<T>(id);

        /// <summary>
        /// Creates the activity and runs its OnCreate before StartActivity returns, unlike Android,
        /// which starts the new activity later from its main loop.
        /// </summary>
        public void StartActivity(Intent intent) => Device.Start(intent.ActivityType);
    }

    public class Fragment
    {
        public Activity Activity { get; internal set; }
        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }
}

namespace Android.Content
{
    public class Context
    {
        public AssetManager Assets { get; } = new AssetManager();
    }

    public class Intent
    {
        internal readonly Type ActivityType;

        public Intent(Context packageContext, Type type) => ActivityType = type;
    }
}

namespace Android.Content.Res
{
    /// <summary>Opens the files under Assets/ in the output folder.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void PutString(string key, string value) => strings[key] = value;

        public string GetString(string key) => strings.TryGetValue(key, out var value) ? value : null;
    }
}

namespace Android.Runtime
{
    public class JavaList<T> : List<T> { }
}
