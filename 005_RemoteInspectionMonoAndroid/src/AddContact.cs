/*
 * Edits one contact linked to the currently selected registration. OnCreate binds the views and
 * fills the registration header, OnResume attaches the handlers and asks the ViewModel to load the
 * contact, and OnPause detaches them and drops references. Most edits are pushed straight into
 * ViewModel properties. Extra phone numbers live in ViewModel.PhoneNoList and are shown through
 * ContactEntryAdapter. The position and IsUpdate fields carry a selected grid row from
 * grid_ItemClick into btn_NewEntryAdd_Click and CreatePhNbrObj. Code-list lookups share the dialog
 * field, and PType records which phone field a picked type goes to.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.MonoAndroid.Adapter;
using RemoteInspection.VM;
using System;
using System.Collections.Generic;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard starts hidden and the window pans rather than resizes when it opens. The
    /// layout comes from OnViewModelSet, the view bindings from OnCreate, and the event wiring from
    /// OnResume.
    /// </summary>
    [Activity(Label = "AddContact", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class AddContact : BaseView<AddContactViewModel>
    {
        public ZENDATRO.Phoenix.Object.Inspection.GcContactsList objGcContactsList;
        /// <summary>
        /// Copy of ViewModel.objCurrentContacts taken when evtDataLoaded fires. Its IsDeviceDB,
        /// ProductID, IsPrimaryContact and InActiveDttm decide which controls are enabled or
        /// checked.
        /// </summary>
        public GcContacts objCurrentContacts;
        private CheckBox chk_ACDisassociate;
        private CheckBox chk_ACPContact;
        private Button btn_CPClear, btn_CPType, btn_ACRelation, btn_ACName,
            btn_ACCSZ, btn_ACDelete, btn_AlterPType, btn_APClear, btn_APDelete, btn_PDelete;
        List<GCPhoneNumber> GcPhoneNoList = new List<GCPhoneNumber>();
        /// <summary>
        /// Phone-type code list loaded by SelectPhoneType. OnViolationListItemClick reads it by
        /// grid position. btn_ACCSZ_Click declares a local of the same name, so CSZ filtering never
        /// overwrites this field.
        /// </summary>
        CodedList objCodedList;
        /// <summary>
        /// Relation code list. Its index i matches select_chk[i] and txt_inspecttype[i] as built by
        /// binding, so the OK handler can read the checkboxes by the same index.
        /// </summary>
        CodedList objNameRelation;
        CodedList objSuffix;
        /// <summary>
        /// Full CSZ code list as loaded. Each filter pass starts again from this list, so narrowing
        /// one filter box never hides entries from the other.
        /// </summary>
        CodedList objCSZ;
        /// <summary>
        /// The list currently bound to the CSZ grid, either the full list or a filtered one. Item
        /// clicks index into this list so that the position matches what is on screen.
        /// </summary>
        CodedList objCSZList;
        /// <summary>
        /// Target of the next phone-type pick: "Phone", "Aphone" or "NewPhone", as set by
        /// SelectPhoneType and read by OnViolationListItemClick.
        /// </summary>
        string PType = string.Empty;
        string StateRegNo = string.Empty;
        /// <summary>
        /// Grid row index kept as a string, or null when no row is selected. grid_ItemClick sets
        /// it, ClearNumberField resets it, and CreatePhNbrObj tests it for null before converting
        /// it back with Convert.ToInt32.
        /// </summary>
        private string position;
        ContactDetaillookupAdapter objContactDetaillookupAdapter;
        /// <summary>
        /// Shared lookup and error dialog. Each opener except SelectPhoneType dismisses the
        /// previous instance first, and OnPause dismisses it and sets it to null.
        /// </summary>
        Dialog dialog;
        CodedBL objCodedBL = new CodedBL();
        CodedVM objCodedVM;
        GridView gridView;
        /// <summary>
        /// Set by the back, cancel and transmit buttons and by OnBackPressed. OnPause finishes the
        /// activity only when it is true, so those buttons close the screen at the next pause
        /// rather than at once.
        /// </summary>
        private bool IsBackCalled;
        ContactEntryAdapter mAdapter;
        /// <summary>
        /// Id that OnCreateDialog matches to build the DatePickerDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        Button btn_addNumber;
        Button btn_NewPhoneType;
        /// <summary>
        /// Starts as today in OnCreate. HandleDateSet replaces it, and OnCreateDialog seeds its
        /// picker from it.
        /// </summary>
        DateTime date;
        EditText txt_ACPhoneType, txt_alterPhoneType;
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_rdcontact;
        Button performback_btn, btn_uxmit, btn_ucancel;
        EditText txt_ACIDate, txt_ACAddress, txt_ACCSZ, txt_ACZipcode, txt_ACPNum, txt_ACExtence,
            txt_AlterPNum, txt_alterExtence, txt_invisible;
        Button btn_mlok, btn_mlcancel;
        EditText txt_ACLastName, txt_ACFirstName, txt_ACMName, ACSuffix, txt_ACEmail, txt_ordernbr;
        EditText txt_NewEntry, txt_NewEntryNum, txt_NewEntryExt;
        Button btn_NewEntryAdd;
        LinearLayout linear_ssn, showGridLayout;
        /// <summary>
        /// Field-usage flag for the state-registration label. OnCreate maps 'M' to red, 'Y' to
        /// black, 'N' to silver and anything else to dark blue.
        /// </summary>
        char lblStateRegNo;
        RadioButton radio_Personal, radio_Business;
        Dialog datetimedialog;
        LinearLayout VerifiedContactLayout;
        Button btn_Date;
        EditText txt_Date;
        RadioButton radio_Verify_Yes, radio_Verify_No;
        DateTime VerifyDate;

        Button btn_Dateok, btn_Datecancel, button4;

        DatePicker datePicker;
        TimePicker timePicker;
        /// <summary>
        /// 1 while a grid row is loaded into the new-entry fields and 0 otherwise. It decides
        /// whether an Add rewrites the selected row or appends, and whether the six-entry limit
        /// applies in edit mode.
        /// </summary>
        int IsUpdate = 0;

        GCPhoneNumber objGCPhoneNumber;

        /// <summary>
        /// Built fresh by binding, with one TextView and one CheckBox per relation entry, in the
        /// same order as objNameRelation.
        /// </summary>
        public TextView[] txt_inspecttype;
        public CheckBox[] select_chk;
        TableLayout list_si;
        TableRow list_row, linerow;
        LinearLayout linear_bindvalues;
        LinearLayout Line;
        Dialog Datedialog;


        /// <summary>
        /// Inflates the contact layout. Every failure in this class is reported through
        /// ViewModel.AlertErrorToUI instead of being rethrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddContactDlg);
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Called from OnPause after the handlers are detached. It releases the code lists and the
        /// lookup adapter. OnResume builds a new CodedVM, so lookups still work after a pause and
        /// resume.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                objCodedBL = null;
                objCodedList = null;
                objNameRelation = null;
                objSuffix = null;
                objCSZ = null;
                objCSZList = null;
                objCodedVM = null;
                objGcContactsList = null;
                GcPhoneNoList = null;
                objCurrentContacts = null;
                // The adapter is disposed only when one exists. A lookup dialog may never have
                // been opened before the pause.
                if (objContactDetaillookupAdapter != null)
                {
                    objContactDetaillookupAdapter.Dispose();
                }
                objContactDetaillookupAdapter = null;
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Runs on every resume. The Click and ViewModel handlers removed in OnPause are attached
        /// again here, so a pause and resume cycle does not stack those subscriptions.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // A fresh dialog is created so that the first lookup opener has an instance to
                // dismiss.
                dialog = new Android.App.Dialog(this);
                objCodedVM = new CodedVM();
                ViewModel.evtErrorReceived += ViewModel_evtErrorReceived;
                ViewModel.evtDataLoaded += ViewModel_evtDataLoaded;
                ViewModel.evtInsertFinished += ViewModel_evtInsertFinished;
                btn_CPClear.Click += btn_CPClear_Click;
                btn_APClear.Click += btn_APClear_Click;
                btn_PDelete.Click += btn_PDelete_Click;
                btn_APDelete.Click += btn_APDelete_Click;
                btn_ACDelete.Click += btn_ACDelete_Click;
                chk_ACDisassociate.Click += chk_ACDisassociate_Click;
                chk_ACPContact.Click += chk_ACPContact_Click;
                btn_CPType.Click += btn_CPType_Click;
                btn_AlterPType.Click += btn_AlterPType_Click;

                btn_ACRelation.Click += btn_ACRelation_Click;
                btn_ACName.Click += btn_ACName_Click;
                btn_ACCSZ.Click += btn_ACCSZ_Click;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;


                btn_addNumber.Click += btn_addNumber_Click;
                btn_NewPhoneType.Click += btn_NewPhoneType_Click;
                btn_NewEntryAdd.Click += btn_NewEntryAdd_Click;

                radio_Business.Click += radio_Button_Click;
                radio_Personal.Click += radio_Button_Click;

                radio_Verify_Yes.Click += Radio_Verify_Click;
                radio_Verify_No.Click += Radio_Verify_Click;
                btn_Date.Click += Btn_Date_Click;

                // evtDeleteContact is reached through the adapter type rather than an instance, so
                // a row delete from any ContactEntryAdapter comes here. OnPause removes the
                // handler again.
                ContactEntryAdapter.evtDeleteContact += DeleteContactClick;

                // Runs only after every subscription above, so any evtDataLoaded or
                // evtErrorReceived it raises reaches this view.
                ViewModel.cmdIsEditContact.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        private void Btn_Date_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any open date dialog with a new one preset to now. Choosing OK writes the
        /// picked date into txt_Date. Cancel closes the dialog and leaves the text as it was.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.Date);


                // Width is chosen by device class: 550 px for size 7 in orientation 0, 575 px for
                // size 6, and wrap-content otherwise. The height always wraps.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, LinearLayout.LayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                }

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btn_ok);

                datePicker = (DatePicker)datetimedialog.FindViewById(Resource.Id.DatePicker);
                timePicker = (TimePicker)datetimedialog.FindViewById(Resource.Id.TimePicker);

                // DatePicker months are zero-based, so the current month is passed minus one. The
                // OK handler adds the one back.
                datePicker.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // The time picker uses a 24-hour view and is set to the current hour and minute.
                // Its values go into the DateTime below, but the "MM-dd-yy" format keeps only the
                // date.
                timePicker.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_ok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_cancel);


                btn_Dateok.Click += delegate
                {
                    try
                    {
                        // Picker month index 2 becomes month 3, so the text reads "03-dd-yy". An
                        // impossible combination throws, and the catch reports it while the dialog
                        // stays open.
                        txt_Date.Text = new DateTime(datePicker.Year, datePicker.Month + 1, datePicker.DayOfMonth, (int)timePicker.CurrentHour, (int)timePicker.CurrentMinute, 0).ToString("MM-dd-yy");

                        datetimedialog.Dismiss();
                    }
                    catch (Exception e)
                    {
                        ViewModel.AlertErrorToUI(e.Message);
                    }

                };
                btn_Datecancel.Click += delegate
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception e)
                    {
                        ViewModel.AlertErrorToUI(e.Message);
                    }
                };

                datetimedialog.Show();

            }
            catch (Exception e)
            {
                ViewModel.AlertErrorToUI(e.Message);
            }


        }

        /// <summary>
        /// Reacts only to the button whose text is exactly "yes". It records the logged-on user's
        /// PFID as the verifier and stamps today's date. Choosing the other button changes nothing
        /// here.
        /// </summary>
        private void Radio_Verify_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Text == "yes")
            {
                ViewModel.VeridiedPFID = AppGlobal.objCurLogOn.PFID;
                txt_Date.Text = DateTime.Now.ToString("MM-dd-yy");
            }
        }

        /// <summary>
        /// Keeps the two name-type radios mutually exclusive by hand. "Business" disables the first
        /// and middle name fields. Any other text enables them again and unchecks Business.
        /// </summary>
        public void radio_Button_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Text == "Business")
            {
                txt_ACFirstName.Enabled = false;
                txt_ACMName.Enabled = false;
                radio_Personal.Checked = false;
            }
            else
            {
                txt_ACFirstName.Enabled = true;
                txt_ACMName.Enabled = true;
                radio_Business.Checked = false;
            }
        }
        /// <summary>
        /// Copies entries 0 and 1 of the loaded contact's phone list into the primary and alternate
        /// fields. The list must hold at least two entries, or index 1 throws.
        /// </summary>
        public void UpdatePhNumAltrNum()
        {
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {

                    txt_ACPhoneType.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].PhoneTypeDesc;
                    txt_ACPNum.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].PhoneNbr;
                    txt_ACExtence.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].Extension;
                }
                else if (i == 1)
                {

                    txt_alterPhoneType.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].PhoneTypeDesc;
                    txt_AlterPNum.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].PhoneNbr;
                    txt_alterExtence.Text = ViewModel.objCurrentContacts.GcPhoneNoList[i].Extension;
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid after the ViewModel reports an insert, as long as a phone list exists.
        /// </summary>
        void ViewModel_evtInsertFinished()
        {
            try
            {
                if (ViewModel.PhoneNoList != null)
                {
                    reloadAdapter();

                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Opens the delete confirmation for the row. The row is removed only if the user presses
        /// Yes in AlertDialog. The entry fields are cleared and the grid rebuilt straight away,
        /// whatever the answer.
        /// </summary>
        private void DeleteContactClick(int position)
        {
            AlertDialog(position, "DeleteMoreNumber");
            ClearNumberField();
            reloadAdapter();
        }

        /// <summary>
        /// Loads the tapped row into the new-entry fields. The hidden txt_invisible keeps the
        /// phone-type code, and the visible field shows its description. IsUpdate = 1 makes the
        /// next Add rewrite this row instead of appending one.
        /// </summary>
        protected void grid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Stored as a string so that ClearNumberField can mark "no selection" with null.
                // Every use converts it back with Convert.ToInt32.
                position = Convert.ToString(e.Position);

                var objGCPhoneNumberlist = ViewModel.PhoneNoList[Convert.ToInt32(position)];


                txt_invisible.Text = objGCPhoneNumberlist.PhoneType;
                txt_NewEntry.Text = objGCPhoneNumberlist.PhoneTypeDesc;
                txt_NewEntryNum.Text = objGCPhoneNumberlist.PhoneNbr;
                txt_NewEntryExt.Text = objGCPhoneNumberlist.Extension;
                IsUpdate = 1;

                // Only rows that already have a PhoneID above 0 mark an edit of an existing
                // number; rows with no id yet are rewritten in place but stay marked as new.
                if (ViewModel.PhoneNoList[Convert.ToInt32(position)].PhoneID > 0)
                {
                    AppGlobal.IsEditSystem = true;
                }

                reloadAdapter();

            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }


        }

        /// <summary>
        /// Validates the new-entry fields, then adds or updates a phone row. Example: the number
        /// "123456789" has length 9 and fails the first test. Its length is under 10, so the "10
        /// digits" message is shown. An empty number also gets that message. "Field Missing"
        /// appears only when the number has at least 10 characters but the type is empty.
        /// </summary>
        private void btn_NewEntryAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if ((txt_NewEntry.Text != "") && (txt_NewEntryNum.Text != "") && txt_NewEntryNum.Text.Length > 9)
                {

                    // Edit mode blocks a seventh entry only when no row is selected. With exactly
                    // 6 entries and IsUpdate = 1, the selected row can still be rewritten.
                    if (AppGlobal.IsEditContact == 1)
                    {

                        if (ViewModel.PhoneNoList != null && ViewModel.PhoneNoList.Count == 6 && IsUpdate == 0)
                        {
                            ViewModel.AlertErrorToUI("No More Ph. no can be added");
                        }
                        else
                        {

                            // In edit mode CreatePhNbrObj updates a row selected in the grid,
                            // marking it as changed only when IsEditSystem was set by
                            // grid_ItemClick (that is, the row has a PhoneID above 0); with no
                            // selected row it appends a new entry.
                            CreatePhNbrObj();

                            ViewModel.InsertAdditionalDevicePh();
                        }
                        // Resets position and IsUpdate so that the next Add appends unless a row
                        // is tapped again.
                        ClearNumberField();
                        // The first successful Add creates the adapter and hooks ItemClick.
                        // Removing the handler before adding it leaves exactly one subscription.
                        if (mAdapter != null)
                        {
                            reloadAdapter();
                        }
                        else
                        {
                            mAdapter = new ContactEntryAdapter(this, ViewModel.PhoneNoList);
                            gridView.Adapter = mAdapter;
                            gridView.ItemClick -= grid_ItemClick;
                            gridView.ItemClick += grid_ItemClick;
                        }
                    }
                    else
                    {
                        // Outside edit mode the check is Count > 5 with no IsUpdate exception.
                        // With 6 entries even a selected-row update shows the limit message.
                        if (ViewModel.PhoneNoList != null && ViewModel.PhoneNoList.Count > 5)
                        {
                            ViewModel.AlertErrorToUI("No More Ph. no can be added");
                        }
                        else
                        {
                            // Outside edit mode the selected row is rewritten here from the entry
                            // fields. CreatePhNbrObj is reached only for appends, where position
                            // is null.
                            if (IsUpdate == 1)
                            {
                                IsUpdate = 0;
                                var UpdatePhNbr = ViewModel.PhoneNoList[Convert.ToInt32(position)];

                                UpdatePhNbr.PhoneType = txt_invisible.Text;
                                UpdatePhNbr.PhoneTypeDesc = txt_NewEntry.Text;
                                UpdatePhNbr.PhoneNbr = txt_NewEntryNum.Text;
                                UpdatePhNbr.Extension = txt_NewEntryExt.Text;

                                ViewModel.PhoneNoList[Convert.ToInt32(position)] = UpdatePhNbr;

                            }
                            else
                            {
                                CreatePhNbrObj();
                            }

                            // Runs after both the update and the append path, so the ViewModel
                            // sees every change to PhoneNoList.
                            ViewModel.InsertAdditionalDevicePh();
                        }
                        ClearNumberField();
                        if (mAdapter != null)
                        {
                            reloadAdapter();
                        }
                        else
                        {
                            mAdapter = new ContactEntryAdapter(this, ViewModel.PhoneNoList);
                            gridView.Adapter = mAdapter;
                            gridView.ItemClick -= grid_ItemClick;
                            gridView.ItemClick += grid_ItemClick;
                        }
                    }
                }
                else if (txt_NewEntryNum.Text.Length < 10)
                {
                    ViewModel.AlertErrorToUI("Phone Number should be 10 digits");
                }
                else
                {
                    ViewModel.AlertErrorToUI("Field Missing");
                }


            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Adds a new GCPhoneNumber built from the new-entry fields, or, in edit mode with a
        /// selected row, rewrites that row and, when it already has an id, marks it with cMode 'C'
        /// and IsDeviceDB 2. IsEditSystem is always cleared afterwards.
        /// </summary>
        public GCPhoneNumber CreatePhNbrObj()
        {
            try
            {

                // A null list is created here, so the first number added makes the list that the
                // grid and the ViewModel then share.
                if (ViewModel.PhoneNoList == null)
                {
                    objGCPhoneNumber = new GCPhoneNumber();
                    ViewModel.PhoneNoList = new List<GCPhoneNumber>();
                    objGCPhoneNumber.PhoneType = txt_invisible.Text;
                    objGCPhoneNumber.PhoneTypeDesc = txt_NewEntry.Text;
                    objGCPhoneNumber.PhoneNbr = txt_NewEntryNum.Text;
                    objGCPhoneNumber.Extension = txt_NewEntryExt.Text;
                    objGCPhoneNumber.ProductID = 2;
                    objGCPhoneNumber.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objGCPhoneNumber.IsDeviceDB = 1;
                    objGCPhoneNumber.OrderNo = 1;
                    objGCPhoneNumber.cMode = 'A';
                    objGCPhoneNumber.AssocType = "1";
                    objGCPhoneNumber.CreatedDttm = DateTime.Now;
                    objGCPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objGCPhoneNumber.IsActive = 1;
                    ViewModel.PhoneNoList.Add(objGCPhoneNumber);
                }
                else
                {
                    // A selected row (position not null) is changed in place only in edit mode.
                    // Outside edit mode position is null whenever this method runs, so it appends.
                    if (AppGlobal.IsEditContact == 1 && position != null)
                    {
                        ViewModel.PhoneNoList[Convert.ToInt32(position)].PhoneType = txt_invisible.Text;
                        ViewModel.PhoneNoList[Convert.ToInt32(position)].PhoneTypeDesc = txt_NewEntry.Text;
                        ViewModel.PhoneNoList[Convert.ToInt32(position)].PhoneNbr = txt_NewEntryNum.Text;
                        ViewModel.PhoneNoList[Convert.ToInt32(position)].Extension = txt_NewEntryExt.Text;
                        if (AppGlobal.IsEditSystem)
                        {
                            ViewModel.PhoneNoList[Convert.ToInt32(position)].cMode = 'C';
                            ViewModel.PhoneNoList[Convert.ToInt32(position)].IsDeviceDB = 2;//2 for update
                        }
                    }
                    else
                    {
                        objGCPhoneNumber = new GCPhoneNumber();
                        objGCPhoneNumber.PhoneType = txt_invisible.Text;
                        objGCPhoneNumber.PhoneTypeDesc = txt_NewEntry.Text;
                        objGCPhoneNumber.PhoneNbr = txt_NewEntryNum.Text;
                        objGCPhoneNumber.Extension = txt_NewEntryExt.Text;
                        objGCPhoneNumber.ProductID = 2;
                        objGCPhoneNumber.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                        objGCPhoneNumber.IsDeviceDB = 1;
                        objGCPhoneNumber.OrderNo = 1;
                        objGCPhoneNumber.cMode = 'A';
                        objGCPhoneNumber.AssocType = "1";
                        objGCPhoneNumber.CreatedDttm = DateTime.Now;
                        objGCPhoneNumber.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        objGCPhoneNumber.IsActive = 1;
                        ViewModel.PhoneNoList.Add(objGCPhoneNumber);
                    }
                }
                AppGlobal.IsEditSystem = false;
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
            finally
            {
                objGCPhoneNumber = null;
            }
            return objGCPhoneNumber;
        }



        /// <summary>
        /// Ends any row selection and empties all four new-entry fields, including the hidden type
        /// code.
        /// </summary>
        private void ClearNumberField()
        {
            if (position != null)
            {
                position = null;
            }
            IsUpdate = 0;
            txt_invisible.Text = string.Empty;
            txt_NewEntry.Text = string.Empty;
            txt_NewEntryNum.Text = string.Empty;
            txt_NewEntryExt.Text = string.Empty;
        }
        /// <summary>
        /// Dismisses the shared dialog, detaches handlers, drops references and asks the ViewModel
        /// to release its web-service events. The activity is finished only if a back, cancel or
        /// transmit action set IsBackCalled.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                    // Set to null after dismissing so that OnResume builds a new instance.
                    dialog = null;
                }
                ViewModel.evtErrorReceived -= ViewModel_evtErrorReceived;
                ViewModel.evtDataLoaded -= ViewModel_evtDataLoaded;
                btn_CPClear.Click -= btn_CPClear_Click;
                btn_APClear.Click -= btn_APClear_Click;
                btn_PDelete.Click -= btn_PDelete_Click;
                btn_APDelete.Click -= btn_APDelete_Click;
                btn_ACDelete.Click -= btn_ACDelete_Click;
                chk_ACDisassociate.Click -= chk_ACDisassociate_Click;
                chk_ACPContact.Click -= chk_ACPContact_Click;
                btn_CPType.Click -= btn_CPType_Click;
                btn_AlterPType.Click -= btn_AlterPType_Click;
                btn_ACRelation.Click -= btn_ACRelation_Click;
                btn_ACName.Click -= btn_ACName_Click;
                btn_ACCSZ.Click -= btn_ACCSZ_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;


                btn_addNumber.Click -= btn_addNumber_Click;
                btn_NewPhoneType.Click -= btn_NewPhoneType_Click;
                btn_NewEntryAdd.Click -= btn_NewEntryAdd_Click;

                radio_Business.Click -= radio_Button_Click;
                radio_Personal.Click -= radio_Button_Click;
                ContactEntryAdapter.evtDeleteContact -= DeleteContactClick;
                // Runs after the handlers are detached, so no handler still refers to the lists it
                // clears.
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;

        }

        /// <summary>
        /// Maps the name-type radios to codes: Personal "0", Business "2", neither "7". It sets the
        /// verified flag to 1 or 0 and runs the transmit command. IsBackCalled is set first,
        /// whatever the checks below decide.
        /// </summary>
        void btn_uxmit_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;

                if (radio_Personal.Checked)
                {
                    ViewModel.NameType = "0";
                }
                else if (radio_Business.Checked)
                {
                    ViewModel.NameType = "2";
                }
                else
                {
                    ViewModel.NameType = "7";
                }
                if (radio_Verify_Yes.Checked)
                {
                    ViewModel.IsVerifyFlag = (short)1;
                }
                else
                {
                    ViewModel.IsVerifyFlag = (short)0;
                }

                // An empty email skips validation. A non-empty one is trimmed and must pass
                // IsValidEmail, or the transmit command does not run.
                if (!String.IsNullOrEmpty(txt_ACEmail.Text))
                {
                    if (IsValidEmail(txt_ACEmail.Text.Trim()))
                    {
                        ViewModel.cmdXmitClicked.Execute();
                    }
                    else
                    {
                        ViewModel.AlertErrorToUI("Invalid Email format!");
                    }
                }
                else
                {
                    ViewModel.cmdXmitClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;

        }

        /// <summary>
        /// Shows the extra-number grid only when both the primary and the alternate phone have a
        /// type and a number.
        /// </summary>
        void btn_addNumber_Click(object obj, EventArgs args)
        {

            if (txt_ACPhoneType.Text != "" && txt_ACPNum.Text != ""
                && txt_alterPhoneType.Text != "" && txt_AlterPNum.Text != "")
            {

                showGridLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Binds the views and fills the registration header only when a registration is selected.
        /// Otherwise it sends the user to login and leaves the view fields unset.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to landscape and 0 to portrait, with sensor flipping
                    // allowed. Any other value leaves the orientation as it is.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    btn_CPType = FindViewById<Button>(Resource.Id.btn_CPType);
                    btn_ACRelation = FindViewById<Button>(Resource.Id.btn_ACRelation);
                    btn_ACName = FindViewById<Button>(Resource.Id.btn_ACName);
                    btn_ACCSZ = FindViewById<Button>(Resource.Id.btn_ACCSZ);
                    btn_AlterPType = FindViewById<Button>(Resource.Id.btn_AlterPType);
                    date = DateTime.Today;
                    chk_ACDisassociate = FindViewById<CheckBox>(Resource.Id.chk_ACDisassociate);
                    chk_ACPContact = FindViewById<CheckBox>(Resource.Id.chk_ACPContact);
                    btn_APClear = FindViewById<Button>(Resource.Id.btn_APClear);
                    btn_CPClear = FindViewById<Button>(Resource.Id.btn_CPClear);
                    btn_ACDelete = FindViewById<Button>(Resource.Id.btn_ACDelete);
                    btn_PDelete = FindViewById<Button>(Resource.Id.btn_PDelete);
                    btn_APDelete = FindViewById<Button>(Resource.Id.btn_APDelete);

                    txt_ACLastName = FindViewById<EditText>(Resource.Id.txt_ACLastName);
                    txt_ACFirstName = FindViewById<EditText>(Resource.Id.txt_ACFirstName);
                    txt_ACMName = FindViewById<EditText>(Resource.Id.txt_ACMName);
                    ACSuffix = FindViewById<EditText>(Resource.Id.ACSuffix);
                    txt_ACAddress = FindViewById<EditText>(Resource.Id.txt_ACAddress);
                    txt_ACCSZ = FindViewById<EditText>(Resource.Id.txt_ACCSZ);
                    txt_ACZipcode = FindViewById<EditText>(Resource.Id.txt_ACZipcode);
                    txt_alterPhoneType = FindViewById<EditText>(Resource.Id.txt_alterPhoneType);
                    txt_ACPhoneType = FindViewById<EditText>(Resource.Id.txt_ACPhoneType);
                    txt_ACPNum = FindViewById<EditText>(Resource.Id.txt_ACPNum);
                    txt_ACExtence = FindViewById<EditText>(Resource.Id.txt_ACExtence);
                    txt_AlterPNum = FindViewById<EditText>(Resource.Id.txt_AlterPNum);
                    txt_alterExtence = FindViewById<EditText>(Resource.Id.txt_alterExtence);
                    txt_ACEmail = FindViewById<EditText>(Resource.Id.txt_ACEmail);
                    txt_ordernbr = FindViewById<EditText>(Resource.Id.txt_ordernbr);
                    performback_btn = FindViewById<Button>(Resource.Id.back_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                    btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);

                    // Delete starts disabled and grey. ViewModel_evtDataLoaded enables it only for
                    // a contact whose IsDeviceDB is 1.
                    btn_ACDelete.Enabled = false;
                    btn_ACDelete.SetTextColor(Color.Gray);

                    chk_ACPContact.Enabled = true;


                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    linear_ssn = FindViewById<LinearLayout>(Resource.Id.linear_ssn);
                    showGridLayout = FindViewById<LinearLayout>(Resource.Id.showGridLayout);


                    gridView = FindViewById<GridView>(Resource.Id.grid);
                    btn_addNumber = FindViewById<Button>(Resource.Id.btn_addNumber);
                    btn_NewPhoneType = FindViewById<Button>(Resource.Id.btn_NewPhoneType);
                    txt_NewEntry = FindViewById<EditText>(Resource.Id.txt_NewEntry);
                    txt_NewEntryNum = FindViewById<EditText>(Resource.Id.txt_NewEntryNum);
                    txt_NewEntryExt = FindViewById<EditText>(Resource.Id.txt_NewEntryExt);
                    btn_NewEntryAdd = FindViewById<Button>(Resource.Id.btn_NewEntryAdd);
                    txt_invisible = FindViewById<EditText>(Resource.Id.txt_invisible);

                    radio_Personal = FindViewById<RadioButton>(Resource.Id.radio_Personal);
                    radio_Business = FindViewById<RadioButton>(Resource.Id.radio_Business);
                    txt_Date = FindViewById<EditText>(Resource.Id.txt_Date);
                    radio_Verify_Yes = FindViewById<RadioButton>(Resource.Id.radio_Verify_Yes);
                    radio_Verify_No = FindViewById<RadioButton>(Resource.Id.radio_Verify_No);
                    VerifiedContactLayout = FindViewById<LinearLayout>(Resource.Id.ConVeriLayout);
                    btn_Date = FindViewById<Button>(Resource.Id.btn_Date);

                    // The label text comes from the repository entry under the same key that
                    // GetFieldUsage reads below. When that text is empty, "System ID#" is used
                    // instead. Either way the registration number follows and the whole line is
                    // underlined through Html.FromHtml.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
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
                    {
                        txt_rdstatereg.SetTextColor(Color.DarkBlue);
                    }
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    // Shown as "Location, City, State". txt_rdcontact shows TotalBalance, or an
                    // empty string when TotalBalanceIsNull is set.
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    txt_rdlocation.SetTextColor(Color.DarkBlue);
                    txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);
                    try
                    {
                        // Starts the ViewModel flags at 0 when the boxes are unchecked at
                        // creation. The Click handlers keep them in step after that.
                        if (!chk_ACDisassociate.Checked)
                        {
                            ViewModel.IsInactive = 0;
                        }
                        if (!chk_ACPContact.Checked)
                        {
                            ViewModel.IsPrimaryContact = 0;
                        }

                    }
                    catch (Exception ex)
                    {
                        ViewModel.AlertErrorToUI(ex.Message);
                    }
                    // The contact-verification section appears only when Is2018 is 2 or more.
                    // Otherwise it is removed from the layout with Gone.
                    if (AppGlobal.Is2018 >= 2)
                    {
                        VerifiedContactLayout.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        VerifiedContactLayout.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Resets the primary phone in the ViewModel.
        /// </summary>
        void btn_CPClear_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.ResetPh();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Resets the alternate phone in the ViewModel.
        /// </summary>
        void btn_APClear_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.ResetAltPh();

            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Asks for confirmation only when the ViewModel holds both a primary type and a number.
        /// Otherwise the click does nothing.
        /// </summary>
        void btn_PDelete_Click(object obj, EventArgs args)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.PhoneType) && !string.IsNullOrEmpty(ViewModel.PhoneNbr))
                {
                    AlertDialog(0, "Phone");
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same rule as for the primary phone, applied to the alternate type and number.
        /// </summary>
        void btn_APDelete_Click(object obj, EventArgs args)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.AltPhoneType) && !string.IsNullOrEmpty(ViewModel.AltPhoneNbr))
                {
                    AlertDialog(0, "AltrPhone");
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation before the whole contact is deleted. The button is enabled only
        /// for a contact with IsDeviceDB 1.
        /// </summary>
        void btn_ACDelete_Click(object obj, EventArgs args)
        {
            try
            {
                AlertDialog(0, "Contact");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Writes 1 when checked and 0 when not as the ViewModel's inactive flag.
        /// </summary>
        void chk_ACDisassociate_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IsInactive = chk_ACDisassociate.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same 1 or 0 mapping, for the primary-contact flag.
        /// </summary>
        void chk_ACPContact_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IsPrimaryContact = chk_ACPContact.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The "Phone" tag makes OnViolationListItemClick fill the primary phone type.
        /// </summary>
        void btn_CPType_Click(object obj, EventArgs args)
        {
            try
            {
                SelectPhoneType("Phone");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// "Aphone" falls into the else branch of OnViolationListItemClick, which fills the
        /// alternate phone type.
        /// </summary>
        void btn_AlterPType_Click(object obj, EventArgs args)
        {
            try
            {
                SelectPhoneType("Aphone");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// "NewPhone" sends the picked type into the new-entry fields instead of the ViewModel.
        /// </summary>
        void btn_NewPhoneType_Click(object obj, EventArgs args)
        {
            try
            {
                SelectPhoneType("NewPhone");
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Opens a multi-select relation dialog. binding builds one checkbox row per relation and
        /// pre-checks those named in ViewModel.NameRelation. OK rebuilds the relation list from the
        /// checked rows.
        /// </summary>
        void btn_ACRelation_Click(object obj, EventArgs args)
        {
            try
            {

                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);

                dialog.SetContentView(Resource.Layout.ListLookupTest);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.biglookuptest);

                try
                {

                    objNameRelation = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    // The code list is requested for the selected registration's JurisID. With a
                    // null or empty result no rows are built and OK changes nothing.
                    objNameRelation = objCodedVM.GetCodeList("3162", AppGlobal.SelectedRegistrationData.JurisID);
                    if (objNameRelation != null && objNameRelation.Count > 0)
                    {
                        binding();
                    }
                    dialog.Show();
                    // The OK and cancel buttons are looked up only after Show, and the handlers
                    // are attached to this dialog instance.
                    btn_mlok = dialog.FindViewById<Button>(Resource.Id.btn_ok);
                    btn_mlcancel = dialog.FindViewById<Button>(Resource.Id.btn_cancel);
                    btn_mlok.Click += delegate
                    {
                        try
                        {
                            if (objNameRelation != null && objNameRelation.Count > 0)
                            {
                                // The relation list and both summary strings start over on each
                                // OK, so unchecked rows drop out. Example: checking "X" (code 1)
                                // and "Y" (code 2) gives NameRelation "X,Y" and
                                // NameRelationAndCode "X!1,Y!2".
                                ViewModel.objGcContRelationList = new GcContRelationList();

                                ViewModel.NameRelation = "";
                                ViewModel.NameRelationAndCode = "";
                                for (int i = 0; i < objNameRelation.Count; i++)
                                {
                                    // select_chk[i] exists for every i because binding built the
                                    // array with the same objNameRelation.Count.
                                    if (select_chk[i].Checked)
                                    {
                                        ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation = new ZENDATRO.Phoenix.Object.Inspection.GcContRelation();
                                        objGcContRelation.Relation = objNameRelation[i].CodeValue;
                                        objGcContRelation.RelationDescr = objNameRelation[i].Description;
                                        ViewModel.objGcContRelationList.Add(objGcContRelation);
                                        if (string.IsNullOrEmpty(ViewModel.NameRelationAndCode))
                                        {
                                            ViewModel.NameRelation = objNameRelation[i].Description;
                                            ViewModel.NameRelationAndCode = objNameRelation[i].Description + "!" + objNameRelation[i].CodeValue;
                                        }
                                        else
                                        {
                                            ViewModel.NameRelation = ViewModel.NameRelation + "," + objNameRelation[i].Description;
                                            ViewModel.NameRelationAndCode = ViewModel.NameRelationAndCode + "," + objNameRelation[i].Description + "!" + objNameRelation[i].CodeValue;
                                        }
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        }

                        dialog.Dismiss();


                    };
                    btn_mlcancel.Click += delegate(object Sender, EventArgs eve)
                    {
                        dialog.Dismiss();
                    };
                }
                catch (Exception ex)
                {
                    ViewModel.AlertErrorToUI(ex.Message);
                }

            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }

        public bool IsValidEmail(string ToEmailID)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ToEmailID, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
        /// <summary>
        /// Opens a single-select suffix lookup. Tapping an entry stores its description and code in
        /// the ViewModel and closes the dialog.
        /// </summary>
        void btn_ACName_Click(object obj, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.ListLookupPopUp);
                dialog.OnCreatePanelView(Resource.Id.LinearLayout1);
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout).Visibility = ViewStates.Gone;
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout3).Visibility = ViewStates.Gone;
                TextView txtCaption = new TextView(this);
                txtCaption.Text = "  Suffix ";
                txtCaption.SetPadding(10, 5, 0, 5);
                txtCaption.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)22);
                dialog.Window.SetTitle(txtCaption.Text);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.popup);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                // Size 7 devices get a 400×300 window and sizes above 10 get 600×800. Everything
                // else wraps its content.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(400, 300);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(600, 800);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                try
                {

                    objSuffix = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    objSuffix = objCodedVM.GetCodeList("4005", AppGlobal.SelectedRegistrationData.JurisID);
                    if (objSuffix != null && objSuffix.Count > 0)
                    {
                        GridView ViolationGrid = (GridView)dialog.FindViewById(Resource.Id.violation_gid);
                        // Mode 1 is the adapter mode also used for phone types. CSZ uses mode 2.
                        objContactDetaillookupAdapter = new ContactDetaillookupAdapter(this, objSuffix, 1);
                        ViolationGrid.Adapter = objContactDetaillookupAdapter;
                        ViolationGrid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnNameSuffixListItemClick);
                    }
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.AlertErrorToUI(ex.Message);
                }

            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Opens the CSZ lookup with two filter boxes, one for code value and one for description.
        /// Each keystroke rebuilds the grid from the full list. Tapping an entry stores its
        /// description and code as the ViewModel's State and StateCode.
        /// </summary>
        void btn_ACCSZ_Click(object obj, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                // This local hides the objCodedList field, so filter results never replace the
                // phone-type list that OnViolationListItemClick indexes into.
                CodedList objCodedList = null;
                dialog.SetContentView(Resource.Layout.ListLookupPopUp);
                dialog.OnCreatePanelView(Resource.Id.LinearLayout1);
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout).Visibility = ViewStates.Gone;
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout3).Visibility = ViewStates.Gone;
                TextView txtCaption = new TextView(this);
                txtCaption.Text = "  CSZ ";
                txtCaption.SetPadding(10, 5, 0, 5);
                txtCaption.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)22);
                dialog.Window.SetTitle(txtCaption.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout3).Visibility = ViewStates.Visible;
                dialog.FindViewById<LinearLayout>(Resource.Id.filter_layout).Visibility = ViewStates.Visible;
                dialog.FindViewById<TextView>(Resource.Id.filter_header).Visibility = ViewStates.Visible;
                dialog.FindViewById<LinearLayout>(Resource.Id.filter_cont_layout).Visibility = ViewStates.Visible;
                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.popup);
                // Size 7 devices get 400×700 and sizes above 10 get a 1000 px wrap-height window.
                // Others wrap in both directions.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(400, 700);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                try
                {

                    objCSZ = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    objCSZ = objCodedVM.GetCodeList("2009", AppGlobal.SelectedRegistrationData.JurisID);
                    if (objCSZ != null && objCSZ.Count > 0)
                    {
                        CSZBinding(objCSZ);
                    }

                    // Matching is a case-insensitive substring test on CodeValue. Typing "ab"
                    // keeps codes such as "AB1" and "xaB" and skips entries with an empty code.
                    // Clearing the box binds the full list again.
                    custtxt_codevalue.TextChanged += (c, e) =>
                    {
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            objCodedList = new CodedList();
                            if (objCSZ != null && objCSZ.Count > 0)
                            {
                                for (int i = 0; i < objCSZ.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(objCSZ[i].CodeValue))
                                    {
                                        if (objCSZ[i].CodeValue.ToLower().Contains(custtxt_codevalue.Text.ToLower()))
                                            objCodedList.Add(objCSZ[i]);
                                    }
                                }
                                CSZBinding(objCodedList);
                            }
                        }
                        else
                        {
                            CSZBinding(objCSZ);
                        }
                    };

                    // Same filter on Description. It always starts from the full objCSZ, so it
                    // ignores whatever the code-value box last showed.
                    custtxt_codedesc.TextChanged += (c, e) =>
                    {
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            objCodedList = new CodedList();
                            if (objCSZ != null && objCSZ.Count > 0)
                            {
                                for (int i = 0; i < objCSZ.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(objCSZ[i].Description))
                                    {
                                        if (objCSZ[i].Description.ToLower().Contains(custtxt_codedesc.Text.ToLower()))
                                            objCodedList.Add(objCSZ[i]);
                                    }
                                }
                                CSZBinding(objCodedList);
                            }
                        }
                        else
                        {
                            CSZBinding(objCSZ);
                        }
                    };
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.AlertErrorToUI(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Builds a new adapter over the current PhoneNoList on each call. ItemClick belongs to
        /// gridView, so the row-tap handler survives the adapter swap.
        /// </summary>
        public void reloadAdapter()
        {
            mAdapter = new ContactEntryAdapter(this, ViewModel.PhoneNoList);
            gridView.Adapter = mAdapter;

        }

        /// <summary>
        /// Applies the loaded contact to the form. The name-type radios are cleared and locked, the
        /// phone grid is shown when numbers exist, and fields are enabled by IsDeviceDB and
        /// ProductID. The primary and disassociate boxes are checked from the stored values.
        /// </summary>
        void ViewModel_evtDataLoaded()
        {
            try
            {
                objCurrentContacts = ViewModel.objCurrentContacts;
                if (objCurrentContacts != null)
                {

                    radio_Business.Checked = false;
                    radio_Personal.Checked = false;
                    radio_Business.Enabled = false;
                    radio_Personal.Enabled = false;

                    if (ViewModel.PhoneNoList != null && ViewModel.PhoneNoList.Count > 0)
                    {
                        showGridLayout.Visibility = ViewStates.Visible;
                        mAdapter = new ContactEntryAdapter(this, ViewModel.PhoneNoList);
                        gridView.Adapter = mAdapter;
                        gridView.ItemClick -= grid_ItemClick;
                        gridView.ItemClick += grid_ItemClick;
                    }

                    // IsDeviceDB 1 allows Delete but disables disassociate.
                    if (objCurrentContacts.IsDeviceDB == 1)
                    {
                        chk_ACDisassociate.Enabled = false;
                        btn_ACDelete.Enabled = true;
                        btn_ACDelete.SetTextColor(Color.Black);
                    }
                    else
                    {
                        // ProductID 1 or 7 makes the whole form read-only, including transmit and
                        // the phone clear and delete buttons. Other products allow only the
                        // relation and disassociate controls among the fields named here.
                        if (objCurrentContacts.ProductID == 1 || objCurrentContacts.ProductID == 7)
                        {
                            linear_ssn.Visibility = ViewStates.Gone;
                            chk_ACDisassociate.Enabled = false;
                            btn_ACRelation.Enabled = false;
                            txt_ACLastName.Enabled = false;
                            txt_ACFirstName.Enabled = false;
                            txt_ACMName.Enabled = false;
                            ACSuffix.Enabled = false;
                            btn_ACName.Enabled = false;
                            txt_ACAddress.Enabled = false;
                            txt_ACCSZ.Enabled = false;
                            btn_ACCSZ.Enabled = false;
                            txt_ACZipcode.Enabled = false;
                            btn_CPType.Enabled = false;
                            btn_AlterPType.Enabled = false;
                            txt_ACPNum.Enabled = false;
                            txt_ACExtence.Enabled = false;
                            txt_AlterPNum.Enabled = false;
                            txt_alterExtence.Enabled = false;
                            txt_ACEmail.Enabled = false;
                            txt_ordernbr.Enabled = false;
                            btn_uxmit.Enabled = false;
                            btn_APClear.Enabled = false;
                            btn_CPClear.Enabled = false;
                            btn_PDelete.Enabled = false;
                            btn_APDelete.Enabled = false;

                        }
                        else
                        {
                            btn_ACRelation.Enabled = true;
                            chk_ACDisassociate.Enabled = true;
                            txt_ACLastName.Enabled = false;
                            txt_ACFirstName.Enabled = false;
                            txt_ACMName.Enabled = false;
                            ACSuffix.Enabled = false;
                            btn_ACName.Enabled = false;
                        }

                    }
                    // Setting Checked from code does not raise Click, so the ViewModel flag is set
                    // here directly.
                    if (objCurrentContacts.IsPrimaryContact == 1)
                    {
                        chk_ACPContact.Checked = true;
                        ViewModel.IsPrimaryContact = 1;
                    }

                    // Any InActiveDttm other than DateTime.MinValue counts as inactive and checks
                    // the disassociate box.
                    if (objCurrentContacts.InActiveDttm != DateTime.MinValue)
                    {
                        chk_ACDisassociate.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the shared dialog with a message box showing ViewModel.ErrorMsg. The question
        /// section is hidden, the message section is shown, and OK only dismisses it.
        /// </summary>
        void ViewModel_evtErrorReceived()
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
            dialog = new Dialog(this);

            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            dialog.SetContentView(Resource.Layout.message);

            dialog.SetCanceledOnTouchOutside(false);
            TextView txt = (TextView)dialog.FindViewById(Resource.Id.contentTextView);
            txt.Text = ViewModel.ErrorMsg;
            LinearLayout layoutQuestion = (LinearLayout)dialog.FindViewById(Resource.Id.Inspections_questions_layout);
            LinearLayout Messagelayout = (LinearLayout)dialog.FindViewById(Resource.Id.Inspections_msg_layout);
            layoutQuestion.Visibility = ViewStates.Gone;
            Messagelayout.Visibility = ViewStates.Visible;
            Button okButton = (Button)dialog.FindViewById(Resource.Id.btn_ok);
            okButton.Click += delegate
            {
                dialog.Dismiss();
            };
            dialog.Show();

        }


        /// <summary>
        /// Binds the given list to the CSZ grid and remembers it in objCSZList. After a filter
        /// leaves 3 entries, tapping position 1 picks the second filtered entry, not the second of
        /// the full list. The parameter hides the objCSZ field within this method.
        /// </summary>
        private void CSZBinding(ZENDATRO.Phoenix.Object.Inspection.CodedList objCSZ)
        {
            try
            {
                objCSZList = objCSZ;
                GridView ViolationGrid = (GridView)dialog.FindViewById(Resource.Id.violation_gid);
                objContactDetaillookupAdapter = new ContactDetaillookupAdapter(this, objCSZList, 2);
                ViolationGrid.Adapter = objContactDetaillookupAdapter;
                ViolationGrid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnNameCSZListItemClick);
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Fills the relation dialog's table with one checkbox row and one 1-pixel light-grey
        /// separator row per relation. A row is pre-checked when its description exactly equals one
        /// of the comma-separated names in ViewModel.NameRelation. Any exception ends the method
        /// without an alert.
        /// </summary>
        public void binding()
        {
            try
            {



                list_si = dialog.FindViewById<TableLayout>(Resource.Id.list_detail);
                list_si.SetBackgroundColor(Color.White);

                int j = 0;
                string[] relation_str = null;
                // A single name without commas becomes a one-element array. With no names,
                // relation_str stays null and every box starts unchecked.
                if (!string.IsNullOrEmpty(ViewModel.NameRelation))
                {
                    if (ViewModel.NameRelation.Contains(","))
                    {
                        relation_str = ViewModel.NameRelation.Split(',');
                    }
                    else
                    {
                        relation_str = new string[] { ViewModel.NameRelation };
                    }
                }
                if (objNameRelation != null && objNameRelation.Count > 0)
                {

                    j = objNameRelation.Count;

                    txt_inspecttype = new TextView[j];
                    select_chk = new CheckBox[j];


                    for (int row = 0; row < objNameRelation.Count; row++)
                    {
                        list_row = new TableRow(list_si.Context);

                        linear_bindvalues = new LinearLayout(list_row.Context);
                        Line = new LinearLayout(list_row.Context);

                        linerow = new TableRow(list_si.Context);
                        list_row.SetBackgroundColor(Color.White);

                        select_chk[row] = new CheckBox(list_row.Context);
                        txt_inspecttype[row] = new TextView(list_row.Context);
                        txt_inspecttype[row].TextSize = 18;
                        txt_inspecttype[row].SetTextColor(Color.Black);
                        txt_inspecttype[row].Text = objNameRelation[row].Description;
                        if (relation_str != null)
                        {
                            for (int i = 0; i < relation_str.Length; i++)
                            {
                                if (objNameRelation[row].Description == relation_str[i])
                                {
                                    select_chk[row].Checked = true;
                                }
                            }
                        }
                        else
                        {
                            select_chk[row].Checked = false;
                        }
                        // Size 7 devices use fixed 50 and 350 px cells of 45 px height, and sizes
                        // above 10 use 80 and 600 px cells of 80 px. Other devices wrap the
                        // checkbox and give the text 400 px. In AddView, -2 means wrap-content and
                        // -1 means match-parent.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            linear_bindvalues.AddView(select_chk[row], 50, 45);
                            linear_bindvalues.AddView(txt_inspecttype[row], 350, 45);
                            select_chk[row].SetX(5);
                            txt_inspecttype[row].SetX(30);

                        }
                        else if (AppGlobal.DeviceSize > 10)
                        {
                            linear_bindvalues.AddView(select_chk[row], 80, 80);
                            linear_bindvalues.AddView(txt_inspecttype[row], 600, 80);
                            select_chk[row].SetX(5);
                            txt_inspecttype[row].SetX(60);
                        }
                        else
                        {
                            linear_bindvalues.AddView(select_chk[row], -2, -2);
                            linear_bindvalues.AddView(txt_inspecttype[row], 400, -2);
                            select_chk[row].SetX(5);
                            txt_inspecttype[row].SetX(60);
                        }
                        linerow.SetBackgroundColor(Color.LightGray);

                        list_row.AddView(linear_bindvalues, -1, -1);
                        linerow.AddView(Line, -1, 1);
                        list_si.AddView(list_row, -1, 25);
                        list_si.AddView(linerow, -1, 1);

                    }
                }
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                linear_bindvalues = null;
                Line = null;
                list_row = null;
                linerow = null;
                if (list_si != null)
                {
                    list_si.Dispose();
                }
            }
        }
        /// <summary>
        /// Opens the phone-type lookup and records the target in PType before the list is shown, so
        /// the click handler knows which field to fill.
        /// </summary>
        private void SelectPhoneType(string Type)
        {
            try
            {
                PType = Type;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.ListLookupPopUp);
                dialog.OnCreatePanelView(Resource.Id.LinearLayout1);
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout).Visibility = ViewStates.Gone;
                dialog.FindViewById<LinearLayout>(Resource.Id.gridview_layout3).Visibility = ViewStates.Gone;

                TextView txtCaption = new TextView(this);

                txtCaption.Text = "  PhoneType";
                txtCaption.SetPadding(10, 5, 0, 5);
                txtCaption.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)22);
                dialog.Window.SetTitle(txtCaption.Text);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.popup);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                // Size 7 devices get 400×300 and sizes above 10 get 1000×1200. Others wrap.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(400, 300);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1200);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }


                try
                {

                    objCodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    // The phone-type list is read for the selected JurisID. With no entries the
                    // dialog opens with an empty grid.
                    objCodedList = objCodedVM.GetCodeList("1082", AppGlobal.SelectedRegistrationData.JurisID);
                    if (objCodedList != null && objCodedList.Count > 0)
                    {
                        GridView ViolationGrid = (GridView)dialog.FindViewById(Resource.Id.violation_gid);
                        objContactDetaillookupAdapter = new ContactDetaillookupAdapter(this, objCodedList, 1);
                        ViolationGrid.Adapter = objContactDetaillookupAdapter;
                        ViolationGrid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnViolationListItemClick);
                    }
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.AlertErrorToUI(ex.Message);
                }

            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        protected void OnNameCSZListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var domainObject = objCSZList[e.Position];
                ViewModel.State = domainObject.Description;
                ViewModel.StateCode = domainObject.CodeValue;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }
        protected void OnNameSuffixListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var domainObject = objSuffix[e.Position];
                ViewModel.NameSuffix = domainObject.Description;
                ViewModel.NameSuffixCode = domainObject.CodeValue;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Single-select relation pick. It overwrites NameRelation and NameRelationCode with one
        /// entry of objNameRelation.
        /// </summary>
        protected void OnNameListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var domainObject = objNameRelation[e.Position];
                ViewModel.NameRelation = domainObject.Description;
                ViewModel.NameRelationCode = domainObject.CodeValue;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Routes the picked phone type by PType. "Phone" fills the primary type, and "NewPhone"
        /// puts the code in hidden txt_invisible and the description in txt_NewEntry. Any other
        /// value, including "Aphone", fills the alternate type.
        /// </summary>
        protected void OnViolationListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var domainObject = objCodedList[e.Position];
                if (PType == "Phone")
                {
                    ViewModel.PhoneType = domainObject.Description;
                    ViewModel.PhoneTypeCode = domainObject.CodeValue;
                }
                else if (PType == "NewPhone")
                {
                    txt_invisible.Text = domainObject.CodeValue;
                    txt_NewEntry.Text = domainObject.Description;

                }
                else
                {
                    ViewModel.AltPhoneType = domainObject.Description;
                    ViewModel.AltPhoneTypeCode = domainObject.CodeValue;
                }

                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Shows date when it is today or later and today's date otherwise. The right-hand value is
        /// today at midnight, so any time on the current day passes. Example: yesterday's date is
        /// displayed as today.
        /// </summary>
        private void UpdateDateDisplay()
        {
            if (Convert.ToDateTime(date) >= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                txt_ACIDate.Text = date.ToString("MM-dd-yy");
            }
            else
            {
                txt_ACIDate.Text = DateTime.Now.ToString("MM-dd-yy");
            }

        }
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        /// <summary>
        /// Only DATE_DIALOG_ID produces a dialog. Its picker starts at date with the month shifted
        /// to zero-based. Any other id returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }


        /// <summary>
        /// The base handler runs first, then the close flag is set and the ViewModel's cancel
        /// command runs.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdCancelClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Confirms a delete before running it. The local dialog hides the shared field, so a
        /// confirmation never replaces an open lookup. Yes dispatches on the tag "Phone",
        /// "Contact", "AltrPhone" or "DeleteMoreNumber", and No only cancels. Position is used only
        /// by "DeleteMoreNumber".
        /// </summary>
        public void AlertDialog(int Position, string PhoneType)
        {
            Dialog dialog = null;
            try
            {


                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.message);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt = (TextView)dialog.FindViewById(Resource.Id.contentTextView);
                Button YesButton = (Button)dialog.FindViewById(Resource.Id.btn_yes);
                Button NoButton = (Button)dialog.FindViewById(Resource.Id.btn_no);
                txt.Text = "Do you Really want to Delete?";

                YesButton.Click += delegate
                {
                    dialog.Dismiss();
                    if (PhoneType == "Phone")
                    {
                        ViewModel.cmdDeletePhoneNbrClicked.Execute();
                    }
                    else if (PhoneType == "Contact")
                    {
                        ViewModel.cmdDeleteClicked.Execute();
                    }
                    else if (PhoneType == "AltrPhone")
                    {
                        ViewModel.cmdDeleteAltPhoneNbrClicked.Execute();
                    }
                    else if (PhoneType == "DeleteMoreNumber")
                    {

                        // Passes both the row's PhoneID and its grid index, with the row read from
                        // PhoneNoList at the time Yes is pressed.
                        ViewModel.DoDeletePhNbrinList(ViewModel.PhoneNoList[Position].PhoneID, Position);

                    }
                };

                NoButton.Click += delegate
                {
                    dialog.Cancel();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.AlertErrorToUI(ex.Message);
            }

        }
    }
}
