/*
 * Activity screen for the currently selected registration. It shows a header (business, location,
 * balance, ID label, last and next inspection dates) and eight grids of inspection systems:
 * utility, alarm, hood, sprinkler, fire pump, standpipe, generator and other. OnCreate fills the
 * header from AppGlobal.SelectedRegistrationData, or calls LoginView.DoLogin when none is
 * selected. OnResume subscribes to the view-model events, the button clicks and the global
 * registration-status event, then runs cmdBindList; OnPause removes those same subscriptions. The
 * view model reports progress through evtSystemsDataRetriveStart (a progress dialog opens) and
 * evtSystemsDataReceived, which calls Binding to build one adapter per grid. Tapping a grid row
 * stores AppGlobal.IsEditSystem and EditSystemID and then runs an edit command, while caught
 * exceptions go to ViewModel.PageNavagationAlert.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using RemoteInspection.VM;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;


namespace RemoteInspection.MonoAndroid
{
  /// <summary>
  /// The generic argument makes the inherited ViewModel a SystemsViewModel, which supplies the
  /// commands, events and eight system lists used throughout.
  /// </summary>
  [Activity(Label = "Systems", Theme = "@style/Remote.AppTheme")]
  public class Systems : BaseView<RemoteInspection.VM.SystemsViewModel>
  {
    //Public PXN data inflate
    private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
    /// <summary>
    /// Field-usage character read from the repository for key 7410002; 'M', 'Y' and 'N' each pick a
    /// colour for the ID label, and any other value falls back to dark blue.
    /// </summary>
    private char lblStateRegNo;

    private Button btn_StartIns, performback_btn, btn_menu;

    /// <summary>
    /// Replaced with a new instance on every menu item click, and used only to navigate away from
    /// this screen.
    /// </summary>
    RegistrationDtlsViewModel objRegistrationDtlsViewModel;
    /// <summary>
    /// These eight list fields mirror the view model's lists. They are nulled on pause and
    /// reassigned by Binding and the bind methods, and the row-click handlers index them by the
    /// tapped position, so each must be the same list its grid adapter was built from.
    /// </summary>
    public InsUtilityList allInsUtilityList;
    public InsAlarmList allInsAlarmList;
    public InsHoodList allInsHoodList;
    public InsSprinklerList allInsSprinklerList;
    public InsFirepumpList allInsFirepumpList;
    public InsStandpipeList allInsStandpipeList;
    public InsGeneratorList allInsGeneratorList;
    public InsOtherList allInsOtherList;

    /// <summary>
    /// Label text for the ID line, read in OnCreate; when it is empty the header falls back to the
    /// literal "System ID#" prefix.
    /// </summary>
    string StateRegNo = string.Empty;
    /// <summary>
    /// Progress dialog shared by the load-start, data-received and alert handlers, and by OnPause,
    /// each of which dismisses it before replacing or dropping it.
    /// </summary>
    private Android.App.ProgressDialog PrintProgress;


    public Systems()
    {

    }

    short Index = 1;

    #region onCreate onResume onPause

    //Remove UI declaration        
    private void RemoveUIDeclaration()
    {
      // Drops this activity's references to the system lists while paused; Binding and the bind
      // methods fetch them again from the view model when data next arrives.
      try
      {
        allInsUtilityList = null;
        allInsAlarmList = null;
        allInsHoodList = null;
        allInsSprinklerList = null;
        allInsFirepumpList = null;
        allInsStandpipeList = null;
        allInsGeneratorList = null;
        allInsOtherList = null;
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    //Dispose The View
    protected override void OnPause()
    {
      // Teardown that mirrors OnResume step for step, so each resume/pause cycle leaves no extra
      // handlers or open dialogs behind.
      base.OnPause();
      try
      {
        #region Table Creation

        // Both dialogs are created against this activity in OnResume; dismissing and nulling them
        // here means a paused screen keeps no window open, and OnResume builds fresh ones.
        if (dialog != null)
        {
          dialog.Dismiss();
          dialog = null;
        }

        if (PrintProgress != null)
        {
          PrintProgress.Dismiss();
          PrintProgress = null;
        }

        // Every += in OnResume has a matching -= here. Without them, each return to this screen
        // would add another copy of every handler, and one event or click would run the same code
        // several times.
        ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
        ViewModel.evtSystemsDataReceived -= ViewModel_evtSystemsDataReceived;
        ViewModel.evtSystemsDataRetriveStart -= ViewModel_evtSystemDtlsstarted;

        btn_salarms.Click -= btn_salarms_Click;
        btn_sutility.Click -= btn_sutility_Click;
        btn_shsystem.Click -= btn_shsystem_Click;
        btn_ssprinkler.Click -= btn_ssprinkler_Click;
        btn_sfpumps.Click -= btn_sfpumps_Click;
        btn_sspipes.Click -= btn_sspipes_Click;
        btn_sgenerators.Click -= btn_sgenerators_Click;
        btn_sothers.Click -= btn_sothers_Click;
        
        performback_btn.Click -= performback_btn_Click;
        btn_menu.Click -= btn_menu_Click;

        // This event lives on a global object, so the handler must be removed here or the global
        // would keep calling into this paused activity.
        AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;


        #endregion
        RemoveUIDeclaration();
        ViewModel.RemoveWSEvents();

        // IsBackCalled is set only by the back button and OnBackPressed, so the activity finishes
        // only on a pause that follows one of those; a pause for any other reason leaves it alive
        // to resume.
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

    //Initialize View
    protected override void OnResume()
    {
      base.OnResume();
      try
      {
        // Fresh dialog objects for this visible period; OnPause dismisses and nulls them, so they
        // must be recreated on every resume.
        dialog = new Dialog(this);
        PrintProgress = new Android.App.ProgressDialog(this);
        #region write code for back button

        // Handlers are attached before cmdBindList runs, so the start and data-received events
        // that loading raises reach this screen.
        ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
        ViewModel.evtSystemsDataReceived += ViewModel_evtSystemsDataReceived;
        ViewModel.evtSystemsDataRetriveStart += ViewModel_evtSystemDtlsstarted;

        btn_salarms.Click += btn_salarms_Click;
        btn_sutility.Click += btn_sutility_Click;
        btn_shsystem.Click += btn_shsystem_Click;
        btn_ssprinkler.Click += btn_ssprinkler_Click;
        btn_sfpumps.Click += btn_sfpumps_Click;
        btn_sspipes.Click += btn_sspipes_Click;
        btn_sgenerators.Click += btn_sgenerators_Click;
        btn_sothers.Click += btn_sothers_Click;

        performback_btn.Click += performback_btn_Click;
        btn_menu.Click += btn_menu_Click;
        AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

        // Inner try so that a failing bind command is reported without undoing or skipping the
        // subscriptions made above.
        try
        {
          ViewModel.cmdBindList.Execute();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }

        #endregion


      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    #endregion


    protected override void OnStart()
    {
      base.OnStart();
      // Clears the edit flag that grid row clicks set to true, so it does not stay set after the
      // user returns to this screen.
      AppGlobal.IsEditSystem = false;
    }
    #region back operation

    protected override void OnCreate(Bundle bundle)
    {

      base.OnCreate(bundle);
      try
      {
        // Without a selected registration no views are looked up or filled, and the user is sent
        // to login instead.
        if (AppGlobal.SelectedRegistrationData != null)
        {

          // AppGlobal.Orientation 1 locks landscape and 0 locks portrait, each still following the
          // sensor within that orientation; any other value leaves the orientation unchanged.
          if (AppGlobal.Orientation == 1)
          {
            RequestedOrientation = ScreenOrientation.SensorLandscape;
          }
          else if (AppGlobal.Orientation == 0)
          {
            RequestedOrientation = ScreenOrientation.SensorPortrait;
          }
          this.tl_Utility = FindViewById<GridView>(Resource.Id.tl_Utility);
          this.tl_Alarms = FindViewById<GridView>(Resource.Id.tl_Alarms);
          this.tl_Hood = FindViewById<GridView>(Resource.Id.tl_Hood);
          this.tl_Sprink = FindViewById<GridView>(Resource.Id.tl_Sprink);
          this.tl_Pumps = FindViewById<GridView>(Resource.Id.tl_Pumps);
          this.tl_Pipes = FindViewById<GridView>(Resource.Id.tl_Pipes);
          this.tl_Generator = FindViewById<GridView>(Resource.Id.tl_Generator);
          this.tl_others = FindViewById<GridView>(Resource.Id.tl_others);


          btn_salarms = FindViewById<Button>(Resource.Id.btn_salarms);
          btn_sutility = FindViewById<Button>(Resource.Id.btn_sutility);
          btn_shsystem = FindViewById<Button>(Resource.Id.btn_shsystem);
          btn_ssprinkler = FindViewById<Button>(Resource.Id.btn_ssprinkler);
          btn_sfpumps = FindViewById<Button>(Resource.Id.btn_sfpumps);
          btn_sspipes = FindViewById<Button>(Resource.Id.btn_sspipes);
          btn_sgenerators = FindViewById<Button>(Resource.Id.btn_sgenerators);
          btn_sothers = FindViewById<Button>(Resource.Id.btn_sothers);

          btn_menu = FindViewById<Button>(Resource.Id.btn_menu);

          txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
          txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
          txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
          txt_rdbusinessname.SetTextColor(Color.DarkBlue);
          txt_rdstatereg.SetTextColor(Color.DarkBlue);
          txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
          performback_btn = FindViewById<Button>(Resource.Id.performback_btn);



          // This plain text is replaced further down by the underlined HTML version built from
          // StateRegNo.
          txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
          txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
          txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
          // The balance is shown in red, or as an empty string when the record flags TotalBalance
          // as null.
          txt_rdcontact.Text = (true == AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
          txt_rdcontact.SetTextColor(Color.Red);
          StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
          lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
          txt_rdstatereg.SetTextColor(Color.DarkBlue);

          // Example: with RegNo 1234 and no label the text reads "System ID#  1234" underlined;
          // with label "Reg" it reads "Reg 1234" underlined.
          if (string.IsNullOrEmpty(StateRegNo))
          {
            txt_rdstatereg.SetText((Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
          }
          else
          {
            txt_rdstatereg.SetText((Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
          }

          // The colour set here overrides the dark blue set just above, and depends only on the
          // field-usage character read from the repository.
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


          try
          {
            // The start-inspection click is attached once here as a lambda, not in OnResume, so it
            // is never detached on pause like the other buttons.
            btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
            btn_StartIns.Click += ((c, e) =>
            {
              try
              {
                ViewModel.cmdStartInsClicked.Execute();
              }
              catch (Exception ex)
              {
                ViewModel.PageNavagationAlert(ex.Message);
              }
            });
          }
          catch (Exception ex)
          {
            ViewModel.PageNavagationAlert(ex.Message);
          }

          try
          {
            txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
            txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);




            // Dates are written with format MM-dd-yy (two-digit month, day and year separated by
            // dashes), and the field is left empty when the record flags the value as null.
            if (AppGlobal.SelectedRegistrationData.LastInsDttmIsNull == false)
            {
              txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
            }
            else
            {
              txt_RLastdttm.Text = "";
            }

            // The next date prefers NextDueDttm, falls back to NextInsDttm, and is empty only when
            // both are flagged null.
            if (AppGlobal.SelectedRegistrationData.NextDueDttmIsNull == false)
            {
              txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
            }
            else if (AppGlobal.SelectedRegistrationData.NextInsDttmIsNull == false)
            {
              txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
            }
            else
            {
              txt_RNextdttm.Text = "";
            }
          }
          catch (Exception ex)
          {
            ViewModel.PageNavagationAlert(ex.Message);
          }

          AppGlobal.DefaultTab = 3;
        }
        else
        {
          LoginView.DoLogin();
        }


      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    #endregion
    /// <summary>
    /// Runs the same start-inspection command as the lambda attached in OnCreate, with the same
    /// error routing.
    /// </summary>
    void startIns_Click(object c, EventArgs e)
    {
      try
      {
        ViewModel.cmdStartInsClicked.Execute();
      }

      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
      #region add utility
    }

    /// <summary>
    /// Each of the eight add buttons runs its matching add command on the view model; any exception
    /// is passed to PageNavagationAlert rather than thrown out of the click.
    /// </summary>
    void btn_salarms_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddAlarmClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }


    void btn_sutility_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddUtilityClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_shsystem_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddHoodSystemClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_ssprinkler_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddSprinklerClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_sfpumps_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddFirePumpClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_sspipes_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddStandPipeClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_sgenerators_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddGeneratorClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    void btn_sothers_Click(object obj, EventArgs args)
    {
      try
      {
        ViewModel.cmdAddOthersClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    #endregion

    /// <summary>
    /// Only records that the user asked to leave; the actual Finish happens in OnPause.
    /// </summary>
    private void performback_btn_Click(object obj, EventArgs args)
    {
      IsBackCalled = true;
    }

    #region Menu On Click
    void btn_menu_Click(object obj, EventArgs args)
    {
      try
      {
        this.MenuList();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }


    /// <summary>
    /// Builds a new menu dialog each time. It first dismisses whatever the shared dialog field
    /// holds, so only one menu or alert is open at a time.
    /// </summary>
    public void MenuList()
    {
      try
      {
        if (dialog != null)
        {
          dialog.Dismiss();
        }

        dialog = new Dialog(this);
        dialog.SetContentView(Resource.Layout.BelriniaRegistrationLookupList);
        dialog.OnCreatePanelView(Resource.Id.btn_menu);

        //Set Custome TextView As Title
        TextView tv_title = new TextView(this);
        tv_title.Text = " Registration Menu";
        tv_title.SetPadding(10, 5, 0, 5);
        tv_title.TextSize = 22;


        dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.BELRINIAMenuColors);
        dialog.Window.SetTitle(tv_title.Text);
        dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));


        dialog.Window.Attributes.Gravity = GravityFlags.Top | GravityFlags.Right;

        // Width in pixels chosen by AppGlobal.DeviceSize: 9 or above 10 gives 500, 7 gives 250, 6
        // gives 275, 8 gives 350, and any other value (for example 10 or 5) gives 500. The height
        // -2 is WRAP_CONTENT.
        if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
        {
          dialog.Window.SetLayout(500, -2);
        }
        else if (AppGlobal.DeviceSize == 7)
        {
          dialog.Window.SetLayout(250, -2);
        }
        else if (AppGlobal.DeviceSize == 6)
        {
          dialog.Window.SetLayout(275, -2);
        }
        else if (AppGlobal.DeviceSize == 8)
        {
          dialog.Window.SetLayout(350, -2);
        }
        else
        {
          dialog.Window.SetLayout(500, -2);
        }


        GridView ls_PopUp = (GridView)dialog.FindViewById(Resource.Id.gv_BelriniaLookup);



        // The menu entries come from AppGlobal._regTitles, so a tapped position is an index into
        // that same array in OnMenuItemClick.
        BaseAdapter arrayAdapter;
        // Prepare the List content.
        arrayAdapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
        ls_PopUp.Adapter = arrayAdapter;
        // Removing before adding keeps exactly one menu click handler on the grid.
        ls_PopUp.ItemClick -= this.OnMenuItemClick;
        ls_PopUp.ItemClick += this.OnMenuItemClick;
        dialog.Show();

      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }

    }
    /// <summary>
    /// The tapped position indexes AppGlobal._regTitles. Choosing the "Systems" entry, this
    /// screen's own title, only closes the menu; any other entry navigates through a new
    /// RegistrationDtlsViewModel.
    /// </summary>
    protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();

        if (AppGlobal._regTitles[e.Position] != "Systems")
        {
          // A StreetID equal to long.MinValue is treated as having no street ID and takes the
          // navigation path that does not use one.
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
        dialog.Dismiss();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    #endregion

    #region framework api based call

    /// <summary>
    /// Handler for the global registration-status event. It reloads the selected registration from
    /// InsMasterBL using the current JurisID, so SelectedRegistrationData must already be non-null,
    /// and then redraws the header.
    /// </summary>
    void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
    {
      try
      {
        AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
        BindRegistrationDataBasedOnRegID();

      }

      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    /// <summary>
    /// Repeats the header filling done in OnCreate from the reloaded data. StateRegNo and
    /// lblStateRegNo are not read again, so the label text and colour stay as OnCreate found them,
    /// and failures in the outer try are swallowed without an alert.
    /// </summary>
    private void BindRegistrationDataBasedOnRegID()
    {
      try
      {
        if (string.IsNullOrEmpty(StateRegNo))
        {
          txt_rdstatereg.SetText((Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
        }
        else
        {
          txt_rdstatereg.SetText((Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
        }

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
        txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
        txt_rdcontact.Text = (true == AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
        txt_rdcontact.SetTextColor(Color.Red);
        try
        {
          // Looks up the date views again before filling them, so this works from the current
          // layout whether or not the fields were set earlier.
          txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
          txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);


          if (AppGlobal.SelectedRegistrationData.LastInsDttmIsNull == false)
          {
            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
          }
          else
          {
            txt_RLastdttm.Text = "";
          }

          if (AppGlobal.SelectedRegistrationData.NextDueDttmIsNull == false)
          {
            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
          }
          else if (AppGlobal.SelectedRegistrationData.NextInsDttmIsNull == false)
          {
            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
          }
          else
          {
            txt_RNextdttm.Text = "";
          }
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
    #region ViewModel Delegate Events
    /// <summary>
    /// Handler for the view model's load-start event. It replaces any open progress dialog with an
    /// indeterminate one that cannot be dismissed by tapping outside it; Binding dismisses it when
    /// data arrives.
    /// </summary>
    private void ViewModel_evtSystemDtlsstarted()
    {
      try
      {
        if (PrintProgress != null)
        {
          PrintProgress.Dismiss();
        }
        PrintProgress = Android.App.ProgressDialog.Show(this, "  System  ", " loading...", true);
        PrintProgress.SetCanceledOnTouchOutside(false);
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    /// <summary>
    /// Handler for the view model's data-received event; all grid building happens in Binding.
    /// </summary>
    private void ViewModel_evtSystemsDataReceived()
    {
      try
      {
        Binding();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    /// <summary>
    /// Shows ViewModel.NavagationErrorMsg in the shared dialog after closing any progress or other
    /// dialog. Failures here are only logged through ZENDATROLog.Debug and never shown to the user.
    /// </summary>
    private void ViewModel_evtPageNavagationAlert()
    {
      try
      {
        if (PrintProgress != null)
        {
          PrintProgress.Dismiss();
        }

        if (dialog != null)
        {
          dialog.Dismiss();
        }

        dialog = new Dialog(this);

        // Android requires window features to be requested before content is set, so this call
        // must stay ahead of SetContentView.
        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
        dialog.SetContentView(Resource.Layout.BelriniaAlertDialog);
        dialog.SetCanceledOnTouchOutside(false);

        TextView txt = (TextView)dialog.FindViewById(Resource.Id.txt_BelriniaDeleteMessage);
        txt.Text = ViewModel.NavagationErrorMsg;

        LinearLayout ll_BelriniaDelete = (LinearLayout)dialog.FindViewById(Resource.Id.ll_BelriniaDelete);
        LinearLayout ll_BelriniaAlarm = (LinearLayout)dialog.FindViewById(Resource.Id.ll_BelriniaAlarm);

        // The alert layout holds both a delete section and an alarm section; only the alarm
        // section, with its OK button, is shown here.
        ll_BelriniaDelete.Visibility = ViewStates.Gone;
        ll_BelriniaAlarm.Visibility = ViewStates.Visible;

        Button ok = (Button)dialog.FindViewById(Resource.Id.btn_BelriniaAlarmOk);

        // The OK button belongs to the newly built dialog, so each alert gets a single click
        // handler.
        ok.Click += ok_Click;

        dialog.Show();
      }
      catch (Exception ex)
      {
        Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
      }
    }

    #endregion


    #region Bindings

    /// <summary>
    /// Copies the eight lists from the view model and binds each grid inside its own try, so one
    /// failing grid does not stop the others from binding. The progress dialog is dismissed only
    /// after all eight attempts.
    /// </summary>
    public void Binding()
    {
      try
      {
        allInsUtilityList = null;
        allInsAlarmList = null;
        allInsHoodList = null;
        allInsSprinklerList = null;
        allInsFirepumpList = null;
        allInsStandpipeList = null;
        allInsGeneratorList = null;
        allInsOtherList = null;

        allInsUtilityList = ViewModel.allInsUtilityList;
        allInsAlarmList = ViewModel.allInsAlarmList;
        allInsHoodList = ViewModel.allInsHoodList;
        allInsSprinklerList = ViewModel.allInsSprinklerList;
        allInsFirepumpList = ViewModel.allInsFirepumpList;
        allInsStandpipeList = ViewModel.allInsStandpipeList;
        allInsGeneratorList = ViewModel.allInsGeneratorList;
        allInsOtherList = ViewModel.allInsOtherList;
        try
        {
          bindUtilityGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }

        try
        {
          bindAlarmsGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        try
        {
          bindHoodGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        try
        {
          bindSprinklerGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        try
        {
          bindFirePumpsGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        try
        {
          bindStandPipesGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        try
        {
          bindGeneratorGrid();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }

        try
        {
          bindOthersList();
        }
        catch (Exception ex)
        {
          ViewModel.PageNavagationAlert(ex.Message);
        }
        if (PrintProgress != null)
        {
          PrintProgress.Dismiss();
        }
      }

      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    /// <summary>
    /// Rebinds only when the list has rows; a null or empty list leaves whatever adapter the grid
    /// already had. The same pattern repeats for the other seven bind methods.
    /// </summary>
    public void bindUtilityGrid()
    {
      try
      {
        allInsUtilityList = ViewModel.allInsUtilityList;

        if (allInsUtilityList != null && allInsUtilityList.Count > 0)
        {
          objUtility = new Utility(this, allInsUtilityList);
          tl_Utility.Adapter = objUtility;
          tl_Utility.ItemClick -= OnUtility_ListItemClick;
          // Removing before adding keeps exactly one row click handler even when this method runs
          // on every data reload.
          tl_Utility.ItemClick += OnUtility_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    /// <summary>
    /// The position indexes allInsUtilityList, the list this grid's adapter was just built from.
    /// The row's UtilityID becomes the global edit ID before the edit command runs; the other row
    /// handlers follow the same steps with their own ID field and edit command.
    /// </summary>
    protected void OnUtility_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsUtilityList[e.Position].UtilityID;
        ViewModel.cmdEditUtilityClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindAlarmsGrid()
    {
      try
      {
        allInsAlarmList = ViewModel.allInsAlarmList;

        if (allInsAlarmList != null && allInsAlarmList.Count > 0)
        {
          objAlarms = new Alarms(this, allInsAlarmList);
          tl_Alarms.Adapter = objAlarms;
          tl_Alarms.ItemClick -= OnAlarms_ListItemClick;
          tl_Alarms.ItemClick += OnAlarms_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnAlarms_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsAlarmList[e.Position].AlarmID;
        ViewModel.cmdEditAlarmClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindHoodGrid()
    {
      try
      {
        allInsHoodList = ViewModel.allInsHoodList;

        if (allInsHoodList != null && allInsHoodList.Count > 0)
        {
          objHoodSystems = new HoodSystems(this, allInsHoodList);
          tl_Hood.Adapter = objHoodSystems;
          tl_Hood.ItemClick -= OnHood_ListItemClick;
          tl_Hood.ItemClick += OnHood_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnHood_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsHoodList[e.Position].HoodID;
        ViewModel.cmdAEditHoodSystemClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindSprinklerGrid()
    {
      try
      {
        allInsSprinklerList = ViewModel.allInsSprinklerList;

        if (allInsSprinklerList != null && allInsSprinklerList.Count > 0)
        {
          objSprinklers = new Sprinklers(this, allInsSprinklerList);
          tl_Sprink.Adapter = objSprinklers;
          tl_Sprink.ItemClick -= OnSprinkler_ListItemClick;
          tl_Sprink.ItemClick += OnSprinkler_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnSprinkler_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsSprinklerList[e.Position].SprinklerID;
        ViewModel.cmdEditSprinklerClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindFirePumpsGrid()
    {
      try
      {
        allInsFirepumpList = ViewModel.allInsFirepumpList;

        if (allInsFirepumpList != null && allInsFirepumpList.Count > 0)
        {
          objFirepumps = new Firepumps(this, allInsFirepumpList);
          tl_Pumps.Adapter = objFirepumps;
          tl_Pumps.ItemClick -= OnPumps_ListItemClick;
          tl_Pumps.ItemClick += OnPumps_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnPumps_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsFirepumpList[e.Position].FirepumpID;
        ViewModel.cmdEditFirepumpClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindStandPipesGrid()
    {
      try
      {
        allInsStandpipeList = ViewModel.allInsStandpipeList;

        if (allInsStandpipeList != null && allInsStandpipeList.Count > 0)
        {
          objStandPipes = new StandPipes(this, allInsStandpipeList);
          tl_Pipes.Adapter = objStandPipes;
          tl_Pipes.ItemClick -= OnPipes_ListItemClick;
          tl_Pipes.ItemClick += OnPipes_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnPipes_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsStandpipeList[e.Position].StandpipeID;
        ViewModel.cmdEditStandpipeClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    public void bindGeneratorGrid()
    {
      try
      {
        allInsGeneratorList = ViewModel.allInsGeneratorList;

        if (allInsGeneratorList != null && allInsGeneratorList.Count > 0)
        {
          objGenerators = new Generators(this, allInsGeneratorList);
          tl_Generator.Adapter = objGenerators;
          tl_Generator.ItemClick -= OnGenerator_ListItemClick;
          tl_Generator.ItemClick += OnGenerator_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    protected void OnGenerator_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsGeneratorList[e.Position].GeneratorID;
        ViewModel.cmdEditGeneratorClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    private void bindOthersList()
    {
      try
      {
        allInsOtherList = ViewModel.allInsOtherList;
        if (allInsOtherList != null && allInsOtherList.Count > 0)
        {
          objOthersAdaptor = new OthersAdaptor(this, allInsOtherList);
          tl_others.Adapter = objOthersAdaptor;
          tl_others.ItemClick -= Onothers_ListItemClick;
          tl_others.ItemClick += Onothers_ListItemClick;
        }
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }
    /// <summary>
    /// Sets the edit flag and the row's OtherID, then runs cmdAddOthersClicked.
    /// </summary>
    protected void Onothers_ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
      try
      {
        AppGlobal.IsEditSystem = true;
        AppGlobal.EditSystemID = allInsOtherList[e.Position].OtherID;
        ViewModel.cmdAddOthersClicked.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    /// <summary>
    /// Closes whichever dialog the shared field currently holds, which is the alert whose OK was
    /// tapped.
    /// </summary>
    void ok_Click(object c, EventArgs e)
    {
      dialog.Dismiss();
    }
    #endregion

    #region OnBackPressed

    /// <summary>
    /// The base call runs first, then the flag is set so the following OnPause calls Finish, and a
    /// new RegistrationDtlsViewModel runs its back command.
    /// </summary>
    public override void OnBackPressed()
    {
      base.OnBackPressed();
      try
      {
        IsBackCalled = true;
        RegistrationDtlsViewModel objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
        objRegistrationDtlsViewModel.cmdBack.Execute();
      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    #endregion

    #region Field Declaration

    private TextView txt_utility, txt_Alarms, txt_Hood, txt_Sprink, txt_Pumps, txt_Pipes, txt_Generator, txt_Other;

    /// <summary>
    /// Grid views for the eight system types, looked up in OnCreate and given new adapters by the
    /// bind methods.
    /// </summary>
    private GridView tl_Utility, tl_Alarms, tl_Hood, tl_Sprink, tl_Pumps, tl_Pipes, tl_Generator, tl_others;

    /// <summary>
    /// Adapter instances, each replaced with a new one whenever its list is rebound with rows.
    /// </summary>
    Utility objUtility;
    Alarms objAlarms;
    HoodSystems objHoodSystems;
    Sprinklers objSprinklers;
    Firepumps objFirepumps;
    StandPipes objStandPipes;
    Generators objGenerators;
    OthersAdaptor objOthersAdaptor;

    /// <summary>
    /// Single dialog slot shared by the menu and the alert; each opener dismisses the previous
    /// occupant before replacing it.
    /// </summary>
    Android.App.Dialog dialog;


    Button btn_salarms, btn_sutility, btn_shsystem, btn_ssprinkler, btn_sfpumps, btn_sspipes, btn_sgenerators, btn_sothers;
    /// <summary>
    /// Set by either back path and read in OnPause to decide whether to finish the activity.
    /// </summary>
    bool IsBackCalled;

    #endregion
    #region Overridable Methods

    /// <summary>
    /// Sets the systems layout, whose view IDs OnCreate and the bind methods look up.
    /// </summary>
    protected override void OnViewModelSet()
    {
      try
      {
        SetContentView(Resource.Layout.BelriniaSystemsView);


      }
      catch (Exception ex)
      {
        ViewModel.PageNavagationAlert(ex.Message);
      }
    }

    #endregion

  }
}
