// Stand-in for Mono.Android's Views, Widget and Webkit members that appbox calls. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Views
{
    public class View
    {
        public int Id { get; set; }

        /// <summary>This view, then every view below it, depth first.</summary>
        internal virtual IEnumerable<View> Tree => new[] { this };

        public T FindViewById<T>(int id) where T : View => Tree.OfType<T>().FirstOrDefault(view => view.Id == id);
    }

    public class ViewGroup : View
    {
        public List<View> Children { get; } = new List<View>();

        internal override IEnumerable<View> Tree => base.Tree.Concat(Children.SelectMany(child => child.Tree));
    }

    /// <summary>
    /// Builds views from the app's Resources/layout/NAME.axml, NAME being the Resource.Layout field of the id.
    /// </summary>
    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Activity activity;

        internal LayoutInflater(Activity activity) => this.activity = activity;

        Type Resource(string kind) => activity.GetType().Assembly.GetTypes().First(type => type.FullName.EndsWith("Resource+" + kind));

        /// <summary>
        /// attachToRoot is ignored and the view is never added to root, unlike Android, which adds
        /// it to root when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = Resource("Layout").GetFields().First(field => (int)field.GetValue(null) == resource).Name;
            return Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".axml")), root);
        }

        View Build(XElement element, ViewGroup parent)
        {
            // An element naming no view type in this stub becomes a plain ViewGroup, unlike
            // Android, which fails to inflate a tag whose class it cannot find.
            var view = element.Name == "fragment"
                ? Attach((Fragment)Activator.CreateInstance(activity.GetType().Assembly.GetType((string)element.Attribute(android + "name"))), parent)
                : (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().FirstOrDefault(type => type.Name == element.Name.LocalName) ?? typeof(ViewGroup));
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)Resource("Id").GetField(id.Split('/')[1]).GetValue(null);
            foreach (var child in element.Elements())
                ((ViewGroup)view).Children.Add(Build(child, (ViewGroup)view));
            return view;
        }

        /// <summary>
        /// Attaches a fragment to this inflater's activity, as a &lt;fragment&gt; element does, and returns its view.
        /// </summary>
        public View Attach(Fragment fragment, ViewGroup container)
        {
            fragment.Activity = activity;
            fragment.OnCreate(null);
            return fragment.OnCreateView(this, container, null);
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) { }

        public string Text { get; set; }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; init; }
        }
    }

    public class ListView : AdapterView
    {
        public BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
    }

    public class WebViewClient
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    /// <summary>Renders nothing: keeps the URL it was asked to load and tells its client the page finished.</summary>
    public class WebView : View
    {
        WebViewClient client;

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        /// <summary>
        /// The client hears of the finished page before LoadUrl returns and without any loading,
        /// unlike Android, which loads the page asynchronously and reports later.
        /// </summary>
        public void LoadUrl(string url)
        {
            Url = url;
            client?.OnPageFinished(this, url);
        }
    }
}
