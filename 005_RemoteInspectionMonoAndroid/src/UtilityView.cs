/*
 * Shows the header details of the selected registration and lets the user pick a utility type and
 * a service company from searchable coded-value lists, writing each choice back into the
 * AddUtilityViewModel. OnCreate sets the screen orientation, fills the header from
 * AppGlobal.SelectedRegistrationData and wires the two lookup buttons. Each lookup button sets
 * ViewModel.CodedValue, runs cmdGetCodedList, and records ButtonType and CodeType. When the view
 * model raises evtNotifyCodedList, CodedList opens a dialog over ViewModel.UtilityCodedList; its
 * two filter boxes rebuild bindcodelist and swap the grid's adapter and click handler. OnResume
 * subscribes the view-model events and button clicks, and OnPause removes them, dismisses open
 * dialogs and finishes the activity once IsBackCalled is set.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The keyboard starts hidden and the window pans instead of resizing, so the lookup dialog's
    /// filter boxes stay visible while typing.
    /// </summary>
    [Activity(Label = "AddEdit_HoodSystem",
        Theme = "@style/Remote.AppTheme",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]

    public class UtilityView : BaseView<AddUtilityViewModel>
    {
        /// <summary>
        /// Header text views, filled once in OnCreate from AppGlobal.SelectedRegistrationData.
        /// </summary>
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        TextView txt_rdcontact;

        /// <summary>
        /// Each of these buttons starts a coded-list lookup; ButtonType records which one was
        /// pressed last.
        /// </summary>
        Button btn_sutype;
        Button btn_scsearch;

        /// <summary>
        /// Full list copied from the view model when CodedList runs; OnCodedListItemClick indexes
        /// it by grid position, so it must be the list the grid is bound to while that handler is
        /// attached.
        /// </summary>
        CodedList UtilityCodedList;

        /// <summary>
        /// Shared by the error popup and the coded-list popup; opening either one replaces this
        /// reference, so the OK button and both item-click handlers dismiss whichever dialog is
        /// current.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Label prefix read from the repository; when it is empty a default prefix is used
        /// instead.
        /// </summary>
        String StateRegNo = string.Empty;
        /// <summary>
        /// Filtered subset rebuilt on every keystroke in either filter box; Gv_PfDetails_ItemClick
        /// indexes it by grid position.
        /// </summary>
        CodedList bindcodelist = null;
        /// <summary>
        /// 1 means the utility type lookup and 2 the service company lookup; it decides which
        /// view-model properties a selection fills.
        /// </summary>
        int ButtonType;
        /// <summary>
        /// Set to 2 by the utility type button and 1 by the service company button; only 2 reveals
        /// the extra title and value sections in the lookup dialog.
        /// </summary>
        int CodeType;
        private ProgressDialog spinner;
        /// <summary>
        /// Set by back, submit or cancel; the next OnPause finishes the activity when it is true.
        /// </summary>
        bool IsBackCalled = false;

        Button performback_btn, btn_uxmit, btn_ucancel;

        /// <summary>
        /// Usage flag of the state registration field; it selects the colour of txt_rdstatereg.
        /// </summary>
        char lblStateRegNo = ' ';

        /// <summary>
        /// Inflates the screen layout that OnCreate's FindViewById lookups and OnResume's click
        /// wiring depend on.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.UtilityView);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Undoes everything OnResume sets up, so pausing and resuming repeatedly never stacks
        /// handlers or leaves a dialog attached to a paused window.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                // Both dialogs are dismissed and cleared here; OnResume creates fresh instances.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                if (spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }

                // Each removal pairs with an addition in OnResume; without it, a resumed activity
                // would receive every view-model event twice.
                ViewModel.evtUtilityError -= ViewModel_evtUtilityError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtAddUtilityStarted -= ViewModel_evtAddUtilityStarted;
                ViewModel.evtAddUtilityFinished -= ViewModel_evtAddUtilityFinished;

                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                // Closing happens here, after cleanup, rather than in the click handlers
                // themselves.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Runs after OnCreate has looked up the buttons, so the click subscriptions below have
        /// non-null targets.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Fresh, unshown instances replace those OnPause cleared, so the later Dismiss
                // calls in the event handlers always have an object to work on.
                dialog = new Dialog(this); spinner = new ProgressDialog(this);

                ViewModel.evtUtilityError += ViewModel_evtUtilityError;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtAddUtilityStarted += ViewModel_evtAddUtilityStarted;
                ViewModel.evtAddUtilityFinished += ViewModel_evtAddUtilityFinished;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only marks the activity for closing; the actual Finish happens in OnPause.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// The base call runs first, then the flag is set and the view model's back command is
        /// executed.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Work is split into three try blocks so a failure in one stage is reported through
        /// NotifyErrorToUI and the next stage still runs.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // With registration data present, AppGlobal.Orientation 1 locks landscape and 0
                // locks portrait; any other value keeps the default orientation. Without
                // registration data the login flow is started instead.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

            try
            {
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);

                txt_rdbusinessname.SetTextColor(Color.DarkBlue);

                btn_sutype = FindViewById<Button>(Resource.Id.btn_sutype);
                btn_scsearch = FindViewById<Button>(Resource.Id.btn_scsearch);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);

                // When the repository value is empty the text reads "System ID#  " followed by
                // RegNo; for RegNo 123 that is "System ID#  123". Otherwise the repository value,
                // a space and RegNo are shown. Both are underlined through Html.FromHtml.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }

                // 'M' shows red, 'Y' black and 'N' silver; any other character falls back to dark
                // blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                if (lblStateRegNo == 'M')
                {
                    txt_rdstatereg.SetTextColor(Color.Red);
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_rdstatereg.SetTextColor(Color.Black);
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_rdstatereg.SetTextColor(Color.Silver);
                }
                else
                    txt_rdstatereg.SetTextColor(Color.DarkBlue);

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                // Joined as "Location, City, State" with a comma and space between parts.
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", "
                                                + AppGlobal.SelectedRegistrationData.State;

                // Left blank when TotalBalanceIsNull, otherwise the balance is shown in red.
                txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);

                // In edit mode the view model loads the existing utility before the user
                // interacts.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditUtility.Execute();
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

            try
            {
                // These lambdas are attached once in OnCreate and are not part of the
                // OnResume/OnPause pairing.
                btn_sutype.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "4901";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 1;
                    CodeType = 2;
                };

                btn_scsearch.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "SERVICECOMPANY";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 2;
                    CodeType = 1;
                };
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Any previous progress dialog is dismissed before a new one is shown, so at most one is
        /// on screen; its message comes from ViewModel.ErrorMsg.
        /// </summary>
        void ViewModel_evtAddUtilityStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                spinner = ProgressDialog.Show(this, " Utility ", ViewModel.ErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The spinner is dismissed but the reference is kept; the next started event or OnPause
        /// dismisses it again.
        /// </summary>
        void ViewModel_evtAddUtilityFinished()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Relays the view model's notification to CodedList, which reads
        /// ViewModel.UtilityCodedList at that moment.
        /// </summary>
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the shared dialog with an information popup showing ViewModel.ErrorMsg. The
        /// layout's yes/no row is hidden and only the OK row is shown; OK dismisses the dialog.
        /// Exceptions here are ignored rather than passed to NotifyErrorToUI.
        /// </summary>
        void ViewModel_evtUtilityError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.InfoDialog);
                dialog.SetCanceledOnTouchOutside(false);

                (dialog.FindViewById(Resource.Id.txt_dialogtext) as TextView).Text = ViewModel.ErrorMsg;

                LinearLayout ll_yes_no = (LinearLayout)dialog.FindViewById(Resource.Id.ll_yes_no);
                LinearLayout ll_ok = (LinearLayout)dialog.FindViewById(Resource.Id.ll_ok);
                ll_yes_no.Visibility = ViewStates.Gone;
                ll_ok.Visibility = ViewStates.Visible;

                Button Btn_Ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                Btn_Ok.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };

                dialog.Show();


            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Builds and shows the lookup dialog for the latest coded list. Selection goes through
        /// OnCodedListItemClick while the full list is shown and through Gv_PfDetails_ItemClick
        /// while a filtered list is shown.
        /// </summary>
        public void CodedList()
        {
            try
            {
                UtilityCodedList = null;

                UtilityCodedList = ViewModel.UtilityCodedList;


                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CodedList);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.modal_background);

                dialog.SetTitle("Coded Details");
                // Devices with DeviceSize above 10 get a fixed 1000 by 1200 pixel window; smaller
                // ones wrap the content.
                if (RemoteInspection.VM.AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1200);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);

                // Only the utility type lookup shows these extra sections; for any other CodeType
                // they keep the layout's default visibility.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_codedtitle).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_codevalue).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.roundselection_codetitle).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_roundsection).Visibility = ViewStates.Visible;
                }


                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);

                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_PfDetails);

                // With a null or empty list the grid gets no adapter. Removing the handler before
                // adding it keeps exactly one subscription.
                if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, UtilityCodedList, 2);
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }

                // Filters by code value using a case-sensitive substring match; typing "49" keeps
                // every code whose value contains "49". Each match is copied into a new Coded with
                // CodeID stored as text in Custom1.
                custtxt_codevalue.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                Coded code = null;
                                for (int i = 0; i < UtilityCodedList.Count; i++)
                                {
                                    // A new Coded is created on every pass but only added to
                                    // bindcodelist when the value matches.
                                    code = new Coded();

                                    if (!string.IsNullOrEmpty(UtilityCodedList[i].CodeValue)
                                        && UtilityCodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                    {
                                        code.CodeValue = UtilityCodedList[i].CodeValue;
                                        code.Description = UtilityCodedList[i].Description;
                                        code.Custom1 = UtilityCodedList[i].CodeID.ToString();

                                        bindcodelist.Add(code);

                                    }
                                }

                                // The handler swap is needed because grid positions now refer to
                                // bindcodelist rather than the full list. With no matches the grid
                                // is cleared.
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            // Clearing the box restores the full list and switches the click
                            // handler back to OnCodedListItemClick.
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, UtilityCodedList, 2);
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Filters by description, case-insensitively because both sides are upper-cased;
                // "pump" matches "Water Pump". It writes the same bindcodelist as the code filter,
                // so the box edited last decides what the grid shows.
                custtxt_codedesc.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                Coded code = null;
                                for (int i = 0; i < UtilityCodedList.Count; i++)
                                {
                                    code = new Coded();

                                    if (!string.IsNullOrEmpty(UtilityCodedList[i].Description)
                                        && UtilityCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        code.CodeValue = UtilityCodedList[i].CodeValue;
                                        code.Description = UtilityCodedList[i].Description;
                                        code.Custom1 = UtilityCodedList[i].CodeID.ToString();

                                        bindcodelist.Add(code);
                                    }
                                }

                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, UtilityCodedList, 2);
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };


                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Maps a tap on the unfiltered grid to UtilityCodedList by position. For the service
        /// company lookup, CompanyID is parsed from Custom1, or set to Int64.MinValue when Custom1
        /// is empty. A non-numeric Custom1 makes Convert.ToInt64 throw; the error is reported and
        /// the dialog stays open.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded _coded = UtilityCodedList[e.Position];
                if (ButtonType == 1)
                {
                    ViewModel.UtilityTypeCode = _coded.CodeValue;
                    ViewModel.UtilityTypeDesc = _coded.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.ServiceCompanyCode = _coded.CodeValue;
                    ViewModel.ServiceCompanyDesc = _coded.Description;
                    ViewModel.CompanyID = !String.IsNullOrEmpty(_coded.Custom1) ? Convert.ToInt64(_coded.Custom1) : Int64.MinValue;
                }
                
                dialog.Dismiss();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same selection logic as OnCodedListItemClick, but the position indexes the filtered
        /// bindcodelist. A null entry is skipped and the dialog is left open.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded _coded = bindcodelist[e.Position];
                if (_coded != null)
                {
                    if (ButtonType == 1)
                    {
                        ViewModel.UtilityTypeCode = _coded.CodeValue;
                        ViewModel.UtilityTypeDesc = _coded.Description;
                    }
                    else if (ButtonType == 2)
                    {
                        ViewModel.ServiceCompanyCode = _coded.CodeValue;
                        ViewModel.ServiceCompanyDesc = _coded.Description;
                        ViewModel.CompanyID = !String.IsNullOrEmpty(_coded.Custom1) ? Convert.ToInt64(_coded.Custom1) : Int64.MinValue;
                    }
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

    }
}
