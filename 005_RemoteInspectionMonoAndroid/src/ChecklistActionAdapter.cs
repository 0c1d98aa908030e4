/*
 * Binds a list of inspection actions to checkbox rows, each with a description box, and reports
 * row changes through static events instead of writing them back itself. Each action's Custom1
 * value, converted to an integer, picks its slot in the shared CheckListData array. A slot with a
 * non-empty sNatureNAction is shown as checked, with its stored description. Ticking or unticking
 * a row raises evtCheckListAdapterChecklistCall with "Add" or "Delete", and typing raises
 * evtCheckListTextAdapterCall. The static CategoryDesc must be set first; while it is empty, a
 * tick is undone and evtAddLookupControl(0) is raised.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
using Android.Text;
namespace RemoteInspection.MonoAndroid
{
    public class ChecklistActionAdapter : BaseAdapter<InsAction>
	{
		List<InsAction> items;
		Activity context;
		IMvxAndroidView objactivity;
        /// <summary>
        /// Read-only here: GetView reads the checked state and description from it, and listeners
        /// of the events update it.
        /// </summary>
        CheckListData[] objCheckListData;
		/// <summary>
		/// Shared by every instance of this adapter, so one category choice gates ticking on every
		/// action list.
		/// </summary>
		public static string CategoryDesc = string.Empty;

        public static event ViewInspectionAdapterCall evtAddLookupControl = null;
        public static event CheckListAdapterChecklistCall evtCheckListAdapterChecklistCall = null;
        public static event CheckListTextAdapterCall evtCheckListTextAdapterCall = null;

        public ChecklistActionAdapter(IMvxAndroidView objactivity, List<InsAction> items, CheckListData[] objCheckListData)
		{
			this.objactivity = objactivity;
			this.items = items;
            this.objCheckListData = objCheckListData;
		}

        public override long GetItemId(int position)
		{
			return position;
		}

        public override InsAction this[int position]
		{
			get { return items[position]; }
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            InsAction item = items[position];
			ViewHolder holder = null;
			View view = convertView;

			if (view == null)
			{
				holder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.row_checklist_action, null);
                holder.chk_action = view.FindViewById<CheckBox>(Resource.Id.chk_action);
                holder.et_actiondesc = view.FindViewById<EditText>(Resource.Id.et_actiondesc);
				view.Tag = holder;
			}
			else
				holder = (ViewHolder)view.Tag;

            // A recycled row still holds handlers bound to its previous action, so they are
            // detached before the resets below; otherwise clearing the text would report an empty
            // description under the old action's index.
            holder.chk_action.Click -= holder.ClickHandler;
            holder.et_actiondesc.TextChanged -= holder.TCCahngeHandler;
            holder.et_actiondesc.Enabled = false;
            holder.et_actiondesc.Text = "";
            holder.chk_action.Checked = false;

            // For example, Custom1 "3" reads slot 3; if that entry exists and its sNatureNAction
            // is non-empty, the row is ticked and shows that entry's sDescription.
            if (objCheckListData[Convert.ToInt32(item.Custom1)] != null)
                if (!string.IsNullOrEmpty(objCheckListData[Convert.ToInt32(item.Custom1)].sNatureNAction))
                {
                    holder.chk_action.Checked = true;
                    holder.et_actiondesc.Enabled = true;
                    holder.et_actiondesc.Text = objCheckListData[Convert.ToInt32(item.Custom1)].sDescription;
                }

            holder.chk_action.Text = item.ActionDescr;

            holder.chk_action.Click -= holder.ClickHandler;
            holder.et_actiondesc.TextChanged -= holder.TCCahngeHandler;

            // Closes over this item and holder, so a recycled view is rebound to its new action on
            // every GetView call. The ids are passed as strings, and an empty string stands for a
            // null ActionID or ViolCodeID.
            holder.ClickHandler = (sender, evtarg) =>
            {
                if (holder.chk_action == sender)
                {
                    if (!string.IsNullOrEmpty(CategoryDesc))
                    {
                        if (holder.chk_action.Checked)
                        {
                            holder.et_actiondesc.Enabled = true;
                            holder.chk_action.Checked = true;                            

                            if (evtCheckListAdapterChecklistCall != null)
                            {
                                evtCheckListAdapterChecklistCall(Convert.ToInt32(item.Custom1), item.ActionPrint, item.ActionDescr, item.ActionIDIsNull ? string.Empty : item.ActionID.ToString(), item.ViolCodeIDIsNull ? "" : item.ViolCodeID.ToString(), "Add");
                            }

                        }
                        else
                        {
                            holder.chk_action.Checked = false;
                            holder.et_actiondesc.Enabled = false;
                            holder.et_actiondesc.Text = "";

                            if (evtCheckListAdapterChecklistCall != null)
                            {
                                evtCheckListAdapterChecklistCall(Convert.ToInt32(item.Custom1), item.ActionPrint, item.ActionDescr, item.ActionIDIsNull ? string.Empty : item.ActionID.ToString(), item.ViolCodeIDIsNull ? "" : item.ViolCodeID.ToString(), "Delete");
                            }
                        }
                    }
                    else
                    {
                        // With no category chosen, the tick is reverted and no Add event is
                        // raised, so the data never holds an action without a category.
                        holder.chk_action.Checked = false;

                        if (evtAddLookupControl != null)
                            evtAddLookupControl(0);
                    }
                }
            };

            // Fires on every change to the text, so listeners receive the full current text each
            // time.
            holder.TCCahngeHandler = (sender, evtarg) =>
            {
                if (evtCheckListTextAdapterCall != null)
                {
                    evtCheckListTextAdapterCall(Convert.ToInt32(item.Custom1), holder.et_actiondesc.Text);
                }
            };
                
            // Attached only after the row is filled, so setting the stored description above
            // raises no event.
            holder.chk_action.Click += holder.ClickHandler;
            holder.et_actiondesc.TextChanged += holder.TCCahngeHandler;
    

            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag. It keeps the handler
        /// references so the next bind can remove them.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox chk_action;
            public EditText et_actiondesc;
            public EventHandler ClickHandler;
            public EventHandler<TextChangedEventArgs> TCCahngeHandler;
        }
	}
}
