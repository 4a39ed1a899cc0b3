/*
 * Lists videos from the bundled videojson.json asset and opens the tapped one in ViewActivity.
 * OnCreateView inflates the list, and GetData parses the asset into a VideoMainModel. AddData
 * flattens that model's Fashion, Cooking and Tips lists into one JavaList, which both ImageAdapter
 * and the click handler use. A click stores the item's Content link through ABPUtil under the
 * "Content" key, and ViewActivity reads it back after it starts.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using appbox.Models;
using Newtonsoft.Json;
using System;
using System.IO;

namespace appbox
{
    public class videoFragment : Fragment
    {
        View mContentView;
        ListView lv;
        ImageAdapter imgadp;

        Android.Runtime.JavaList<Datamodels> Data;
        VideoMainModel imageList;
        Activity activity;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
             
                mContentView = inflater.Inflate(Resource.Layout.videoListLayout, container, false);
                 
                    lv = mContentView.FindViewById<ListView>(Resource.Id.listview);
                              // This must be set before GetData runs, because GetData opens the
                              // asset through this activity.
                              activity = Activity;
                   
                        imgadp = new ImageAdapter(activity, GetData());
                              lv.Adapter = imgadp;
                              lv.ItemClick += lv_itemclick;
                   

            return mContentView;

        }

        private void lv_itemclick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Data holds the list handed to the adapter, so the clicked position indexes it
            // directly. The link is saved before StartActivity so ViewActivity can find it.
            ABPUtil.SaveABPLink("Content", Data[e.Position].Content);
            Intent viewintent = new Intent(Activity, typeof(ViewActivity));
            StartActivity(viewintent);

        }

        private Android.Runtime.JavaList<Datamodels> GetData()
        {

            // Data starts empty. If the asset can't be opened or parsed, or a category list is
            // missing and AddData throws, the exception is caught and this empty list is returned.
            Data = new JavaList<Datamodels>();

            try
            {

                using StreamReader sr = new StreamReader(activity.Assets.Open("videojson.json"));
                imageList = JsonConvert.DeserializeObject<VideoMainModel>(sr.ReadToEnd());

                Data = AddData();
            }
            catch (Exception)
            {
            }

            return Data;
        }

        /// <summary>
        /// Copies only ID, both thumbnails, title, content link and duration, leaving the other
        /// fields null, and tags each copy with its category. The order is all Fashion items, then
        /// Cooking, then Tips: with 2 Fashion and 3 Cooking items, position 3 is the second Cooking
        /// item.
        /// </summary>
        private Android.Runtime.JavaList<Datamodels> AddData()
        {
            Android.Runtime.JavaList<Datamodels> Data = new JavaList<Datamodels>();

            foreach (var item in imageList.Fashion)
            {
                var Fashion = new Datamodels();
                Fashion.ID = item.ID;
                Fashion.Thumbnail = item.Thumbnail;
                Fashion.Thumbnail_Large = item.Thumbnail_Large;
                Fashion.Title = item.Title;
                Fashion.Content = item.Content;
                Fashion.Duration = item.Duration;
                Fashion.type = "Fashion";


                Data.Add(Fashion);
            }
            foreach (var item in imageList.Cooking)
            {
                var Cooking = new Datamodels();
                Cooking.ID = item.ID;
                Cooking.Thumbnail = item.Thumbnail;
                Cooking.Thumbnail_Large = item.Thumbnail_Large;
                Cooking.Title = item.Title;
                Cooking.Content = item.Content;
                Cooking.Duration = item.Duration;
                Cooking.type = "Cooking";


                Data.Add(Cooking);
            }
            foreach (var item in imageList.Tips)
            {
                var Tips = new Datamodels();
                Tips.ID = item.ID;
                Tips.Thumbnail = item.Thumbnail;
                Tips.Thumbnail_Large = item.Thumbnail_Large;
                Tips.Title = item.Title;
                Tips.Content = item.Content;
                Tips.Duration = item.Duration;
                Tips.type = "Tips";


                Data.Add(Tips);
            }

            return Data;
        }
    }
}
