/*
 * Supplies the rows of an Android list of activity log entries from a BelriniaActivityList. Count
 * and the indexer read straight from that list. GetView inflates a row through the MvvmCross
 * view's BindingInflate and caches its four TextViews in a ViewHolder, which is stored on the row
 * as a tag keyed by the layout id so a recycled row skips the lookups.
 */
using System;
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
	public class ActivityLogAdapter : BaseAdapter<BelriniaActivity>
	{
		BelriniaActivityList items;
		IMvxAndroidView objactivity;

		public ActivityLogAdapter(IMvxAndroidView objactivity, BelriniaActivityList items) : base()
		{
			this.objactivity = objactivity;
			this.items = items;
		}

		public override long GetItemId(int position)
		{
			// The row id is the position itself, not a value taken from the item.
			return position;
		}

		public override BelriniaActivity this[int position] { get { return items[position]; } }

		public override int Count
		{
			get { return items.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			BelriniaActivity item = items[position];
			ViewHolder holder = null;

			var view = convertView;
			if (view == null) // no view to re-use, create new
			{
				holder = new ViewHolder();

				view = objactivity.BindingInflate(Resource.Layout.row_activity_design, null);
				holder.txt_dt = view.FindViewById<TextView>(Resource.Id.txt_dt);
				holder.txt_category = view.FindViewById<TextView>(Resource.Id.txt_category);
				holder.txt_acttype = view.FindViewById<TextView>(Resource.Id.txt_acttype);
				holder.txt_summary = view.FindViewById<TextView>(Resource.Id.txt_summary);

				// The layout id is the tag key, so the recycled branch must read it back with that
				// same key.
				view.SetTag(Resource.Layout.row_activity_design, holder);
			}
			else
			{
				holder = (ViewHolder)convertView.GetTag(Resource.Layout.row_activity_design);
			}

			// DateTime.MinValue means no date and shows blank; other dates show month-day-year and
			// 24-hour time.
			holder.txt_dt.Text = item.ActivityDttm != DateTime.MinValue ? item.ActivityDttm.ToString("MM-dd-yyyy HH:mm") : "";
			holder.txt_category.Text = !String.IsNullOrEmpty(item.CategoryDesc) ? item.CategoryDesc : "";
			holder.txt_acttype.Text = !String.IsNullOrEmpty(item.ActivityDesc)? item.ActivityDesc : "";
			holder.txt_summary.Text = !String.IsNullOrEmpty(item.Subject) ? item.Subject : "";
			return view;
		}

		/// <summary>
		/// Derives from Java.Lang.Object so it can be passed to SetTag.
		/// </summary>
		public class ViewHolder : Java.Lang.Object
		{
			/// <summary>
			/// REGION: UI Components
			/// </summary>
			public TextView txt_dt;
			public TextView txt_category;
			public TextView txt_acttype;
			public TextView txt_summary;
		}
	}
}
