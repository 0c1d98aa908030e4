/*
 * Fills the grid in the reasons dialog with one row per failure reason, showing a 1-based sequence
 * number, the reason text and its notes. Rows are recycled through a ViewHolder kept in the view's
 * tag under the reason-row layout id, so the three text views are looked up only when a row is
 * first inflated.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Views;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{

	public class PermitInspectionReasonAdapter : BaseAdapter<InsPermitInsReason>
	{
		/// <summary>
		/// Used directly by Count and the indexer, so it must not be null; the history activity
		/// passes a list with at least one entry.
		/// </summary>
		private List<InsPermitInsReason> items;

		IMvxAndroidView objactivity;
		public PermitInspectionReasonAdapter(IMvxAndroidView objactivity, List<InsPermitInsReason> items)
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

			get
			{return items[position]; }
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

			rowView = objactivity.BindingInflate(Resource.Layout.cell_permitinspectionReasons, null);

				ViewHolder.txt_seq = rowView.FindViewById<TextView>(Resource.Id.txt_seq);
				ViewHolder.txt_PermitDescription = rowView.FindViewById<TextView>(Resource.Id.txt_PermitDescription);
				ViewHolder.txt_PermitNotes = rowView.FindViewById<TextView>(Resource.Id.txt_PermitNotes);

				rowView.SetTag(Resource.Layout.cell_permitinspectionReasons, ViewHolder);
			}
			else
			{
				ViewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.cell_permitinspectionReasons);
			}

			// Positions are zero-based, so the first reason is shown as 1 and the fifth as 5.
			ViewHolder.txt_seq.Text = (position+1).ToString();
			ViewHolder.txt_PermitDescription.Text = ins_item.Reason;
			ViewHolder.txt_PermitNotes.Text = ins_item.Notes;

			return rowView;
		}
		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_seq;
			public TextView txt_PermitDescription;
			public TextView txt_PermitNotes;
			public TextView txt_InsHistoryStatus;
			public ImageButton btn_Fail;
			public EventHandler ClickHandler;
		}

	}
}
