/*
 * Shows the details of the registration held in AppGlobal.SelectedRegistrationData and lets the
 * user start an inspection or go back. OnCreate looks up the views and fills them from that shared
 * object. It also reads the state registration caption and its usage code from
 * AppGlobal.AllRepositoryList into two fields. If no registration is selected, it calls
 * LoginView.DoLogin instead. While the activity is in the foreground it listens to the back button
 * and to the global registration-status event; that event reloads the registration through
 * InsMasterBL and redraws the fields using the caption stored at creation. A back press or
 * back-button tap sets a flag that makes OnPause finish the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.BL;
using RemoteInspection.VM;
using System;
using Android.Text;
using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden when the screen opens, and the window pans instead of
    /// resizing when the keyboard appears.
    /// </summary>
    [Activity(Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Label = "View_Details")]
    public class RegistrationDtls : BaseView<RegistrationDtlsViewModel>
    {

        /// <summary>
        /// These are assigned in OnCreate. txt_RLastdttm and txt_RNextdttm are looked up again each
        /// time the dates are bound.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg,
             txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, 
            txt_rdcontact;
        TabHost.TabSpec spec;
        /// <summary>
        /// Set by the back button or the hardware Back key. OnPause reads it to decide whether to
        /// finish the activity.
        /// </summary>
        bool IsBackCalled = false;
        Button performback_btn;

        /// <summary>
        /// Sets the layout. The FindViewById calls in OnCreate run after base.OnCreate and depend
        /// on this content view already being in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.view_registrationdtls);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handlers are attached here and removed in OnPause. They exist only while the activity is
        /// in the foreground, and each resume after a pause attaches them once again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                performback_btn.Click += performback_btn_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs when the global registration-status event fires. It fetches the registration for
        /// AppGlobal.SelectedRegistration again, replaces the shared
        /// AppGlobal.SelectedRegistrationData and rebinds the screen from it.
        /// </summary>
        void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                // The JurisID argument is read from the old object before the assignment replaces
                // it, so the jurisdiction carries over to the reloaded data.
                AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Repeats the binding done in OnCreate against the reloaded data. It reuses StateRegNo and
        /// lblStateRegNo captured at creation instead of reading the repository again.
        /// </summary>
        void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                // With RegNo 42, an empty caption gives underlined "System ID#  42" (two spaces),
                // and a caption "Reg" gives underlined "Reg 42".
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                // Usage code colours: 'M' is red, 'Y' black, 'N' silver, and any other character
                // dark blue.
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
                // The three parts are always joined with ", ", even when one is empty. Location
                // "L", City "C" and State "S" give "L, C, S".
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // The balance is shown in red and left blank when the data flags it as null.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);
                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    // Dates use the MM-dd-yy pattern. The next date prefers NextDueDttm, falls
                    // back to NextInsDttm, and is blank when both are flagged null.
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
                catch
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Detaches both handlers added in OnResume so the shared AppGlobal status object stops
        /// calling into a paused activity. The activity is finished only when the back flag has
        /// been set.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (spec != null)
                {
                    spec.Dispose();
                    spec = null;
                }
                if (performback_btn != null)
                {
                    performback_btn.Click -= performback_btn_Click;
                }
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                // Once Back has been requested, the activity is finished as soon as it pauses, so
                // it is not left behind on the back stack.
                if (IsBackCalled == true)
                {
                    Finish();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binding happens only when a registration is selected. Without one, the user is sent to
        /// LoginView.DoLogin and no views are looked up.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {

                    // An Orientation of 1 forces sensor landscape and 0 forces sensor portrait.
                    // Any other value leaves the default orientation in place.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                    txt_rdstatereg.SetTextColor(Color.DarkBlue);

                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);

                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);

                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);
                    // The caption and the usage code come from the same repository key. They are
                    // kept in fields so BindRegistrationDataBasedOnRegID can reuse them after a
                    // reload.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    txt_rdstatereg.SetTextColor(Color.DarkBlue);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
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
                    try
                    {
                        Button btn_StartInspection = FindViewById<Button>(Resource.Id.btn_StartInspection);
                        // The start-inspection tap runs the view model's cmdStartIns. This handler
                        // is attached once at creation, unlike the back button, which is attached
                        // on every resume.
                        btn_StartInspection.Click += (c, e) =>
                        {
                            try
                            {
                                ViewModel.cmdStartIns.Execute();
                            }
                            catch
                            {
                            }
                        };
                    }
                    catch
                    {
                    }

                    try
                    {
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
                    catch
                    {
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch
            {
            }
        }

        string StateRegNo = string.Empty;
        char lblStateRegNo;

        /// <summary>
        /// Only records the tap. The activity is finished later, in OnPause.
        /// </summary>
        void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// On the Back key, sets the flag, runs the view model's cmdBack and returns true so the
        /// system's default Back handling does not also run. Other keys go to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

    }
}
