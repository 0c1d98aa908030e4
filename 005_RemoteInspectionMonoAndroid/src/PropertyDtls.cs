/*
 * Drives the property details screen of a registration: it shows a header for the registration
 * held in AppGlobal, lets the user edit property flags and coded fields, and sends them back
 * through PropertyDtlsViewModel. OnCreate finds the views and fills the header, OnResume
 * subscribes every view and view model handler and starts the load, and OnPause undoes those
 * subscriptions in the same order of groups. Checkbox clicks write 1 or 0 flags into the view
 * model. Coded buttons call GetCodedList, and the view model's coded list notification opens a
 * searchable lookup dialog whose item clicks copy the chosen code into view model fields selected
 * by ButtonType. The dialog and spinner fields are shared by the menu, lookup, message and
 * progress windows, so opening one replaces the reference to the previous one.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.VM;
using System;
using System.Text.RegularExpressions;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Activity for the property details layout; AdjustPan pans the window instead of resizing it
    /// when the soft keyboard opens, and StateAlwaysHidden keeps the keyboard closed when the
    /// activity gains focus, so the long form does not reflow under the keyboard.
    /// </summary>
    [Activity(Label = "Property_Details", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class PropertyDtls : BaseView<PropertyDtlsViewModel>
    {
        private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
        private Button btn_StartIns, performback_btn, btn_menu;

        /// <summary>
        /// Label text read from the repository list in OnCreate and reused by
        /// BindRegistrationDataBasedOnRegID; when empty, the header falls back to the "System ID#"
        /// prefix.
        /// </summary>
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Field usage character for the same repository entry; 'M', 'Y' and 'N' select red, black
        /// and silver header text, and any other value, including the default '\0', gives dark
        /// blue.
        /// </summary>
        private char lblStateRegNo;
        /// <summary>
        /// Set by the back button and OnBackPressed; OnPause reads it to decide whether to call
        /// Finish.
        /// </summary>
        bool IsBackCalled;
        Button btn_rbuildstatus, btn_muprop, btn_complex, btn_boca, btn_constract, btn_constyear, btn_walls, btn_ceiling, btn_trusses;
        Button btn_trussfloor, btn_roofcover, btn_trussroof, btn_wiring, btn_floorcons, btn_heating, btn_electric, btn_validco, btn_dtissued, btn_regupdate;
        CheckBox chk_istenant, chk_isapartment, chk_isseasonal, chk_skylight, chk_attic, chk_exitsign, chk_basement, chk_emlight;
        CheckBox chk_roof, chk_exting;
        EditText ed_issuedt, txt_nooffloor;
        TextView txt_dtissue, txt_boca, txt_constyeardesc;
        /// <summary>
        /// One dialog reference serves the menu, the coded lookup, the message box and the first
        /// empty dialog made in OnResume; each new dialog overwrites it, so Dismiss calls act on
        /// whichever was opened last.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Progress dialog shown while the view model updates; created in OnResume, replaced in the
        /// update start handler and dismissed in OnPause and whenever a result or message arrives.
        /// </summary>
        private ProgressDialog spinner;
        /// <summary>
        /// Recreated on every menu item click and used only to navigate away to the chosen
        /// registration screen.
        /// </summary>
        private RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// Result of the last year check made when the construction year field loses focus; the
        /// update button does its own check and does not read this field.
        /// </summary>
        private bool ValidConstructionYear;

        /// <summary>
        /// Sets the PropertyDtl layout as the content; every FindViewById in this class searches
        /// that layout, so a failure here is shown through the view model alert.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.PropertyDtl);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Clears the lookup state between visits: both coded lists are dropped and ButtonType and
        /// CodeType go back to int.MinValue, which matches none of the values 1 to 17 tested in
        /// OnCodedListItemClick.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                PropertyCodedList = null;
                bindcodelist = null;
                ButtonType = int.MinValue;
                CodeType = int.MinValue;

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Undoes everything OnResume set up, dismisses open windows, resets lookup state and
        /// finishes the activity when a back action was recorded.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Open dialogs are dismissed and nulled so none stays attached to this activity's
                // window while it is paused or finishing; OnResume builds fresh ones.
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
                // Each handler added in OnResume is removed here; without this, every pause and
                // resume pair would add another copy, and a single view model event or click would
                // run its handler several times.
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtPropertyDtlsReceived -= ViewModel_evtPropertyDtlsReceived;
                ViewModel.evtPropertyDtlsUpdateStart -= ViewModel_evtPropertyDtlsUpdateStart;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtPropertyDtlsUpdateFinish -= ViewModel_evtPropertyDtlsUpdateFinish;

                chk_istenant.Click -= chk_istenant_Click;
                chk_isapartment.Click -= chk_isapartment_Click;
                chk_isseasonal.Click -= chk_isseasonal_Click;
                chk_skylight.Click -= chk_skylight_Click;
                chk_attic.Click -= chk_attic_Click;
                chk_exitsign.Click -= chk_exitsign_Click;
                chk_basement.Click -= chk_basement_Click;
                chk_emlight.Click -= chk_emlight_Click;
                chk_roof.Click -= chk_roof_Click;
                chk_exting.Click -= chk_exting_Click;
                btn_rbuildstatus.Click -= btn_rbuildstatus_Click;
                btn_muprop.Click -= btn_muprop_Click;
                btn_complex.Click -= btn_complex_Click;
                btn_boca.Click -= btn_boca_Click;
                btn_constract.Click -= btn_constract_Click;
                btn_constyear.Click -= btn_constyear_Click;
                btn_walls.Click -= btn_walls_Click;
                btn_ceiling.Click -= btn_ceiling_Click;
                btn_trusses.Click -= btn_trusses_Click;
                btn_trussfloor.Click -= btn_trussfloor_Click;
                btn_roofcover.Click -= btn_roofcover_Click;
                btn_trussroof.Click -= btn_trussroof_Click;
                btn_wiring.Click -= btn_wiring_Click;
                btn_floorcons.Click -= btn_floorcons_Click;
                btn_heating.Click -= btn_heating_Click;
                btn_electric.Click -= btn_electric_Click;
                btn_validco.Click -= btn_validco_Click;
                btn_dtissued.Click -= btn_dtissued_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_menu.Click -= btn_menu_Click;
                // The registration status event lives on a global object that outlives this
                // activity, so the handler must be detached to stop it reaching views of a paused
                // screen.
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                btn_regupdate.Click -= btn_regupdate_Click;
                // Runs after the handlers are detached so no late lookup callback sees the reset
                // ButtonType or the null lists.
                RemoveUIDeclaration();

                // Finishing happens here, not in the back button handler, so the back button only
                // takes effect when the activity next pauses.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Saves the property details: an empty construction year is accepted as is, while a
        /// non-empty one must pass CheckIfYear first; a failed check has already shown its own
        /// alert, so nothing more is done.
        /// </summary>
        private void btn_regupdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(ViewModel.ConstructionYear))
                {
                    ViewModel.cmdUpdatePropertyDtls.Execute();
                }
                else
                {
                    if (CheckIfYear(ViewModel.ConstructionYear))
                    {
                        ViewModel.cmdUpdatePropertyDtls.Execute();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only for a four-digit year that is not later than the current year, and
        /// shows an alert for every rejection. Examples: "1985" passes; "85" parses and builds a
        /// date, but the pattern fails, giving "Enter Valid Year"; "abcd" throws in Int32.Parse and
        /// the catch gives the same message; "12345" throws in the DateTime constructor; a
        /// four-digit year after the current one gives "Future year is not allowed".
        /// </summary>
        private bool CheckIfYear(string sYear)
        {
            try
            {
                // Parsing and building the date come first, so non-numeric text, year 0 and years
                // above 9999 throw and land in the catch below instead of reaching the pattern
                // test.
                DateTime date = new DateTime(Int32.Parse(sYear), 1, 1, 1, 1, 1);
                // The anchors require exactly four digits, which rejects signs, spaces and short
                // years such as "850" that Int32.Parse would accept.
                string pattern = @"^\d{4}$";
                Match match = Regex.Match(sYear, pattern);
                if (!match.Success)
                {
                    ViewModel.PageNavagationAlert("Enter Valid Year");
                    return false;
                }
                // Only the year is compared, so any year up to and including the current calendar
                // year on the device passes.
                if (date.Year > DateTime.Now.Year)
                {
                    ViewModel.PageNavagationAlert("Future year is not allowed");
                    return false;
                }
                return true;
            }
            catch (Exception)
            {

                ViewModel.PageNavagationAlert("Enter Valid Year");
                return false;
            }
        }


        protected override void OnStart()
        {
            base.OnStart();

        }

        protected override void OnRestart()
        {
            base.OnRestart();

        }

        /// <summary>
        /// Builds fresh progress and plain dialogs, attaches all view model, checkbox, button and
        /// global handlers, then asks the view model to load the property details; subscription
        /// comes before the load so the received event has a listener.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // OnPause nulls both windows, so new instances are needed on every resume for the
                // handlers below to dismiss safely.
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtPropertyDtlsReceived += ViewModel_evtPropertyDtlsReceived;
                ViewModel.evtPropertyDtlsUpdateStart += ViewModel_evtPropertyDtlsUpdateStart;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtPropertyDtlsUpdateFinish += ViewModel_evtPropertyDtlsUpdateFinish;

                chk_istenant.Click += chk_istenant_Click;
                chk_isapartment.Click += chk_isapartment_Click;
                chk_isseasonal.Click += chk_isseasonal_Click;
                chk_skylight.Click += chk_skylight_Click;
                chk_attic.Click += chk_attic_Click;
                chk_exitsign.Click += chk_exitsign_Click;
                chk_basement.Click += chk_basement_Click;
                chk_emlight.Click += chk_emlight_Click;
                chk_roof.Click += chk_roof_Click;
                chk_exting.Click += chk_exting_Click;
                btn_rbuildstatus.Click += btn_rbuildstatus_Click;
                btn_muprop.Click += btn_muprop_Click;
                btn_complex.Click += btn_complex_Click;
                btn_boca.Click += btn_boca_Click;
                btn_constract.Click += btn_constract_Click;
                btn_constyear.Click += btn_constyear_Click;
                btn_walls.Click += btn_walls_Click;
                btn_ceiling.Click += btn_ceiling_Click;
                btn_trusses.Click += btn_trusses_Click;
                btn_trussfloor.Click += btn_trussfloor_Click;
                btn_roofcover.Click += btn_roofcover_Click;
                btn_trussroof.Click += btn_trussroof_Click;
                btn_wiring.Click += btn_wiring_Click;
                btn_floorcons.Click += btn_floorcons_Click;
                btn_heating.Click += btn_heating_Click;
                btn_electric.Click += btn_electric_Click;
                btn_validco.Click += btn_validco_Click;
                btn_dtissued.Click += btn_dtissued_Click;
                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                btn_regupdate.Click += btn_regupdate_Click;

                // The load command is run after all handlers are attached; its results come back
                // through evtPropertyDtlsReceived, which fills the checkboxes and visibility
                // states.
                ViewModel.cmdGetPropertyDtls.Execute();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// When the construction year field loses focus and holds text, records whether it is a
        /// valid year; CheckIfYear shows the alert for a bad value, so the user sees it before
        /// pressing update.
        /// </summary>
        private void txt_constyeardesc_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            try
            {
                if (e.HasFocus == false)
                {
                    if (!string.IsNullOrEmpty(ViewModel.ConstructionYear))
                    {
                        ValidConstructionYear = CheckIfYear(ViewModel.ConstructionYear);

                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void txt_constyeardesc_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        private void ViewModel_evtLoadCustomColor()
        {
        }
        /// <summary>
        /// Starts the date picker for the certificate issue date from today's date; OnCreateDialog
        /// reads the date field to seed the picker.
        /// </summary>
        private void btn_dtissued_Click(object sender, EventArgs e)
        {
            try
            {
                date = DateTime.Now;
                ShowDialog(DATE_DIALOG_ID);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Id passed to ShowDialog and matched in OnCreateDialog to build the date picker.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Only records the request; the activity is finished by OnPause when it checks this flag.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Opens the registration menu dialog; errors are shown through the view model alert.
        /// </summary>
        private void btn_menu_Click(object obj, EventArgs args)
        {
            try
            {
                MenuList();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the registration menu as a grid dialog anchored to the top right, with a width
        /// picked from AppGlobal.DeviceSize, and routes item taps to OnMenuItemClick.
        /// </summary>
        public void MenuList()
        {
            try
            {
                // Any dialog already shown through the shared field is dismissed first so two
                // windows are not left stacked.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.custommenudialog);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView myMsg = new TextView(this);
                myMsg.Text = " Registration Menu";
                myMsg.SetPadding(10, 5, 0, 5);
                myMsg.TextSize = 22.0f;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.baseshaow);
                dialog.Window.SetTitle(myMsg.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                // Right and top gravity pins the dialog to the upper right corner of the screen.
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;
                // Width in pixels by device size: above 10 or exactly 9 gives 500, 7 gives 250, 6
                // gives 275, 8 gives 350, and anything else, such as 10 or 5, falls to the last
                // branch and also gets 500; height always wraps the content.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(250, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    dialog.Window.SetLayout(275, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(350, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(500, Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                GridView gridView = (GridView)dialog.FindViewById(Resource.Id.gridmenu);
                // The menu titles come from AppGlobal._regTitles, and OnMenuItemClick indexes the
                // same array with the tapped position, so both must refer to one list.
                gridView.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing before adding keeps exactly one handler on the grid even if the same
                // grid instance were reused.
                gridView.ItemClick -= OnMenuItemClick;
                gridView.ItemClick += OnMenuItemClick;

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Navigates to the registration screen matching the tapped menu position, unless the
        /// tapped title is this screen, and closes the menu in both cases.
        /// </summary>
        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                // Tapping "Property Details" only closes the menu, because that is the screen
                // already shown.
                if (AppGlobal._regTitles[e.Position] != "Property Details")
                {
                    // long.MinValue marks a registration without a street id, so such
                    // registrations take the navigation path that does not use one.
                    if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID != long.MinValue)
                    {
                        objRegistrationDtlsViewModel.IsStreetID = true;
                        objRegistrationDtlsViewModel.DoNavigate(e.Position);
                    }
                    else
                    {
                        objRegistrationDtlsViewModel.DoNavigateWithoutStreetID(e.Position);
                    }
                }
                // Dismiss runs after navigation is started, and also when the current screen was
                // tapped.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Reacts to the global registration status event by reloading the selected registration
        /// with its current jurisdiction id and redrawing the header from the new data.
        /// </summary>
        private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                // The reload replaces AppGlobal.SelectedRegistrationData, so the binding below
                // reads the fresh record rather than the one this screen opened with.
                AppGlobal.SelectedRegistrationData = (new InsMasterBL()).GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Redraws the header (registration number label and colour, business name, location,
        /// balance and last and next dates) from AppGlobal.SelectedRegistrationData, using the
        /// label and usage character cached in OnCreate; any failure is ignored silently.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                // With RegNo 1234 and no label this gives an underlined "System ID#  1234"; with a
                // label it gives the label, one space and the number.
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                // Same colour rule as in OnCreate, so the header looks the same before and after a
                // status update.
                if (lblStateRegNo == 'M')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);
                }
                else
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                }
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // A null balance shows as empty text; otherwise the balance is shown in red.
                txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                try
                {
                    // The date views are looked up again here, so this method still works if it
                    // runs before the fields were assigned.
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_Climbedit);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RisedPipedit);
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }
                    // The next date prefers NextDueDttm, falls back to NextInsDttm, and is blank
                    // when both are null; all dates use the two-digit MM-dd-yy format.
                    if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                    }
                    else if (!AppGlobal.SelectedRegistrationData.NextInsDttmIsNull)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RNextdttm.Text = "";
                    }
                }
                catch
                {

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds managed dialogs for ShowDialog; only DATE_DIALOG_ID is handled, and any other id
        /// returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // The month is lowered by one because the Android date picker counts months
                    // from zero while DateTime counts from one.
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);

            }
            return null;
        }
        /// <summary>
        /// Stores the picked date and pushes it to the view model through UpdateDateDisplay.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        /// <summary>
        /// Writes the picked date into ValidCODtmm as two-digit month, day and year joined by
        /// hyphens.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // DateTime.MinValue is the field's default, so this skips writing when no date has
                // been set.
                if (date != DateTime.MinValue)
                {
                    ViewModel.ValidCODtmm = date.ToString("MM-dd-yy");
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Date shared by the date button, the picker construction and the picker callback.
        /// </summary>
        DateTime date;
        public bool ValidDate;
        int hour;
        int minute;
        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Sets up the screen only when a registration is selected: applies the orientation choice,
        /// finds all views, fills the header and wires the start inspection button; with no
        /// selection it sends the user to login instead.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // Every view lookup sits inside this check, so with no selected registration the
                // view fields stay null.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 0 locks to landscape and 1 to portrait, both following the
                    // sensor for the two directions of each; any other value leaves the manifest
                    // default.
                    if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    // Find our buttons
                    btn_rbuildstatus = FindViewById<Button>(Resource.Id.btn_rbuildstatus);
                    btn_muprop = FindViewById<Button>(Resource.Id.btn_muprop);
                    btn_complex = FindViewById<Button>(Resource.Id.btn_complex);
                    btn_boca = FindViewById<Button>(Resource.Id.btn_boca);
                    btn_constract = FindViewById<Button>(Resource.Id.btn_constract);
                    btn_constyear = FindViewById<Button>(Resource.Id.btn_constyear);
                    btn_walls = FindViewById<Button>(Resource.Id.btn_walls);
                    btn_ceiling = FindViewById<Button>(Resource.Id.btn_ceiling);
                    btn_trusses = FindViewById<Button>(Resource.Id.btn_trusses);
                    btn_trussfloor = FindViewById<Button>(Resource.Id.btn_trussfloor);
                    btn_roofcover = FindViewById<Button>(Resource.Id.btn_roofcover);
                    btn_trussroof = FindViewById<Button>(Resource.Id.btn_trussroof);
                    btn_wiring = FindViewById<Button>(Resource.Id.btn_wiring);
                    btn_floorcons = FindViewById<Button>(Resource.Id.btn_floorcons);
                    btn_heating = FindViewById<Button>(Resource.Id.btn_heating);
                    btn_electric = FindViewById<Button>(Resource.Id.btn_electric);
                    btn_validco = FindViewById<Button>(Resource.Id.btn_validco);
                    btn_dtissued = FindViewById<Button>(Resource.Id.btn_dtissued);
                    // The update button is found under the Insupdate id but is kept and wired as
                    // btn_regupdate.
                    btn_regupdate = FindViewById<Button>(Resource.Id.btn_Insupdate);

                    txt_dtissue = FindViewById<TextView>(Resource.Id.txt_dtissueedit);
                    ed_issuedt = FindViewById<EditText>(Resource.Id.ed_issuedt);
                    txt_nooffloor = FindViewById<EditText>(Resource.Id.txt_nooffloor);

                    chk_istenant = FindViewById<CheckBox>(Resource.Id.chk_istenant);
                    chk_isapartment = FindViewById<CheckBox>(Resource.Id.chk_isapartment);
                    chk_isseasonal = FindViewById<CheckBox>(Resource.Id.chk_isseasonal);
                    chk_skylight = FindViewById<CheckBox>(Resource.Id.chk_skylight);
                    chk_attic = FindViewById<CheckBox>(Resource.Id.chk_attic);
                    chk_exitsign = FindViewById<CheckBox>(Resource.Id.chk_exitsign);
                    chk_basement = FindViewById<CheckBox>(Resource.Id.chk_basement);
                    chk_emlight = FindViewById<CheckBox>(Resource.Id.chk_emlight);
                    chk_roof = FindViewById<CheckBox>(Resource.Id.chk_roof);
                    chk_exting = FindViewById<CheckBox>(Resource.Id.chk_exting);

                    txt_boca = FindViewById<TextView>(Resource.Id.txt_bocasedit);
                    btn_menu = FindViewById<Button>(Resource.Id.btn_menu);


                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);

                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);

                    txt_constyeardesc = FindViewById<TextView>(Resource.Id.txt_constyearoptionedit);

                    performback_btn = FindViewById<Button>(Resource.Id.rdbackbutton);
                    // The header is first set from the registration, then the label and usage
                    // character are read and the number line is rewritten with the label below.
                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                    // The label text and its usage character both come from repository key 7410002
                    // and are cached in fields for BindRegistrationDataBasedOnRegID.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    // 'M' gives red, 'Y' black, 'N' silver and anything else dark blue.
                    if (lblStateRegNo == 'M')
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);
                    }
                    else if (lblStateRegNo == 'Y')
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);
                    }
                    else if (lblStateRegNo == 'N')
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);
                    }
                    else
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    }
                    try
                    {
                        // This handler is attached in OnCreate rather than OnResume, so it is
                        // added once per activity instance and is not removed in OnPause.
                        btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
                        btn_StartIns.Click += (object sender, EventArgs e) => {
                            try
                            {
                                ViewModel.cmdStartInsClicked.Execute();
                            }
                            catch (Exception ex_)
                            {
                                ViewModel.PageNavagationAlert(ex_.Message);
                            }
                        };
                    }
                    catch (Exception eex)
                    {
                        ViewModel.PageNavagationAlert(eex.Message);
                    }
                    // Last date comes from LastInsDttm; the next date prefers NextDueDttm over
                    // NextInsDttm; null values show as empty text.
                    try
                    {
                        txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_Climbedit);
                        txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RisedPipedit);
                        if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                        {
                            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                        }
                        else
                        {
                            txt_RLastdttm.Text = "";
                        }
                        if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                        }
                        else if (!AppGlobal.SelectedRegistrationData.NextInsDttmIsNull)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                        }
                        else
                        {
                            txt_RNextdttm.Text = "";
                        }
                    }
                    catch (Exception exx)
                    {
                        ViewModel.PageNavagationAlert(exx.Message);
                    }

                }
                else
                {
                    // No registration is selected, so the screen cannot be filled and the login
                    // flow is started instead.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Each checkbox handler maps the checked state to an integer flag on the view model, 1
        /// when checked and 0 when not; the same pattern repeats for every checkbox below.
        /// </summary>
        private void chk_isapartment_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_isapartment.Checked == true)
                {
                    ViewModel.IsApts = 1;
                }
                else
                {
                    ViewModel.IsApts = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_isseasonal_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_isseasonal.Checked == true)
                {
                    ViewModel.IsSeasonal = 1;
                }
                else
                {
                    ViewModel.IsSeasonal = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_skylight_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_skylight.Checked == true)
                {
                    ViewModel.IsSkylights = 1;
                }
                else
                {
                    ViewModel.IsSkylights = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_attic_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_attic.Checked == true)
                {
                    ViewModel.IsAttic = 1;
                }
                else
                {
                    ViewModel.IsAttic = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_exting_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_exting.Checked == true)
                {
                    ViewModel.IsExtinguishers = 1;
                }
                else
                {
                    ViewModel.IsExtinguishers = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_roof_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_roof.Checked == true)
                {
                    ViewModel.IsRoofHatches = 1;
                }
                else
                {
                    ViewModel.IsRoofHatches = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_emlight_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_emlight.Checked == true)
                {
                    ViewModel.IsEmerLight = 1;
                }
                else
                {
                    ViewModel.IsEmerLight = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_basement_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_basement.Checked == true)
                {
                    ViewModel.IsBasement = 1;
                }
                else
                {
                    ViewModel.IsBasement = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_exitsign_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_exitsign.Checked == true)
                {
                    ViewModel.IsExistsSigns = 1;
                }
                else
                {
                    ViewModel.IsExistsSigns = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Each coded button passes a lookup code, the ButtonType that OnCodedListItemClick uses to
        /// choose the view model fields to fill, and a CodeType; this button is the only one that
        /// passes CodeType 2, which makes the lookup dialog show its search bar and input sections.
        /// </summary>
        private void btn_rbuildstatus_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4502", 1, 2);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_muprop_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("3629", 2, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_complex_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4508", 3, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_boca_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4563", 4, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_constract_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4509", 5, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_constyear_Click(object obj, EventArgs args)
        {
            try
            {
                // ButtonType 6 stores only the description as the construction year, which the
                // update button later validates with CheckIfYear.
                GetCodedList("4055", 6, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_walls_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("6029", 7, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }


        private void btn_ceiling_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("6028", 8, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_trusses_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("2667", 9, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_trussfloor_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4511", 10, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_roofcover_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4510", 11, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_trussroof_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("4697", 12, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_wiring_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("5711", 13, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_floorcons_Click(object obj, EventArgs args)
        {
            try
            {
                GetCodedList("5714", 14, 1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// These three handlers have no try block of their own; GetCodedList catches and alerts on
        /// its own errors.
        /// </summary>
        private void btn_heating_Click(object sender, EventArgs e)
        {
            GetCodedList("5902", 15, 1);
        }
        private void btn_electric_Click(object sender, EventArgs e)
        {
            GetCodedList("5903", 16, 1);
        }
        private void btn_validco_Click(object sender, EventArgs e)
        {
            // ButtonType 17 also toggles the certificate issue date controls when a value is
            // picked.
            GetCodedList("2175", 17, 1);
        }
        private void chk_istenant_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_istenant.Checked == true)
                {
                    ViewModel.IsTenantOccupied = 1;
                }
                else
                {
                    ViewModel.IsTenantOccupied = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills the screen after the view model has loaded: closes the spinner, ticks each
        /// checkbox whose flag is 1, shows or hides the issue date controls, and sets the use group
        /// label and colour.
        /// </summary>
        private void ViewModel_evtPropertyDtlsReceived()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                // A flag other than 1 leaves the checkbox in the state it already has.
                if (ViewModel.IsTenantOccupied == 1)
                {
                    chk_istenant.Checked = true;
                }

                if (ViewModel.IsApts == 1)
                {
                    chk_isapartment.Checked = true;
                }

                if (ViewModel.IsSeasonal == 1)
                {
                    chk_isseasonal.Checked = true;
                }

                if (ViewModel.IsSkylights == 1)
                {
                    chk_skylight.Checked = true;
                }

                if (ViewModel.IsAttic == 1)
                {
                    chk_attic.Checked = true;
                }

                if (ViewModel.IsBasement == 1)
                {
                    chk_basement.Checked = true;
                }

                if (ViewModel.IsExistsSigns == 1)
                {
                    chk_exitsign.Checked = true;
                }

                if (ViewModel.IsEmerLight == 1)
                {
                    chk_emlight.Checked = true;
                }

                if (ViewModel.IsRoofHatches == 1)
                {
                    chk_roof.Checked = true;
                }

                if (ViewModel.IsExtinguishers == 1)
                {
                    chk_exting.Checked = true;
                }
                // The date issued button, field and label are shown only when the certificate
                // description is exactly "Yes"; Invisible hides them but keeps their space in the
                // layout.
                if (ViewModel.ValidCODesc == "Yes")
                {
                    btn_dtissued.Visibility = ViewStates.Visible;
                    ed_issuedt.Visibility = ViewStates.Visible;
                    txt_dtissue.Visibility = ViewStates.Visible;

                }
                else
                {
                    btn_dtissued.Visibility = ViewStates.Invisible;
                    ed_issuedt.Visibility = ViewStates.Invisible;
                    txt_dtissue.Visibility = ViewStates.Invisible;
                }
                // The label keeps its layout text when the view model has no use group text.
                if (!string.IsNullOrEmpty(ViewModel.lblUseGroup))
                {
                    txt_boca.Text = ViewModel.lblUseGroup;
                }

                // 'M' gives red, 'N' silver, and anything else black.
                if (ViewModel.lblUseGroupFieldUsage == 'M')
                {
                    txt_boca.SetTextColor(Android.Graphics.Color.Red);
                }
                else if (ViewModel.lblUseGroupFieldUsage == 'N')
                {
                    txt_boca.SetTextColor(Android.Graphics.Color.Silver);
                }
                else
                {
                    txt_boca.SetTextColor(Android.Graphics.Color.Black);
                }
                // A stored floor count of "0" is shown as an empty field.
                if (txt_nooffloor.Text == "0")
                    txt_nooffloor.Text = "";
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any spinner with a new progress dialog titled " PropertyDetails " whose message
        /// is the view model's current message text.
        /// </summary>
        private void ViewModel_evtPropertyDtlsStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " PropertyDetails ", ViewModel.NavagationErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows a progress dialog while the update runs; any earlier spinner is dismissed first so
        /// only one is visible.
        /// </summary>
        private void ViewModel_evtPropertyDtlsUpdateStart()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " PropertyDetails ", ViewModel.NavagationErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes the spinner and shows the update result text through the view model alert.
        /// </summary>
        private void ViewModel_evtPropertyDtlsUpdateFinish()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                ViewModel.PageNavagationAlert(ViewModel.NavagationErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Called when the view model has the coded list ready; opens the lookup dialog.
        /// </summary>
        private void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Starts a lookup: the code is handed to the view model, and ButtonType and CodeType are
        /// kept in fields because CodedList and the item click handlers read them later, when the
        /// coded list notification arrives.
        /// </summary>
        private void GetCodedList(string CodedValue, int NewButtonType, int NewCodeType)
        {
            try
            {
                ViewModel.CodedValue = CodedValue;
                ButtonType = NewButtonType;
                CodeType = NewCodeType;
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Full list from the last lookup; OnCodedListItemClick indexes it by the tapped position.
        /// </summary>
        private CodedList PropertyCodedList = null;
        /// <summary>
        /// Filtered copy built by the search boxes; Gv_PfDetails_ItemClick indexes it, so positions
        /// match the filtered rows shown.
        /// </summary>
        private CodedList bindcodelist;
        /// <summary>
        /// Selects which view model fields a lookup choice fills (1 to 17); int.MinValue means no
        /// lookup is active.
        /// </summary>
        private int ButtonType = int.MinValue;
        /// <summary>
        /// A value of 2 makes the lookup dialog show its search bar, grid, description and input
        /// sections.
        /// </summary>
        private int CodeType = int.MinValue;

        /// <summary>
        /// Shows the view model message; an error here is only logged, not sent back through
        /// PageNavagationAlert.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                ShowMessage();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any open dialog and spinner with a modal error box that shows
        /// NavagationErrorMsg and closes on its OK button.
        /// </summary>
        public void ShowMessage()
        {
            if (dialog != null)
            {
                dialog.Cancel();
            }

            if (spinner != null)
            {
                spinner.Dismiss();
            }

            dialog = new Dialog(this);
            // The title feature must be requested before SetContentView; Android throws if window
            // features are requested after content is added.
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            dialog.SetContentView(Resource.Layout.customdialogandokok);
            // Touching outside does not close the box, so only the OK button closes it.
            dialog.SetCanceledOnTouchOutside(false);
            TextView lltxt = (TextView)dialog.FindViewById(Resource.Id.custmbtxterror);
            lltxt.Text = ViewModel.NavagationErrorMsg;
            LinearLayout custll_alert = (LinearLayout)dialog.FindViewById(Resource.Id.custll_alert);
            LinearLayout custll_Error = (LinearLayout)dialog.FindViewById(Resource.Id.custll_Error);
            // The layout holds both an alert and an error section; only the error section is
            // shown.
            custll_alert.Visibility = ViewStates.Gone;
            custll_Error.Visibility = ViewStates.Visible;
            Button custselect_ok = (Button)dialog.FindViewById(Resource.Id.custbtn_ok);

            // The dialog and its button are new on each call, so this handler is attached once per
            // box.
            custselect_ok.Click += OkButton_Click;
            dialog.Show();
        }
        /// <summary>
        /// Runs the start inspection command and reports any error through the view model alert.
        /// </summary>
        private void StartInsButton_Click(Object c, EventArgs e)
        {
            try
            {
                ViewModel.cmdStartInsClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes whatever dialog the shared field holds, which is the message box just shown.
        /// </summary>
        private void OkButton_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }

        /// <summary>
        /// Builds the lookup dialog from the view model's coded list: sets its size, shows the
        /// search sections for CodeType 2, fills the grid, and wires the two search boxes to filter
        /// the grid as the user types.
        /// </summary>
        public void CodedList()
        {
            try
            {
                // The full list is taken again on every open so filtering always starts from the
                // latest lookup result.
                PropertyCodedList = null;
                PropertyCodedList = ViewModel.CodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.LookupControl);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.fullshape);

                dialog.SetTitle("Coded Details");
                // Device size above 10 gives 1000 by 1600 pixels; otherwise landscape (orientation
                // 0) gives 600 wide and full height, and every other case 600 by 700.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1600);
                }
                else if (AppGlobal.Orientation == 0)
                {
                    dialog.Window.SetLayout(600, Android.Views.ViewGroup.LayoutParams.MatchParent);
                }
                else
                {
                    dialog.Window.SetLayout(600, 700);
                }
                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                // Only CodeType 2 changes these sections; for other types they keep the visibility
                // set in the layout.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_searchBar).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_gridLay).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.custmtxtdesc).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_inputsLay).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_PfDetails);
                // An empty or missing list leaves the grid without an adapter, so nothing can be
                // tapped.
                if (PropertyCodedList != null && PropertyCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, PropertyCodedList, 2);
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }
                // Filters by code value with a case-sensitive substring match; typing "12" keeps
                // codes such as "120" and "312" but drops "45". Matches are copied into
                // bindcodelist with the code id as text in Custom1, the grid switches to that list
                // and Gv_PfDetails_ItemClick is attached once; no match clears the adapter, and
                // empty text restores the full list and OnCodedListItemClick.
                custtxt_codevalue.TextChanged += (c, e) => { try { bindcodelist = null; bindcodelist = new CodedList(); if (!string.IsNullOrEmpty(custtxt_codevalue.Text)) { if (PropertyCodedList != null && PropertyCodedList.Count > 0) { Coded objnew = null; for (int i = 0; i < PropertyCodedList.Count; i++) { objnew = new Coded(); if (!string.IsNullOrEmpty(PropertyCodedList[i].CodeValue) && PropertyCodedList[i].CodeValue.Contains(custtxt_codevalue.Text)) { objnew.CodeValue = PropertyCodedList[i].CodeValue; objnew.Description = PropertyCodedList[i].Description; objnew.Custom1 = PropertyCodedList[i].CodeID.ToString(); bindcodelist.Add(objnew); } } if (bindcodelist != null && bindcodelist.Count > 0) { Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2); Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick; Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick; } else { Gv_PfDetails.Adapter = null; } } } else { if (PropertyCodedList != null && PropertyCodedList.Count > 0) { Gv_PfDetails.Adapter = new LookupControl(this, PropertyCodedList, 2); Gv_PfDetails.ItemClick -= OnCodedListItemClick; Gv_PfDetails.ItemClick += OnCodedListItemClick; } else { Gv_PfDetails.Adapter = null; } } } catch (Exception ea) { ViewModel.PageNavagationAlert(ea.Message); } };
                // Same filtering as the code box but on the description, upper-casing both sides
                // so "wood" matches "Wood" and "WOOD"; entries with an empty description are
                // skipped.
                custtxt_codedesc.TextChanged += (c, e) => { try { bindcodelist = null; bindcodelist = new CodedList(); if (!string.IsNullOrEmpty(custtxt_codedesc.Text)) { if (PropertyCodedList != null && PropertyCodedList.Count > 0) { Coded objnew = null; for (int i = 0; i < PropertyCodedList.Count; i++) { objnew = new Coded(); if (!string.IsNullOrEmpty(PropertyCodedList[i].Description) && PropertyCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper())) { objnew.CodeValue = PropertyCodedList[i].CodeValue; objnew.Description = PropertyCodedList[i].Description; objnew.Custom1 = PropertyCodedList[i].CodeID.ToString(); bindcodelist.Add(objnew); } } if (bindcodelist != null && bindcodelist.Count > 0) { Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2); Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick; Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick; } else { Gv_PfDetails.Adapter = null; } } } else { if (PropertyCodedList != null && PropertyCodedList.Count > 0) { Gv_PfDetails.Adapter = new LookupControl(this, PropertyCodedList, 2); Gv_PfDetails.ItemClick -= OnCodedListItemClick; Gv_PfDetails.ItemClick += OnCodedListItemClick; } else { Gv_PfDetails.Adapter = null; } } } catch (Exception ea) { ViewModel.PageNavagationAlert(ea.Message); } };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Copies the tapped entry of the full list into the view model fields chosen by ButtonType
        /// and closes the dialog; some types store the bare description and others the form "code -
        /// description".
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes PropertyCodedList, so this handler is valid only while the
                // grid shows the unfiltered list.
                Coded t = PropertyCodedList[e.Position];
                if (t != null)
                {
                    // With code "A" and description "Wood", type 1 stores "Wood" as the
                    // description, while types 2, 3, 5, 10 and 11 store "A - Wood".
                    if (ButtonType == 1)
                    {
                        ViewModel.PropertyTypeCode = t.CodeValue;
                        ViewModel.PropertyTypeDesc = t.Description;
                    }

                    else if (ButtonType == 2)
                    {
                        ViewModel.MixUsedPropertyCode = t.CodeValue;
                        ViewModel.MixUsedPropertyDesc = t.CodeValue + " - " + t.Description;
                    }
                    else if (ButtonType == 3)
                    {
                        ViewModel.ComplexCode = t.CodeValue;
                        ViewModel.ComplexDesc = t.CodeValue + " - " + t.Description;
                    }
                    else if (ButtonType == 4)
                    {
                        ViewModel.BOCAUseGroupCode = t.CodeValue;
                        ViewModel.BOCAUseGroupDesc = t.Description;
                    }
                    else if (ButtonType == 5)
                    {
                        ViewModel.ConstructionCode = t.CodeValue;
                        ViewModel.ConstructionDesc = t.CodeValue + " - " + t.Description;
                    }
                    else if (ButtonType == 6)
                    {
                        // Type 6 keeps only the description, which becomes the year that
                        // CheckIfYear later tests.
                        ViewModel.ConstructionYear = t.Description;
                    }
                    else if (ButtonType == 7)
                    {
                        ViewModel.BearingWallsCode = t.CodeValue;
                        ViewModel.BearingWallsDesc = t.Description;
                    }
                    else if (ButtonType == 8)
                    {
                        ViewModel.CeilingCode = t.CodeValue;
                        ViewModel.CeilingDesc = t.Description;
                    }
                    else if (ButtonType == 9)
                    {
                        ViewModel.TrussessCode = t.CodeValue;
                        ViewModel.TrussessDesc = t.Description;
                    }
                    else if (ButtonType == 10)
                    {
                        ViewModel.TrussFloorCode = t.CodeValue;
                        ViewModel.TrussFloorDesc = t.CodeValue + " - " + t.Description;
                    }
                    else if (ButtonType == 11)
                    {
                        ViewModel.RoofCoveringCode = t.CodeValue;
                        ViewModel.RoofCoveringDesc = t.CodeValue + " - " + t.Description;
                    }
                    else if (ButtonType == 12)
                    {
                        ViewModel.TrussRoofCode = t.CodeValue;
                        // Type 12 joins code and description with a bare hyphen, giving "A-Wood"
                        // rather than "A - Wood".
                        ViewModel.TrussRoofDesc = t.CodeValue + "-" + t.Description;
                    }
                    else if (ButtonType == 13)
                    {
                        ViewModel.ElectricalWiringCode = t.CodeValue;
                        ViewModel.ElectricalWiringCodeDesc = t.Description;
                    }
                    else if (ButtonType == 14)
                    {
                        ViewModel.FloorConstnCode = t.CodeValue;
                        ViewModel.FloorConstnDesc = t.Description;
                    }
                    else if (ButtonType == 15)
                    {
                        ViewModel.Heating = t.CodeValue;
                        ViewModel.HeatingDesc = t.Description;
                    }
                    else if (ButtonType == 16)
                    {
                        ViewModel.Electric = t.CodeValue;
                        ViewModel.ElectricDesc = t.Description;
                    }
                    else if (ButtonType == 17)
                    {
                        // Choosing the certificate value also updates the issue date controls at
                        // once, with the same "Yes" rule used when the details are loaded.
                        ViewModel.ValidCO = t.CodeValue;
                        ViewModel.ValidCODesc = t.Description;
                        if (ViewModel.ValidCODesc == "Yes")
                        {
                            btn_dtissued.Visibility = ViewStates.Visible;
                            ed_issuedt.Visibility = ViewStates.Visible;
                            txt_dtissue.Visibility = ViewStates.Visible;

                        }
                        else
                        {
                            btn_dtissued.Visibility = ViewStates.Invisible;
                            ed_issuedt.Visibility = ViewStates.Invisible;
                            txt_dtissue.Visibility = ViewStates.Invisible;
                        }
                    }
                    // The dialog closes only when the tapped entry is not null.
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles taps while a search filter is active; the position indexes the filtered list,
        /// and only ButtonType 1 writes to the view model here before the dialog closes.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded t = bindcodelist[e.Position];
                if (bindcodelist != null && bindcodelist.Count > 0)
                {
                    if (ButtonType == 1)
                    {
                        ViewModel.PropertyTypeCode = t.CodeValue;
                        ViewModel.PropertyTypeDesc = t.Description;
                    }

                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        short Index = 1;
        /// <summary>
        /// Runs the default back handling first, then records the back request and runs the back
        /// command of a new registration details view model.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                // Setting the flag makes OnPause call Finish when the activity pauses.
                IsBackCalled = true;
                RegistrationDtlsViewModel registration = new RegistrationDtlsViewModel();
                registration.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
    }
}
