/*
 * Fragment that shows the web page whose address arrives in its arguments under the "Content" key,
 * using the same WebView settings as ViewActivity.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace appbox
{
    public class webviewfrangment : Fragment
    {
        View mContentView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mContentView = inflater.Inflate(Resource.Layout.WebViewLayout, container, false);


            // Without arguments, the layout is returned unchanged and the WebView loads nothing.
            if (Arguments != null)
            {
                var webview = mContentView.FindViewById<WebView>(Resource.Id.webview);
                webview.Settings.JavaScriptEnabled = true;
                // File URLs may load, but a page opened from one may not read other files or reach
                // other origins.
                webview.Settings.AllowFileAccessFromFileURLs = false;
                webview.Settings.AllowFileAccess = true;
                webview.Settings.AllowUniversalAccessFromFileURLs = false;
                // Setting a client keeps navigation inside this WebView. The client is given the
                // host activity.
                webview.SetWebViewClient(new abpWebClient(Activity));
                webview.LoadUrl(Arguments.GetString("Content"));
            }
            return mContentView;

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
