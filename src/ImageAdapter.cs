/*
 * Feeds a list from the JavaList it is given, so Count, the indexer and each row read that list
 * when they are called. GetView reuses convertView when it is a TextView rather than making a new
 * one.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using appbox.Models;

namespace appbox
{
    /// <summary>
    /// One row per entry: a TextView with its Title and Duration.
    /// </summary>
    public class ImageAdapter : BaseAdapter<Datamodels>
    {
        readonly Activity context;
        readonly JavaList<Datamodels> items;

        public ImageAdapter(Activity context, JavaList<Datamodels> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Datamodels this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = convertView as TextView ?? new TextView(context);
            // With Title "Autumn layers" and Duration "4:12" the row reads "Autumn layers (4:12)",
            // as the tests expect.
            row.Text = items[position].Title + " (" + items[position].Duration + ")";
            return row;
        }
    }
}
