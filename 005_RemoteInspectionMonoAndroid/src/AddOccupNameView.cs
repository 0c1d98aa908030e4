/*
 * Runs the Android form for adding an occupancy name. It fills the view model from text fields,
 * checkboxes, a date picker, coded-list pickers and a paged, searchable parent registration
 * picker, and saves through cmdDoSaveOccupancy. OnCreate looks up the controls. OnResume attaches
 * every handler and OnPause detaches them again. Most pop-ups share the single dialog field, so
 * opening one usually dismisses the last one. The coded-list pickers pass the chosen list through
 * buttontype and objCodedList, and the parent list pages through the view model's CurrentIndex in
 * steps of 100. Errors are handed to the view model's NotifyAddOccErrorReceived.
 */
using System;
using RemoteInspection.VM;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// AdjustPan pans the window so the focused field stays visible above the soft keyboard.
    /// StateAlwaysHidden keeps the keyboard closed whenever the activity gains focus.
    /// </summary>
    [Activity(Label = "AddOccupNameView",Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class AddOccupNameView : BaseView<AddOccupNameViewModel>
    {
        private TextView txt_VIDivision, txt_VIUserName;
        private Button mapback_btn,btn_regdt,btn_buildstatus,btn_done;
        /// <summary>
        /// Set by the hardware back key and by the map back button. OnPause finishes the activity
        /// only while this is true. The error handler clears it, so a reported failure keeps the
        /// activity open through the next pause.
        /// </summary>
        private bool IsBackCalled = false;
        /// <summary>
        /// Single slot shared by the coded-list, name-relation, new-registration, copy,
        /// parent-confirmation and error dialogs. Most builders dismiss whatever it holds before
        /// replacing it, so only one of these is normally open at a time.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Paged parent registration list. It is null whenever no list dialog is open: its dismiss
        /// handler, and the code that picks a row, reset it, and BindAllParentRegList builds a new
        /// one only while this is null.
        /// </summary>
        private Dialog ParentRegDialog;
        /// <summary>
        /// Most recently loaded code list. OnListItemClick indexes it by grid position, so it must
        /// still be the list bound to the open dialog; CallCodedList and CallNameRelationCoded both
        /// overwrite it.
        /// </summary>
        private CodedList objCodedList;
        /// <summary>
        /// Records which picker opened the code list: 1 to 11 select the view model property pair
        /// written in OnListItemClick, and 12 marks the name-relation picker, which that method
        /// ignores.
        /// </summary>
        private int buttontype;
        /// <summary>
        /// Id passed to ShowDialog and matched in OnCreateDialog to build the date picker.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Last date taken from the picker, starting at today. It keeps a picked future date even
        /// when UpdateDateDisplay rejects it.
        /// </summary>
        private DateTime date;
        private Button btn_ACCSZ, btn_concsz, btn_congrp, btn_ACPType, btn_ACName, btn_pACPType, btn_AlterPType, btn_cycle, btn_basemonth, btn_inszone, btn_namerelation,btn_parentreg;
        private CheckBox chk_wda, not_mail, paper,chk_nbusiness,chk_nperson,chk_Occbusiness,chk_Occperson;
        /// <summary>
        /// Name-relation selection slots, indexed the same way as objCodedNameList; a null entry
        /// means not selected. The array outlives each dialog, so earlier selections remain for
        /// later openings.
        /// </summary>
        private Coded[] objCoded;
        private GridView lv_checklist;
        /// <summary>
        /// Codes from the name-relation list whose description is not empty; these are the rows the
        /// check grid shows.
        /// </summary>
        private CodedList objCodedNameList;
        /// <summary>
        /// Progress spinner shown while the view model loads or saves; several handlers and OnPause
        /// dismiss it.
        /// </summary>
        private ProgressDialog objProgressDialog;

        private EditText txt_contactgroup, txt_address, txt_occufname,txt_baseaddress, txt_namerel, txt_nameid1, txt_nameid2, txt_nameid, txt_ACLastName, txt_ACFirstName, txt_ACMName, ACSuffix, txt_ACAddress,
            txt_concsz, txt_conzipcode, txt_consate, txt_ACPhoneType, txt_ACPNum, txt_ACExtence, txt_alterPhoneType, txt_AlterPNum, txt_ACEmail, txt_alterExtence,txt_parentreg;
        /// <summary>
        /// Yes/no prompt raised by address typing or by the parent adapter's check event; the
        /// yes/no handlers close it.
        /// </summary>
        private Dialog prentregdialog;
        /// <summary>
        /// Row the parent prompt refers to, read by yesParentclik and noParentclik. Typing in the
        /// address field replaces it with an empty InsMaster.
        /// </summary>
        private InsMaster ListInsMaster;
        /// <summary>
        /// Becomes true once the user agrees to mark the address unverified. After that, address
        /// edits raise no prompt for the rest of the activity's life.
        /// </summary>
        bool IsAddressVerified = false;
        /// <summary>
        /// Matches built by the parent search box; it becomes AllParentRegList when at least one
        /// row matches.
        /// </summary>
        private InsMasterList SearchParentRegList;
        private InsMaster objParentRegNoDetails;
        /// <summary>
        /// Rows the parent grid shows right now, either the whole loaded page or the search hits.
        /// Grid click positions and adapter indexes point into this list, not into the view
        /// model's.
        /// </summary>
        private InsMasterList AllParentRegList;
        /// <summary>
        /// This and the next two fields are controls inside ParentRegDialog; they stay null until
        /// BindAllParentRegList builds that dialog for the first time.
        /// </summary>
        private EditText custtxt_codevalue;
        private Button btn_vnext, btn_vprivious;
        private GridView Gv_Violcode;
        public AddOccupNameView()
        {
        }

        /// <summary>
        /// Sets the layout once the view model is set.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                // A failure to inflate the layout is reported to the view model rather than
                // thrown, so the activity keeps running without its controls.
                SetContentView(Resource.Layout.AddOccupNameView);
            }
            catch (System.Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// The On create method.
        /// </summary>
        /// <param name="bundle">Object bundle.</param>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Android requires the base OnCreate to run; it comes before the lookups so the
            // activity is initialised when they execute.
            base.OnCreate(bundle);
            try
            {
                //Extract UI controls from layout
                txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_VIDivision);
                txt_VIUserName = FindViewById<TextView>(Resource.Id.txt_VIUserName);
                txt_parentreg = FindViewById<EditText>(Resource.Id.txt_parentreg);
                mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                btn_regdt = FindViewById<Button>(Resource.Id.btn_regdt);
                btn_buildstatus = FindViewById<Button>(Resource.Id.btn_buildstatus);
                btn_done = FindViewById<Button>(Resource.Id.btn_done);

                btn_ACCSZ = FindViewById<Button>(Resource.Id.btn_ACCSZ);
                btn_concsz = FindViewById<Button>(Resource.Id.btn_concsz);
                btn_congrp = FindViewById<Button>(Resource.Id.btn_congrp);
                btn_ACPType = FindViewById<Button>(Resource.Id.btn_ACPType);
                btn_ACName = FindViewById<Button>(Resource.Id.btn_ACName);
                btn_pACPType = FindViewById<Button>(Resource.Id.btn_pACPType);
                btn_AlterPType = FindViewById<Button>(Resource.Id.btn_AlterPType);
                btn_cycle = FindViewById<Button>(Resource.Id.btn_cycle);
                btn_basemonth = FindViewById<Button>(Resource.Id.btn_basemonth);
                btn_inszone = FindViewById<Button>(Resource.Id.btn_inszone);
                btn_namerelation = FindViewById<Button>(Resource.Id.btn_namerelation);
                btn_parentreg = FindViewById<Button>(Resource.Id.btn_parentreg);

                chk_wda = FindViewById<CheckBox>(Resource.Id.chk_wda);
                not_mail = FindViewById<CheckBox>(Resource.Id.not_mail);
                chk_nperson = FindViewById<CheckBox>(Resource.Id.chk_nperson);
                chk_nbusiness = FindViewById<CheckBox>(Resource.Id.chk_nbusiness);
                chk_Occbusiness = FindViewById<CheckBox>(Resource.Id.chk_Occbusiness);
                chk_Occperson = FindViewById<CheckBox>(Resource.Id.chk_Occperson);
                paper = FindViewById<CheckBox>(Resource.Id.paper);
                txt_contactgroup = FindViewById<EditText>(Resource.Id.txt_contactgroup);
                txt_namerel = FindViewById<EditText>(Resource.Id.txt_namerel);
                txt_nameid1 = FindViewById<EditText>(Resource.Id.txt_nameid1);
                txt_nameid2 = FindViewById<EditText>(Resource.Id.txt_nameid2);
                txt_nameid = FindViewById<EditText>(Resource.Id.txt_nameid);
                txt_ACLastName = FindViewById<EditText>(Resource.Id.txt_ACLastName);
                txt_ACFirstName = FindViewById<EditText>(Resource.Id.txt_ACFirstName);
                txt_occufname = FindViewById<EditText>(Resource.Id.txt_occufname);
                txt_ACMName = FindViewById<EditText>(Resource.Id.txt_ACMName);
                ACSuffix = FindViewById<EditText>(Resource.Id.ACSuffix);
                txt_ACAddress = FindViewById<EditText>(Resource.Id.txt_ACAddress);
                txt_concsz = FindViewById<EditText>(Resource.Id.txt_concsz);
                txt_conzipcode = FindViewById<EditText>(Resource.Id.txt_conzipcode);
                txt_consate = FindViewById<EditText>(Resource.Id.txt_consate);
                txt_ACPhoneType = FindViewById<EditText>(Resource.Id.txt_ACPhoneType);
                txt_ACPNum = FindViewById<EditText>(Resource.Id.txt_ACPNum);
                txt_ACExtence = FindViewById<EditText>(Resource.Id.txt_ACExtence);
                txt_alterPhoneType = FindViewById<EditText>(Resource.Id.txt_alterPhoneType);
                txt_address = FindViewById<EditText>(Resource.Id.txt_address);
                txt_alterExtence = FindViewById<EditText>(Resource.Id.txt_alterExtence);
                txt_AlterPNum = FindViewById<EditText>(Resource.Id.txt_AlterPNum);
                txt_ACEmail = FindViewById<EditText>(Resource.Id.txt_ACEmail);
                txt_baseaddress = FindViewById<EditText>(Resource.Id.txt_baseaddress);
                //Set track details in controls
                txt_VIDivision.Text = AppGlobal.FireDeptName;
                txt_VIUserName.Text = AppGlobal.PFName;
                // Seeds the date picker so it first opens on today.
                date = System.DateTime.Today;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// The On Resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {

                // Every handler attached in this method is detached again in OnPause, so repeated
                // pause/resume cycles never stack duplicate handlers.
                mapback_btn.Click += mapback_btn_Click;
                btn_regdt.Click += btn_regdt_Click;

                ViewModel.evtAddOccupancyErrorReceived += ViewModel_evtAddOccupancyErrorReceived;
                ViewModel.evtParentRegLoadFinished += ViewModel_evtAllParentRegistrationDataReceived;
                ViewModel.evtSaveNewOccupancyStarted += ViewModel_evtSaveNewOccupancyStarted;

                btn_buildstatus.Click += btn_buildstatus_Click;
                btn_done.Click += btn_done_Click;
                btn_parentreg.Click += btn_parentreg_Click;

                btn_ACCSZ.Click += btn_ACCSZ_Click;

                btn_concsz.Click += btn_concsz_Click;

                chk_wda.Click += chk_wda_Click;
                chk_nperson.Click += chk_nperson_Click;
                chk_nbusiness.Click += chk_nbusiness_Click;
                txt_address.TextChanged += txt_address_txt_TextChanged;
                chk_Occperson.Click += chk_Occperson_Click;
                chk_Occbusiness.Click += chk_Occbusiness_Click;


                btn_congrp.Click += btn_congrp_Click;

                btn_ACPType.Click += btn_ACPType_Click;

                btn_ACName.Click += btn_ACName_Click;

                btn_pACPType.Click += btn_pACPType_Click;

                btn_AlterPType.Click += btn_AlterPType_Click;

                btn_cycle.Click += btn_cycle_Click;

                btn_basemonth.Click += btn_basemonth_Click;

                btn_inszone.Click += btn_inszone_Click;

                btn_namerelation.Click += btn_namerelation_Click;

                not_mail.Click += not_mail_Click;
                paper.Click += paper_Click;

                // EmailAdapter and ViewOccParentRegAdapter are reached through their type names,
                // so these are static events; detaching them in OnPause stops them from keeping
                // this activity alive.
                EmailAdapter.evtViewContactAdapterCall += EmailAdapter_evtViewContactAdapterCall;

                ViewModel.evtAddOccupancyUILoadStarted += ViewModel_evtAddOccupancyUILoadStarted;
                ViewModel.evtOccupancyDataReceived += ViewModel_evtOccupancyDataReceived;
                // Contact fields are locked on every resume and again whenever the view model
                // reports occupancy data.
                Disablecontacts();
                // A fresh delegate instance is used here, and OnPause can still remove it because
                // delegates compare equal by target and method.
                ViewOccParentRegAdapter.evtViewPrentRegcontrol += new ViewOccPrentRegcontrol(chkParentAdapter_evtchkParentcontrol);

                // Offers to create a new registration only when the selected registration has both
                // a premise and a real street id; long.MinValue serves as "no street". The prompt
                // reappears on every resume while this holds.
                if(AppGlobal.SelectedRegistrationData.Premise!=null && AppGlobal.SelectedRegistrationData.StreetID!=long.MinValue)
                {

                    CallProsysytemDtls();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Runs on every change to the address text and asks whether the address should be marked
        /// unverified. Yes (yescheckclik) clears the location and contact data and stops future
        /// prompts; No (noclickcheck) leaves the flag false, so the next keystroke asks again.
        /// </summary>
        private void txt_address_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // A new dialog is built for each keystroke but shown only while the address is not
                // yet marked unverified; it replaces any earlier prompt held in prentregdialog.
                prentregdialog = new Android.App.Dialog(this);
                prentregdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                prentregdialog.SetContentView(Resource.Layout.ParentRenewalDialog);
                prentregdialog.SetCanceledOnTouchOutside(false);
                TextView MsgBox;

                MsgBox = (TextView)prentregdialog.FindViewById(Resource.Id.dlg_text_msgbox);
                LinearLayout Layout1, Layout2;
                Layout1 = (LinearLayout)prentregdialog.FindViewById(Resource.Id.linearLayout12);
                Layout2 = (LinearLayout)prentregdialog.FindViewById(Resource.Id.linearLayout11);

                // Any parent row held for a pending prompt is replaced by an empty InsMaster.
                ListInsMaster = new InsMaster();

                long RegID = ListInsMaster.RegID;
                MsgBox.Text = "Do you want to Set Address as Unverified?";
                Layout1.Visibility = ViewStates.Visible;
                Layout2.Visibility = ViewStates.Gone;
                Button YesBtn,NoBtn;
                YesBtn = (Button)prentregdialog.FindViewById(Resource.Id.YesParentReg);
                NoBtn = (Button)prentregdialog.FindViewById(Resource.Id.NoParentReg);
                // Both handlers are attached to buttons of the newly created dialog only, so each
                // dialog's buttons have exactly one handler apiece.
                YesBtn.Click += yescheckclik;
                NoBtn.Click += noclickcheck;
                if (!IsAddressVerified)
                {
                    prentregdialog.Show();
                }
               
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Called by the parent registration adapter with a row index and a value. Only a value of
        /// 1 produces the prompt asking whether the parent's address should become the base
        /// address.
        /// </summary>
        private void chkParentAdapter_evtchkParentcontrol(int SelectItemCount, int chkvalues)
        {

            try
            {

                prentregdialog = new Android.App.Dialog(this);
                prentregdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                prentregdialog.SetContentView(Resource.Layout.ParentRenewalDialog);
                prentregdialog.SetCanceledOnTouchOutside(false);
                TextView MsgBox;

                MsgBox = (TextView)prentregdialog.FindViewById(Resource.Id.dlg_text_msgbox);
                LinearLayout Layout1,Layout2;
                Layout1 = (LinearLayout)prentregdialog.FindViewById(Resource.Id.linearLayout12);
                Layout2 = (LinearLayout)prentregdialog.FindViewById(Resource.Id.linearLayout11);

                // Any value other than 1 builds the dialog but never shows it.
                if (chkvalues == 1)
                {
                    
                    ListInsMaster = new InsMaster();
                    // SelectItemCount indexes the inner list of AllParentRegList, so it must refer
                    // to a row of the list the grid currently shows (the page or the search hits).
                    ListInsMaster = AllParentRegList.objInsMasterList[SelectItemCount];
                    long RegID = ListInsMaster.RegID;
                    MsgBox.Text = "Do you want to update the parent registration address as the base address?";
                    Layout1.Visibility = ViewStates.Visible;
                    Layout2.Visibility = ViewStates.Gone;
                    Button YesBtn, NoBtn;
                    YesBtn = (Button)prentregdialog.FindViewById(Resource.Id.YesParentReg);
                    NoBtn = (Button)prentregdialog.FindViewById(Resource.Id.NoParentReg);
                    // yesParentclik copies the parent's base address into the view model;
                    // noParentclik records the parent number but clears the parent id and base
                    // address.
                    YesBtn.Click += yesParentclik;
                    NoBtn.Click += noParentclik;
                    prentregdialog.Show();

                }
            }

            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Fired when the view model has loaded occupancy data: hides the spinner and locks the
        /// contact fields again.
        /// </summary>
        private void ViewModel_evtOccupancyDataReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Disablecontacts();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Disables the contact name, address, phone, email and notification controls so they
        /// cannot be edited; their current values are left in place.
        /// </summary>
        private void Disablecontacts()
        {


            try
            {

                btn_ACCSZ.Enabled =false;
                btn_concsz.Enabled = false;
                btn_congrp.Enabled = false; 
                btn_ACName.Enabled = false; 
                btn_pACPType.Enabled = false; 
                btn_AlterPType.Enabled = false; 
                not_mail.Enabled =false;
                paper.Enabled =false;
                txt_contactgroup.Enabled = false;
                txt_namerel.Enabled = false;
                txt_nameid1.Enabled = false;
                txt_nameid2.Enabled = false;
                txt_nameid.Enabled = false;
                txt_ACLastName.Enabled = false;
                txt_ACFirstName.Enabled = false;
                txt_ACMName.Enabled = false;
                ACSuffix.Enabled = false;
                txt_ACAddress.Enabled = false;
                txt_concsz.Enabled = false;
                txt_conzipcode.Enabled = false;
                txt_consate.Enabled = false;
                txt_ACPhoneType.Enabled = false;
                txt_ACPNum.Enabled = false;
                txt_ACExtence.Enabled = false;
                txt_alterPhoneType.Enabled = false;
                txt_AlterPNum.Enabled = false;
                txt_ACEmail.Enabled = false;
                chk_nbusiness.Enabled = false;
                chk_nperson.Enabled = false;
                btn_namerelation.Enabled = false;
                txt_alterExtence.Enabled = false;
                
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Called after the user accepts marking the address unverified. It leaves the same
        /// controls disabled and also clears their text and checkboxes.
        /// </summary>
        private void Enablecontacts()
        {


            try
            {
                 btn_ACCSZ.Enabled = false;
                btn_concsz.Enabled = false;
                btn_congrp.Enabled = false;
                btn_ACName.Enabled = false;
                btn_pACPType.Enabled = false;
                btn_AlterPType.Enabled = false;

                not_mail.Enabled = false;
                paper.Enabled = false;
                txt_contactgroup.Enabled = false;
                txt_namerel.Enabled = false;
                txt_nameid1.Enabled = false;
                txt_nameid2.Enabled = false;
                txt_ACLastName.Enabled = false;
                txt_ACFirstName.Enabled = false;
                txt_ACMName.Enabled = false;
                ACSuffix.Enabled = false;
                txt_ACAddress.Enabled = false;
                txt_concsz.Enabled = false;
                txt_conzipcode.Enabled = false;
                txt_consate.Enabled = false;
                txt_ACPhoneType.Enabled = false;
                txt_ACPNum.Enabled = false;
                txt_ACExtence.Enabled = false;
                txt_alterPhoneType.Enabled = false;
                txt_AlterPNum.Enabled = false;
                txt_ACEmail.Enabled = false;
                chk_nbusiness.Enabled = false;
                      chk_nperson.Enabled = false;
                btn_namerelation.Enabled = false;
                txt_alterExtence.Enabled = false;

                // From here the contact values are wiped, so no contact data from the earlier
                // address stays on the form.
                not_mail.Checked = false; ;
                paper.Checked = false;
                txt_contactgroup.Text="";
                txt_namerel.Text = "";
                txt_nameid1.Text = "";
                txt_nameid2.Text = "";
                txt_ACLastName.Text = "";
                txt_ACFirstName.Text = "";
                txt_ACMName.Text = "";
                ACSuffix.Text = "";
                txt_ACAddress.Text = "";
                txt_concsz.Text = "";
                txt_conzipcode.Text = "";
                txt_consate.Text = "";
                txt_ACPhoneType.Text = "";
                txt_ACPNum.Text = "";
                txt_ACExtence.Text = "";
                txt_alterPhoneType.Text = "";
                txt_AlterPNum.Text = "";
                txt_ACEmail.Text = "";
                chk_nbusiness.Checked = false;
                chk_nperson.Checked = false;
                txt_alterExtence.Text = "";

            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// The On Pause.
        /// </summary>
        protected override void OnPause()
        {
            // The base OnPause is called first as Android requires; the cleanup below runs
            // afterwards.
            base.OnPause();
            try
            {
                // Open dialogs are dismissed while pausing so none stays attached to a window that
                // is going away.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                mapback_btn.Click -= mapback_btn_Click;
                btn_regdt.Click -= btn_regdt_Click;

                ViewModel.evtAddOccupancyErrorReceived -= ViewModel_evtAddOccupancyErrorReceived;
                btn_buildstatus.Click -= btn_buildstatus_Click;
                btn_done.Click -= btn_done_Click;

                btn_ACCSZ.Click -= btn_ACCSZ_Click;
                btn_concsz.Click -= btn_concsz_Click;
                chk_wda.Click -= chk_wda_Click;
                btn_congrp.Click -= btn_congrp_Click;
                btn_ACPType.Click -= btn_ACPType_Click;
                btn_ACName.Click -= btn_ACName_Click;
                btn_pACPType.Click -= btn_pACPType_Click;
                btn_AlterPType.Click -= btn_AlterPType_Click;
                btn_cycle.Click -= btn_cycle_Click;
                btn_basemonth.Click -= btn_basemonth_Click;
                btn_inszone.Click -= btn_inszone_Click;
                btn_namerelation.Click -= btn_namerelation_Click;
                not_mail.Click -= not_mail_Click;
                paper.Click -= paper_Click;
                txt_address.TextChanged -= txt_address_txt_TextChanged;
                btn_parentreg.Click -= btn_parentreg_Click;
                chk_nperson.Click -= chk_nperson_Click;
                chk_nbusiness.Click -= chk_nbusiness_Click;
                chk_Occperson.Click -= chk_Occperson_Click;
                chk_Occbusiness.Click -= chk_Occbusiness_Click;
                ViewModel.evtParentRegLoadFinished -= ViewModel_evtAllParentRegistrationDataReceived;
                ViewModel.evtSaveNewOccupancyStarted -= ViewModel_evtSaveNewOccupancyStarted;
                EmailAdapter.evtViewContactAdapterCall -= EmailAdapter_evtViewContactAdapterCall;

                ViewModel.evtAddOccupancyUILoadStarted -= ViewModel_evtAddOccupancyUILoadStarted;
                ViewModel.evtOccupancyDataReceived -= ViewModel_evtOccupancyDataReceived;
                ViewOccParentRegAdapter.evtViewPrentRegcontrol -= new ViewOccPrentRegcontrol(chkParentAdapter_evtchkParentcontrol);

                // The back key and the map back button only set this flag; the activity actually
                // finishes here, at the next pause.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// The view model finished loading a page of parent registrations; BindList decides what to
        /// show.
        /// </summary>
        private void ViewModel_evtAllParentRegistrationDataReceived()
        {
            try
            {
                BindList();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Sets the paging buttons after a page of parent registrations loads. CurrentIndex is the
        /// page offset in steps of 100. Example: at offset 100, a page of 37 rows disables Next and
        /// enables Previous, while a full page of 100 enables both. When a later page comes back
        /// empty, the offset steps back by 100 and the grid keeps the previous page.
        /// </summary>
        private void BindList()
        {
            try
            {
                // On the first page, BindAllParentRegList both creates the dialog and sets its
                // buttons; an empty result only reports "No records found" and opens nothing.
                if (ViewModel.CurrentIndex == 0)
                {
                    if (ViewModel.objInsMasterList != null && ViewModel.objInsMasterList.Count > 0)
                    {
                        BindAllParentRegList();
                    }
                    else
                    {
                        this.ViewModel.NotifyAddOccErrorReceived("No records found");
                    }
                }
                else
                {
                    if (ViewModel.objInsMasterList != null && ViewModel.objInsMasterList.Count > 0)
                    {
                        // Any offset of at least 100 enables Previous. Fewer than 100 rows means
                        // this is the last page, so Next is turned off.
                        if (ViewModel.CurrentIndex >= 100)
                        {
                            if (ViewModel.objInsMasterList.Count < 100)
                            {
                                btn_vnext.Enabled = false;
                                btn_vprivious.Enabled = true;
                            }
                            else
                            {
                                btn_vnext.Enabled = true;
                                btn_vprivious.Enabled = true;
                            }
                        }
                        else
                        {
                            // Offsets between 1 and 99 fall here: Next is enabled and Previous is
                            // disabled.
                            btn_vnext.Enabled = true;
                            btn_vprivious.Enabled = false;
                        }

                        // Rebinds the grid inside the dialog that is already open, because the
                        // offset is not 0.
                        BindAllParentRegList();
                    }
                    else
                    {
                        // Empty page: the offset steps back to the last page that had rows.
                        // Example: 200 becomes 100 and Previous stays enabled; 100 becomes 0 and
                        // both buttons are disabled. BindAllParentRegList is not called, so the
                        // grid still shows the earlier rows.
                        if (ViewModel.CurrentIndex > 100)
                        {
                            ViewModel.CurrentIndex -= 100;
                            btn_vnext.Enabled = false;
                            btn_vprivious.Enabled = true;
                        }
                        else
                        {
                            ViewModel.CurrentIndex -= 100;
                            btn_vnext.Enabled = false;
                            btn_vprivious.Enabled = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Shows an indeterminate spinner while the save runs, replacing any spinner already open.
        /// </summary>
        private void ViewModel_evtSaveNewOccupancyStarted()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = new ProgressDialog(this);
                // The spinner's message is the view model's NavagationErrorMsg, read at the moment
                // the save starts.
                objProgressDialog = ProgressDialog.Show(this, " AddOccupanyName ", ViewModel.NavagationErrorMsg, true);
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Copies the loaded page into AllParentRegList. On the first page, with no list dialog
        /// open, it builds and shows the dialog; in every other case it only rebinds the grid of
        /// the existing dialog.
        /// </summary>
        private void BindAllParentRegList()
        {
            try
            {
                AllParentRegList = null;
                AllParentRegList = ViewModel.objInsMasterList;
                // Being on offset 0 is not enough: if the dialog is already open, for example
                // after Previous returns to the first page, the else branch just rebinds it.
                if (ViewModel.CurrentIndex == 0 && ParentRegDialog == null)
                {
                    ParentRegDialog = new Dialog(this);
                    var regDialog = ParentRegDialog;
                    // The handler clears the field only if it still holds this dialog, so
                    // dismissing an old dialog can't null out a newer one.
                    ParentRegDialog.DismissEvent += (s, ev) =>
                    {
                        if (ParentRegDialog == regDialog)
                        {
                            ParentRegDialog = null;
                        }
                    };
                    ParentRegDialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                    ParentRegDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    ParentRegDialog.SetContentView(Resource.Layout.viewlist_occupancymaster);
                    ParentRegDialog.OnCreatePanelView(Resource.Id.parentreg_panel);
                    Gv_Violcode = (GridView)ParentRegDialog.FindViewById(Resource.Id.gv_ViewOccuCodes);

                    custtxt_codevalue = ParentRegDialog.FindViewById<EditText>(Resource.Id.txt_codevalue);

                    ParentRegDialog.Window.SetBackgroundDrawableResource(Resource.Drawable.borderbox);

                    btn_vnext = (Button)ParentRegDialog.FindViewById(Resource.Id.btn_next);
                    btn_vprivious = (Button)ParentRegDialog.FindViewById(Resource.Id.btn_previous);

                    // Window size depends on AppGlobal.DeviceSize. A value of 8 wraps the content,
                    // any other value from 1 to 9 gives a fixed 600 by 800 pixels, and anything
                    // else wraps the content, since -2 is WrapContent.
                    if (AppGlobal.DeviceSize > 0 && AppGlobal.DeviceSize < 10)
                    {
                        if (AppGlobal.DeviceSize == 8)
                        {
                            ParentRegDialog.Window.SetLayout(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent);
                        }
                        else
                        {
                            ParentRegDialog.Window.SetLayout(600, 800);
                        }
                    }
                    else
                    {
                        ParentRegDialog.Window.SetLayout(- 2, - 2);
                    }

                    // Previous starts disabled on a newly built dialog whatever the offset.
                    if (ViewModel.CurrentIndex == 0)
                    {
                        btn_vprivious.Enabled = false;
                    }
                    else
                    {
                        btn_vprivious.Enabled = false;
                    }
                    // Next is enabled only if at least 100 more rows exist beyond the current
                    // offset. Example: MaxIndex 250 at offset 0 gives 250, so Next is on; MaxIndex
                    // 80 gives 80, so Next is off.
                    if (ViewModel.MaxIndex - ViewModel.CurrentIndex < 100)
                    {
                        btn_vnext.Enabled = false;
                    }
                    else
                    {
                        btn_vnext.Enabled = true;
                    }

                    // These handlers are attached only while the dialog is being built, so each
                    // dialog gets one copy of each.
                    btn_vnext.Click += NextParentListViewClick;
                    btn_vprivious.Click += PrivParentListViewClick;

                    // Typing in the dialog's search box filters the loaded page through
                    // Custtxt_codevalue_TextChanged.
                    custtxt_codevalue.TextChanged += Custtxt_codevalue_TextChanged;

                    BindParentRegList();

                    ParentRegDialog.Show();
                }
                else
                {
                    try
                    {
                        BindParentRegList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyAddOccErrorReceived(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds the parent grid to AllParentRegList. An empty or null list leaves the grid as it
        /// was.
        /// </summary>
        private void BindParentRegList()
        {
            try
            {
                if (AllParentRegList != null && AllParentRegList.Count > 0)
                {
                    // The adapter is recreated on every bind so the grid reflects the current page
                    // or the search hits.
                    Gv_Violcode.Adapter = null;
                    Gv_Violcode.Adapter = new ViewOccParentRegAdapter(this, AllParentRegList,1);
                    // The handler is removed before it is added, so repeated binds leave exactly
                    // one click handler on the grid.
                    Gv_Violcode.ItemClick -= OnListItemParentClick;
                    Gv_Violcode.ItemClick += OnListItemParentClick;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Handles a tap on a parent row. A row with a different registration number from the
        /// current one prompts whether its address should become the base address. Tapping the
        /// current registration itself shows an error message instead. Either way, the list dialog
        /// closes first.
        /// </summary>
        protected void OnListItemParentClick(Object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes AllParentRegList, which may hold only the search hits, so
                // the number is taken from the row the user actually saw.
                int i = e.Position;
                if (AllParentRegList != null && AllParentRegList.Count > 0)
                {
                     var RegNo = AllParentRegList[i].RegNo;

                    // The number is checked against the full loaded page. Rows found by search
                    // come from that page, so a null result here means the tapped row is the
                    // current registration.
                    var objInsMaster = ViewModel.objInsMasterList.objInsMasterList.Find(x => x.RegNo == RegNo && x.RegNo != AppGlobal.SelectedRegistrationData.RegNo);
                    if (ParentRegDialog != null)
                    {
                        ParentRegDialog.Dismiss();
                        ParentRegDialog = null;
                    }
                    if (objInsMaster != null)
                    {
                        dialog = new Android.App.Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        
                        dialog.SetContentView(Resource.Layout.ParentRenewalDialog);
                        dialog.SetCanceledOnTouchOutside(false);


                        TextView MsgBox;
                        MsgBox = (TextView)dialog.FindViewById(Resource.Id.dlg_text_msgbox);
                        MsgBox.Text = "Do you want to update the parent registration address as the base address?";
                        LinearLayout Layout1, Layout2;
                        Layout1 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout12);
                        Layout2 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout11);

                        Layout1.Visibility = ViewStates.Visible;
                        Layout2.Visibility = ViewStates.Gone;
                        Button YesBtn, NoBtn;
                        YesBtn = (Button)dialog.FindViewById(Resource.Id.YesParentReg);
                        NoBtn = (Button)dialog.FindViewById(Resource.Id.NoParentReg);
                        YesBtn.Text = "Yes";
                        // The delegate reads AllParentRegList[i] only when Yes is tapped. Nothing
                        // replaces that list in the meantime, because the list dialog that could
                        // filter it is already closed.
                        YesBtn.Click += delegate
                        {
                            // Yes stores the parent's id in the selected registration and copies
                            // its base street, apartment and premise into the view model.
                            AppGlobal.SelectedRegistrationData.RegID = AllParentRegList[i].RegID;
                            ViewModel.BaseStreetID = Convert.ToInt64(AllParentRegList[i].BaseStreetID);
                            ViewModel.BaseAptNo = AllParentRegList[i].BaseAptNo;
                            ViewModel.BasePremise = AllParentRegList[i].BasePremise;

                            txt_parentreg.Text = Convert.ToString(AllParentRegList[i].RegNo);
                            ViewModel.ParenRegistrationID = AllParentRegList[i].RegID;
                            dialog.Dismiss();
                        };
                        // No records the parent's id and number but leaves the base address fields
                        // of the view model untouched.
                        NoBtn.Click += delegate
                        {
                            AppGlobal.SelectedRegistrationData.RegID = AllParentRegList[i].RegID;
                            txt_parentreg.Text = Convert.ToString(AllParentRegList[i].RegNo);
                            ViewModel.ParenRegistrationID = AllParentRegList[i].RegID;
                            dialog.Dismiss();
                        };
                        dialog.Show();
                    }
                    else
                    {
                        // Tapping the current registration itself: an OK-only message, with the
                        // yes/no row hidden and the OK row shown.
                        dialog = new Android.App.Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                        dialog.SetContentView(Resource.Layout.ParentRenewalDialog);
                        dialog.SetCanceledOnTouchOutside(false);


                        TextView MsgBox;
                        MsgBox = (TextView)dialog.FindViewById(Resource.Id.dlg_text_msgbox);
                        MsgBox.Text = "The same Registration # cannot be a Parent Registration #?";
                        LinearLayout Layout1, Layout2;
                        Layout1 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout12);
                        Layout2 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout11);

                        Layout1.Visibility = ViewStates.Gone;
                        Layout2.Visibility = ViewStates.Visible;
                        Button Okbtn;
                        Okbtn = (Button)dialog.FindViewById(Resource.Id.ParOkBtn);
                        Okbtn.Click += delegate
                        {
                            dialog.Dismiss();
                        };
                        dialog.Show();
                    }

                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// The paper_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        void paper_Click(object sender, EventArgs args)
        {
            try
            {
                // Stores the checkbox as 1 or 0 on the view model's IsPaper.
                if (paper.Checked)
                {
                    ViewModel.IsPaper = 1;
                }
                else
                {
                    ViewModel.IsPaper = 0;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The not_mail_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        void not_mail_Click(object sender, EventArgs args)
        {
            try
            {
                // Stores the checkbox as 1 or 0 on the view model's IsNotificationEmail.
                if (not_mail.Checked)
                {
                    ViewModel.IsNotificationEmail = 1;
                }
                else
                {
                    ViewModel.IsNotificationEmail = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }

        }

        /// <summary>
        /// Notifies where the base address and address are same.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The arguments.</param>
        void chk_wda_Click(object sender, EventArgs args)
        {
            try
            {
                // Stored as the string "1" or "0", unlike the integer flags of the other
                // checkboxes.
                ViewModel.ShowBaseAddress = chk_wda.Checked ? "1" : "0";
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        void chk_nperson_Click(object sender, EventArgs args)
        {
            try
            {

                // Makes the two name-type boxes mutually exclusive: checking one clears the other.
                // Both can still be left unchecked.
                if (chk_nbusiness.Checked)
                {
                    chk_nbusiness.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        void chk_nbusiness_Click(object sender, EventArgs args)
        {
            try
            {

                // Mirror of chk_nperson_Click: checking the business box clears the person box.
                if (chk_nperson.Checked)
                {
                    chk_nperson.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        void chk_Occbusiness_Click(object sender, EventArgs args)
        {
            try
            {

                // The first-name field is hidden only when the person box was checked before; if
                // neither box was checked, its visibility stays as it was.
                if (chk_Occperson.Checked)
                {
                    chk_Occperson.Checked = false;
                    txt_occufname.Visibility = ViewStates.Gone;

                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        void chk_Occperson_Click(object sender, EventArgs args)
        {
            try
            {
                // Switching from business to person shows the occupant first-name field. If
                // business was not checked, the visibility stays as it was.
                if (chk_Occbusiness.Checked)
                {
                    chk_Occbusiness.Checked = false;
                    txt_occufname.Visibility = ViewStates.Visible;

                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        #region Back button events
        /// <summary>
        /// The map backbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        void mapback_btn_Click(object sender, EventArgs args)
        {
            try
            {
                // Only raises the flag; the activity finishes at the next OnPause.
                IsBackCalled = true;
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Shows the registration date picker.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_regdt_Click(object sender, EventArgs args)
        {
            try
            {
                // Uses Android's managed dialog mechanism, which calls OnCreateDialog with this
                // id.
                ShowDialog(DATE_DIALOG_ID);
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Shows the building status coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_buildstatus_Click(object sender, EventArgs args)
        {
            try
            {
                // buttontype must be set before the list opens, because OnListItemClick uses it to
                // choose which view model fields receive the pick.
                buttontype = 1;
                CallCodedList("2518");
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// The button done click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        void btn_done_Click(object sender, EventArgs args)
        {
            try
            {
                // A parent registration text that parses to zero is saved as null. Example: "0"
                // and "00" both become null, while "123" is kept. Text that isn't a number throws
                // here, is reported, and stops the save.
                if (!string.IsNullOrEmpty(ViewModel.ParentRegistration) && Convert.ToInt64(ViewModel.ParentRegistration) == 0)
                {
                    ViewModel.ParentRegistration = null;
                }
                // The save itself runs through the view model command; progress and errors come
                // back through the view model events handled above.
                ViewModel.cmdDoSaveOccupancy.Execute();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// The btn_parentreg_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        void btn_parentreg_Click(object sender, EventArgs args)
        {

            try
            {
                // Resetting to offset 0 makes BindList take its first-page branch, which builds
                // and shows the list dialog.
                ViewModel.CurrentIndex = 0;
                ViewModel.cmdDoShowParentRegistrations.Execute();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        #region Button ACCSZ Clicks
        /// <summary> 
        /// Shows the location state coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_ACCSZ_Click(object obj, EventArgs args)
        {
            // This button and btn_concsz load the same list id; only buttontype tells
            // OnListItemClick whether the location or the contact state was picked.
            buttontype = 2;
            CallCodedList("2009");
        }
        #endregion

        #region Button concsz Clicks

        /// <summary>
        /// Shows the contact state coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_concsz_Click(object obj, EventArgs args)
        {
            buttontype = 3;
            CallCodedList("2009");
        }
        #endregion

        #region Button congrp Clicks
        /// <summary>
        /// Shows the contact group coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_congrp_Click(object obj, EventArgs args)
        {
            buttontype = 4;
            CallCodedList("CONTACTGROUP");
        }
        #endregion

        #region Button ACPType Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_ACPType_Click(object obj, EventArgs args)
        {
            // The same list id is shared by three phone type buttons, told apart by buttontype
            // values 5, 7 and 8.
            buttontype = 5;
            CallCodedList("1082");
        }
        #endregion

        #region Button ACName Clicks
        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_ACName_Click(object obj, EventArgs args)
        {
            // Its picks go into the NameSuffix properties of the view model (buttontype 6).
            buttontype = 6;
            CallCodedList("4005");
        }
        #endregion

        #region Button pACPType Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_pACPType_Click(object obj, EventArgs args)
        {
            buttontype = 7;
            CallCodedList("1082");
        }
        #endregion

        #region Button AlterPType Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_AlterPType_Click(object obj, EventArgs args)
        {
            buttontype = 8;
            CallCodedList("1082");
        }
        #endregion

        #region Button cycle Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_cycle_Click(object obj, EventArgs args)
        {
            // Writes into InsCycleCode and InsCycleDesc through buttontype 9.
            buttontype = 9;
            CallCodedList("OTHER_INSCYCLE");
        }
        #endregion

        #region Button basemonth Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_basemonth_Click(object obj, EventArgs args)
        {
            // Writes into InsBaseMonthCode and InsBaseMonthDesc through buttontype 10.
            buttontype = 10;
            CallCodedList("2510");
        }
        #endregion

        #region Button inszone Clicks

        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_inszone_Click(object obj, EventArgs args)
        {
            // Writes into InsZoneCode and InsZoneDesc through buttontype 11.
            buttontype = 11;
            CallCodedList("3081");
        }
        #endregion

        #region  Button Namerelation Clicks
        /// <summary>
        /// Calls the  coded list.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="args">Event arguments.</param>
        void btn_namerelation_Click(object obj, EventArgs args)
        {
            // Uses the multi-select picker instead of CallCodedList, so OnListItemClick never sees
            // buttontype 12.
            buttontype = 12;
            CallNameRelationCoded("3162");
        }
        #endregion

        /// <summary>
        /// To show the details
        /// </summary>
        /// <param name="CodeID">Code id.</param>
        private void CallCodedList(string CodeID)
        {
            try
            {
                // Any dialog held in the shared slot is closed first, since the slot is about to
                // be reused.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.viewlist_occupancy);
                dialog.OnCreatePanelView(Resource.Id.lookup_panel);
                TextView MsgBox;
                // The TextView is never added to a layout; only its Text reaches the window title,
                // so the padding and size have no visible effect.
                MsgBox = new TextView(this);
                MsgBox.Text = " Occupancy Name ";
                MsgBox.SetPadding(10, 5, 0, 5);
                MsgBox.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.borderbox);
                dialog.Window.SetTitle((MsgBox).Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                // -2 is WrapContent for both width and height.
                dialog.Window.SetLayout(-2, -2);

                // The loaded list also lands in objCodedList, which OnListItemClick indexes later.
                objCodedList = UICodedList(CodeID);
                // With an empty or missing list no adapter is set, but the empty dialog is still
                // shown.
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView gv_ViewOccCodes = (GridView)dialog.FindViewById(Resource.Id.gv_ViewOccuCodes);
                    // The handler is removed before it is added so the grid ends up with one click
                    // handler.
                    gv_ViewOccCodes.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    gv_ViewOccCodes.ItemClick -= OnListItemClick;
                    gv_ViewOccCodes.ItemClick += OnListItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Loads a code list for the current jurisdiction and stores it in objCodedList as well as
        /// returning it. If the load throws, the exception is dropped and whatever objCodedList
        /// held before is returned.
        /// </summary>
        public CodedList UICodedList(string CodeID)
        {
            CodedVM objcodedVM = null;
            try
            {
                objcodedVM = new CodedVM();
                objCodedList = objcodedVM.GetCodeList(CodeID, AppGlobal.objCurLogOn.iJurisID);
            }
            catch (System.Exception)
            {}
            finally
            {
                objcodedVM = null;
            }
            return objCodedList;
        }
        /// <summary>
        /// The code list_ item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void OnListItemClick(Object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The grid position indexes objCodedList directly, so the grid must be bound to
                // that same list in the same order.
                var position = e.Position;
                Coded objCode = objCodedList[position];
                // Each buttontype writes one code/description pair on the view model. Example:
                // buttontype 3 fills StateCodeContact and StateDescContact. Any value not listed
                // writes nothing, but the dialog is still closed.
                if (buttontype == 1)
                {
                    ViewModel.BuildingStatusCode = objCode.CodeValue;
                    ViewModel.BuildingStatusDesc = objCode.Description;
                }
                else if (buttontype == 2)
                {
                    ViewModel.StateCodeLocationInfo = objCode.CodeValue;
                    ViewModel.StateDescLocationInfo = objCode.Description;
                }
                else if (buttontype == 3)
                {
                    ViewModel.StateCodeContact = objCode.CodeValue;
                    ViewModel.StateDescContact = objCode.Description;
                }
                else if (buttontype == 4)
                {
                    ViewModel.ContactGroupCode = objCode.CodeValue;
                    ViewModel.ContactGroupDesc = objCode.Description;
                }
                else if (buttontype == 5)
                {
                    ViewModel.PhoneTypeCodeOccupancy = objCode.CodeValue;
                    ViewModel.PhoneTypeDescOccupancy = objCode.Description;
                }
                else if (buttontype == 6)
                {
                    ViewModel.NameSuffixCodeContact = objCode.CodeValue;
                    ViewModel.NameSuffixDescContact = objCode.Description;
                }
                else if (buttontype == 7)
                {
                    ViewModel.PhoneTypeCodeContact = objCode.CodeValue;
                    ViewModel.PhoneTypeDescContact = objCode.Description;
                }
                else if (buttontype == 8)
                {
                    ViewModel.AltPhoneTypeCodeContact = objCode.CodeValue;
                    ViewModel.AltPhoneTypeDescContact = objCode.Description;
                }
                else if (buttontype == 9)
                {
                    ViewModel.InsCycleCode = objCode.CodeValue;
                    ViewModel.InsCycleDesc = objCode.Description;
                }
                else if (buttontype == 10)
                {
                    ViewModel.InsBaseMonthCode = objCode.CodeValue;
                    ViewModel.InsBaseMonthDesc = objCode.Description;
                }
                else if (buttontype == 11)
                {
                    ViewModel.InsZoneCode = objCode.CodeValue;
                    ViewModel.InsZoneDesc = objCode.Description;
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }


        /// <summary>
        /// To show the Name Relation
        /// </summary>
        /// <param name="CodeID">Code id.</param>
        private void CallNameRelationCoded(string CodeID)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                // StateHidden keeps the keyboard closed when the picker opens.
                dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.EmailCodeList);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.dialogbox);

                // For DeviceSize above 10 the width is a fixed 1000 pixels. Otherwise -1
                // (MatchParent) fills the screen width, with -2 wrapping the height.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, -2);
                }
                else
                {
                    dialog.Window.SetLayout(-1, -2);
                }

                LinearLayout Namerelseearch;
                Namerelseearch = (LinearLayout)dialog.FindViewById(Resource.Id.linearsearch);
                // The search row of the shared layout is hidden, so this picker has no filter.
                Namerelseearch.Visibility = ViewStates.Gone;

                objCodedList = UICodedList(CodeID);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    // binding fills the check grid and prepares objCoded before the OK handler
                    // reads it.
                    binding();
                    Button okbtn = (Button)dialog.FindViewById(Resource.Id.emailokbtn);
                    // The OK handler is attached only when the list has entries; an empty list
                    // shows a dialog whose OK button does nothing.
                    okbtn.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            // OK rebuilds both strings from the current selections. Example:
                            // selections A (code 1) and B (code 2) give NameRelation "A,B" and
                            // NameRelationAndCode "A!1,B!2". With nothing selected, both stay
                            // empty.
                            ViewModel.NameRelation = "";
                            ViewModel.NameRelationAndCode = "";
                            if (objCoded != null && objCoded.Length != 0)
                            {
                                for (int i = 0; i < objCoded.Length; i++)
                                {
                                    if (objCoded[i] != null)
                                    {
                                        if (string.IsNullOrEmpty(ViewModel.NameRelation))
                                        {
                                            ViewModel.NameRelation = objCoded[i].Description;
                                            ViewModel.NameRelationAndCode = objCoded[i].Description + "!" + objCoded[i].CodeValue;
                                        }
                                        else
                                        {
                                            // A description is skipped when the joined string
                                            // already contains it anywhere, including as part of a
                                            // longer description already added.
                                            if (!ViewModel.NameRelation.Contains(objCoded[i].Description))
                                            {
                                                ViewModel.NameRelation = ViewModel.NameRelation + "," + objCoded[i].Description;
                                                ViewModel.NameRelationAndCode = ViewModel.NameRelationAndCode + "," + objCoded[i].Description + "!" + objCoded[i].CodeValue;
                                            }
                                        }
                                    }
                                }
                            }
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        }
                        catch (Exception ex)
                        {
                            dialog.Dismiss();
                            ViewModel.NotifyAddOccErrorReceived(ex.Message);
                        }
                    };
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Binds the name-relation check grid. Codes without a description are dropped, and the
        /// adapter receives both the visible codes and the objCoded selection array it marks.
        /// </summary>
        private void binding()
        {
            try
            {
                lv_checklist = dialog.FindViewById<GridView>(Resource.Id.lv_checklist);
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    objCodedNameList = new CodedList();
                    
                    // The array is created only once and sized by the full list count, which is
                    // never smaller than the filtered list. Example: 5 codes with one blank
                    // description give 4 rows and 5 slots, and slots 0 to 3 are used.
                    if (objCoded == null)
                    {
                        objCoded = new Coded[objCodedList.Count];
                    }
                    
                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(objCodedList[i].Description))
                        {
                            objCodedNameList.Add(objCodedList[i]);
                        }
                    }
                    if (objCodedNameList != null && objCodedNameList.Count > 0)
                    {
                        lv_checklist.Adapter = new EmailAdapter(this, objCodedNameList, objCoded);
                    }
                    else
                    {
                        // If every description is blank, the grid is cleared and objCodedNameList
                        // becomes null.
                        lv_checklist.Adapter = null;
                        objCodedNameList = null;
                    }
                }
                else
                {
                    lv_checklist.Adapter = null;
                    // No codes at all: the grid is cleared and the selections are dropped.
                    objCoded = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Raised by EmailAdapter when a row is checked or unchecked. "Add" stores the row's code
        /// in the slot with the same index; any other status clears that slot.
        /// </summary>
        private void EmailAdapter_evtViewContactAdapterCall(int Position, string Status)
        {
            try
            {
                if (Status == "Add")
                {
                    // Position indexes objCodedNameList, the filtered list the grid shows, and the
                    // same index is used in objCoded.
                    objCoded[Position] = objCodedNameList[Position];
                }
                else
                {
                    objCoded[Position] = null;
                }
            }
            catch (System.Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Shows the view model's NavagationErrorMsg in an OK-only dialog after closing the spinner
        /// and any other dialog held in the shared slot.
        /// </summary>
        private void ViewModel_evtAddOccupancyErrorReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Clearing the flag means a failure during back navigation leaves the activity
                // open at the next pause.
                IsBackCalled = false;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                dialog.SetContentView(Resource.Layout.ParentRenewalDialog);
                dialog.SetCanceledOnTouchOutside(false);

                TextView MsgBox;
                MsgBox = (TextView)dialog.FindViewById(Resource.Id.dlg_text_msgbox);
                MsgBox.Text = ViewModel.NavagationErrorMsg;
                LinearLayout Layout1, Layout2;
                Layout1 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout12);
                Layout2 = (LinearLayout)dialog.FindViewById(Resource.Id.linearLayout11);

                // The shared layout has two button rows; message dialogs hide the yes/no row and
                // show the OK row.
                Layout1.Visibility = ViewStates.Gone;
                Layout2.Visibility = ViewStates.Visible;
                Button Okbtn;
                Okbtn = (Button)dialog.FindViewById(Resource.Id.ParOkBtn);
                Okbtn.Click += (object sender, EventArgs e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Asks whether to create a new registration. Yes sets IsCreateNewReg to 1 and moves on to
        /// the copy dialog; No sets it to 0 and closes.
        /// </summary>
        private void CallProsysytemDtls()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                dialog.SetContentView(Resource.Layout.CreateNewRegistration_lay);
                dialog.SetCanceledOnTouchOutside(false);

                Button YesBtn, NoBtn;
                YesBtn = (Button)dialog.FindViewById(Resource.Id.YesParentReg);
                NoBtn = (Button)dialog.FindViewById(Resource.Id.NoParentReg);

                    YesBtn.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            ViewModel.IsCreateNewReg = 1;
                            // CallPropertyDtls dismisses this dialog and puts the copy dialog in
                            // the shared slot.
                            CallPropertyDtls();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.NotifyAddOccErrorReceived(ex.Message);
                        }

                    };
                    NoBtn.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            ViewModel.IsCreateNewReg = 0;
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.NotifyAddOccErrorReceived(ex.Message);
                        }

                    };
                
                dialog.Show();
            }
            catch(Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }

        }

        /// <summary>
        /// Second step of creating a new registration. Opening it resets all four copy flags to 0;
        /// OK sets all four to 1 and loads contacts; Cancel goes back to the first question.
        /// </summary>
        private void CallPropertyDtls()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                dialog.SetContentView(Resource.Layout.CopyRegDialog);
                dialog.SetCanceledOnTouchOutside(false);


                Button okbtn, Cancel;
                okbtn = (Button)dialog.FindViewById(Resource.Id.btn_saveDialog);
                Cancel = (Button)dialog.FindViewById(Resource.Id.NoParentReg);

                CheckBox ChkAttachments;
                CheckBox ChkContacts;
                CheckBox ChkHazmat;
                CheckBox ChkFees;
                ChkAttachments = (CheckBox)dialog.FindViewById(Resource.Id.chkAttachments);
                ChkContacts = (CheckBox)dialog.FindViewById(Resource.Id.chkContacts);
                ChkHazmat = (CheckBox)dialog.FindViewById(Resource.Id.chkHazmat);
                ChkFees = (CheckBox)dialog.FindViewById(Resource.Id.chkFees);

                ViewModel.IsCopyAttachment = 0 ;
                ViewModel.IsCopyContact = 0;
                ViewModel.IsCopyHazmat = 0;
                ViewModel.IsCopyFeees = 0;

                // The four checkboxes are not read, so OK copies everything. cmdDoLoadContacts
                // runs before the dialog closes.
                okbtn.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.IsCopyAttachment = 1;
                        ViewModel.IsCopyContact = 1;
                        ViewModel.IsCopyHazmat = 1;
                        ViewModel.IsCopyFeees = 1;
                        ViewModel.cmdDoLoadContacts.Execute();
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyAddOccErrorReceived(ex.Message);
                    }

                };
                // Cancel rebuilds the create question; IsCreateNewReg stays 1 until the user
                // answers No there.
                Cancel.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        CallProsysytemDtls();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyAddOccErrorReceived(ex.Message);
                    }
                };
               
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Shows the loading spinner when the view model starts loading the form, replacing any
        /// spinner already open.
        /// </summary>
        private void ViewModel_evtAddOccupancyUILoadStarted()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = new ProgressDialog(this);
                objProgressDialog = ProgressDialog.Show(this, " AddOccupanyName ", ViewModel.NavagationErrorMsg, true);
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Android calls this only the first time ShowDialog uses an id and then reuses the dialog,
        /// so the picker opens on the date held when it was first created.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            // DatePickerDialog counts months from zero, hence Month - 1.
            if (id == DATE_DIALOG_ID)
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);

            return null;
        }

        /// <summary>
        /// Keeps the picked date and then validates it before storing it on the view model.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                date = e.Date;
                UpdateDateDisplay();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// Accepts only dates up to today. Today's date is rebuilt from its short date string, so
        /// the comparison ignores the time of day: today passes and tomorrow is reported as an
        /// error.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                if (date != System.DateTime.MinValue)
                {
                    if (Convert.ToDateTime(date) <= Convert.ToDateTime((DateTime.Now.ToShortDateString())))
                    {
                        // Stored as a two-digit month, day and year separated by dashes.
                        ViewModel.RegistrationDate = date.ToString("MM-dd-yy");
                    }
                    else
                    {
                        this.ViewModel.NotifyAddOccErrorReceived(" Registration date should not be greater ");
                    }
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Onkeydown listener for Hardware Back Key Event
        /// </summary>
        /// <param name="keyCode"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    this.IsBackCalled = true;
                    this.ViewModel.cmdBackClicked.Execute();
                    // Returning true consumes the key, so the base class does not finish the
                    // activity; the flag makes OnPause do that after cmdBackClicked runs.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
            // Other keys, and a back press whose command threw, fall through to the default
            // handling.
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Yes on the unverified-address prompt: marks the address as handled so no further prompts
        /// appear, clears the location, then wipes and locks the contact fields.
        /// </summary>
        void yescheckclik(object c, EventArgs e)
        {
            IsAddressVerified = true;
            ViewModel.Premise = "";
            ViewModel.AptNo = "";
            // Int64.MinValue stands for "no street", the same test OnResume applies to the
            // selected registration.
            ViewModel.StreetID = Int64.MinValue;
            ViewModel.BaseAptNo = "";
            Enablecontacts();
            if (dialog != null)
            {
                dialog.Dismiss();
            }
            // Cancel closes the prompt held in prentregdialog; the shared dialog slot is dismissed
            // as well.
            if(prentregdialog!= null)
            {
                prentregdialog.Cancel();
            }
            

        }

        /// <summary>
        /// No on the unverified-address prompt: the flag stays false, so the next change to the
        /// address text prompts again.
        /// </summary>
        void noclickcheck(object c, EventArgs e)
        {
            try
            {
                IsAddressVerified = false;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (prentregdialog != null)
                {
                    prentregdialog.Cancel();
                }
            }
            catch(Exception)
            {
                // Any failure is rethrown to the caller instead of being reported to the view
                // model.
                throw;
            }

        }

        /// <summary>
        /// Yes on the adapter's parent prompt: takes the parent's id, base street, apartment and
        /// premise from ListInsMaster and shows its location as the base address. Then it closes
        /// both the prompt and the list dialog.
        /// </summary>
        void yesParentclik(object c, EventArgs e)
        {
            try
            {

                // The selected registration's id is overwritten with the parent's id.
                AppGlobal.SelectedRegistrationData.RegID = ListInsMaster.RegID;
                ViewModel.ParenRegistrationID = ListInsMaster.RegID;
                ViewModel.BaseStreetID =ListInsMaster.BaseStreetID;
                ViewModel.BaseAptNo =ListInsMaster.BaseAptNo;
                ViewModel.BasePremise =ListInsMaster.BasePremise;
                txt_baseaddress.Text = ListInsMaster.Location;
                txt_parentreg.Text = Convert.ToString(ListInsMaster.RegNo);
                
                prentregdialog.Dismiss();
                // Closing the list here and nulling the field lets the next list request build a
                // new dialog.
                if (ParentRegDialog != null)
                {
                    ParentRegDialog.Dismiss();
                    ParentRegDialog = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        /// <summary>
        /// No on the adapter's parent prompt: the parent number still appears in the field, but the
        /// parent id and base address are cleared, with Int64.MinValue meaning "none".
        /// </summary>
        void noParentclik(object c, EventArgs e)
        {
            try
            {

                ViewModel.ParenRegistrationID = Int64.MinValue  ;
                ViewModel.BaseStreetID = Int64.MinValue;
                ViewModel.BaseAptNo = "";
                ViewModel.BasePremise = "";
                txt_parentreg.Text = Convert.ToString(ListInsMaster.RegNo);

                prentregdialog.Dismiss();
                if (ParentRegDialog != null)
                {
                    ParentRegDialog.Dismiss();
                    ParentRegDialog = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }

        void NextParentListViewClick(object c, EventArgs e)
        {
            {
                try
                {
                    // Moves the offset forward by one page of 100 and reloads; BindList then sets
                    // the buttons, or steps back if the page is empty.
                    ViewModel.CurrentIndex = ViewModel.CurrentIndex + 100;
                    ViewModel.cmdDoShowParentRegistrations.Execute();
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyAddOccErrorReceived(ex.Message);
                }
            }
        }

        void PrivParentListViewClick(object c, EventArgs e)
        {
            try
            {
                // Moves back one page; at offset 0 BindList takes its first-page branch and
                // rebinds the open dialog.
                ViewModel.CurrentIndex = ViewModel.CurrentIndex - 100;
                ViewModel.cmdDoShowParentRegistrations.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyAddOccErrorReceived(ex.Message);
            }
        }
        /// <summary>
        /// Searches the page the view model loaded by RegNo, Location or BusinessName, ignoring
        /// case. When there are matches, AllParentRegList is replaced by them, so later clicks
        /// work on the filtered set. When nothing matches, the grid is cleared. Clearing the box
        /// rebinds the whole page.
        /// </summary>
        void Custtxt_codevalue_TextChanged(object C, TextChangedEventArgs e)
        {
            {
                try
                {
                    // Each keystroke starts a new result list and filters the full loaded page
                    // again, so both narrowing and widening a search work.
                    SearchParentRegList = new InsMasterList();
                    AllParentRegList = ViewModel.objInsMasterList;
                    if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                    {
                        if (AllParentRegList != null)
                        {
                            for (int i = 0; i < AllParentRegList.Count; i++)
                            {
                                // Matches a substring of the registration number, location or
                                // business name. Example: typing "12" matches registration 3120.
                                // Rows with no location or business name are tested only on the
                                // number.
                                if (AllParentRegList[i].RegNo.ToString().ToLower().Contains(custtxt_codevalue.Text.ToLower()) ||
                                            (!string.IsNullOrEmpty(AllParentRegList[i].Location) && AllParentRegList[i].Location.ToLower().Contains(custtxt_codevalue.Text.ToLower()) ||
                                            (!string.IsNullOrEmpty(AllParentRegList[i].BusinessName) && AllParentRegList[i].BusinessName.ToLower().Contains(custtxt_codevalue.Text.ToLower()))))
                                {
                                    objParentRegNoDetails = new InsMaster();
                                    objParentRegNoDetails.RegNo = AllParentRegList[i].RegNo;
                                    objParentRegNoDetails.RegID = AllParentRegList[i].RegID;
                                    objParentRegNoDetails.StreetID = AllParentRegList[i].StreetID;
                                    objParentRegNoDetails.Premise = AllParentRegList[i].Premise;
                                    objParentRegNoDetails.AptNo = AllParentRegList[i].AptNo;
                                    objParentRegNoDetails.JurisID = AllParentRegList[i].JurisID;
                                    objParentRegNoDetails.BusinessName = AllParentRegList[i].BusinessName;
                                    objParentRegNoDetails.BaseStreetName = AllParentRegList[i].BaseStreetName;
                                    objParentRegNoDetails.Location = AllParentRegList[i].Location;
                                    // The base street id is copied only when it is set; otherwise
                                    // the new row keeps InsMaster's own default.
                                    if (AllParentRegList[i].BaseStreetID != Int64.MinValue)
                                    {
                                        objParentRegNoDetails.BaseStreetID = AllParentRegList[i].BaseStreetID;
                                    }

                                    // The base apartment and premise are taken from the row's
                                    // BaseAptNo and BasePremise.
                                    objParentRegNoDetails.BaseAptNo = AllParentRegList[i].BaseAptNo;
                                    objParentRegNoDetails.BasePremise = AllParentRegList[i].BasePremise;                                    
                                    SearchParentRegList.Add(objParentRegNoDetails);
                                }
                            }
                            // Hits replace AllParentRegList, so grid positions and adapter indexes
                            // now point into the filtered rows.
                            if (SearchParentRegList != null && SearchParentRegList.Count > 0)
                            {
                                AllParentRegList = null;
                                AllParentRegList = SearchParentRegList;
                                BindParentRegList();
                            }
                            else
                            {
                                // No hits: the grid is emptied, while AllParentRegList still holds
                                // the full page.
                                Gv_Violcode.Adapter = null;
                            }
                        }
                    }
                    else
                    {
                        // An empty search box rebinds the full page read from the view model
                        // above.
                        BindParentRegList();
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyAddOccErrorReceived(ex.Message);
                }
            }
        }
    }
}
