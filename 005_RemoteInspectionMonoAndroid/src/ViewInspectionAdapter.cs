/*
 * Supplies list rows for a list of InsDue items by inflating a row layout through the MvvmCross
 * binding inflater and filling it from one item per call. GetView caches the looked-up controls in
 * a ViewHolder kept in the row's Tag, so recycled rows skip the first lookup.
 * AppGlobal.IsPermitInspection then picks between two modes. Permit mode reads permit details and
 * swaps in the permit section's controls. The other mode reads inspection fields and picks flags
 * and a status colour. In both modes, taps on the edit and flag images raise static events
 * carrying the row position, so subscribers hear from every adapter instance.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using MvvmCross.Platforms.Android.Views;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using EventHandler = System.EventHandler;

namespace RemoteInspection.MonoAndroid
{
    public class ViewInspectionAdapter : BaseAdapter<InsDue>
    {
        private InsDueList items;
        private Activity context;
        private IMvxAndroidView objactivity;
        private int CurrentIndex;
        /// <summary>
        /// Chooses the first column in the inspection mode: "Due" shows the due date, "LastInsDttm"
        /// the last inspection date, and any other value the registration number.
        /// </summary>
        private string type;
        /// <summary>
        /// Static, so one subscription receives edit taps from rows of all adapters; it receives
        /// the row position only.
        /// </summary>
        public static event ViewInspectionAdapterCall evtAddLookupControl;
        /// <summary>
        /// Also static; raised with the row position and the text "flag" when the flag image is
        /// tapped.
        /// </summary>
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        public ViewInspectionAdapter(IMvxAndroidView objactivity, InsDueList items, int CurrentIndex, string type) : base()
        {
            this.objactivity = objactivity;
            this.items = items;
            this.CurrentIndex = CurrentIndex;
            this.type = type;

        }
        /// <summary>
        /// The id is the row index itself, so it changes whenever items are inserted or removed
        /// before that row.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsDue this[int position]
        {
            get { return this.items[position]; }
        }
        public override int Count
        {
            get { return this.items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The item is read before the recycling check; an out-of-range position fails here
            // before any view work.
            var item = items[position];

            ViewHolder ViewHolder = null;
            View view = convertView;

            // With no recycled row, the layout is inflated without a parent and every control is
            // looked up once. The holder is then stored in Tag so later calls for this row can
            // reuse it.
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.inspectionlistdetailitem, null);

                ViewHolder.txt_irsno = view.FindViewById<TextView>(Resource.Id.txt_irsno);
                ViewHolder.txt_irfloor = view.FindViewById<TextView>(Resource.Id.txt_irfloor);
                ViewHolder.txt_irlocation = view.FindViewById<TextView>(Resource.Id.txt_irlocation);
                ViewHolder.txt_irnatureaction = view.FindViewById<TextView>(Resource.Id.txt_irnatureaction);
                ViewHolder.txt_irabatedttm = view.FindViewById<TextView>(Resource.Id.txt_irabatedttm);
                ViewHolder.txt_irstatus = view.FindViewById<ImageView>(Resource.Id.txt_irstatus);
                ViewHolder.txt_iredit = view.FindViewById<ImageView>(Resource.Id.txt_iredit);
                ViewHolder.img_insflag = view.FindViewById<ImageView>(Resource.Id.img_insflag);
                ViewHolder.img_Hasmatflag = view.FindViewById<ImageView>(Resource.Id.img_Hasmatflag);
                ViewHolder.img_inscric = view.FindViewById<ImageView>(Resource.Id.img_inscric);
                ViewHolder.img_insredflag = view.FindViewById<ImageView>(Resource.Id.img_insredflag);
                ViewHolder.txt_StateID = view.FindViewById<TextView>(Resource.Id.txt_StateID);
                ViewHolder.txt_LocalId = view.FindViewById<TextView>(Resource.Id.txt_LocalId);
                ViewHolder.txt_zone = view.FindViewById<TextView>(Resource.Id.txt_zone);
                ViewHolder.txt_Group = view.FindViewById<TextView>(Resource.Id.txt_Group);
                ViewHolder.linearPermit_data = view.FindViewById<LinearLayout>(Resource.Id.linearPermit_data);
                ViewHolder.linearviewIns_data = view.FindViewById<LinearLayout>(Resource.Id.linearviewIns_data);
                
                view.Tag = ViewHolder;
            }
            else
            {
                // A recycled row is assumed to carry the ViewHolder set in the branch above; any
                // other Tag would make this cast throw.
                ViewHolder = (ViewHolder)view.Tag;
            }
            // Permit mode repeats the lookups on every call and points the holder at the permit
            // section's controls. The holder may still refer to the inspection controls from its
            // first creation. img_inscric and img_insredflag are not re-pointed here and keep
            // their inspection-section controls.
            if (AppGlobal.IsPermitInspection)
            {
                ViewHolder.txt_irsno = view.FindViewById<TextView>(Resource.Id.txt_permit_reqiD);
                ViewHolder.txt_irfloor = view.FindViewById<TextView>(Resource.Id.txt_permit_locAddressname);
                ViewHolder.txt_irlocation = view.FindViewById<TextView>(Resource.Id.txt_permit_Address);
                ViewHolder.txt_irnatureaction = view.FindViewById<TextView>(Resource.Id.txt_permit_insreqdt);
                ViewHolder.txt_irabatedttm = view.FindViewById<TextView>(Resource.Id.txt_permit_insperformeddt);
                ViewHolder.txt_irstatus = view.FindViewById<ImageView>(Resource.Id.img_permit_finalstatus);
                ViewHolder.txt_iredit = view.FindViewById<ImageView>(Resource.Id.img_permit_edit);
                ViewHolder.img_insflag = view.FindViewById<ImageView>(Resource.Id.img_permit_insperformflag);
                ViewHolder.img_Hasmatflag = view.FindViewById<ImageView>(Resource.Id.img_permit_finalstatusflag);
                ViewHolder.txt_StateID = view.FindViewById<TextView>(Resource.Id.txt_permit_rectype);
                ViewHolder.txt_LocalId = view.FindViewById<TextView>(Resource.Id.txt_permit_reclocalid);
                ViewHolder.txt_zone = view.FindViewById<TextView>(Resource.Id.txt_permit_reqtype);
                ViewHolder.txt_Group = view.FindViewById<TextView>(Resource.Id.txt_permit_zipcode);
                ViewHolder.linearPermit_data = view.FindViewById<LinearLayout>(Resource.Id.linearPermit_data);
                ViewHolder.linearviewIns_data = view.FindViewById<LinearLayout>(Resource.Id.linearviewIns_data);
                // Only one of the two sections is visible at a time; Gone also removes the hidden
                // section from the layout.
                ViewHolder.linearPermit_data.Visibility = ViewStates.Visible;
                ViewHolder.linearviewIns_data.Visibility = ViewStates.Gone;
                // Without permit data the text fields are cleared so a recycled row shows nothing
                // stale; the flags and status below are reset either way.
                if(item.objInsPermit != null)
                {
                    // An unset date (MinValue) shows as empty; otherwise month, day and 24-hour
                    // time, e.g. 5 March at 14:07 becomes "03/05 14:07". The request date on the
                    // next line comes from the item itself, not from the permit.
                    ViewHolder.txt_irsno.Text = (item.objInsPermit.InsDttm != DateTime.MinValue ? item.objInsPermit.InsDttm.ToString("MM/dd HH:mm") : "");
                    ViewHolder.txt_irnatureaction.Text = (item.PermitInspectionReqOnDttm != DateTime.MinValue ? item.PermitInspectionReqOnDttm.ToString("MM/dd HH:mm") : "");
                    ViewHolder.txt_irfloor.Text = (!string.IsNullOrEmpty(item.objInsPermit.ApplicantName) ? item.objInsPermit.ApplicantName : "");
                    ViewHolder.txt_irlocation.Text = (!string.IsNullOrEmpty(item.objInsPermit.Location) ? item.objInsPermit.Location : "");
                    // Type, name and phone are trimmed; applicant name, location and email are
                    // shown as stored.
                    ViewHolder.txt_StateID.Text = (!string.IsNullOrEmpty(item.objInsPermit.PermitInsType) ? item.objInsPermit.PermitInsType.Trim() : "");
                    ViewHolder.txt_LocalId.Text = (!string.IsNullOrEmpty(item.objInsPermit.InsName) ? item.objInsPermit.InsName.Trim() : "");
                    ViewHolder.txt_zone.Text = (!string.IsNullOrEmpty(item.objInsPermit.PhoneNo) ? item.objInsPermit.PhoneNo.Trim() : "");
                    ViewHolder.txt_Group.Text = (!string.IsNullOrEmpty(item.objInsPermit.Email) ? item.objInsPermit.Email : "");
                }
                else
                {
                    ViewHolder.txt_irsno.Text = "";
                    ViewHolder.txt_irnatureaction.Text = "";
                    ViewHolder.txt_irfloor.Text = "";
                    ViewHolder.txt_irlocation.Text = "";
                    ViewHolder.txt_StateID.Text = "";
                    ViewHolder.txt_LocalId.Text = "";
                    ViewHolder.txt_zone.Text = "";
                    ViewHolder.txt_Group.Text = "";
                }
                
                // No flag images are shown in permit mode, so the flag image's click handler below
                // cannot fire here.
                ViewHolder.img_insflag.Visibility = ViewStates.Gone;
                ViewHolder.img_Hasmatflag.Visibility = ViewStates.Gone;
                ViewHolder.img_inscric.Visibility = ViewStates.Gone;
                ViewHolder.img_insredflag.Visibility = ViewStates.Gone;
                
               
                // Checked in order: non-empty permit Custom2 gives a red status and shows edit.
                // Otherwise IsInspected equal to 1 gives the approved image. Anything else gives
                // grey. In both of those cases edit is Invisible, which keeps its space in the
                // row.
                if (item.objInsPermit != null && !string.IsNullOrEmpty(item.objInsPermit.Custom2))
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.RedColor);
                    ViewHolder.txt_iredit.Visibility = ViewStates.Visible;
                }
                else if (item.IsInspected == 1)
                {

                    ViewHolder.txt_iredit.Visibility = ViewStates.Invisible;
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.approved1);
                }
                else
                {
                    ViewHolder.txt_iredit.Visibility = ViewStates.Invisible;
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.GreyColor);
                }


            }
            else
            {
                if (type == "Due")
                {
                    // Missing dates show a single space rather than an empty string; dates use
                    // two-digit years, e.g. "03/05/24".
                    ViewHolder.txt_irsno.Text = item.InsDueDttm != DateTime.MinValue ? item.InsDueDttm.ToString("MM/dd/yy") : " ";
                }
                else if(type == "LastInsDttm")
                {
                    ViewHolder.txt_irsno.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM/dd/yy") : " ";
                }
                else
                {
                    ViewHolder.txt_irsno.Text = item.RegNo.ToString();
                }
                // Text size is only raised for devices above 10; smaller devices keep the layout's
                // size.
                if (AppGlobal.DeviceSize > 10)
                {
                    ViewHolder.txt_irsno.TextSize = 14;
                }
                // Null values become empty so a recycled row never keeps the previous item's text.
                ViewHolder.txt_irfloor.Text = item.BusinessName != null ? item.BusinessName : "";
                ViewHolder.txt_irlocation.Text = item.Location != null ? item.Location : "";
                ViewHolder.txt_irnatureaction.Text = item.InspctonTypeVal != null ? item.InspctonTypeVal : "";
                ViewHolder.txt_StateID.Text = item.StateRegNo != null ? item.StateRegNo : "";
                ViewHolder.txt_LocalId.Text = item.LicenseNo != null ? item.LicenseNo : "";
                ViewHolder.txt_zone.Text = item.InsZoneDesc != null ? item.InsZoneDesc : "";
                ViewHolder.txt_Group.Text = item.InsGroupDesc != null ? item.InsGroupDesc : "";
                // The if blocks that follow set both images again, so the final state comes from
                // them. Address flag 1 shows img_insflag, 2 shows img_insredflag, and any other
                // value hides both. Hazmat flag 1 alone shows the hazmat image.
                ViewHolder.img_insflag.Visibility = (item.IsAddressFlag == 1) ? ViewStates.Invisible : ViewStates.Visible;
                ViewHolder.img_Hasmatflag.Visibility = (item.IsHazmatFlag == 1) ? ViewStates.Invisible : ViewStates.Visible;
                if (item.IsAddressFlag == 1)
                {

                    ViewHolder.img_insflag.Visibility = ViewStates.Visible;
                    ViewHolder.img_insredflag.Visibility = ViewStates.Gone;
                }
                else if (item.IsAddressFlag == 2)
                {
                    ViewHolder.img_insredflag.Visibility = ViewStates.Visible;
                    ViewHolder.img_insflag.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHolder.img_insflag.Visibility = ViewStates.Gone;
                    ViewHolder.img_insredflag.Visibility = ViewStates.Gone;
                }

                if (item.IsHazmatFlag == 1)
                {
                    ViewHolder.img_Hasmatflag.Visibility = ViewStates.Visible;
                }
                else
                {
                    ViewHolder.img_Hasmatflag.Visibility = ViewStates.Gone;
                }
                if (item.IsCriticalFlag == 1)
                {
                    ViewHolder.img_inscric.Visibility = ViewStates.Visible;
                }
                else
                {
                    ViewHolder.img_inscric.Visibility = ViewStates.Gone;
                }

                // No-entry takes priority over the inspected state, e.g. IsNoEntry 1 with
                // IsInspected 3 still shows no_entry. After that: 0 grey, 3 approved, 2 blue, 4
                // yellow, and any other value (including 1) red.
                if (item.IsNoEntry == 1)
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.no_entry);
                }
                else if (item.IsInspected == 0)
                {

                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.GreyColor);
                }
                else if (item.IsInspected == 3)
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.approved1);
                }
                else if (item.IsInspected == 2)
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.BlueColor);
                }
                else if (item.IsInspected == 4)
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.YellowColor);
                }

                else
                {
                    ViewHolder.txt_irstatus.SetBackgroundResource(Resource.Drawable.RedColor);
                }


                // Edit is offered only for an item with a report history id above zero and no
                // status yet; e.g. RptHistoryID 7 with InsStatus "Done" hides it.
                if (item.RptHistoryID > 0 && item.InsStatus == null)
                {

                    ViewHolder.txt_iredit.Visibility = ViewStates.Visible;
                }
                else
                {
                    ViewHolder.txt_iredit.Visibility = ViewStates.Invisible;
                }
            }
            

            // The handler attached when this row was last bound is detached first. Without this, a
            // recycled row would collect one handler per bind, and one tap would raise events for
            // several old positions.
            ViewHolder.txt_iredit.Click -= ViewHolder.ClickHandler;
            ViewHolder.img_insflag.Click -= ViewHolder.ClickHandler;

            // A new closure captures this call's position, so taps report the row currently shown.
            // The sender decides which event is raised. With no subscriber, the tap is ignored.
            ViewHolder.ClickHandler = (sender , evtarg) =>  {
                if (ViewHolder.txt_iredit == sender)
                {
                    if (evtAddLookupControl != null)
                    {
                        evtAddLookupControl(position);
                    }
                }
                else if(ViewHolder.img_insflag == sender)
                {
                    if (evtViewContactAdapterCall != null)
                    {
                        evtViewContactAdapterCall(position,"flag");
                    }
                }
            };
            
            // The same delegate is attached to both images and kept in the holder so the next bind
            // can detach it.
            ViewHolder.txt_iredit.Click += ViewHolder.ClickHandler;
            ViewHolder.img_insflag.Click += ViewHolder.ClickHandler;
            

            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag. Its control references
        /// are reassigned per call in permit mode, and ClickHandler holds the delegate currently
        /// attached to the edit and flag images.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_irsno;
            public TextView txt_irfloor;
            public TextView txt_irlocation;
            public TextView txt_irnatureaction;
            public TextView txt_irabatedttm;
            public ImageView txt_irstatus;
            public ImageView txt_iredit;
            public ImageView img_insflag;
            public ImageView img_Hasmatflag;
            public ImageView img_inscric;
            public ImageView img_insredflag;
            public TextView txt_StateID;
            public TextView txt_LocalId;
            public TextView txt_zone;
            public TextView txt_Group;
            public EventHandler ClickHandler;
            public LinearLayout linearPermit_data;
            public LinearLayout linearviewIns_data;
        }
    }
}
