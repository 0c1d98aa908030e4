/*
 * Turns each permit inspection into a grid row showing its requested date and time, inspection
 * name, inspector (taken from Custom1) and a Pass/Fail status. IsPass 0 colors the row red and
 * shows the fail button only when the inspection has reasons, IsPass 1 colors it dark green and
 * hides the button, and any other value leaves the status blank. Tapping the fail button raises a
 * static event carrying the row position, which the history activity handles by opening the
 * reasons dialog. Rows are recycled through a ViewHolder stored in the view's tag under the row
 * layout's id.
 */
using System;
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
	public class PermitInspectionHistoryAdapter : BaseAdapter<InsPermitInspection>
	{
		private InsPermitInspectionList items;
		IMvxAndroidView objactivity;

		string InspectionType;

		/// <summary>
		/// Static, so it is shared by every adapter instance; a subscriber must remove its handler
		/// itself, as the history activity does in OnPause.
		/// </summary>
		public static event PermitInspectionHistoryAdapterCall evtPermitInspectionHistoryAdapterCall;
		public delegate void PermitInspectionHistoryAdapterCall(int SelectItemCount);

		public PermitInspectionHistoryAdapter(IMvxAndroidView objactivity, InsPermitInspectionList items)
		{
			this.objactivity = objactivity;
			this.items = items;

		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Indexer and Count read the list directly, so it must not be null; the activity only
		/// builds this adapter with a non-empty list.
		/// </summary>
		public override InsPermitInspection this[int position]
		{

			get { return items[position]; }

		}

		public override int Count
		{

			get { return items.Count; }

		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			InsPermitInspection ins_item = items[position];
			ViewHolder ViewHolder = null;
			View rowView = convertView;
			// A new row is inflated only when Android offers no recycled view; otherwise the
			// cached holder is read back from the tag.
			if (rowView == null)
			{
				ViewHolder = new ViewHolder();

				rowView = objactivity.BindingInflate(Resource.Layout.cell_PermitInspectionHistory, null);

				ViewHolder.txt_InsHistorydttm = rowView.FindViewById<TextView>(Resource.Id.txt_InsHistorydttm);
				ViewHolder.txt_InsHistoryType = rowView.FindViewById<TextView>(Resource.Id.txt_InsHistoryType);

				ViewHolder.txt_insHistoryInspector = rowView.FindViewById<TextView>(Resource.Id.txt_insHistoryInspector);
				ViewHolder.txt_InsHistoryStatus = rowView.FindViewById<TextView>(Resource.Id.txt_InsHistoryStatus);
				ViewHolder.btn_Fail = rowView.FindViewById<ImageButton>(Resource.Id.btn_Fail);

				rowView.SetTag(Resource.Layout.cell_PermitInspectionHistory, ViewHolder);
			}
			else
			{
				ViewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.cell_PermitInspectionHistory);
			}

			// DateTime.MinValue is treated as "no date" and shown as empty text; other values
			// appear as two-digit month/day, four-digit year and a bracketed 24-hour time.
			if (ins_item.ReqForDttm != DateTime.MinValue )
			{ ViewHolder.txt_InsHistorydttm.Text = ins_item.ReqForDttm.ToString("MM/dd/yyyy [HH:mm]"); }
			else
			{ ViewHolder.txt_InsHistorydttm.Text = ""; }
			ViewHolder.txt_InsHistoryType.Text = ins_item.InsName;

			if (ins_item.IsPass == 0)
			{
				ViewHolder.txt_InsHistoryStatus.Text = "Fail";
				// Fail rows read the reason list's Count directly, so it must be non-null for any
				// inspection with IsPass 0.
				ViewHolder.btn_Fail.Visibility = ins_item.objInspermitInsreasonList.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
				ViewHolder.txt_InsHistorydttm.SetTextColor(Color.Red);
				ViewHolder.txt_InsHistoryType.SetTextColor(Color.Red);
				ViewHolder.txt_insHistoryInspector.SetTextColor(Color.Red);
				ViewHolder.txt_InsHistoryStatus.SetTextColor(Color.Red);
			}
			else if (ins_item.IsPass == 1)
			{
				ViewHolder.txt_InsHistoryStatus.Text = "Pass";
				ViewHolder.btn_Fail.Visibility = ViewStates.Gone;
				ViewHolder.txt_InsHistorydttm.SetTextColor(Color.DarkGreen);
				ViewHolder.txt_InsHistoryType.SetTextColor(Color.DarkGreen);
				ViewHolder.txt_insHistoryInspector.SetTextColor(Color.DarkGreen);
				ViewHolder.txt_InsHistoryStatus.SetTextColor(Color.DarkGreen);

			}
			else
			{
				ViewHolder.txt_InsHistoryStatus.Text = string.Empty;
				ViewHolder.btn_Fail.Visibility = ViewStates.Gone;
			}

			ViewHolder.txt_insHistoryInspector.Text = ins_item.Custom1;

			// The old handler is removed before a new one is attached, keeping one handler per
			// recycled button. The new closure captures the current position, so a tap reports the
			// row now displayed rather than the row the view was first built for.
			ViewHolder.btn_Fail.Click -= ViewHolder.ClickHandler;
			ViewHolder.ClickHandler = (sender, evtarg) =>
			{
				if (ViewHolder.btn_Fail == sender && evtPermitInspectionHistoryAdapterCall != null)
				{ evtPermitInspectionHistoryAdapterCall(position); }
				return;
			};

			ViewHolder.btn_Fail.Click += ViewHolder.ClickHandler;
			return rowView;
		}
		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_InsHistorydttm;
			public TextView txt_InsHistoryType;

			public TextView txt_insHistoryInspector;
			public TextView txt_InsHistoryStatus;
			public ImageButton btn_Fail;
			public EventHandler ClickHandler;
		}

	}
}
