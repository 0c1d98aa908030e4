/*
 * Binds a list of permit inspection reasons to rows that show each reason's ReasonDesc and Notes.
 * Inflated rows keep their two text views in a ViewHolder stored in the view's plain Tag, so a
 * recycled row skips the lookups.
 */
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Views;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
	public class ViewPermitInspectionAdapter : BaseAdapter<InsPermitInsReason>
	{
		/// <summary>
		/// Read directly by Count and the indexer, so it must not be null.
		/// </summary>
		private InsPermitInsReasonList items;
		Android.App.Activity context;

		IMvxAndroidView objactivity;
		public ViewPermitInspectionAdapter(IMvxAndroidView objactivity, InsPermitInsReasonList items)
		{
			this.objactivity = objactivity;
			this.items = items;

		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override InsPermitInsReason this[int position]
		{

			get { return items[position]; }

		}

		public override int Count
		{

			get { return items.Count; }

		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			InsPermitInsReason ins_item = items[position];
			ViewHolder ViewHolder = null;
			View rowView = convertView;
			if (rowView == null)
			{
				ViewHolder = new ViewHolder();

				rowView = objactivity.BindingInflate(Resource.Layout.cell_ViewPermitInspection, null);

				ViewHolder.txt_irsno = rowView.FindViewById<TextView>(Resource.Id.txt_irsno);
				ViewHolder.txt_irfloor = rowView.FindViewById<TextView>(Resource.Id.txt_irfloor);

				// Uses the single untagged Tag slot, unlike the keyed SetTag calls in the other
				// two adapters.
				rowView.Tag = ViewHolder;

			}
			else
			{ ViewHolder = (ViewHolder)rowView.Tag; }

			ViewHolder.txt_irsno.Text = ins_item.ReasonDesc;
			ViewHolder.txt_irfloor.Text = ins_item.Notes;

			return rowView;
		}
		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_irsno;
			public TextView txt_irfloor;
		}

	}



}
