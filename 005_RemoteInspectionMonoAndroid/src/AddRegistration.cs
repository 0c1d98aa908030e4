/*
 * Runs the screen for entering a new registration: a site address, an occupancy name (business or
 * personal), one contact with phone, email and relations, and zone, cycle, month and build status.
 * Fields that hold coded values are disabled for typing and filled through lookup buttons. A
 * button's Tag sets the lookup title, LookUpType and ViewModel.CodedValue, the view model's
 * cmdGetCodedList runs, and its evtNotifyCodedList event opens a filterable pick dialog. Name
 * search, address verification and validation prompts also arrive as view-model events, and each
 * opens a dialog kept in the shared LookUpDialog field, which is closed before a new one replaces
 * it. Handlers are attached in OnResume and detached in OnPause, and most steps report exceptions
 * through DoNotAllowAdddNewRegistration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens. AdjustPan pans the
    /// window instead of resizing it, so the focused field stays in view above the keyboard.
    /// </summary>
    [Activity(Label = "Add New Registration", Theme = "@style/Remote.AppTheme",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class AddRegistration : BaseView<AddNewRegistrationViewModel>
    {
        /// <summary>
        /// Widgets are bound by resource id in OnCreate. The coded-value fields among them are
        /// disabled in LookUpFieldsDisable, so the user picks their values from lookup dialogs
        /// instead of typing.
        /// </summary>
        EditText BuildStatus, RegDate, BusinessName, OccupancyFirstName, Address, AddCity, AddState, AddZip;
        /// <summary>
        /// Contact fields are enabled and disabled as a group by the build status choice, by the
        /// address verification result and by the name type choice.
        /// </summary>
        EditText ContactGrp, ContactReltn, ContactLastName, ContactFirstName, ContactMiddleName, ContactSuffix,
            ContactAddr, ContactCity, ContactState, ContactZip;
        /// <summary>
        /// PhoneNum, Extn and Email are free text. PhoneType, Zone, Cycle, Month and NameType are
        /// disabled and get their values through coded lookups.
        /// </summary>
        EditText PhoneType, PhoneNum, Extn, Email, Zone, Cycle, Month, NameType;
        /// <summary>
        /// txt_ShowMsg and txt_ShowMsg1 are re-pointed at the message view of each new ShowMessage
        /// or ShowMessage1 dialog. The text put into txt_ShowMsg is what that dialog's OK and
        /// Cancel handlers branch on.
        /// </summary>
        TextView txt_ShowMsg, txt_ShowMsg1, ContactLabel, lblConLastName, lblConFirstName, lblConAddress, lblConCSZ,
            txt_ContactAddress, txt_csz;
        /// <summary>
        /// Business and Personal are kept mutually exclusive by hand in DisableFirstName and
        /// Radio_Button_Click.
        /// </summary>
        RadioButton radio_Personal, radio_Business;
        /// <summary>
        /// The coded lookup buttons carry a string Tag set in AddLookUpButtonTag, and
        /// Coded_Button_Click switches on that Tag. The remaining buttons are enabled, disabled or
        /// hidden as the form's state changes.
        /// </summary>
        Button btn_AddrStateSearch, btn_ContactGrp, btn_NameRelation, btn_NameType, btn_PhoneType, btn_Cycle,
            btn_BuildStatus, btn_StateSearch, btn_RegDate, btn_SearchZone, btn_SearchMonth, btn_NameSuffix,
            btn_SearchName, btn_SearchContactName, btn_VerifyContactAddr, btn_VerifyAddr;
        /// <summary>
        /// Created again on each date button click.
        /// </summary>
        DatePickerDialog datePickerDialog = null;
        /// <summary>
        /// Mirrors its state into ViewModel.IsPrimaryContact as 1 or 0.
        /// </summary>
        CheckBox isPrimaryContact;
        /// <summary>
        /// One spinner, built in OnCreate and reused by address verification and by both message
        /// dialogs.
        /// </summary>
        ProgressDialog progressDialog;
        /// <summary>
        /// Chooses the dialog CodedList builds: 1 is a plain coded grid, 2 is the same grid with
        /// extra header and notification sections, and 3 is a multi-select check list. Any other
        /// value, such as the starting 0, shows an empty dialog.
        /// </summary>
        private int LookUpType = 0;
        /// <summary>
        /// Used as the lookup dialog title and as the switch key in OnCodedListItemClick, so the
        /// strings set in Coded_Button_Click must match that switch's case labels exactly.
        /// </summary>
        private string CodedType = null;
        /// <summary>
        /// The full list taken from the view model each time a lookup dialog opens. The filter
        /// lambdas search it, and binding and BtnOkMulti_Click index it by the same position.
        /// </summary>
        public CodedList UtilityCodedList = null;
        /// <summary>
        /// The list currently shown in the coded grid; it may be a filtered subset of
        /// UtilityCodedList.
        /// </summary>
        private CodedList BoundCodedList = null;
        /// <summary>
        /// The single dialog slot shared by the name search, coded lookup and message dialogs. Each
        /// opener closes the current dialog before it creates a new one.
        /// </summary>
        private Dialog LookUpDialog = null;
        /// <summary>
        /// Results of the latest name filter keystroke.
        /// </summary>
        List<GcContacts> bindGcContactList = null;
        /// <summary>
        /// The list last bound to the names grid; a clicked row's position is looked up in it.
        /// </summary>
        List<GcContacts> SelectGcContactList = null;
        /// <summary>
        /// Working views for binding(), which sets them to null in its finally block.
        /// </summary>
        TableLayout list_si;
        TableRow list_row, linerow;
        /// <summary>
        /// Parallel arrays with one entry per UtilityCodedList item. BtnOkMulti_Click reads
        /// select_chk[i] for the item at index i, so the arrays must be built from the same list.
        /// </summary>
        public TextView[] txt_inspecttype;
        public CheckBox[] select_chk;
        /// <summary>
        /// btn_OkMulti and btn_CancelMulti are looked up again on each multi-select dialog.
        /// </summary>
        LinearLayout linear_bindvalues, Line;
        Button btn_OkMulti, btn_CancelMulti;

        /// <summary>
        /// Inflates the registration layout. A failure is reported to the view model instead of
        /// crashing the activity.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.add_reg_inspection);
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Android requires the base OnCreate to run before the activity does its own setup.
            base.OnCreate(bundle);
            try
            {
                //// GC Contact Controls

                BuildStatus = FindViewById<EditText>(Resource.Id.txt_Building);
                RegDate = FindViewById<EditText>(Resource.Id.txt_RegDate);
                Address = FindViewById<EditText>(Resource.Id.txt_StreetNum);
                AddCity = FindViewById<EditText>(Resource.Id.txt_City);
                AddState = FindViewById<EditText>(Resource.Id.txt_State);
                AddZip = FindViewById<EditText>(Resource.Id.txt_Zip);
                radio_Personal = FindViewById<RadioButton>(Resource.Id.radio_Personal);
                radio_Business = FindViewById<RadioButton>(Resource.Id.radio_Business);
                BusinessName = FindViewById<EditText>(Resource.Id.txt_Business);
                OccupancyFirstName = FindViewById<EditText>(Resource.Id.txt_Occupancy_FirstName);
                ContactGrp = FindViewById<EditText>(Resource.Id.txt_ContactGrp);
                ContactReltn = FindViewById<EditText>(Resource.Id.txt_Relation);
                ContactLabel = FindViewById<TextView>(Resource.Id.txt_ContactLabel);
                NameType = FindViewById<EditText>(Resource.Id.txt_NameType);
                ContactLastName = FindViewById<EditText>(Resource.Id.txt_LastName);
                ContactFirstName = FindViewById<EditText>(Resource.Id.txt_FirstName);
                ContactMiddleName = FindViewById<EditText>(Resource.Id.txt_MiddleInitial);
                ContactSuffix = FindViewById<EditText>(Resource.Id.txt_Suffix);
                txt_ContactAddress = FindViewById<TextView>(Resource.Id.txt_ContactAddress);
                txt_csz = FindViewById<TextView>(Resource.Id.txt_csz);
                ContactAddr = FindViewById<EditText>(Resource.Id.txt_Address);
                ContactCity = FindViewById<EditText>(Resource.Id.txt_ContactCity);
                ContactState = FindViewById<EditText>(Resource.Id.txt_ContactState);
                ContactZip = FindViewById<EditText>(Resource.Id.txt_ContactZip);
                PhoneType = FindViewById<EditText>(Resource.Id.txt_PhoneType);
                PhoneNum = FindViewById<EditText>(Resource.Id.txt_PhoneNum);
                Extn = FindViewById<EditText>(Resource.Id.txt_Extn);
                Email = FindViewById<EditText>(Resource.Id.txt_Email);
                Zone = FindViewById<EditText>(Resource.Id.txt_Zone);
                Cycle = FindViewById<EditText>(Resource.Id.txt_Cycle);
                Month = FindViewById<EditText>(Resource.Id.txt_Month);
                btn_BuildStatus = FindViewById<Button>(Resource.Id.btn_Building);
                btn_RegDate = FindViewById<Button>(Resource.Id.btn_RegDate);
                btn_StateSearch = FindViewById<Button>(Resource.Id.btn_StateSearch);
                btn_SearchZone = FindViewById<Button>(Resource.Id.btn_SearchZone);
                btn_SearchMonth = FindViewById<Button>(Resource.Id.btn_SearchMonth);
                btn_AddrStateSearch = FindViewById<Button>(Resource.Id.btn_AddrStateSearch);
                btn_ContactGrp = FindViewById<Button>(Resource.Id.btn_ContactGroup);
                btn_NameRelation = FindViewById<Button>(Resource.Id.btn_NameRelation);
                btn_NameType = FindViewById<Button>(Resource.Id.btn_NameType);
                btn_PhoneType = FindViewById<Button>(Resource.Id.btn_PhoneType);
                btn_Cycle = FindViewById<Button>(Resource.Id.btn_SearchCycle);
                btn_NameSuffix = FindViewById<Button>(Resource.Id.btn_Suffix);
                btn_SearchName = FindViewById<Button>(Resource.Id.btn_SearchName);
                btn_SearchContactName = FindViewById<Button>(Resource.Id.btn_SearchContactName);
                btn_VerifyAddr = FindViewById<Button>(Resource.Id.btn_VerifyAddr);
                btn_VerifyContactAddr = FindViewById<Button>(Resource.Id.btn_VerifyContactAddr);
                isPrimaryContact = FindViewById<CheckBox>(Resource.Id.chk_isprimarycontact);
                // Built once here and shown or hidden later by the verification and message
                // handlers.
                progressDialog = LoadProgressBar(this);
                // Business is the default occupancy type; DisableFirstName then brings the rest of
                // the form into line with that choice.
                radio_Business.Checked = true;
                DisableFirstName();
                // Locks the coded fields before any handler can run.
                LookUpFieldsDisable();
                // Tags must be in place before OnResume attaches Coded_Button_Click, which reads
                // them.
                AddLookUpButtonTag();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        /// <summary>
        /// Puts the form into business mode: Personal is unchecked, any typed first name is cleared
        /// so a stale value is not kept, and the first-name field and name search button are
        /// removed from the layout.
        /// </summary>
        private void DisableFirstName()
        {
            radio_Personal.Checked = false;
            if (OccupancyFirstName.Text != string.Empty)
            {
                OccupancyFirstName.Text = "";
            }
            OccupancyFirstName.Visibility = Android.Views.ViewStates.Gone;
            btn_SearchName.Visibility = Android.Views.ViewStates.Gone;
        }

        /// <summary>
        /// Builds a spinner the user cannot dismiss. ViewModel_AddressVerifyStart replaces its
        /// default message with ViewModel.AlerMessage before showing it.
        /// </summary>
        private ProgressDialog LoadProgressBar(Context context)
        {
            var progressDialog = new ProgressDialog(context);
            progressDialog.SetCancelable(false);
            progressDialog.Indeterminate = true;
            progressDialog.Window.SetGravity(GravityFlags.Center);
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetMessage("Please wait...");
            return progressDialog;
        }

        /// <summary>
        /// Makes the coded fields and the registration date read-only for typing. Their values come
        /// from the lookup dialogs and the date picker.
        /// </summary>
        private void LookUpFieldsDisable()
        {
            BuildStatus.Enabled = false;
            RegDate.Enabled = false;
            AddState.Enabled = false;
            ContactGrp.Enabled = false;
            ContactReltn.Enabled = false;
            NameType.Enabled = false;
            ContactSuffix.Enabled = false;
            ContactState.Enabled = false;
            PhoneType.Enabled = false;
            Zone.Enabled = false;
            Cycle.Enabled = false;
            Month.Enabled = false;
        }

        /// <summary>
        /// Each tag must match a case label in Coded_Button_Click; an unmatched tag falls to its
        /// default error branch. btn_RegDate has no tag because it is wired to Date_Button_Click
        /// instead.
        /// </summary>
        private void AddLookUpButtonTag()
        {
            btn_BuildStatus.Tag = "BuildStatus";
            btn_AddrStateSearch.Tag = "AddressState";
            btn_ContactGrp.Tag = "ContactGroup";
            btn_NameType.Tag = "NameType";
            btn_NameSuffix.Tag = "Suffix";
            btn_NameRelation.Tag = "Relation";
            btn_PhoneType.Tag = "PhoneType";
            btn_StateSearch.Tag = "SearchState";
            btn_SearchZone.Tag = "SearchZone";
            btn_Cycle.Tag = "SearchCycle";
            btn_SearchMonth.Tag = "SearchMonth";
        }

        /// <summary>
        /// Subscriptions made here are removed one for one in OnPause, 16 control handlers and 6
        /// view-model events. The two lists must stay in step, or a handler would run twice after a
        /// pause and resume.
        /// </summary>
        protected override void OnResume()
        {
            // The base OnResume must run before the activity does its own work.
            base.OnResume();
            try
            {
                btn_BuildStatus.Click += Coded_Button_Click;
                btn_StateSearch.Click += Coded_Button_Click;
                btn_SearchZone.Click += Coded_Button_Click;
                btn_SearchMonth.Click += Coded_Button_Click;
                btn_RegDate.Click += Date_Button_Click;
                btn_AddrStateSearch.Click += Coded_Button_Click;
                btn_ContactGrp.Click += Coded_Button_Click;
                btn_NameType.Click += Coded_Button_Click;
                btn_NameSuffix.Click += Coded_Button_Click;
                btn_NameRelation.Click += Coded_Button_Click;
                btn_Cycle.Click += Coded_Button_Click;
                btn_PhoneType.Click += Coded_Button_Click;
                radio_Business.Click += Radio_Button_Click;
                radio_Personal.Click += Radio_Button_Click;
                btn_SearchName.Click += btn_SearchName_Click;
                isPrimaryContact.Click += CheckBox_Primary_Click;

                // The view model reports the results of its commands and checks back to the screen
                // through these events.
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtNotifyNameList += ViewModel_evtNotifyNameList;
                ViewModel.evtAddressVerifyStart += ViewModel_AddressVerifyStart;
                ViewModel.evtAddressVerifyEnd += ViewModel_AddressVerifyEnd;
                ViewModel.evtPageNavagationAddNew += ViewModel_evtDoNotAllowAdddNewRegistration;
                ViewModel.evtNotityUIStatus += ViewModel_evtNotityUIStatus;
            }

            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }
        // To populate the name search Result.


        private void ViewModel_evtNotifyNameList()
        {
            try
            {
                // Closes any open dialog first, so only one lookup is on screen at a time.
                if (LookUpDialog != null)
                {
                    LookUpDialog.Dismiss();
                }

                LookUpDialog = new Dialog(this);
                LookUpDialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                // A window feature must be requested before content is set on the dialog, so this
                // call has to stay ahead of SetContentView.
                LookUpDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                LookUpDialog.SetContentView(Resource.Layout.look_up_Name_control);
                LookUpDialog.SetCanceledOnTouchOutside(false);
                var txt_Search = LookUpDialog.FindViewById<EditText>(Resource.Id.txt_Search);
                LookUpDialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // Keeps only the first row for each NameID; for example, rows with NameIDs 10, 10
                // and 11 become 10 and 11. The view model's own list is replaced, so later filters
                // and rebinds see the deduplicated rows.
                ViewModel.GcContactNameLstSearchResult.objGcContactsList = ViewModel.GcContactNameLstSearchResult.objGcContactsList.GroupBy(x => x.NameID).Select(y => y.First()).ToList();
                // Runs on each keystroke. A row matches when its first, last or middle name starts
                // with the typed text, ignoring case; for example, "sm" matches a last name
                // "Smith". Clearing the box rebinds the full list.
                txt_Search.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindGcContactList = new List<GcContacts>();
                        if (!string.IsNullOrEmpty(txt_Search.Text))
                        {
                            // When the result list is null or has no rows, nothing is bound, so
                            // the grid keeps what it showed before.
                            if (ViewModel.GcContactNameLstSearchResult.objGcContactsList != null && ViewModel.GcContactNameLstSearchResult.Count > 0)
                            {
                                bindGcContactList = ViewModel.GcContactNameLstSearchResult.objGcContactsList.Where(x => (!String.IsNullOrEmpty(x.FirstName) && x.FirstName.ToUpper().StartsWith(txt_Search.Text.ToUpper())) || (!String.IsNullOrEmpty(x.LastName) && x.LastName.ToUpper().StartsWith(txt_Search.Text.ToUpper())) || (!String.IsNullOrEmpty(x.MiddleName) && x.MiddleName.ToUpper().StartsWith(txt_Search.Text.ToUpper()))).ToList();
                                BindGcContactNames(bindGcContactList);
                            }
                        }
                        else
                        {
                            BindGcContactNames(ViewModel.GcContactNameLstSearchResult.objGcContactsList);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.DoNotAllowAdddNewRegistration("Name search" + ex.ToString());
                    }

                };

                // Shows the full list before the user types anything.
                BindGcContactNames(ViewModel.GcContactNameLstSearchResult.objGcContactsList);
                LookUpDialog.Show();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration("Name Search" + e.ToString());
            }
        }

        //To Bind the name search results
        private void BindGcContactNames(List<GcContacts> objGcContactList)
        {
            try
            {
                SelectGcContactList = objGcContactList;
                GridView gv_ContactNames = (GridView)LookUpDialog.FindViewById(Resource.Id.gv_ContactNames);
                gv_ContactNames.Adapter = new NameslookupAdapter(this, SelectGcContactList);
                // Removing the handler before adding it keeps exactly one handler on the grid,
                // even though this method runs again on every filter keystroke.
                gv_ContactNames.ItemClick -= new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(Gv_ContactNames_ItemClick);
                gv_ContactNames.ItemClick += new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(Gv_ContactNames_ItemClick);
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration("Name search : Grid" + e.ToString());
            }

        }

        //To bind the result to appropriate controlls.
        private void Gv_ContactNames_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position refers to SelectGcContactList, the possibly filtered list last
                // bound, not the full search result.
                ViewModel.GcContactNameSearchResult = SelectGcContactList[e.Position];
                ViewModel.BindContactName();
                LookUpDialog.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowAdddNewRegistration("Name search : Bindings" + ex.ToString());
            }

        }


        //Name Search Button Click.
        private void btn_SearchName_Click(object sender, System.EventArgs e)
        {

            if (radio_Business.Checked == true || radio_Personal.Checked == true)
            {
                if (radio_Business.Checked == true)
                {
                    ViewModel.isBusinessName = true;
                }
                else
                {
                    ViewModel.isBusinessName = false;
                }
                ViewModel.DoNameSearch();
            }
            else
            {
                ViewModel.DoNotAllowAdddNewRegistration("Choose the Occupancy Type");

            }

        }




        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                btn_BuildStatus.Click -= Coded_Button_Click;
                btn_StateSearch.Click -= Coded_Button_Click;
                btn_SearchZone.Click -= Coded_Button_Click;
                btn_SearchMonth.Click -= Coded_Button_Click;
                btn_RegDate.Click -= Date_Button_Click;
                btn_AddrStateSearch.Click -= Coded_Button_Click;
                btn_ContactGrp.Click -= Coded_Button_Click;
                btn_NameType.Click -= Coded_Button_Click;
                btn_NameRelation.Click -= Coded_Button_Click;
                btn_Cycle.Click -= Coded_Button_Click;
                btn_NameSuffix.Click -= Coded_Button_Click;
                btn_PhoneType.Click -= Coded_Button_Click;
                radio_Business.Click -= Radio_Button_Click;
                radio_Personal.Click -= Radio_Button_Click;
                btn_SearchName.Click -= btn_SearchName_Click;
                isPrimaryContact.Click -= CheckBox_Primary_Click;

                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtNotifyNameList -= ViewModel_evtNotifyNameList;
                ViewModel.evtAddressVerifyStart -= ViewModel_AddressVerifyStart;
                ViewModel.evtAddressVerifyEnd -= ViewModel_AddressVerifyEnd;
                ViewModel.evtPageNavagationAddNew -= ViewModel_evtDoNotAllowAdddNewRegistration;
                ViewModel.evtNotityUIStatus -= ViewModel_evtNotityUIStatus;

            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        /// <summary>
        /// Stores the primary-contact flag as an integer, 1 when checked and 0 otherwise.
        /// </summary>
        private void CheckBox_Primary_Click(object sender, System.EventArgs e)
        {
            if (isPrimaryContact.Checked == true)
            {
                ViewModel.IsPrimaryContact = 1;
            }
            else
            {
                ViewModel.IsPrimaryContact = 0;

            }
        }
        /// <summary>
        /// Turns a status message from the view model into a dialog. A "Contact is Missing" message
        /// gets a yes/no prompt whose OK button goes on to create the registration; any other
        /// message is shown as is, with a single OK button.
        /// </summary>
        private void ViewModel_evtNotityUIStatus()
        {
            try
            {
                if (ViewModel.NavagationErrorMsg.Contains("Contact is Missing"))
                {
                    ShowMessage();
                    // Has to come after ShowMessage, because ShowMessage points txt_ShowMsg at the
                    // new dialog's text view. Set earlier, the text would go to the previous
                    // dialog.
                    this.txt_ShowMsg.Text = "Contact is Missing.\nDo you still want to continue ?";
                }
                else
                {
                    ShowMessage1();
                }
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }
        /// <summary>
        /// Shows the spinner with the view model's progress text while an address is being
        /// verified.
        /// </summary>
        private void ViewModel_AddressVerifyStart()
        {
            if (progressDialog != null)
            {

                progressDialog.SetMessage(ViewModel.AlerMessage);
                progressDialog.Show();
            }
        }

        /// <summary>
        /// Sets the contact section's state from the verification result. With a ContactStreetID,
        /// only the contact address inputs are locked. With only a NameID, the whole contact block
        /// is locked and IsOccupancyNameSearch is cleared. With neither, everything is unlocked
        /// again.
        /// </summary>
        private void ViewModel_AddressVerifyEnd()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ContactStreetID))
                {
                    ContactAddr.Enabled = false;
                    btn_NameSuffix.Enabled = false;
                    btn_StateSearch.Enabled = false;
                    ContactCity.Enabled = false;
                    ContactZip.Enabled = false;
                    btn_VerifyContactAddr.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(ViewModel.NameID))
                {
                    ContactFirstName.Enabled = false;
                    ContactLastName.Enabled = false;
                    ContactMiddleName.Enabled = false;
                    ContactAddr.Enabled = false;
                    btn_NameSuffix.Enabled = false;
                    ContactCity.Enabled = false;
                    ContactZip.Enabled = false;
                    btn_VerifyContactAddr.Enabled = false;
                    btn_StateSearch.Enabled = false;
                    PhoneNum.Enabled = false;
                    Extn.Enabled = false;
                    Email.Enabled = false;
                    btn_PhoneType.Enabled = false;
                    btn_SearchContactName.Enabled = false;
                    ViewModel.IsOccupancyNameSearch = false;
                }
                else
                {
                    ContactFirstName.Enabled = true;
                    ContactLastName.Enabled = true;
                    ContactMiddleName.Enabled = true;
                    ContactAddr.Enabled = true;
                    btn_NameSuffix.Enabled = true;
                    ContactCity.Enabled = true;
                    ContactZip.Enabled = true;
                    btn_VerifyContactAddr.Enabled = true;
                    btn_StateSearch.Enabled = true;
                    PhoneNum.Enabled = true;
                    Extn.Enabled = true;
                    Email.Enabled = true;
                    btn_PhoneType.Enabled = true;
                    btn_SearchContactName.Enabled = true;
                }

                // Clears the progress text so a later start event does not show an old message.
                ViewModel.AlerMessage = null;
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }

            // Placed after the try/catch so the spinner is hidden even when updating the controls
            // throws.
            if (progressDialog != null)
            {
                progressDialog.Hide();
            }


        }
        /// <summary>
        /// Maps the view model's navigation message to a prompt, checking known substrings in
        /// order; unknown messages are shown as is by ShowMessage1. The prompt text written here is
        /// what ShowMessage's OK and Cancel handlers test later. For example, "Registration Closed"
        /// becomes a note containing "closed", which is the word those handlers look for, so any
        /// rewording must keep these keywords.
        /// </summary>
        private void ViewModel_evtDoNotAllowAdddNewRegistration()
        {
            try
            {

                // The inner catch handles failures while building the prompt. The outer catch is
                // reached only if reporting that failure throws in turn.
                try
                {
                    // Branches on substrings of the view model's message. "Invalid Address" is
                    // also a substring of "Contacts can't be added for Invalid Address", so the
                    // first test excludes that message.
                    if (ViewModel.NavagationErrorMsg.Contains("Invalid Address") && !ViewModel.NavagationErrorMsg.Contains("Contacts can't be added for Invalid Address"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Invalid Address. \nDo you want to continue?";
                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Invalid Person Name"))
                    {
                        ShowMessage();

                        this.txt_ShowMsg.Text = "Invalid Person Name.\nDo you want to create new name ?";

                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Invalid Contact Person Name"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Invalid Contact Person Name.\nDo you want to create new name ?";

                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Invalid Contact Address"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Invalid Contact Address.\nDo you want to create new name?";

                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Contacts can't be added for Invalid Address"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Contacts can't be added for Invalid Address.\nDo you want to reset contacts ?";
                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Contact is Missing"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Contact is Missing.\nDo you still want to continue ?";
                    }
                    else if (ViewModel.NavagationErrorMsg.Contains("Registration Closed"))
                    {
                        ShowMessage();
                        this.txt_ShowMsg.Text = "Note: There is a closed Registration for this address.\nIf you continue it will not be possible to sync data between the old and the new.\nDo you wish to continue?";
                    }
                    else
                    {
                        ShowMessage1();
                    }
                }
                catch (System.Exception e)
                {
                    ViewModel.DoNotAllowAdddNewRegistration(e.Message);
                }

            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        /// <summary>
        /// Shows the raw NavagationErrorMsg in a dialog with a single OK button. The layout holds
        /// two button rows; the ll row is hidden and the ll1 row, which holds btn_Ok1, is shown.
        /// </summary>
        public void ShowMessage1()
        {
            try
            {

                // A message dialog replaces any running verification spinner.
                if (progressDialog != null)
                {
                    progressDialog.Hide();
                }
                if (LookUpDialog != null)
                {
                    // Closes the previous dialog, which can be the ShowMessage dialog whose OK
                    // handler called this method.
                    LookUpDialog.Cancel();
                }
                LookUpDialog = new Dialog(this);
                LookUpDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                LookUpDialog.SetContentView(Resource.Layout.ShowMsg_control);
                LookUpDialog.SetCanceledOnTouchOutside(false);

                txt_ShowMsg1 = (TextView)LookUpDialog.FindViewById(Resource.Id.txt_ShowMsg);
                txt_ShowMsg1.Text = ViewModel.NavagationErrorMsg;
                LinearLayout ll1 = (LinearLayout)LookUpDialog.FindViewById(Resource.Id.ll);
                LinearLayout ll2 = (LinearLayout)LookUpDialog.FindViewById(Resource.Id.ll1);
                ll1.Visibility = Android.Views.ViewStates.Gone;
                ll2.Visibility = Android.Views.ViewStates.Visible;
                Button btn_OkMsg1 = (Button)LookUpDialog.FindViewById(Resource.Id.btn_Ok1);
                btn_OkMsg1.Click += (c, e) =>
                {
                    // Clears IsRegAddrChecked when the user acknowledges the message.
                    ViewModel.IsRegAddrChecked = false;
                    LookUpDialog.Dismiss();
                };

                LookUpDialog.Show();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }



        /// <summary>
        /// Shows a two-button confirmation. The caller fills txt_ShowMsg after this returns, and
        /// both button handlers branch on that text. Accepting a prompt marks its check as done
        /// and, when the matching IsAutoCall flag is set, moves on to the next check: registration
        /// address, then occupancy name, then contact name, then contact address, then creating the
        /// registration.
        /// </summary>
        public void ShowMessage()
        {
            try
            {
                if (progressDialog != null)
                {
                    progressDialog.Hide();
                }
                if (LookUpDialog != null)
                {
                    LookUpDialog.Cancel();
                }
                LookUpDialog = new Dialog(this);
                LookUpDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                LookUpDialog.SetContentView(Resource.Layout.ShowMsg_control);
                LookUpDialog.SetCanceledOnTouchOutside(false);
                this.txt_ShowMsg = (TextView)LookUpDialog.FindViewById(Resource.Id.txt_ShowMsg);
                LinearLayout ll1 = (LinearLayout)LookUpDialog.FindViewById(Resource.Id.ll);
                LinearLayout ll2 = (LinearLayout)LookUpDialog.FindViewById(Resource.Id.ll1);
                Button btn_OkMsg = (Button)LookUpDialog.FindViewById(Resource.Id.btn_Ok);
                Button btn_CancelMsg = (Button)LookUpDialog.FindViewById(Resource.Id.btn_Cancel);
                // Branch order matters: "Contacts can't be added for Invalid Address" contains
                // "Invalid Address", so it must be tested first or it would take the
                // invalid-address branch.
                btn_OkMsg.Click += (c, e) =>
                {
                    // For this message OK only closes the dialog.
                    if (txt_ShowMsg.Text.Contains("Contacts can't be added for Invalid Address"))
                    {
                        LookUpDialog.Dismiss();
                    }
                    else if (txt_ShowMsg.Text.Contains("Contact is Missing"))
                    {
                        try
                        {
                            // The user chose to go on without a contact, so the registration is
                            // created now.
                            ViewModel.GenerateAddnewReg();
                            LookUpDialog.Dismiss();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
                        }

                    }
                    else if (txt_ShowMsg.Text.Contains("Invalid Address"))
                    {
                        try
                        {
                            // For a registration address, OK leads to a refusal: the message is
                            // replaced and shown by ShowMessage1, which also closes this dialog.
                            ViewModel.NavagationErrorMsg = "Registration cannot be created for Invalid address...\nRe-enter Address";
                            ShowMessage1();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
                        }
                    }

                    else if (txt_ShowMsg.Text.Contains("Invalid Contact Address"))
                    {
                        // Accepts the unverified contact address and, when the view model asked
                        // for it, goes on to create the registration.
                        ViewModel.IsContactAddrChecked = true;
                        LookUpDialog.Dismiss();
                        if (ViewModel.IsAutoCallContactAddr)
                        {
                            ViewModel.GenerateAddnewReg();
                        }

                    }
                    else if (txt_ShowMsg.Text.Contains("Invalid Person Name"))
                    {
                        // Accepts the occupancy name as new. The name inputs are locked so it
                        // cannot be changed after acceptance, and the contact name check runs next
                        // when its flag is set.
                        BusinessName.Enabled = false;
                        OccupancyFirstName.Enabled = false;
                        ViewModel.IsOccuNameChecked = true;
                        LookUpDialog.Dismiss();
                        if (ViewModel.IsAutoCallNameSearch)
                        {
                            ViewModel.DoContactNameCheck();
                        }

                    }
                    else if (txt_ShowMsg.Text.Contains("Invalid Contact Person Name"))
                    {
                        // Accepts the contact name as new and locks the contact name inputs, then
                        // runs the contact address check when its flag is set.
                        ViewModel.IsContactNameChecked = true;
                        ContactLastName.Enabled = false;
                        ContactFirstName.Enabled = false;
                        ContactMiddleName.Enabled = false;
                        ContactSuffix.Enabled = false;
                        btn_NameSuffix.Enabled = false;
                        LookUpDialog.Dismiss();
                        if (ViewModel.IsAutoCallContactName)
                        {
                            ViewModel.DoContactAddressCheck();
                        }
                    }
                    else if (txt_ShowMsg.Text.Contains("closed"))
                    {
                        // The user chose to continue despite a closed registration at the address.
                        // The address identifiers found for that registration become the current
                        // ones, and the name check runs next when its flag is set.
                        ViewModel.StreetID = ViewModel.RegClosedStreetID;
                        ViewModel.RangeID = ViewModel.RegClosedRangeID;
                        ViewModel.Premise = ViewModel.RegClosedPremise;
                        ViewModel.AptNo = ViewModel.RegClosedAptNo;
                        LookUpDialog.Dismiss();
                        if (ViewModel.IsAutoCallRegAddr)
                        {
                            ViewModel.DoNameCheck();
                        }
                    }

                };


                // Cancel undoes the acceptance state of the prompt's check and clears its
                // IsAutoCall flag, so the chain of checks stops.
                btn_CancelMsg.Click += (c, e) =>
                {

                    // Of the prompts set in this file, only the registration address prompt
                    // contains "Do you want to continue?" exactly, so it skips the resets. The
                    // missing-contact prompt reads "still want" and the closed-registration prompt
                    // reads "wish", so they go through the resets.
                    if (!txt_ShowMsg.Text.Contains("Do you want to continue?"))
                    {
                        if (txt_ShowMsg.Text.Contains("Invalid Contact Person Name"))
                        {
                            ViewModel.IsContactNameChecked = false;
                            ViewModel.IsAutoCallContactName = false;
                        }
                        else if (txt_ShowMsg.Text.Contains("Invalid Contact Address"))
                        {
                            ViewModel.IsContactAddrChecked = false;
                            ViewModel.IsAutoCallContactAddr = false;
                        }
                        else if (txt_ShowMsg.Text.Contains("Invalid Person Name"))
                        {
                            BusinessName.Enabled = true;
                            OccupancyFirstName.Enabled = true;
                            ViewModel.IsOccuNameChecked = false;
                            ViewModel.IsAutoCallNameSearch = false;

                        }
                        else if (txt_ShowMsg.Text.Contains("closed"))
                        {
                            // Resets the address identifiers: long.MinValue for the numeric ids
                            // and empty strings for premise and apartment.
                            ViewModel.StreetID = long.MinValue;
                            ViewModel.RangeID = long.MinValue;
                            ViewModel.Premise = "";
                            ViewModel.AptNo = "";
                            ViewModel.IsRegAddrChecked = false;
                            ViewModel.IsAutoCallRegAddr = false;
                        }
                    }
                    // Every Cancel path closes the dialog, including prompts that match no branch.
                    LookUpDialog.Dismiss();
                };

                LookUpDialog.Show();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }



        /// <summary>
        /// Relays the view model's coded list notification to CodedList, which builds the dialog.
        /// </summary>
        private void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        /// <summary>
        /// Builds the lookup dialog for the list the view model just loaded, using LookUpType and
        /// CodedType set by the last Coded_Button_Click.
        /// </summary>
        private void CodedList()
        {
            try
            {
                if (LookUpDialog != null)
                {
                    LookUpDialog.Dismiss();
                }
                LookUpDialog = new Dialog(this);

                // Types 1 and 2 share the look_up_Control layout with its two search boxes; the
                // ll1 section is always hidden for them.
                if (LookUpType == 1 || LookUpType == 2)
                {
                    CodedList objCodedList = null;
                    LookUpDialog.SetContentView(Resource.Layout.look_up_Control);
                    LinearLayout ll1 = (LinearLayout)LookUpDialog.FindViewById(Resource.Id.ll1);
                    EditText custtxt_codevalue, custtxt_codedesc;
                    ll1.Visibility = Android.Views.ViewStates.Gone;

                    LookUpDialog.Window.SetBackgroundDrawableResource(Resource.Drawable.layout_border);
                    LookUpDialog.SetTitle(CodedType);
                    custtxt_codevalue = (EditText)LookUpDialog.FindViewById(Resource.Id.custtxt_codevalue);
                    custtxt_codedesc = (EditText)LookUpDialog.FindViewById(Resource.Id.custtxt_codedesc);

                    // State lookups (type 2) show the header, scroll area, notification text and
                    // LinearLayout1 sections of the layout.
                    if (LookUpType == 2)
                    {
                        LookUpDialog.FindViewById<LinearLayout>(Resource.Id.linHeader).Visibility = Android.Views.ViewStates.Gone;
                        LookUpDialog.FindViewById<LinearLayout>(Resource.Id.linHeader).Visibility = Android.Views.ViewStates.Visible;
                        LookUpDialog.FindViewById<LinearLayout>(Resource.Id.scrollLayout).Visibility = Android.Views.ViewStates.Visible;
                        LookUpDialog.FindViewById<TextView>(Resource.Id.tvNotificationMessage).Visibility = Android.Views.ViewStates.Visible;
                        LookUpDialog.FindViewById<LinearLayout>(Resource.Id.LinearLayout1).Visibility = Android.Views.ViewStates.Visible;


                    }


                    LookUpDialog.Window.SetSoftInputMode(SoftInput.AdjustPan);

                    // Takes the full list from the view model; the filter lambdas below read this
                    // field, not a copy.
                    UtilityCodedList = null;
                    UtilityCodedList = ViewModel.UtilityCodedList;

                    BindingLookUp(UtilityCodedList);

                    // Filters on CodeValue: a case-insensitive substring match over the full
                    // UtilityCodedList on each keystroke, so filters do not narrow each other. For
                    // example, "ar" keeps values such as "Yearly" and "Quarterly". An empty box
                    // rebinds the full list.
                    custtxt_codevalue.TextChanged += (c, e) =>
                    {
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            objCodedList = new CodedList();
                            // With a null or empty source list, filtering binds nothing and the
                            // grid stays as it was.
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                for (int i = 0; i < UtilityCodedList.Count; i++)
                                {
                                    if (!String.IsNullOrEmpty(UtilityCodedList[i].CodeValue) && UtilityCodedList[i].CodeValue.ToLower().Contains(custtxt_codevalue.Text.ToLower()))
                                    {
                                        objCodedList.Add(UtilityCodedList[i]);
                                    }
                                }
                                BindingLookUp(objCodedList);
                            }
                        }
                        else
                        {
                            BindingLookUp(UtilityCodedList);
                        }

                    };

                    // Same filter on Description. Each of the two boxes rebuilds its result from
                    // the full list, so only the box changed last decides which rows are shown.
                    custtxt_codedesc.TextChanged += (c, e) =>
                    {
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            objCodedList = new CodedList();
                            if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                            {
                                for (int i = 0; i < UtilityCodedList.Count; i++)
                                {
                                    if (!String.IsNullOrEmpty(UtilityCodedList[i].Description) && UtilityCodedList[i].Description.ToLower().Contains(custtxt_codedesc.Text.ToLower()))
                                    {
                                        objCodedList.Add(UtilityCodedList[i]);
                                    }
                                }
                                BindingLookUp(objCodedList);
                            }
                        }
                        else
                        {
                            BindingLookUp(UtilityCodedList);
                        }

                    };
                }
                else if (LookUpType == 3)
                {
                    // Type 3 is the multi-select relation dialog: a table of check boxes with OK
                    // and Cancel buttons.
                    LookUpDialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                    // A window feature must be requested before content is set, so this call has
                    // to stay ahead of SetContentView.
                    LookUpDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    LookUpDialog.SetCanceledOnTouchOutside(false);
                    LookUpDialog.SetContentView(Resource.Layout.add_multisel_contact);
                    LookUpDialog.SetTitle(CodedType);
                    LookUpDialog.Window.SetBackgroundDrawableResource(Resource.Drawable.belrinia_blue);
                    UtilityCodedList = null;
                    UtilityCodedList = ViewModel.UtilityCodedList;
                    // With no items the table stays empty, but OK and Cancel are still wired.
                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                    {
                        binding();
                    }
                    btn_OkMulti = LookUpDialog.FindViewById<Button>(Resource.Id.btn_OkMulti);
                    btn_CancelMulti = LookUpDialog.FindViewById<Button>(Resource.Id.btn_CancelMulti);
                    // The dialog is new on each open, so these handlers attach to fresh buttons
                    // and do not stack up.
                    btn_OkMulti.Click += BtnOkMulti_Click;
                    btn_CancelMulti.Click += BtnCancelMulti_Click;
                }
                // Shown for every LookUpType, including values that match no branch, which give an
                // empty dialog.
                LookUpDialog.Show();

            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }


        /// <summary>
        /// CALLED ONLY WHILE USING CODED CLASS - FOR CODED CLASS ADAPTER
        /// </summary>

        private void BindingLookUp(CodedList objCSZ)
        {
            try
            {
                // The bound list is kept in BoundCodedList, so the filter lambdas in CodedList
                // always search the full UtilityCodedList.
                BoundCodedList = objCSZ;
                // A null list leaves the grid with its previous adapter; an empty list clears it.
                if (BoundCodedList != null)
                {
                    // LookupControl also receives LookUpType, so it can lay out rows for the plain
                    // and the state lookup.
                    GridView gv_lookup_codedlist = (GridView)LookUpDialog.FindViewById(Resource.Id.gv_lookup_codedlist);
                    gv_lookup_codedlist.Adapter = new LookupControl(this, BoundCodedList, LookUpType);
                    // Removing the handler before adding it keeps one handler on the grid, since
                    // filtering calls this method many times per dialog.
                    gv_lookup_codedlist.ItemClick -= new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                    gv_lookup_codedlist.ItemClick += new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                }
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }

        /// <summary>
        /// Builds the relation check list: for each coded item, one row with a check box and its
        /// description, then a one-pixel light gray divider row.
        /// </summary>
        public void binding()
        {
            try
            {

                // Multiselected contact Relations     
                list_si = LookUpDialog.FindViewById<TableLayout>(Resource.Id.tablelayout);
                list_si.SetBackgroundColor(Color.White);
                int count = 0;
                string[] strRelation = null;

                // NameRelation holds the descriptions chosen last time, joined by commas as
                // BtnOkMulti_Click writes them, so earlier choices show as checked when the dialog
                // opens again.
                if (!string.IsNullOrEmpty(ViewModel.NameRelation))
                {
                    strRelation = ViewModel.NameRelation.Split(',');
                }



                if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                {
                    count = UtilityCodedList.Count;
                    txt_inspecttype = new TextView[count];
                    select_chk = new CheckBox[count];

                    var lv_childCount = new View[list_si.ChildCount];
                    for (int i = 0; i < UtilityCodedList.Count; i++)
                    {
                        list_row = new TableRow(list_si.Context);
                        linear_bindvalues = new LinearLayout(list_row.Context);
                        Line = new LinearLayout(list_row.Context);
                        linerow = new TableRow(list_si.Context);
                        list_row.SetBackgroundColor(Color.White);

                        select_chk[i] = new CheckBox(list_row.Context);
                        txt_inspecttype[i] = new TextView(list_row.Context);
                        txt_inspecttype[i].TextSize = 18;
                        txt_inspecttype[i].SetTextColor(Color.Black);
                        txt_inspecttype[i].Text = UtilityCodedList[i].Description;
                        if (strRelation != null)
                        {
                            for (var j = 0; j < strRelation.Length; j++)
                            {
                                // Exact, case-sensitive match on Description; for example,
                                // NameRelation "A,B" checks the rows described "A" and "B".
                                if (UtilityCodedList[i].Description == strRelation[j])
                                {
                                    select_chk[i].Checked = true;
                                }
                            }
                        }
                        else
                        {
                            select_chk[i].Checked = false;
                        }


                        // Row sizes and offsets depend on AppGlobal.DeviceSize: fixed sizes when
                        // it is 7, larger fixed sizes when it is above 10, and wrap-content sizes
                        // otherwise.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            linear_bindvalues.AddView(select_chk[i], 50, 45);
                            linear_bindvalues.AddView(txt_inspecttype[i], 350, 45);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(30);
                        }

                        else if (AppGlobal.DeviceSize > 10)
                        {
                            linear_bindvalues.AddView(select_chk[i], 80, 80);
                            linear_bindvalues.AddView(txt_inspecttype[i], 600, 80);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);

                        }
                        else
                        {
                            linear_bindvalues.AddView(select_chk[i], ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            linear_bindvalues.AddView(txt_inspecttype[i], 400, ViewGroup.LayoutParams.WrapContent);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }


                        linerow.SetBackgroundColor(Color.LightGray);
                        list_row.AddView(linear_bindvalues, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        linerow.AddView(Line, ViewGroup.LayoutParams.MatchParent, 1);
                        // Each item adds two children to the table, its content row and then its
                        // divider.
                        list_si.AddView(list_row, ViewGroup.LayoutParams.MatchParent, 25);
                        list_si.AddView(linerow, ViewGroup.LayoutParams.MatchParent, 1);

                    }
                }
            }

            catch (System.Exception)
            {

            }
            finally
            {
                // Drops the references to the working views once the table is built, whether or
                // not building succeeded.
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


        // Coded Classes on click
        private void Coded_Button_Click(object sender, System.EventArgs e)
        {
            Button Btnsender = (Button)sender;
            try
            {
                // A button without a Tag throws here, and the catch reports it.
                switch (Btnsender.Tag.ToString())
                {
                    case "BuildStatus":
                        CodedType = "Build Status";
                        LookUpType = 1;
                        ViewModel.CodedValue = "2518";
                        break;
                    case "SearchState":
                        CodedType = "State";
                        LookUpType = 2;
                        ViewModel.CodedValue = "2009";
                        break;
                    case "AddressState":
                        CodedType = "Address State";
                        LookUpType = 2;
                        ViewModel.CodedValue = "2009";
                        break;
                    case "ContactGroup":
                        CodedType = "Contact Group";
                        LookUpType = 1;
                        ViewModel.CodedValue = "CONTACTGROUP";
                        break;
                    case "NameType":
                        CodedType = "Name Type";
                        LookUpType = 1;
                        ViewModel.CodedValue = "NAMETYPE";
                        break;
                    case "Relation":
                        CodedType = "Relation";
                        LookUpType = 3;
                        ViewModel.CodedValue = "3162";
                        break;
                    case "Suffix":
                        CodedType = "Suffix";
                        LookUpType = 1;
                        ViewModel.CodedValue = "4005";
                        break;
                    case "SearchZone":
                        CodedType = "Zone";
                        LookUpType = 1;
                        ViewModel.CodedValue = "3081";
                        break;
                    case "SearchCycle":
                        CodedType = "Cycle";
                        LookUpType = 1;
                        ViewModel.CodedValue = "2657";
                        break;
                    case "PhoneType":
                        CodedType = "Phone Type";
                        LookUpType = 1;
                        ViewModel.CodedValue = "1082";
                        break;
                    case "SearchMonth":
                        CodedType = "Month";
                        LookUpType = 1;
                        ViewModel.CodedValue = "2510";
                        break;
                    // An unknown tag is reported, but the lookup below still runs with the values
                    // left from the previous click.
                    default:
                        ViewModel.DoNotAllowAdddNewRegistration("CodedId not Found");
                        break;
                }
                // Runs for every tag. The loaded list comes back through evtNotifyCodedList, which
                // leads to CodedList.
                GetBulidingStatusLookUp();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
            }

        }

        /// <summary>
        /// CALLED ONLY WHILE USING CODED CLASS
        /// </summary>

        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Indexes the list last bound to the grid, which BindingLookUp stores in
                // BoundCodedList, so the position matches the filtered rows.
                Coded objCoded = BoundCodedList[e.Position];
                switch (CodedType)
                {
                    case "Build Status":
                        // Build status CodeValue "1" disables the whole contact section, greys its
                        // labels and hints, and resets the contact through cmdContactReset. Any
                        // other value enables the section and makes the contact primary.
                        if (objCoded.CodeValue == "1")
                        {
                            btn_VerifyContactAddr.Enabled = false;
                            this.btn_VerifyAddr.Visibility = ViewStates.Invisible;
                            this.btn_VerifyAddr.Enabled = false;
                            this.btn_ContactGrp.Enabled = false;
                            this.btn_NameType.Enabled = false;
                            this.btn_NameRelation.Enabled = false;
                            this.ContactFirstName.Enabled = false;
                            this.ContactLastName.Enabled = false;
                            this.ContactMiddleName.Enabled = false;
                            this.ContactAddr.Enabled = false;
                            btn_NameSuffix.Enabled = false;
                            this.ContactCity.Enabled = false;
                            this.ContactZip.Enabled = false;
                            btn_VerifyContactAddr.Enabled = false;
                            btn_StateSearch.Enabled = false;
                            this.PhoneNum.Enabled = false;
                            this.Extn.Enabled = false;
                            this.Email.Enabled = false;
                            this.btn_PhoneType.Enabled = false;
                            this.btn_SearchContactName.Enabled = false;
                            this.isPrimaryContact.Enabled = false;
                            this.ContactLastName.SetHintTextColor(Android.Graphics.Color.Gray);
                            this.ContactFirstName.SetHintTextColor(Android.Graphics.Color.Gray);
                            ContactLabel.SetTextColor(Color.Black);
                            txt_ContactAddress.SetTextColor(Color.Black);
                            txt_csz.SetTextColor(Color.Black);
                            ViewModel.cmdContactReset.Execute();

                        }
                        else
                        {
                            btn_VerifyContactAddr.Enabled = true;
                            this.btn_VerifyAddr.Visibility = ViewStates.Visible;
                            this.btn_VerifyAddr.Enabled = true;
                            this.btn_ContactGrp.Enabled = true;
                            this.btn_NameRelation.Enabled = true;
                            this.btn_NameType.Enabled = true;
                            this.ContactFirstName.Enabled = true;
                            this.ContactLastName.Enabled = true;
                            this.ContactMiddleName.Enabled = true;
                            this.ContactAddr.Enabled = true;
                            btn_NameSuffix.Enabled = true;
                            this.ContactCity.Enabled = true;
                            this.ContactZip.Enabled = true;
                            btn_VerifyContactAddr.Enabled = true;
                            btn_StateSearch.Enabled = true;
                            this.PhoneNum.Enabled = true;
                            this.Extn.Enabled = true;
                            this.Email.Enabled = true;
                            this.btn_PhoneType.Enabled = true;
                            this.btn_SearchContactName.Enabled = true;
                            this.isPrimaryContact.Enabled = true;
                            // Checking the box in code does not raise its Click handler, so the
                            // view model flag is set here as well.
                            this.isPrimaryContact.Checked = true;
                            ViewModel.IsPrimaryContact = 1;

                        }

                        // Both the code and its description are stored, whichever branch ran.
                        ViewModel.BuisinessStatusCode = objCoded.CodeValue;
                        ViewModel.BuisinessStatus = objCoded.Description;
                        break;
                    case "State":
                        ViewModel.ContactState = objCoded.Description;
                        ViewModel.ContactStateCode = objCoded.CodeValue;
                        break;
                    case "Zone":
                        ViewModel.InspectionZoneCoded = objCoded.CodeValue;
                        ViewModel.InspectionZone = objCoded.Description;
                        break;
                    case "Month":
                        // A CodeValue that is not a number throws a FormatException. The catch
                        // reports it, and the dialog stays open because Dismiss is inside the try.
                        ViewModel.InspectionBaseMonthCode = Convert.ToInt16(objCoded.CodeValue);
                        ViewModel.InspectionBaseMonth = objCoded.Description;
                        break;
                    case "Address State":
                        ViewModel.AddContactState = objCoded.Description;
                        ViewModel.AddContactStateCode = objCoded.CodeValue;
                        break;
                    case "Contact Group":
                        ViewModel.ContactGroupCode = objCoded.CodeValue;
                        ViewModel.ContactGroup = objCoded.Description;
                        break;
                    case "Name Type":
                        ViewModel.NameTypeID = objCoded.CodeValue;
                        ViewModel.NameTypeValue = objCoded.Description;
                        // Name type "2" takes only a last name: the first and middle names are
                        // cleared and locked, and the suffix button is disabled. Other types
                        // unlock them again.
                        if (ViewModel.NameTypeID == "2")
                        {
                            this.ContactFirstName.Text = "";
                            this.ContactMiddleName.Text = "";
                            this.ContactFirstName.Enabled = false;
                            this.ContactMiddleName.Enabled = false;
                            this.btn_NameSuffix.Enabled = false;
                        }
                        else
                        {
                            this.ContactFirstName.Enabled = true;
                            this.ContactMiddleName.Enabled = true;
                            this.btn_NameSuffix.Enabled = true;
                        }
                        break;
                    case "Suffix":
                        ViewModel.ContactSuffixName = objCoded.Description;
                        break;
                    case "Phone Type":
                        ViewModel.ContactPhTypeCode = objCoded.CodeValue;
                        ViewModel.ContactPhType = objCoded.Description;
                        break;
                    case "Cycle":
                        ViewModel.InspectionCycleCode = objCoded.CodeValue;
                        ViewModel.InspectionCycle = objCoded.Description;
                        break;
                    default:
                        ViewModel.DoNotAllowAdddNewRegistration("Coded Id not found");
                        break;
                }
                // Reached only when no case throws, which includes the default branch.
                LookUpDialog.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
            }

        }
        /// <summary>
        /// Executes the view model's coded list command for whatever CodedValue was just set. It
        /// serves every coded lookup, not only build status.
        /// </summary>
        private void GetBulidingStatusLookUp()
        {
            try
            {
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (System.Exception ex)
            {

                ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
            }
        }

        /// <summary>
        /// Opens a date picker set to today. The Android picker counts months from 0, so a current
        /// month of 3 is passed as 2.
        /// </summary>
        private void Date_Button_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                DateTime myDateNow = DateTime.Today;
                datePickerDialog = new DatePickerDialog(this, OnDateSet, myDateNow.Year, myDateNow.Month - 1, myDateNow.Day);
                datePickerDialog.DatePicker.MinDate = myDateNow.Millisecond;
                datePickerDialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.DoNotAllowAdddNewRegistration(ex.Message);
            }

        }



        /// <summary>
        /// Converts the picker's 0-based month back to 1-based and writes month/day/year without
        /// zero padding; for example, Month 2 and DayOfMonth 5 give "3/5/" followed by the year.
        /// RegDate is disabled for typing, so this is how it gets its value.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            int _month = Convert.ToInt32(e.Month.ToString()) + 1;
            RegDate.Text = _month.ToString() + "/" + e.DayOfMonth.ToString() + "/" + e.Year.ToString();
        }

        /// <summary>
        /// Tells the two radio buttons apart by their label text, so this test depends on the
        /// layout's "Business" label. Business mode hides the first name via DisableFirstName.
        /// Personal mode unchecks Business and shows the first-name field and the name search
        /// button.
        /// </summary>
        private void Radio_Button_Click(object sender, EventArgs e)
        {

            if (((TextView)sender).Text == "Business")
            {
                DisableFirstName();
                ViewModel.isBusinessName = true;
            }
            else
            {
                ViewModel.isBusinessName = false;
                this.radio_Business.Checked = false;
                btn_SearchName.Visibility = Android.Views.ViewStates.Visible;
                OccupancyFirstName.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// CALLED ONLY WHILW MULTISELECTED CHECKED
        /// </summary>
        void BtnOkMulti_Click(object Sender, EventArgs eve)
        {
            //Default button in Add Contact Relation( Multiple Selection)

            try
            {
                if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                {
                    // Replaced outright, so unchecking every box clears the saved relations to an
                    // empty list and empty strings.
                    ViewModel.objGcContRelationList = new GcContRelationList();
                    ViewModel.NameRelation = "";
                    ViewModel.NameRelationAndCode = "";
                    for (int i = 0; i < UtilityCodedList.Count; i++)
                    {
                        if (select_chk[i].Checked)
                        {
                            GcContRelation objGcContRelation = new GcContRelation();
                            objGcContRelation.Relation = UtilityCodedList[i].CodeValue;
                            objGcContRelation.RelationDescr = UtilityCodedList[i].Description;
                            ViewModel.objGcContRelationList.Add(objGcContRelation);
                            // The first checked item starts both strings; later items are appended
                            // after a comma.
                            if (string.IsNullOrEmpty(ViewModel.NameRelationAndCode))
                            {
                                ViewModel.NameRelation = UtilityCodedList[i].Description;
                                ViewModel.NameRelationAndCode = UtilityCodedList[i].Description + "!" + UtilityCodedList[i].CodeValue;
                            }
                            else
                            {
                                ViewModel.NameRelation = ViewModel.NameRelation + "," + UtilityCodedList[i].Description;
                                ViewModel.NameRelationAndCode = ViewModel.NameRelationAndCode + "," + UtilityCodedList[i].Description + "!" + UtilityCodedList[i].CodeValue;
                            }
                        }
                    }
                }

            }
            catch (System.Exception)
            {
                // On error the dialog is closed, and whatever was saved before the failure is
                // kept.
                if (LookUpDialog != null)
                {
                    LookUpDialog.Dismiss();
                }
            }
            // Runs after either path, so the dialog always closes.
            LookUpDialog.Dismiss();

        }

        /// <summary>
        /// CALLED ONLY WHILW MULTISELECTED CHECKED
        /// </summary> 
        void BtnCancelMulti_Click(object Sender, EventArgs eve)
        {
            LookUpDialog.Dismiss();
        }

        /// <summary>
        /// The base call handles the back press first, then the view model's back command runs.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (System.Exception e)
            {
                ViewModel.DoNotAllowAdddNewRegistration(e.Message);
            }
        }
    }
}
