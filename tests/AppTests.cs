using System;
using System.IO;
using Android;
using Android.OS;
using Android.Webkit;
using Xunit;

namespace appbox.Tests
{
    /// <summary>One class, as the device's state is shared.</summary>
    public class AppTests
    {
        /// <summary>
        /// This is the assembly in which Device.Launch looks for the activity marked MainLauncher.
        /// </summary>
        static readonly System.Reflection.Assembly App = typeof(MainActivity).Assembly;

        [Fact]
        public void ListShowsFashionThenCookingThenTips()
        {
            // Launch clears the activity stack first, so the result doesn't depend on what earlier
            // tests left there.
            Device.Launch(App);
            Assert.Equal("== appbox\n0: Autumn layers (4:12)\n1: Choosing a scarf (1:58)\n2: Quick omelette (5:30)\n"
                + "3: Tomato soup (6:15)\n4: Packing light (2:40)\n5: Ironing a shirt (3:05)\n", Device.Screen());
        }

        [Fact]
        public void AssetWithoutFashionShowsNoRows()
        {
            var asset = Path.Combine(AppContext.BaseDirectory, "Assets", "videojson.json");
            var json = File.ReadAllText(asset);
            // Replaces the shipped asset with only empty Tips and Cooking arrays, so the screen
            // must be the title line alone. The finally block restores the file so later tests
            // still see the six rows.
            File.WriteAllText(asset, "{\"Tips\": [], \"Cooking\": []}");
            try
            {
                Device.Launch(App);
                Assert.Equal("== appbox\n", Device.Screen());
            }
            finally
            {
                File.WriteAllText(asset, json);
            }
        }

        [Fact]
        public void TapOpensTheLastTappedEntrysPage()
        {
            Device.Launch(App);
            Device.Tap(1);
            // Back pops the activity opened by the first tap, so Tap(4) hits the list again. This
            // leaves a single ViewActivity on top.
            Device.Back();
            Device.Tap(4);
            Assert.IsType<ViewActivity>(Device.Top);
            Assert.Equal("https://example.com/videos/1", Device.Top.FindViewById<WebView>(Resource.Id.webview).Url);
        }

        [Fact]
        public void WebViewFragmentLoadsTheContentArgumentOnly()
        {
            Device.Launch(App);
            var arguments = new Bundle();
            arguments.PutString("Content", "https://example.com/videos/2");
            // Attach sets the fragment's activity and runs its OnCreate and OnCreateView with no
            // layout around it, passing the URL under the Content key.
            var shown = Device.Top.LayoutInflater.Attach(new webviewfrangment { Arguments = arguments }, null);
            Assert.Equal("https://example.com/videos/2", shown.FindViewById<WebView>(Resource.Id.webview).Url);
            // When the fragment has no Arguments, Url stays null, which means LoadUrl was never
            // called.
            var empty = Device.Top.LayoutInflater.Attach(new webviewfrangment(), null);
            Assert.Null(empty.FindViewById<WebView>(Resource.Id.webview).Url);
        }
    }
}
