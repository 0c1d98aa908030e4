/*
 * Activity that lists an inspection's permits as a table built in code. OnCreate hooks the view
 * model's alert event to a custom one-at-a-time dialog, sets the orientation from
 * AppGlobal.Orientation, runs cmdBindList and, on the first permit-data event, copies the view
 * model's list and calls LoadInformation. LoadInformation clears the TableLayout and adds, for
 * each permit, a row of TextViews whose columns and pixel widths depend on AppGlobal.DeviceSize
 * and AppGlobal.Orientation, followed by a one-pixel separator row. Errors in each step are caught
 * and shown through ViewModel.PageNavagationAlert.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using Android.Graphics;
using static Belrinia.Global.Device.State;
using Android.Content.PM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// AdjustPan with StateAlwaysHidden keeps the soft keyboard closed on entry and pans the window
    /// instead of resizing it when the keyboard does open.
    /// </summary>
    [Activity(Label = "Permits", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class Permits : BaseView<PermitsViewModel>
    {
        /// <summary>
        /// Set from the view model when the permit data arrives; LoadInformation reads this field
        /// rather than the view model.
        /// </summary>
        public InsPermitList objInsPermitList;

        /// <summary>
        /// The alert currently shown, if any; OnPause dismisses and clears it.
        /// </summary>
        Dialog dialog;

        /// <summary>
        /// One TextView per permit for each column, indexed like objInsPermitList and reallocated
        /// on every LoadInformation call.
        /// </summary>
        public TextView[] txt_PNo;
        public TextView[] txt_PType;
        public TextView[] txt_PCost;
        public TextView[] txt_PSDate;
        public TextView[] txt_PEDate;
        public TextView[] txt_PIStatus;
        public TextView[] txt_PCertificate;
        TableLayout list_si;
        TableRow list_row;
        TableRow linerow;

        /// <summary>
        /// Runs when the view model is attached; a layout inflation failure is reported through the
        /// view model's alert instead of ending the activity.
        /// </summary>
        protected override void OnViewModelSet()
        {            
            try
            {
                SetContentView(Resource.Layout.activity_permit);

            }
            catch (Exception en)
            {
                ViewModel.PageNavagationAlert(en.Message);
            }
        }

        /// <summary>
        /// Dismissing before base.OnPause keeps the dialog from outliving the activity's window,
        /// and the dismiss also fires the DismissEvent that re-arms the alert flag.
        /// </summary>
        protected override void OnPause()
        {
            if (dialog != null)
            {
                dialog.Dismiss();
                dialog = null;
            }
            base.OnPause();
        }

        protected override void OnCreate(Bundle bundle)
        {

            // This flag lets only one alert show at a time; later alerts are dropped until the
            // alert is dismissed.
            bool IsErrorExits = true;
            base.OnCreate(bundle);
            // Each alert builds a fresh dialog from customAlert and shows NavagationErrorMsg as
            // read from the view model when the alert fires.
            ViewModel.evtPageNavagationAlert += delegate
            {
                if (IsErrorExits)
                {
                    IsErrorExits = false;
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.customAlert);
                    // Touches outside do not close it, so the OK button or the back key must; both
                    // paths end in DismissEvent.
                    dialog.SetCanceledOnTouchOutside(false);
                    dialog.DismissEvent += delegate { IsErrorExits = true; };

                    TextView alerttext = (TextView)dialog.FindViewById(Resource.Id.txt_alert);

                    alerttext.Text = ViewModel.NavagationErrorMsg;

                    LinearLayout linear_ok = (LinearLayout)dialog.FindViewById(Resource.Id.linear_ok);
                    LinearLayout linear_alert = (LinearLayout)dialog.FindViewById(Resource.Id.linear_alert);

                    linear_ok.Visibility = ViewStates.Gone;
                    linear_alert.Visibility = ViewStates.Visible;

                    Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                    btn_ok.Click += delegate
                    {
                        // Setting the flag here as well as in DismissEvent re-arms alerts even
                        // before the dismiss callback arrives.
                        IsErrorExits = true;
                        dialog.Dismiss();
                    };
                    dialog.Show();
                }
            };

            try
            {
                // 1 asks for landscape and 0 for portrait, each letting the sensor flip the
                // screen; any other value leaves the orientation as it was.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.SensorPortrait;
                }

            }
            catch (Exception en)
            {
                ViewModel.PageNavagationAlert(en.Message);
            }

            try
            {
                // Only the first permit-data event builds the table; later events are ignored for
                // the life of this activity.
                var IsExist = true;
                ViewModel.cmdBindList.Execute(null);
                ViewModel.evtPermitDataReceived += delegate {
                    if (IsExist)
                    {
                        IsExist = false;
                        objInsPermitList = ViewModel.objInsPermitList;
                        LoadInformation();
                    }
                };
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            
        }
        
        
        /// <summary>
        /// Rebuilds the permit table from objInsPermitList; it must run on the UI thread, as it
        /// creates and adds views.
        /// </summary>
        public void LoadInformation()
        {
            try
            {
                // Clear all the list,
                list_si = (TableLayout)FindViewById(Resource.Id.tab_splitup);
                int count = 0;
                list_si.RefreshDrawableState();
                // Both removal calls run; RemoveAllViews also requests a new layout, which
                // RemoveAllViewsInLayout does not.
                list_si.RemoveAllViewsInLayout();
                list_si.RemoveAllViews();


                // A null or empty list leaves the table empty and only writes a debug log entry.
                if (objInsPermitList != null && objInsPermitList.Count > 0)
                {
                    count = objInsPermitList.Count;
                    // Initialize row tags
                    txt_PNo = new TextView[count];
                    txt_PType = new TextView[count];
                    txt_PCost = new TextView[count];
                    txt_PSDate = new TextView[count];
                    txt_PEDate = new TextView[count];
                    txt_PIStatus = new TextView[count];
                    txt_PCertificate = new TextView[count];
                    // Iterate all the rows 
                    for (int i = 0; i < objInsPermitList.Count; i++)
                    {
                        // Both rows are created from the table's context; list_row holds the cells
                        // and linerow is the divider.
                        list_row = new TableRow(list_si.Context);
                        linerow = new TableRow(list_si.Context);
                        list_row.SetBackgroundColor(Color.White);
                        // Setting the Number fields and the data                     
                        txt_PNo[i] = new TextView(list_row.Context);
                        txt_PNo[i].TextSize = 16;
                        txt_PNo[i].SetSingleLine(true);
                        txt_PNo[i].SetPadding(2, 0, 0, 0);
                        txt_PNo[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PType[i] = new TextView(list_row.Context);
                        txt_PType[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PType[i].SetPadding(5, 0, 0, 0);
                        txt_PType[i].SetSingleLine(true);
                        txt_PType[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PCost[i] = new TextView(list_row.Context);
                        txt_PCost[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PCost[i].SetPadding(5, 0, 0, 0);
                        txt_PCost[i].SetSingleLine(true);
                        txt_PCost[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PSDate[i] = new TextView(list_row.Context);
                        txt_PSDate[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PSDate[i].SetPadding(5, 0, 0, 0);
                        txt_PSDate[i].SetSingleLine(true);
                        txt_PSDate[i].SetMarqueeRepeatLimit(2);
                        txt_PSDate[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PEDate[i] = new TextView(list_row.Context);
                        txt_PEDate[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PEDate[i].SetPadding(5, 0, 0, 0);
                        txt_PEDate[i].SetSingleLine(true);
                        txt_PEDate[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PIStatus[i] = new TextView(list_row.Context);
                        txt_PIStatus[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PIStatus[i].SetPadding(5, 0, 0, 0);
                        txt_PIStatus[i].SetSingleLine(true);
                        txt_PIStatus[i].SetTextColor(Color.Black);

                        // Setting the Number fields and the data                       
                        txt_PCertificate[i] = new TextView(list_row.Context);
                        txt_PCertificate[i].TextSize = 16;
                        // Setting up the padding for the number field
                        txt_PCertificate[i].SetPadding(5, 0, 0, 0);
                        txt_PCertificate[i].SetSingleLine(true);
                        txt_PCertificate[i].SetTextColor(Color.Black);

                        #region fill Text
                        // long.MinValue marks a missing number and leaves the cell blank.
                        // Otherwise the first two digits are dropped and a dash follows the next
                        // two, so 12345678 becomes 34-5678; fewer than four digits makes Substring
                        // throw, which the catch below turns into an alert, keeping the rows
                        // already added.
                        if (objInsPermitList[i].PermitNo != long.MinValue)
                        {
                            txt_PNo[i].Text = objInsPermitList[i].PermitNo.ToString().Substring(2, 2) + "-" + objInsPermitList[i].PermitNo.ToString().Substring(4);
                        }

                        txt_PType[i].Text = objInsPermitList[i].PermitType;

                        // decimal.MinValue marks a missing amount; any other amount is printed
                        // with the current culture's default formatting.
                        if (objInsPermitList[i].PermitAmt != decimal.MinValue)
                        {
                            txt_PCost[i].Text = objInsPermitList[i].PermitAmt.ToString();
                        }
                        else
                        {
                            txt_PCost[i].Text = "";
                        }

                        // DateTime.MinValue marks a missing date and leaves the cell empty; other
                        // dates show as two-digit month, day and year.
                        if (objInsPermitList[i].EffectDttm != DateTime.MinValue)
                        {
                            txt_PSDate[i].Text = objInsPermitList[i].EffectDttm.ToString("MM-dd-yy");
                        }
                        if (objInsPermitList[i].ExpireDttm != DateTime.MinValue)
                        {
                            txt_PEDate[i].Text = objInsPermitList[i].ExpireDttm.ToString("MM-dd-yy");
                        }
                        txt_PIStatus[i].Text = objInsPermitList[i].InspectionStatus;

                        txt_PCertificate[i].Text = objInsPermitList[i].PermitStatus;

                        #endregion fill Text

                        #region table alignment

                        #region set Typeface

                        // Only five columns get an explicit typeface; the end-date and status
                        // cells keep the default.
                        txt_PNo[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        txt_PType[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        txt_PCost[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        txt_PSDate[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        txt_PCertificate[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);

                        #endregion set Typeface

                        // Size 7 gets smaller text and five columns, 550 pixels in all, leaving
                        // out end date and inspection status, whose TextViews are still created.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            txt_PNo[i].TextSize = 14;
                            txt_PType[i].TextSize = 14;
                            txt_PCost[i].TextSize = 14;
                            txt_PSDate[i].TextSize = 14;
                            txt_PCertificate[i].TextSize = 14;

                            list_row.AddView(txt_PNo[i], 120, 45);
                            list_row.AddView(txt_PType[i], 130, 45);
                            list_row.AddView(txt_PCost[i], 100, 45);
                            list_row.AddView(txt_PSDate[i], 80, 45);
                            list_row.AddView(txt_PCertificate[i], 120, 45);
                        }
                        else
                        {                            
                            // Landscape adds all seven columns, 1125 pixels wide; portrait adds
                            // the same columns in 790 pixels. An orientation other than 0 or 1
                            // adds no cells, so the rows stay blank.
                            if (AppGlobal.Orientation == 1)
                            {
                                list_row.AddView(txt_PNo[i], 150, 45);
                                list_row.AddView(txt_PType[i], 200, 45);
                                list_row.AddView(txt_PCost[i], 120, 45);
                                list_row.AddView(txt_PSDate[i], 150, 45);
                                list_row.AddView(txt_PEDate[i], 150, 45);
                                list_row.AddView(txt_PIStatus[i], 200, 45);
                                list_row.AddView(txt_PCertificate[i], 155, 45);
                            }
                            if (AppGlobal.Orientation == 0)
                            {
                                list_row.AddView(txt_PNo[i], 120, 45);
                                list_row.AddView(txt_PType[i], 150, 45);
                                list_row.AddView(txt_PCost[i], 100, 45);
                                list_row.AddView(txt_PSDate[i], 120, 45);
                                list_row.AddView(txt_PEDate[i], 120, 45);
                                list_row.AddView(txt_PIStatus[i], 80, 45);
                                list_row.AddView(txt_PCertificate[i], 100, 45);
                            }
                        }
                        linerow.SetBackgroundColor(Color.LightGray);
                        // Each permit row is followed by a one-pixel light gray row that draws the
                        // divider between entries.
                        list_si.AddView(list_row, ViewGroup.LayoutParams.MatchParent, 25);
                        linerow.SetPadding(0, 1, 0, 0);
                        list_si.AddView(linerow, ViewGroup.LayoutParams.MatchParent, 1);

                        #endregion
                    }
                }
                else
                {
                    ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception en)
            {
                ViewModel.PageNavagationAlert(en.Message);
            }
            finally
            {
                // Only the layout references are dropped; the TextView arrays still point at the
                // cells of the last build.
                list_row = null;
                linerow = null;
                list_si = null;
            }
        }

        /// <summary>
        /// The base handling runs first; the back command then runs on a new
        /// RegistrationDtlsViewModel, and its failures are reported through this page's view model.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                new RegistrationDtlsViewModel().cmdBack.Execute();
            }
            catch (Exception en)
            {
                ViewModel.PageNavagationAlert(en.Message);
            }
        }
    }
}
