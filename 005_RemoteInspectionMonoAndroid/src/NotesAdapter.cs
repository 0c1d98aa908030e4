/*
 * Supplies note rows to an Android list, mapping each position to the matching entry of the
 * wrapped note list. GetView fills a row layout with the note's date, name, text and a critical
 * marker. Rows are recycled, and their four text views are cached in a holder stored as the row's
 * tag under the layout id, so the views are looked up once per inflated row.
 */
using System;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;


namespace RemoteInspection.MonoAndroid
{
	public class NotesAdapter : BaseAdapter<ZENDATRO.Phoenix.Object.Inspection.TxtDtl>
	{
		private ZENDATRO.Phoenix.Object.Inspection.TxtDtlList items;
		private IMvxAndroidView objactivity;
		public NotesAdapter(IMvxAndroidView objactivity,ZENDATRO.Phoenix.Object.Inspection.TxtDtlList items) : base()
		{
			this.objactivity = objactivity;
			this.items = items;

		}

		public override long GetItemId(int position)
		{

			// The position doubles as the id.
			return position;
		}
		public override ZENDATRO.Phoenix.Object.Inspection.TxtDtl this[int position]
		{
			get { return items[position]; }
		}
		public override int Count
		{
			get { return items.Count; }
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{

			ZENDATRO.Phoenix.Object.Inspection.TxtDtl item = items[position];
			NotesAdapter.ViewHolder view = null;

			View row = convertView;
			if (row == null)
			{
				view = new NotesAdapter.ViewHolder();
				row = objactivity.BindingInflate(Resource.Layout.LayoutNotesRow, null);
				view.txt_ndttm = row.FindViewById<TextView>(Resource.Id.txt_notedttm);
				view.txt_noffName = row.FindViewById<TextView>(Resource.Id.txt_ncmtsOffName);
				view.txt_ncmts = row.FindViewById<TextView>(Resource.Id.txt_ncmts);
				view.txt_Critical = row.FindViewById<TextView>(Resource.Id.txt_Critical);
				row.SetTag(Resource.Layout.LayoutNotesRow, view);
			}
			else
			{
				// A recycled row carries the holder tagged when it was first inflated, so this
				// must use the same key as SetTag.
				view = (NotesAdapter.ViewHolder)convertView.GetTag(Resource.Layout.LayoutNotesRow);
			}

			// A default DateTime means no date is set, so the field is shown blank rather than as
			// 01-01-0001 00:00.
			if (item.TxtDttm != new DateTime())
			{
				view.txt_ndttm.Text = item.TxtDttm.ToString("MM-dd-yyyy HH:mm");
			}
			else
			{
				view.txt_ndttm.Text = "";
			}

			view.txt_noffName.Text = item.FullName;
			view.txt_ncmts.Text = item.Txt;
			// Only the value 1 marks a note critical. Any other value clears the label, so a
			// recycled row does not keep a stale "Critical".
			if (item.IsCriticalFlag == 1)
			{
				view.txt_Critical.Text = "Critical";
			}
			else
			{
				view.txt_Critical.Text = "";
			}

			return row;
		}

		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_ndttm;
			public TextView txt_noffName;
			public TextView txt_ncmts;
			public TextView txt_Critical;
		}

	}
}
