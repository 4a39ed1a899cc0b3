/*
 * Shows one item's page full screen by loading into a WebView the link that videoFragment saves
 * through ABPUtil under the "Content" key just before starting this activity.
 */
using Android.App;
using Android.OS;
using Android.Webkit;

namespace appbox
{
    [Activity(Label = "ViewActivity")]
    public class ViewActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WebViewLayout);
            var webview = FindViewById<WebView>(Resource.Id.webview);
            // Scripts may run and file URLs may load, but a page opened from a file URL may not
            // read other files or reach other origins.
            webview.Settings.JavaScriptEnabled = true;
            webview.Settings.AllowFileAccessFromFileURLs = false;
            webview.Settings.AllowFileAccess = true;
            webview.Settings.AllowUniversalAccessFromFileURLs = false;
            // Setting a WebViewClient before LoadUrl keeps links the page follows inside this
            // WebView instead of handing them to another app.
            webview.SetWebViewClient(new abpWebClient(this));
            webview.LoadUrl(ABPUtil.GetABPLink("Content"));

        }


        public class abpWebClient : WebViewClient
        {
            private readonly Activity mainactivity;
            public abpWebClient(Activity mainactivity)
            {
                this.mainactivity = mainactivity;
            }
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
            }
        }

    }
}
