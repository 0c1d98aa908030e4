/*
 * Binds due inspections to rows that show the type description, cycle and due date, with a
 * checkbox and a request button. The request button is visible only when the item has complaint
 * text. GetView also sets shared state. Rows whose slot in the static objInsDueAdapter array is
 * set are drawn ticked. The caller's select-all checkbox is ticked when that array's length equals
 * the count of AppGlobal.CurrentDueList. Checkbox clicks compare the item's type with
 * AppGlobal.InstypeParam and the instance string objInsSysType to decide whether codes such as
 * "10" and "11" may be combined. Accepted or removed rows are reported through
 * evtViewContactAdapterCall with "Add" or "Delete".
 */
using System;

using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class SelectInspectionAdapter : BaseAdapter<InsDue>
    {

        private InsDueList items;
        private IMvxAndroidView objactivity;
        /// <summary>
        /// The caller's select-all checkbox. GetView reads it to tick each row and also sets it.
        /// </summary>
        CheckBox SenderSelect;
        /// <summary>
        /// Static selection array indexed by row position. A non-null slot marks that row as
        /// selected when it is drawn. This class reads the array but never assigns it.
        /// </summary>
        public static  InsDue[] objInsDueAdapter;
        Button Sendernoentry_btn;
        /// <summary>
        /// Concatenation of the non-"11" type codes accepted by this instance. For example, "20"
        /// then "30" gives "2030". Removed codes become the marker "' '", and an empty string means
        /// no such type is held.
        /// </summary>
        string objInsSysType = "";

        public static event ViewContactAdapterCall evtViewContactAdapterCall;

        public static event ViewRequestAdapterCall evtViewRequestAdapterCall; 
        
        /// <summary>
        /// The two object parameters are cast to CheckBox and Button. A different type throws
        /// InvalidCastException here.
        /// </summary>
        public SelectInspectionAdapter(IMvxAndroidView objactivity, InsDueList items, object Sender, object noentry_btn)
            : base()
        {
            this.objactivity = objactivity;
            this.items = items;
            this.SenderSelect = (CheckBox)Sender;
            this.Sendernoentry_btn = (Button)noentry_btn;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsDue this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }
      
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            InsDue item = items[position]; 
            ViewHolder ViewHolder = null;
            View ViewResult = convertView;
           
            try
            {
            if (ViewResult == null)
            {
                ViewHolder = new ViewHolder();
                ViewResult = objactivity.BindingInflate(Resource.Layout.inspection_action_select, null);
                ViewHolder.chk_action = ViewResult.FindViewById<CheckBox>(Resource.Id.chk_action);
                ViewHolder.et_instype = ViewResult.FindViewById<TextView>(Resource.Id.et_instype);
                ViewHolder.et_cycle = ViewResult.FindViewById<TextView>(Resource.Id.et_cycle);
                ViewHolder.et_duedate = ViewResult.FindViewById<TextView>(Resource.Id.et_duedate);
                ViewHolder.btn_Requestaction = ViewResult.FindViewById<ImageView>(Resource.Id.btn_Requestaction);
                ViewResult.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)convertView.Tag;

                // Everything is cleared first so that a reused row never keeps text or a tick from
                // the item it showed before.
                ViewHolder.et_instype.Text = "";
                ViewHolder.et_cycle.Text = "";
                ViewHolder.et_duedate.Text = "";
                ViewHolder.chk_action.Checked = false;
                
                // For type "11", Custom1 is appended after a dash unless InsSysType is also "11".
                // For example, "Desc" and "X" give "Desc-X". Every other case shows Description
                // alone.
                if(item.InsType == "11")
                {
                    
                        if (item.InsSysType != "11")
                         {
                             ViewHolder.et_instype.Text = item.Description + "-"+item.Custom1;
                         }
                         else
                         {
                             ViewHolder.et_instype.Text = item.Description;
                         }   
                   
                    
                }
                else
                {

                    ViewHolder.et_instype.Text = item.Description;
                }
                ViewHolder.et_cycle.Text = item.InsCycleDescription;
                // The date is formatted as two-digit month, day and year joined by dashes. A set
                // null flag leaves the field empty.
                ViewHolder.et_duedate.Text = (item.InsDueDttmIsNull == true) ? "" :item.InsDueDttm.ToString("MM-dd-yy");
                

                // The row's tick first follows the select-all box. A set slot in objInsDueAdapter
                // below can then force it ticked.
                if (SenderSelect.Checked)
                {
                    ViewHolder.chk_action.Checked = true;
                }
                else
                {
                    ViewHolder.chk_action.Checked = false;
                   
                }


             

                // Drawing a selected row also records its type in InstypeParam. For type "11" it
                // adds a single InsViolation, but only while the violation list is empty, so
                // redrawing the same row adds nothing more.
                if (objInsDueAdapter != null && objInsDueAdapter.Length > 0)
                {

                    if (objInsDueAdapter[position] != null)
                    {

                        ViewHolder.chk_action.Checked = true;
                      
                        AppGlobal.InstypeParam = item.InsType;

                        if (item.InsType == "11" && AppGlobal.currentViolationList.Count == 0)
                        {
                            var objInsViolation = new InsViolation();
                            objInsViolation.InsType = item.InsType;
                            AppGlobal.currentViolationList.Add(objInsViolation);
                                 
                        }
                    }
                }


                // The select-all box is ticked exactly when the array length equals the count of
                // CurrentDueList. Nothing changes when either is null. This runs for every drawn
                // row, so the value set here also decides the default tick of the next row drawn.
                if (AppGlobal.CurrentDueList != null)
                {
                    if (objInsDueAdapter != null)
                    {
                        if (AppGlobal.CurrentDueList.Count == objInsDueAdapter.Length)
                        {
                            SenderSelect.Checked = true;
                        }
                        else
                        {
                            SenderSelect.Checked = false;
                        }
                    }
                }

                if(item.ReqComplaint == null || item.ReqComplaint == "")
                {
                    // The request button is hidden when there is no complaint text and shown
                    // otherwise, so a recycled row matches its current item.
                    ViewHolder.btn_Requestaction.Visibility = ViewStates.Invisible;
                }
                else
                {
                    ViewHolder.btn_Requestaction.Visibility = ViewStates.Visible;
                }
                // Handlers from the earlier binding are removed before the new closures are
                // created. A reused row then reacts only for its current position and item.
                ViewHolder.chk_action.Click -= ViewHolder.ClickHandler;
                ViewHolder.btn_Requestaction.Click -= ViewHolder.RequestClickHandler;
                // The closure captures position and item. It runs after the checkbox has toggled,
                // so Checked already holds the new state, and each rule below may override it.
                ViewHolder.ClickHandler = delegate(object sender, EventArgs evtarg)
                {

                    if (ViewHolder.chk_action == sender)
                    {
                        // When DBVersion is false the flag is cleared. This forces the simple
                        // branch further down, which only reports Add or Delete.
                        if (!AppGlobal.DBVersion)
                        {
                            AppGlobal.UniqueViolSeqNo = "";
                        }
                        // The type-combination rules apply only while UniqueViolSeqNo is "1".
                        if (AppGlobal.UniqueViolSeqNo == "1")
                        {

                            // If a non-"11" type is already held in InstypeParam and none is held
                            // locally, that type becomes the local held string.
                            if (AppGlobal.InstypeParam != "11" && string.IsNullOrEmpty(objInsSysType))
                            {
                                objInsSysType = AppGlobal.InstypeParam;
                            }

                            if (ViewHolder.chk_action.Checked)
                            {

                                // No type is held yet, so the row is accepted and Add is raised.
                                // Its type becomes InstypeParam, and also InspectiontypeVioslsec
                                // if that is empty. Type "11" adds an InsViolation, and other
                                // types are appended to objInsSysType.
                                if (AppGlobal.InstypeParam == "" || AppGlobal.InstypeParam == null)
                                {
                                    ViewHolder.chk_action.Checked = true;
                                    if (evtViewContactAdapterCall != null)
                                    {
                                        evtViewContactAdapterCall(position, "Add");
                                    }

                                    AppGlobal.InstypeParam = item.InsType;

                                    if (item.InsType == "11")
                                    {
                                        var objInsViolation = new InsViolation();
                                        objInsViolation.InsType = item.InsType;
                                        AppGlobal.currentViolationList.Add(objInsViolation);

                                    }
                                    else
                                    {
                                        objInsSysType = objInsSysType + item.InsType;
                                    }

                                    if (string.IsNullOrEmpty(AppGlobal.InspectiontypeVioslsec))
                                    {
                                        AppGlobal.InspectiontypeVioslsec = item.InsType;
                                    }
                                    
                                }
                                else
                                {


                                    // Bookkeeping comes first. An "11" on a held "11" adds a
                                    // violation, and a non-"11" type on a held non-"11" type
                                    // appends its code. The else-if chain after it then decides
                                    // whether the tick stands, and the first matching rule wins.
                                    if (item.InsType == "11" && AppGlobal.InstypeParam == "11")
                                    {
                                        var objInsViolation = new InsViolation();
                                        objInsViolation.InsType = item.InsType;
                                        AppGlobal.currentViolationList.Add(objInsViolation);

                                    }
                                    else if (item.InsType != "11" && AppGlobal.InstypeParam != "11")
                                    {
                                        objInsSysType = objInsSysType + item.InsType;
                                    }
                                    // The rejected cases are "10" while "11" is held, "11" while
                                    // "10" is held, and any "11" while a different type is held.
                                    if (item.InsType == "10" && AppGlobal.InstypeParam == "11")
                                    {
                                        // Rejected combinations just untick the box, with no Add
                                        // event and no type text kept.
                                        ViewHolder.chk_action.Checked = false;
                                    }
                                    else if (item.InsType == "11" && AppGlobal.InstypeParam == "10")
                                    {
                                        ViewHolder.chk_action.Checked = false;
                                    }
                                    else if ((item.InsType == "11" && AppGlobal.InstypeParam != item.InsType))
                                    {

                                        ViewHolder.chk_action.Checked = false;
                                    }
                                    else if (item.InsType != AppGlobal.InstypeParam && AppGlobal.InstypeParam != "11")
                                    {

                                        // Reached for a different type while a non-"11" type is
                                        // held. For example, item "20" with "10" held is accepted
                                        // and Add is raised.
                                        ViewHolder.chk_action.Checked = true;
                                        if (evtViewContactAdapterCall != null)
                                        {
                                            evtViewContactAdapterCall(position, "Add");
                                        }
                                    }
                                    else if (item.InsType == "11" && AppGlobal.InstypeParam == "11")
                                    {
                                        // The same "11" as the one held is accepted. Its violation
                                        // was already added by the bookkeeping above.
                                        ViewHolder.chk_action.Checked = true;
                                        if (evtViewContactAdapterCall != null)
                                        {
                                            evtViewContactAdapterCall(position, "Add");
                                        }
                                    }
                                    else if (item.InsType == "10" && AppGlobal.InstypeParam == "10")
                                    {
                                        // The same "10" as the one held empties the violation list
                                        // before the row is accepted.
                                        AppGlobal.currentViolationList.objInsViolationList.Clear();

                                        ViewHolder.chk_action.Checked = true;
                                        if (evtViewContactAdapterCall != null)
                                        {
                                            evtViewContactAdapterCall(position, "Add");
                                        }
                                    }
                                    else if (item.InsType != "11" && AppGlobal.InstypeParam != "11")
                                    {
                                        // Any other type equal to a held non-"11" type also
                                        // empties the violation list, then is accepted with Add.
                                        AppGlobal.currentViolationList.objInsViolationList.Clear();

                                        ViewHolder.chk_action.Checked = true;
                                        if (evtViewContactAdapterCall != null)
                                        {
                                            evtViewContactAdapterCall(position, "Add");
                                        }

                                    }
                                    else
                                    {
                                        // Whatever remains is rejected. For example, item "20"
                                        // while "11" is held matches none of the rules above.
                                        ViewHolder.chk_action.Checked = false;
                                    }

                                }

                            }
                            else
                            {


                                // Unticking always raises Delete, then undoes the bookkeeping. For
                                // "11", one violation is removed from the front of the list. For
                                // other types, the code is blanked out of objInsSysType.
                                ViewHolder.chk_action.Checked = false;

                                if (evtViewContactAdapterCall != null)
                                {
                                    evtViewContactAdapterCall(position, "Delete");

                                }

                                if (item.InsType == "11" && AppGlobal.currentViolationList.Count > 0)
                                {
                                    AppGlobal.currentViolationList.objInsViolationList.RemoveAt(0);
                                }
                                if (item.InsType != "11")
                                {
                                    if (objInsSysType.Contains(item.InsType))
                                    {
                                        // Removed type codes become the marker "' '"; once only
                                        // markers remain the accumulated string is emptied, which
                                        // frees InstypeParam for a new type.
                                        objInsSysType = objInsSysType.Replace(item.InsType, "' '");

                                        // Example: with "1020" held, removing "10" gives "' '20",
                                        // which still holds a code. Removing "20" next gives "' ''
                                        // '", which is only markers and is emptied.
                                        if (objInsSysType.Contains("' '' '' '") && objInsSysType.Replace("' '", "").Length == 0)
                                        {
                                            objInsSysType = string.Empty;
                                        }
                                        else if (objInsSysType.Contains("' '") && objInsSysType.Replace("' '", "").Length == 0)
                                        {
                                            objInsSysType = string.Empty;
                                        }


                                    }
                                    // InstypeParam is released only when no non-"11" code is left
                                    // held here.
                                    if (objInsSysType == string.Empty)
                                    {
                                        AppGlobal.InstypeParam = "";
                                    }
                                }
                                else
                                {
                                    // For "11", InstypeParam is released once the violation list
                                    // is empty.
                                    if (AppGlobal.currentViolationList.Count <= 0)
                                    {
                                        AppGlobal.InstypeParam = "";
                                    }
                                }

                                // Any untick clears InspectiontypeVioslsec, whatever type is still
                                // held.
                                AppGlobal.InspectiontypeVioslsec = "";

                            }

                        }
                        else
                        {
                           

                            // Without the "1" flag, no combination rules apply. The flag is
                            // cleared and the checkbox state is reported as it is, as Add or
                            // Delete.
                            AppGlobal.UniqueViolSeqNo = "";
                            if (ViewHolder.chk_action.Checked)
                            {
                                ViewHolder.chk_action.Checked = true;
                                if (evtViewContactAdapterCall != null)
                                {
                                    evtViewContactAdapterCall(position, "Add");

                                }
                            }

                            else
                            {
                                ViewHolder.chk_action.Checked = false;
                                if (evtViewContactAdapterCall != null)
                                {
                                    evtViewContactAdapterCall(position, "Delete");
                                }
                            }


                        }
                    }



                };

                    // Passes the position and the item's complaint text to subscribers of
                    // evtViewRequestAdapterCall.
                    ViewHolder.RequestClickHandler = delegate(object sender, EventArgs evtarg)
                    {

                        if (ViewHolder.btn_Requestaction == sender)
                        {
                            if (evtViewRequestAdapterCall != null)
                            {
                                evtViewRequestAdapterCall(position, item.ReqComplaint );

                            }

                        }



                    };

                    // Attaching the fresh closures after the detach above leaves one handler of
                    // each kind from this binding on the views.
                    ViewHolder.btn_Requestaction.Click += ViewHolder.RequestClickHandler;
                ViewHolder.chk_action.Click += ViewHolder.ClickHandler;


            }
            catch (Exception ex)
            {

            }
            return ViewResult;
        }


        /// <summary>
        /// Kept in the row's Tag, which needs a Java object. It also holds the current handlers so
        /// that the next binding can detach them.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox chk_action;
            public TextView et_instype;
            public TextView et_cycle;
            public TextView et_duedate;
            public EventHandler ClickHandler;
            public ImageView btn_Requestaction;
            public EventHandler RequestClickHandler;
        }

    }
}
