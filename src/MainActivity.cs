using Android.App;
using Android.OS;

namespace appbox
{
    /// <summary>
    /// The launcher: its layout holds videoFragment.
    /// </summary>
    [Activity(Label = "appbox", MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);
        }
    }
}
