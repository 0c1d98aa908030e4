/*
 * Shows an Android screen for browsing a hierarchical code book of violation codes, picking one
 * and handing the choice back through shared application globals. OnCreate finds the widgets and
 * wires the buttons, then either restores a saved selection path or asks the view model for the
 * default book. OnResume and OnPause attach and detach the view-model events and two button
 * handlers as a matching pair. When a retrieval event fires, the main table is rebuilt from
 * objInsViolCodeList and a secondary table from objSelectedViolCodeList, the chain of entries
 * already drilled into. Tapping a row selects a code and shows its notice text in a WebView,
 * tapping its arrow descends one level, and a coded-list dialog switches books and saves the
 * choice to shared preferences.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Preferences;
using Android.Webkit;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Collections.Generic;
using static Belrinia.Global.Device.State;
using Android.Graphics;
using Android.Util;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden on entry, and the window pans instead of resizing when input
    /// appears.
    /// </summary>
    [Activity(Label = "CodeBook_Penalty", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class CodeBookView : BaseView<RemoteInspection.VM.CodeBookViewModel>
    {
        /// <summary>
        /// long.MinValue marks that no code row is selected; btn_usecode_Click publishes nothing
        /// while it holds this value. Row clicks set it to the clicked item's ParentID, and
        /// drilling down or picking a book resets it.
        /// </summary>
        long ParentId = long.MinValue;
        /// <summary>
        /// Parent IDs of each level entered through an arrow button, in order. The top button and
        /// choosing a book reset it, and btn_usecode_Click publishes it.
        /// </summary>
        List<long> ParentIds = new List<long>();
        /// <summary>
        /// Shown while a retrieval runs; the finish and completed handlers and OnPause dismiss it
        /// and set it to null.
        /// </summary>
        ProgressDialog objProgressDialog = null;
        /// <summary>
        /// Rebuilt by BindingCodeList. Its row and button arrays run parallel to
        /// objInsViolCodeList, so the click handlers map a sender back to its item by index.
        /// </summary>
        CodeBookViewHolder objCodeBookViewHolder;
        InsViolCodeList objInsViolCodeList;
        Button btn_bookname;
        Button btn_back, btn_top, mapback_btn, btn_usecode, btn_go;
        CodedList objCodedList;
        /// <summary>
        /// Hosts the coded-list lookup; DtlsCodedLookup replaces it with a new dialog each time it
        /// runs.
        /// </summary>
        Dialog dialog = null;
        bool IsViolcode;
        ISharedPreferences _preferences;
        /// <summary>
        /// Once set, the next OnPause disposes the view holder and finishes the activity.
        /// </summary>
        bool IsBackCalled = false;
        /// <summary>
        /// Set by Go and cleared by the book and top buttons. While set, BindingCodeList adds a
        /// violation-code line above each row, and clicking a row whose Level is above 0 fills the
        /// sub-list.
        /// </summary>
        bool IsBookSearched = false;
        /// <summary>
        /// True when OnCreate restored a saved selection. It stops the binding methods from
        /// clearing the restored code and notice text.
        /// </summary>
        bool IsLoadSelectedBook = false;
        WebView codedesc;
        InsViolCode objInsViolCode;
        TextView txt_searchdesc;
        public CodeBookView()
        {

        }

        /// <summary>
        /// Inflates the screen layout; the FindViewById lookups in OnCreate depend on it. A failure
        /// is reported through the view model instead of being thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.CodeBook_Penalty_New);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Any earlier progress dialog is dismissed before the new one is shown, so dialogs do not
        /// stack. This includes the unshown one that OnResume creates.
        /// </summary>
        private void ViewModel_evtRetriveCodeBookStarted()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();
                objProgressDialog = ProgressDialog.Show(this, "  CodeBook  ", "loading...", true);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Fires when the list of available code books arrives. The list is copied into the field
        /// and the lookup dialog opens.
        /// </summary>
        private void ViewModel_evtViolationCodedList()
        {
            try
            {
                objCodedList = ViewModel.objCodedList;
                DtlsCodedLookup(objCodedList);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Open dialogs are dismissed so no window stays attached to a paused activity. Handlers
        /// are removed so the view model cannot call into this screen while it is paused, and so
        /// OnResume does not add them a second time.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }

                ViewModel.evtViolationCodedList -= ViewModel_evtViolationCodedList;
                ViewModel.evtRetriveCodeBookStarted -= ViewModel_evtRetriveCodeBookStarted;
                ViewModel.evtRetriveCodeBookFinish -= ViewModel_evtRetriveCodeBookFinish;
                ViewModel.evtRetriveCodeBookCompleted -= ViewModel_evtRetriveCodeBookCompleted;
                mapback_btn.Click -= mapback_btn_Click;
                btn_usecode.Click -= btn_usecode_Click;

                // The map-back button, the use-code button and the Back key only set the flag; the
                // activity actually finishes here, on the next pause.
                if (IsBackCalled)
                {
                    if (objCodeBookViewHolder != null)
                    {
                        objCodeBookViewHolder.Dispose();
                    }
                    objCodeBookViewHolder = null;
                    Finish();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// New placeholder dialogs give later Dismiss calls a non-null target. The button fields
        /// are assigned in OnCreate only when registration data exists; without it, the Click
        /// subscriptions throw and the error goes to NotifyErrorToUI.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                objProgressDialog = new ProgressDialog(this);
                dialog = new Dialog(this);
                ViewModel.evtViolationCodedList += ViewModel_evtViolationCodedList;
                ViewModel.evtRetriveCodeBookStarted += ViewModel_evtRetriveCodeBookStarted;
                ViewModel.evtRetriveCodeBookFinish += ViewModel_evtRetriveCodeBookFinish;
                ViewModel.evtRetriveCodeBookCompleted += ViewModel_evtRetriveCodeBookCompleted;
                mapback_btn.Click += mapback_btn_Click;
                btn_usecode.Click += btn_usecode_Click;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Closing is left to OnPause, which finishes the activity once this flag is set.
        /// </summary>
        void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Publishes the drill-down path plus the selected row's parent, and the selected code's
        /// ID. AppGlobal.SelectedCurrentParentID becomes the same list instance as ParentIds, so
        /// the Add below also grows ParentIds. Example: ParentIds [5, 12] and a clicked row whose
        /// ParentID is 40 give [5, 12, 40]; if 40 is already in the list, it is not added again.
        /// </summary>
        void btn_usecode_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
                if (this.ParentId != long.MinValue)
                {
                    RemoteInspection.VM.AppGlobal.SelectedCurrentParentID = ParentIds;
                    if (RemoteInspection.VM.AppGlobal.SelectedCurrentParentID != null && !RemoteInspection.VM.AppGlobal.SelectedCurrentParentID.Contains(this.ParentId))
                    {
                        RemoteInspection.VM.AppGlobal.SelectedCurrentParentID.Add(this.ParentId);
                    }
                    // Row clicks set CurrentParentID to the clicked code's own ViolCodeID, so this
                    // hands back the selected violation.
                    RemoteInspection.VM.AppGlobal.SelectedViolationID = ViewModel.CurrentParentID;
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Without registration data, the screen sends the user to login and skips all widget
        /// setup. Orientation 1 requests landscape and 0 requests portrait; any other value leaves
        /// the orientation unchanged.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                _preferences = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);
                if (RemoteInspection.VM.AppGlobal.SelectedRegistrationData != null)
                {
                    if (RemoteInspection.VM.AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (RemoteInspection.VM.AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    btn_bookname = FindViewById<Button>(Resource.Id.btn_bookname);
                    btn_back = FindViewById<Button>(Resource.Id.btn_back);
                    btn_top = FindViewById<Button>(Resource.Id.btn_top);
                    txt_searchdesc = FindViewById<TextView>(Resource.Id.txt_searchdesc);
                    mapback_btn = FindViewById<Button>(Resource.Id.mapback);
                    btn_usecode = FindViewById<Button>(Resource.Id.btn_usecode);
                    btn_go = FindViewById<Button>(Resource.Id.btn_go);
                    codedesc = FindViewById<WebView>(Resource.Id.codedesc);

                    // Asks the view model for the list of code books, with an empty search and the
                    // CODEBOOK code value. The result arrives through evtViolationCodedList, which
                    // opens the lookup dialog.
                    btn_bookname.Click += (c, e) =>
                    {
                        try
                        {
                            IsBookSearched = false;
                            IsViolcode = true;
                            ViewModel.SearchTxt = "";
                            ViewModel.CodeValue = "CODEBOOK";
                            ViewModel.cmdGetCodedList.Execute();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };

                    // Only clears search and path state and runs no command, so the rows on screen
                    // stay until the next reload.
                    btn_top.Click += (c, e) =>
                    {
                        try
                        {
                            ViewModel.SearchTxt = "";
                            IsBookSearched = false;
                            IsLoadSelectedBook = false;
                            ParentIds = new List<long>();
                            RemoteInspection.VM.AppGlobal.SelectedCurrentParentID = new List<long>();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };

                    // Only sets search mode. The effect appears at the next bind and on later row
                    // clicks.
                    btn_go.Click += (c, e) =>
                    {
                        try
                        {
                            IsBookSearched = true;
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };

                    // If a saved parent path exists, the last selected code is restored into the
                    // view model and the notice pane, and the saved book is reloaded. Otherwise
                    // the default book loads from the root, with CurrentParentID 0.
                    if (RemoteInspection.VM.AppGlobal.SelectedCurrentParentID != null && RemoteInspection.VM.AppGlobal.SelectedCurrentParentID.Count > 0)
                    {
                        objInsViolCode = ViewModel.LoadSelectedText();
                        if (objInsViolCode != null)
                        {
                            IsLoadSelectedBook = true;
                            ViewModel.SelectedViolCode = objInsViolCode.ViolCode;
                            ViewModel.SelectedNoticeTxt = objInsViolCode.NoticeTxt;
                            ViewModel.SelectedViolCodeDesc = objInsViolCode.CodeDescription;
                            ViewModel.SelectedViolCodeID = objInsViolCode.ViolCodeID;
                            ViewModel.CurrentParentID = objInsViolCode.ViolCodeID;
                            // NoticeTxt is wrapped in Html tags and loaded as text/html, so any
                            // markup inside it renders.
                            codedesc.LoadData("<Html>" + ViewModel.SelectedNoticeTxt + "</Html>", "text/html", "UTF-8");
                        }
                        ViewModel.DoLoadSelectedCodeBook();
                    }
                    else
                    {
                        IsLoadSelectedBook = false;
                        // Back is enabled only below the top level, where CurrentLevel is above 0.
                        btn_back.Enabled = ViewModel.CurrentLevel > 0;
                        ViewModel.CurrentParentID = 0;
                        ViewModel.cmdLoadDefaultCodeBook.Execute();
                    }
                }
                else
                    LoginView.DoLogin();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Takes the new list, dismisses the progress dialog and rebuilds both tables. Unlike the
        /// completed handler, it also binds when the list is null, and BindingCodeList then just
        /// empties the main table.
        /// </summary>
        private void ViewModel_evtRetriveCodeBookFinish()
        {
            try
            {
                objInsViolCodeList = null;
                objInsViolCodeList = ViewModel.objInsViolCodeList;

                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }

                BindingCodeList();

                BindingSubCodeList();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// The parameter has the same name as the field, and the body reads ViewModel.objCodedList
        /// again. The dialog is created on every call but shown only when that list has entries.
        /// Sizing: DeviceSize under 10 gives 600 by 800; otherwise landscape (Orientation 1) gives
        /// width 1000 with wrapped height, and anything else gives 1000 by 800.
        /// </summary>
        private void DtlsCodedLookup(CodedList objCodedList)
        {
            if (dialog != null)
                dialog.Dismiss();

            dialog = new Dialog(this);
            dialog.SetContentView(Resource.Layout.codelookup_new);
            dialog.OnCreatePanelView((int)WindowFeatures.OptionsPanel);
            TextView titleTextview = new TextView(this);
            titleTextview.Text = "  Coded List";
            titleTextview.SetPadding(10, 5, 0, 5);
            titleTextview.TextSize = 22;

            dialog.Window.SetTitle(titleTextview.Text);
            dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
            dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.vehicle_app_back);
            if (RemoteInspection.VM.AppGlobal.DeviceSize < 10)
            {
                dialog.Window.SetLayout(600, 800);
            }
            else if (RemoteInspection.VM.AppGlobal.Orientation == 1)
                dialog.Window.SetLayout(1000, WindowManagerLayoutParams.WrapContent);
            else
                dialog.Window.SetLayout(1000, 800);

            try
            {
                objCodedList = ViewModel.objCodedList;
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView listCommonLookup = (GridView)dialog.FindViewById(Resource.Id.grd_Ambulance);
                    listCommonLookup.Adapter = new ViolationDetaillookupAdapter(this, objCodedList, 1);

                    // Removing the handler before adding it keeps a single subscription on the
                    // grid.
                    listCommonLookup.ItemClick -= OnListItemClick;
                    listCommonLookup.ItemClick += OnListItemClick;
                    dialog.Show();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// e.Position indexes objCodedList because the adapter was built from that same list. An
        /// empty CodeValue gives long.MinValue, and a non-numeric one makes Convert.ToInt64 throw,
        /// which the catch reports. The path is reset and top-level codes fetched only for a
        /// positive ID. The ID and name are still saved to AppGlobal and preferences for any other
        /// value, MinValue included.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();
                var listItem = objCodedList[e.Position];
                ViewModel.CodeBookID = String.IsNullOrEmpty(listItem.CodeValue) ? long.MinValue : Convert.ToInt64(listItem.CodeValue);
                ViewModel.CodeBookName = listItem.Description;
                this.ParentId = long.MinValue;
                ViewModel.SelectedViolCode = "";
                ViewModel.SelectedViolCodeDesc = "";
                ViewModel.SelectedNoticeTxt = "";
                codedesc.LoadData("<Html></Html>", "text/html", "UTF-8");
                // A new empty list clears the drill-down chain, so the sub-list is empty at the
                // next bind.
                ViewModel.objSelectedViolCodeList = new InsViolCodeList();
                if (ViewModel.CodeBookID > 0)
                {
                    ParentIds = new List<long>();
                    RemoteInspection.VM.AppGlobal.SelectedCurrentParentID = new List<long>();
                    ViewModel.CurrentParentID = 0;
                    ViewModel.cmdGetViolationCode.Execute();
                }
                RemoteInspection.VM.AppGlobal.SelectedCodeBookID = ViewModel.CodeBookID;
                RemoteInspection.VM.AppGlobal.SelectedCodeBookName = ViewModel.CodeBookName;
                // Each value goes through its own Edit and Commit, so each write is committed on
                // its own.
                _preferences.Edit().PutLong("SelectedCodeBookID", VM.AppGlobal.SelectedCodeBookID).Commit();
                _preferences.Edit().PutString("SelectedCodeBookName", VM.AppGlobal.SelectedCodeBookName).Commit();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the tbl_list table from scratch. The arrays are sized to the full item count,
        /// but at most 200 rows are built. Example: 350 items give arrays of 350 with rows 0 to 199
        /// filled, and indices 200 and up stay null.
        /// </summary>
        private void BindingCodeList()
        {
            try
            {
                // A restored selection keeps its code and notice text; otherwise the selection is
                // cleared whenever the list is rebuilt.
                if (!IsLoadSelectedBook)
                {
                    ViewModel.SelectedViolCode = "";
                    ViewModel.SelectedViolCodeDesc = "";
                    ViewModel.SelectedNoticeTxt = "";
                    codedesc.LoadData("<Html></Html>", "text/html", "UTF-8");
                }
                objCodeBookViewHolder = null;
                objCodeBookViewHolder = new CodeBookViewHolder();

                btn_back.Enabled = ViewModel.CurrentLevel > 0;

                objCodeBookViewHolder.list_si = (TableLayout)FindViewById(Resource.Id.tbl_list);
                objCodeBookViewHolder.list_si.SetBackgroundColor(Color.White);
                int childcount = 0;
                objCodeBookViewHolder.list_si.RemoveAllViews();
                if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    childcount = objInsViolCodeList.Count;
                    objCodeBookViewHolder.txt_codedesc = new TextView[childcount];
                    objCodeBookViewHolder.txt_violationCode = new TextView[childcount];
                    objCodeBookViewHolder.btn_select = new Button[childcount];
                    objCodeBookViewHolder.list_row = new TableRow[childcount];
                    objCodeBookViewHolder.list_row2 = new TableRow[childcount];
                    if (objInsViolCodeList.Count > 200)
                    {
                        childcount = 200;
                    }

                    View[] chlds = new View[objCodeBookViewHolder.list_si.ChildCount];

                    for (int iCnt = 0; iCnt < childcount; iCnt++)
                    {
                        objCodeBookViewHolder.list_row[iCnt] = new TableRow(objCodeBookViewHolder.list_si.Context);
                        objCodeBookViewHolder.list_row2[iCnt] = new TableRow(objCodeBookViewHolder.list_si.Context);
                        // linear_bindvalues and Line are single holder fields that get new
                        // instances on each pass. The previous instances are already attached to
                        // the table.
                        objCodeBookViewHolder.linear_bindvalues = new LinearLayout(objCodeBookViewHolder.list_row[iCnt].Context);
                        objCodeBookViewHolder.Line = new LinearLayout(objCodeBookViewHolder.list_row[iCnt].Context);
                        objCodeBookViewHolder.list_row[iCnt].SetBackgroundColor(Color.White);
                        objCodeBookViewHolder.list_row2[iCnt].SetBackgroundColor(Color.White);

                        objCodeBookViewHolder.txt_violationCode[iCnt] = new TextView(objCodeBookViewHolder.list_row[iCnt].Context);
                        objCodeBookViewHolder.txt_violationCode[iCnt].SetTextColor(Color.Red);

                        objCodeBookViewHolder.txt_codedesc[iCnt] = new TextView(objCodeBookViewHolder.list_row[iCnt].Context);
                        objCodeBookViewHolder.txt_codedesc[iCnt].SetTextColor(Color.Black);
                        objCodeBookViewHolder.btn_select[iCnt] = new Button(objCodeBookViewHolder.list_row[iCnt].Context);
                        objCodeBookViewHolder.btn_select[iCnt].SetBackgroundResource(Resource.Drawable.right_arrow);
                        // DeviceSize 8 gets slightly smaller text; every other size uses 16 and
                        // 18.
                        if (VM.AppGlobal.DeviceSize == 8)
                        {
                            objCodeBookViewHolder.txt_violationCode[iCnt].TextSize = 14;
                            objCodeBookViewHolder.txt_codedesc[iCnt].TextSize = 15;
                            objCodeBookViewHolder.btn_select[iCnt].TextSize = 15;
                        }
                        else
                        {
                            objCodeBookViewHolder.txt_violationCode[iCnt].TextSize = 16;
                            objCodeBookViewHolder.txt_codedesc[iCnt].TextSize = 18;
                            objCodeBookViewHolder.btn_select[iCnt].TextSize = 18;
                        }

                        objCodeBookViewHolder.txt_violationCode[iCnt].Text = objInsViolCodeList[iCnt].ViolCode;
                        objCodeBookViewHolder.txt_violationCode[iCnt].SetX(5);

                        objCodeBookViewHolder.txt_codedesc[iCnt].Text = objInsViolCodeList[iCnt].CodeValue + " - " + objInsViolCodeList[iCnt].CodeDescription;
                        objCodeBookViewHolder.txt_codedesc[iCnt].SetX(5);
                        objCodeBookViewHolder.btn_select[iCnt].SetX(20);

                        objCodeBookViewHolder.txt_codedesc[iCnt].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objCodeBookViewHolder.txt_codedesc[iCnt].SetSingleLine(true);
                        int rowWidth = 0;
                        // The returned Configuration is not used. screenInches is recalculated
                        // from the display metrics for every row.
                        _getScreenOrientation();
                        screenInches = ScreenSize();
                        // A diagonal between 9.5 and 9.7 inches wins over DeviceSize: the text
                        // cell is 1180 by 60, the row is 1300, the screen is forced to sensor
                        // portrait and the text sizes are overridden. Otherwise: DeviceSize 7
                        // gives a 480 cell in a 600 row, above 10 gives 1100 and 1200, exactly 10
                        // gives 1250 by 90 in a 1400 row, and the rest give 630 and 750.
                        if (screenInches < 9.7 && screenInches > 9.5)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codedesc[iCnt], 1180, 60);
                            rowWidth = 1300;
                            RequestedOrientation = ScreenOrientation.SensorPortrait;
                            objCodeBookViewHolder.txt_violationCode[iCnt].TextSize = 14;
                            objCodeBookViewHolder.txt_codedesc[iCnt].TextSize = 16;
                        }
                        else if (VM.AppGlobal.DeviceSize == 7)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codedesc[iCnt], 480, 45);
                            rowWidth = 600;
                        }
                        else if (VM.AppGlobal.DeviceSize > 10)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codedesc[iCnt], 1100, 60);
                            rowWidth = 1200;
                        }
                        else if (VM.AppGlobal.DeviceSize == 10)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codedesc[iCnt], 1250, 90);
                            rowWidth = 1400;
                        }
                        else
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codedesc[iCnt], 630, 45);
                            rowWidth = 750;
                        }

                        // Only items that have children get the arrow button, so only those can be
                        // drilled into. The arrow is 80 square on DeviceSize 10 or more and 45
                        // otherwise.
                        if (objInsViolCodeList[iCnt].IsChildAvailable)
                        {
                            if (VM.AppGlobal.DeviceSize >= 10)
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.btn_select[iCnt], 80, 80);
                            else
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.btn_select[iCnt], 45, 45);
                        }
                        objCodeBookViewHolder.Line.SetBackgroundColor(Color.LightGray);
                        objCodeBookViewHolder.list_row[iCnt].AddView(objCodeBookViewHolder.linear_bindvalues, rowWidth, TableRow.LayoutParams.MatchParent);
                        // Height of the violation-code line: 25 on DeviceSize under 10, 40
                        // otherwise.
                        if (VM.AppGlobal.DeviceSize < 10)
                            objCodeBookViewHolder.list_row2[iCnt].AddView(objCodeBookViewHolder.txt_violationCode[iCnt], TableLayout.LayoutParams.MatchParent, 25);
                        else
                            objCodeBookViewHolder.list_row2[iCnt].AddView(objCodeBookViewHolder.txt_violationCode[iCnt], TableLayout.LayoutParams.MatchParent, 40);

                        // In search mode the violation-code line sits above each description row.
                        // In every mode, each item adds its description row and a 1-pixel grey
                        // separator.
                        if (IsBookSearched)
                            objCodeBookViewHolder.list_si.AddView(objCodeBookViewHolder.list_row2[iCnt], TableLayout.LayoutParams.MatchParent, 25);
                        objCodeBookViewHolder.list_si.AddView(objCodeBookViewHolder.list_row[iCnt], TableLayout.LayoutParams.MatchParent, TableLayout.LayoutParams.WrapContent);
                        objCodeBookViewHolder.list_si.AddView(objCodeBookViewHolder.Line, TableLayout.LayoutParams.MatchParent, 1);
                        // Removing the handlers before adding them keeps each one attached once.
                        objCodeBookViewHolder.btn_select[iCnt].Click -= CompoundButtonOnCheckedChange;
                        objCodeBookViewHolder.list_row[iCnt].Click -= CodeBookView_Click;
                        objCodeBookViewHolder.btn_select[iCnt].Click += CompoundButtonOnCheckedChange;
                        objCodeBookViewHolder.list_row[iCnt].Click += CodeBookView_Click;
                    }
                }
                else
                {
                    // An empty or null list leaves the table cleared and only writes a debug log.
                    ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0.ToString());
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Runs after success or a reported error. It drops the per-row helper references
                // and disposes the managed wrapper of the table. The table stays in the layout and
                // is looked up again on the next bind.
                objCodeBookViewHolder.linear_bindvalues = null;
                objCodeBookViewHolder.Line = null;

                if (objCodeBookViewHolder.list_si != null)
                    objCodeBookViewHolder.list_si.Dispose();
            }
        }

        /// <summary>
        /// Last screen diagonal in inches from ScreenSize; BindingCodeList compares it with the 9.5
        /// to 9.7 band.
        /// </summary>
        double screenInches = 0;

        /// <summary>
        /// Computes the diagonal with Pythagoras from width over Xdpi and height over Ydpi.
        /// Example: 1200 by 1920 pixels at 240 dpi gives 5 and 8 inches, and sqrt(25 + 64) is about
        /// 9.43. On failure it returns 0, which falls outside the 9.5 to 9.7 band.
        /// </summary>
        private double ScreenSize()
        {
            try
            {
                DisplayMetrics dm = new DisplayMetrics();
                WindowManager.DefaultDisplay.GetMetrics(dm);

                double x = Math.Pow(dm.WidthPixels / dm.Xdpi, 2);
                double y = Math.Pow(dm.HeightPixels / dm.Ydpi, 2);
                double ScreenInches = Math.Sqrt(x + y);
                Log.Debug("debug", "Screen inches : " + ScreenInches);
                return ScreenInches;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the current resource configuration, or null if reading it throws.
        /// </summary>
        private Android.Content.Res.Configuration _getScreenOrientation()
        {
            try
            {
                return Resources.Configuration;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the tapped row by comparing references against the holder's row array. Unbuilt
        /// rows are null and never match. The handler copies that item's code, notice and IDs into
        /// the view model: CurrentParentID becomes the code's own ID and ParentId its parent, which
        /// is what use-code publishes.
        /// </summary>
        private void CodeBookView_Click(object sender, EventArgs e)
        {
            try
            {
                if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    for (int i = 0; i < objInsViolCodeList.Count; i++)
                    {
                        if (objCodeBookViewHolder.list_row[i] == sender)
                        {
                            ViewModel.SelectedViolCode = objInsViolCodeList[i].ViolCode;
                            ViewModel.SelectedNoticeTxt = objInsViolCodeList[i].NoticeTxt;
                            ViewModel.SelectedViolCodeDesc = objInsViolCodeList[i].CodeDescription;
                            ViewModel.SelectedViolCodeID = objInsViolCodeList[i].ViolCodeID;
                            ViewModel.CurrentParentID = objInsViolCodeList[i].ViolCodeID;
                            this.ParentId = objInsViolCodeList[i].ParentID;
                            codedesc.LoadData("<Html>" + ViewModel.SelectedNoticeTxt + "</Html>", "text/html", "UTF-8");
                            // In search mode, a match below the top level asks the view model for
                            // its ancestry by parent and level, then redraws the sub-list with it.
                            if (IsBookSearched && objInsViolCodeList[i].Level > 0)
                            {
                                ViewModel.objSelectedViolCodeList = new InsViolCodeList();
                                ViewModel.objSelectedViolCodeList = ViewModel.SelectedViolCodeList(objInsViolCodeList[i].ParentID, objInsViolCodeList[i].Level);
                                BindingSubCodeList();
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Drill-down through an arrow button. CurrentLevel is clamped up from negative to 0,
        /// otherwise it goes up by one: -1 becomes 0 and 0 becomes 1. The item is appended to the
        /// chain list and its ParentID to ParentIds, the selection is cleared, and the children of
        /// its ViolCodeID are requested. Both tables are rebound when a retrieval event fires.
        /// </summary>
        private void CompoundButtonOnCheckedChange(object sender, EventArgs e)
        {
            try
            {
                if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    for (int i = 0; i < objInsViolCodeList.Count; i++)
                    {
                        if (objCodeBookViewHolder.btn_select[i] == sender)
                        {
                            if (ViewModel.CurrentLevel < 0)
                                ViewModel.CurrentLevel = 0;
                            else
                                ViewModel.CurrentLevel++;
                            ViewModel.CurrentParentID = objInsViolCodeList[i].ViolCodeID;
                            ViewModel.objSelectedViolCodeList.Add(objInsViolCodeList[i]);
                            ViewModel.SelectedViolCode = "";
                            ViewModel.SelectedViolCodeDesc = "";
                            ViewModel.SelectedNoticeTxt = "";
                            codedesc.LoadData("<Html></Html>", "text/html", "UTF-8");
                            ParentIds.Add(objInsViolCodeList[i].ParentID);
                            this.ParentId = long.MinValue;
                            ViewModel.cmdGetViolationCode.Execute();

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the tbl_list_sub table from objSelectedViolCodeList, the entries drilled into.
        /// The selection is cleared only when the screen is neither in search mode nor showing a
        /// restored selection.
        /// </summary>
        private void BindingSubCodeList()
        {
            try
            {
                if (!IsBookSearched && !IsLoadSelectedBook)
                {
                    ViewModel.SelectedViolCode = "";
                    ViewModel.SelectedViolCodeDesc = "";
                    ViewModel.SelectedNoticeTxt = "";
                    codedesc.LoadData("<Html></Html>", "text/html", "UTF-8");
                }
                btn_back.Enabled = ViewModel.CurrentLevel > 0;
                objCodeBookViewHolder.list_si = (TableLayout)FindViewById(Resource.Id.tbl_list_sub);
                objCodeBookViewHolder.list_si.SetBackgroundColor(Color.White);
                int childcount = 0;
                objCodeBookViewHolder.list_si.RemoveAllViews();
                if (ViewModel.objSelectedViolCodeList != null && ViewModel.objSelectedViolCodeList.Count > 0)
                {
                    childcount = ViewModel.objSelectedViolCodeList.Count;

                    objCodeBookViewHolder.txt_codesubdesc = new TextView[childcount];
                    objCodeBookViewHolder.list_row1 = new TableRow[childcount];
                    // These rows are never limited in number, unlike the main table's 200-row
                    // limit.
                    View[] chlds = new View[objCodeBookViewHolder.list_si.ChildCount];

                    for (int iCnt = 0; iCnt < childcount; iCnt++)
                    {
                        objCodeBookViewHolder.list_row1[iCnt] = new TableRow(objCodeBookViewHolder.list_si.Context);
                        objCodeBookViewHolder.linear_bindvalues = new LinearLayout(objCodeBookViewHolder.list_row1[iCnt].Context);
                        objCodeBookViewHolder.Line = new LinearLayout(objCodeBookViewHolder.list_row1[iCnt].Context);
                        objCodeBookViewHolder.list_row1[iCnt].SetBackgroundColor(Color.White);
                        objCodeBookViewHolder.txt_codesubdesc[iCnt] = new TextView(objCodeBookViewHolder.list_row1[iCnt].Context);
                        if (VM.AppGlobal.DeviceSize == 8)
                        {
                            objCodeBookViewHolder.txt_codesubdesc[iCnt].TextSize = 15;
                        }
                        else
                        {
                            objCodeBookViewHolder.txt_codesubdesc[iCnt].TextSize = 18;
                        }
                        objCodeBookViewHolder.txt_codesubdesc[iCnt].SetTextColor(Color.Black);

                        objCodeBookViewHolder.txt_codesubdesc[iCnt].Text = ViewModel.objSelectedViolCodeList[iCnt].CodeValue + " - " + ViewModel.objSelectedViolCodeList[iCnt].CodeDescription;
                        objCodeBookViewHolder.txt_codesubdesc[iCnt].SetX(20);

                        objCodeBookViewHolder.txt_codesubdesc[iCnt].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objCodeBookViewHolder.txt_codesubdesc[iCnt].SetSingleLine(true);
                        int rowWidth = 0;
                        // Row iCnt gets iCnt + 1 green arrows, so the indent grows with depth: row
                        // 0 shows one arrow and row 2 shows three. The btn_subselect array is
                        // replaced for each row, so after the loop it holds only the last row's
                        // buttons.
                        objCodeBookViewHolder.btn_subselect = new Button[iCnt + 1];
                        for (int iCount = 0; iCount <= iCnt; iCount++)
                        {
                            objCodeBookViewHolder.btn_subselect[iCount] = new Button(objCodeBookViewHolder.list_row1[iCount].Context);
                            objCodeBookViewHolder.btn_subselect[iCount].SetBackgroundResource(Resource.Drawable.right_arrow_green);
                            if (VM.AppGlobal.DeviceSize == 8)
                                objCodeBookViewHolder.btn_subselect[iCount].TextSize = 15;
                            else
                                objCodeBookViewHolder.btn_subselect[iCount].TextSize = 18;
                            objCodeBookViewHolder.btn_subselect[iCount].SetX(2);
                            // Arrow size by DeviceSize: above 10 gives 50, exactly 10 gives 80,
                            // anything smaller gives 20.
                            if (VM.AppGlobal.DeviceSize > 10)
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.btn_subselect[iCount], 50, 50);
                            else if (VM.AppGlobal.DeviceSize == 10)
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.btn_subselect[iCount], 80, 80);
                            else
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.btn_subselect[iCount], 20, 20);
                        }

                        // Text width: DeviceSize 7 uses a fixed 480 cell in a 600 row. Sizes 10
                        // and above fill the parent with height 80 above 10 and 90 at exactly 10,
                        // in either orientation. Smaller devices use 630 and 700 in landscape and
                        // 350 and 400 otherwise.
                        if (VM.AppGlobal.DeviceSize == 7)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], 480, 45);
                            rowWidth = 600;
                        }
                        else if (VM.AppGlobal.DeviceSize > 10)
                        {
                            if (VM.AppGlobal.Orientation == 1)
                            {
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], TableLayout.LayoutParams.FillParent, 80);
                                rowWidth = TableLayout.LayoutParams.FillParent;
                            }
                            else
                            {
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], TableLayout.LayoutParams.FillParent, 80);
                                rowWidth = TableLayout.LayoutParams.FillParent;
                            }
                        }
                        else if (VM.AppGlobal.DeviceSize == 10)
                        {
                            if (VM.AppGlobal.Orientation == 1)
                            {
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], TableLayout.LayoutParams.FillParent, 90);
                                rowWidth = TableLayout.LayoutParams.FillParent;
                            }
                            else
                            {
                                objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], TableLayout.LayoutParams.FillParent, 90);
                                rowWidth = TableLayout.LayoutParams.FillParent;
                            }
                        }
                        else if (VM.AppGlobal.Orientation == 1)
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], 630, 45);
                            rowWidth = 700;
                        }
                        else
                        {
                            objCodeBookViewHolder.linear_bindvalues.AddView(objCodeBookViewHolder.txt_codesubdesc[iCnt], 350, 45);
                            rowWidth = 400;
                        }

                        objCodeBookViewHolder.Line.SetBackgroundColor(Color.LightGray);
                        objCodeBookViewHolder.list_row1[iCnt].AddView(objCodeBookViewHolder.linear_bindvalues, rowWidth, TableRow.LayoutParams.MatchParent);
                        // Every chain row is added at a fixed height of 25, followed by a 1-pixel
                        // separator.
                        objCodeBookViewHolder.list_si.AddView(objCodeBookViewHolder.list_row1[iCnt], TableLayout.LayoutParams.MatchParent, 25);
                        objCodeBookViewHolder.list_si.AddView(objCodeBookViewHolder.Line, TableLayout.LayoutParams.MatchParent, 1);
                        // Removing the handler before adding it keeps one subscription per row.
                        objCodeBookViewHolder.list_row1[iCnt].Click -= CodeBookSubListView_Click;
                        objCodeBookViewHolder.list_row1[iCnt].Click += CodeBookSubListView_Click;
                    }
                }
                else
                {
                    ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0.ToString());
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // As in BindingCodeList, this runs after success or a reported error and disposes
                // only the managed wrapper of the sub-table.
                objCodeBookViewHolder.linear_bindvalues = null;
                objCodeBookViewHolder.Line = null;

                if (objCodeBookViewHolder.list_si != null)
                    objCodeBookViewHolder.list_si.Dispose();
            }
        }

        /// <summary>
        /// Selects an entry of the chain as the current code, the same way a main-row click does.
        /// It also sets ParentId so use-code can publish that entry's parent.
        /// </summary>
        private void CodeBookSubListView_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewModel.objSelectedViolCodeList != null && ViewModel.objSelectedViolCodeList.Count > 0)
                {
                    for (int i = 0; i < ViewModel.objSelectedViolCodeList.Count; i++)
                    {
                        if (objCodeBookViewHolder.list_row1[i] == sender)
                        {
                            ViewModel.SelectedViolCode = ViewModel.objSelectedViolCodeList[i].ViolCode;
                            ViewModel.SelectedNoticeTxt = ViewModel.objSelectedViolCodeList[i].NoticeTxt;
                            ViewModel.SelectedViolCodeDesc = ViewModel.objSelectedViolCodeList[i].CodeDescription;
                            ViewModel.SelectedViolCodeID = ViewModel.objSelectedViolCodeList[i].ViolCodeID;
                            ViewModel.CurrentParentID = ViewModel.objSelectedViolCodeList[i].ViolCodeID;
                            codedesc.LoadData("<Html>" + ViewModel.SelectedNoticeTxt + "</Html>", "text/html", "UTF-8");
                            this.ParentId = ViewModel.objSelectedViolCodeList[i].ParentID;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same as the finish handler, except that a null list skips binding entirely and leaves
        /// the current rows in place.
        /// </summary>
        private void ViewModel_evtRetriveCodeBookCompleted()
        {
            try
            {
                objInsViolCodeList = null;
                objInsViolCodeList = ViewModel.objInsViolCodeList;

                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                if (objInsViolCodeList != null)
                {
                    BindingCodeList();

                    BindingSubCodeList();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Back is consumed: the flag is set, the view-model back command runs, and true stops the
        /// default back handling. Other keys fall through to the base. If the back command throws,
        /// the Back key also falls through after the error is reported.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    IsBackCalled = true;
                    ViewModel.cmdBack.Execute();
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
                ZENDATROLog.Debug("Login", ex.Message);
            }
            return base.OnKeyDown(keyCode, e);
        }

    }
}
