/*
 * Fills one list row for each inspection violation in an InsViolationList, for an Android list
 * that uses MvvmCross binding. On first use, GetView inflates the row layout through the
 * activity's binding context. It keeps the row's text views in a ViewHolder stored on the view's
 * Tag and reuses that holder when Android hands back a recycled row. Each call then writes the
 * sequence number, floor, location, action and abatement date, plus a status label taken from the
 * item's IsAbated and IsDeviceDB codes.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Android.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using RemoteInspection.VM;

using MvvmCross.Binding.BindingContext;

namespace RemoteInspection.MonoAndroid
{
	public class PerformViewHolder : Java.Lang.Object
	{
		public TextView[] txt_no;
		public TextView[] txt_floor;
		public TextView[] txt_performlocation;
		public TextView[] txt_natureaction;
		public TextView[] txt_abateby;
		public TextView[] txt_status;
		public ImageButton[] ib_edit;
		public TableLayout list_si;
		public TableRow list_row;
		public TableRow linerow;
	}
	public class PerformInspectionAdapter : BaseAdapter<InsViolation>
	{

		InsViolationList items;
		Activity context;
		IMvxAndroidView objactivity;

		/// <summary>
		/// The view passed in must also be an IMvxBindingContextOwner, because GetView casts it to
		/// that type to inflate rows.
		/// </summary>
		public PerformInspectionAdapter(IMvxAndroidView objactivity, InsViolationList items)
		{
			this.objactivity = objactivity;
			this.items = items;
		}
		/// <summary>
		/// The row id is its position, so ids shift when items are inserted or removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override InsViolation this[int position]
		{
			get { return items[position]; }
		}
		public override int Count
		{
			get { return items.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			InsViolation item = items[position];

			ViewHolder holder = null;

			var view = convertView; // re-use an existing view, if one is available
			if (view == null) // otherwise create a new one
			{
				holder = new ViewHolder();

				// The holder goes on the view's Tag so that a recycled row skips these lookups.
				view = ((IMvxBindingContextOwner)objactivity).BindingInflate(Resource.Layout.perform_perform_listitem, null);
				holder.txt_irsno = view.FindViewById<TextView>(Resource.Id.txt_irsno);
				holder.txt_irfloor = view.FindViewById<TextView>(Resource.Id.txt_irfloor);
				holder.txt_irlocation = view.FindViewById<TextView>(Resource.Id.txt_irlocation);
				holder.txt_irnatureaction = view.FindViewById<TextView>(Resource.Id.txt_irnatureaction);
				holder.txt_irabatedttm = view.FindViewById<TextView>(Resource.Id.txt_irabatedttm);
				holder.txt_irstatus = view.FindViewById<TextView>(Resource.Id.txt_irstatus);
				holder.txt_iredit = view.FindViewById<TextView>(Resource.Id.txt_iredit);
				view.Tag = holder;
			}
			else
				holder = (ViewHolder)view.Tag;

			// When AppGlobal.DBVersion is set, a nonzero SeqNo is shown as stored. A zero SeqNo,
			// or the flag being unset, falls back to the one-based position, so position 2 shows
			// "3".
			if (AppGlobal.DBVersion)
			{
				if (item.SeqNo != 0)
				{
					holder.txt_irsno.Text = item.SeqNo.ToString();
				}
				else if (item.SeqNo == 0)
				{
					holder.txt_irsno.Text = (position + 1).ToString();
				}
			}
			else
			{
				holder.txt_irsno.Text = (position + 1).ToString();
			}

            // A null or empty floor is set to "General" on the item itself, so the change stays in
            // the list after this call.
            if(item.Floor == null || item.Floor == "")
            {
				item.Floor = "General";
			}

			// The row fields are filled for every status.
			if (item != null)
			{
                // FloorDescr wins, and the raw Floor shows only when FloorDescr is empty.
                if (!string.IsNullOrEmpty(item.FloorDescr))
                {
					holder.txt_irfloor.Text = item.FloorDescr;
                }
                else
				    holder.txt_irfloor.Text = item.Floor;

				holder.txt_irlocation.Text = item.ViolLocationDescr;
				holder.txt_irnatureaction.Text = item.ActionPrint;
				holder.txt_irabatedttm.Text = item.AbateDttm.ToShortDateString();

				// The edit view shows for codes 0, 2 and 5. For any other code it is hidden but
				// still takes up space.
				if (item.IsAbated == 0 || item.IsAbated == 2 || item.IsAbated == 5)
				{
					holder.txt_iredit.Visibility = ViewStates.Visible;
				}
				else
				{
					holder.txt_iredit.Visibility = ViewStates.Invisible;
				}
				// Branch order matters. Code 5 reads "New" only when IsDeviceDB is 1 and otherwise
				// falls through to "UnAbated". Code 0 with IsDeviceDB 1, or a code outside 0 to 6,
				// leaves the label unchanged.
				if (item.IsAbated == 0 && item.IsDeviceDB != 1)
				{
					holder.txt_irstatus.Text = "UnAbated";
				}
				else if (item.IsAbated == 1)
				{
					holder.txt_irstatus.Text = "Abated";
				}
				else if (item.IsAbated == 2)
				{
					holder.txt_irstatus.Text = "Time Extension";
				}
				else if (item.IsAbated == 3)
				{
					holder.txt_irstatus.Text = "Void";
				}
				else if (item.IsAbated == 4)
				{
					holder.txt_irstatus.Text = "Withdrawn";
				}
				else if (item.IsAbated == 5 && item.IsDeviceDB == 1)
				{
					holder.txt_irstatus.Text = "New";
				}
				else if (item.IsAbated == 6)
				{
					holder.txt_irstatus.Text = "Recommended";
				}
				else if (item.IsAbated == 5)
				{
					holder.txt_irstatus.Text = "UnAbated";
				}

			}


			return view;

		}

		/// <summary>
		/// Holds a row's child views so that each inflated row looks them up only once.
		/// </summary>
		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_irsno;
			public TextView txt_irfloor;
			public TextView txt_irlocation;
			public TextView txt_irnatureaction;
			public TextView txt_irabatedttm;
			public TextView txt_irstatus;
			public TextView txt_iredit;
		}
	}
}
