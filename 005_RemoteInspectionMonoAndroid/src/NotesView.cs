/*
 * Shows the header of the registration in the global selection and loads its notes through the
 * view model, and lets the user pick a code from a lookup dialog, set a note date and time, and
 * mark the note critical. OnCreate binds the header from the global registration data and wires
 * the start, lookup and date buttons. OnResume subscribes to the view-model events, the
 * registration-status event and the back, menu and checkbox clicks, then requests the notes when a
 * network is found. OnPause removes each of those subscriptions and finishes the activity once
 * back was requested. The field dialog is shared by the menu, error and lookup dialogs, so opening
 * one replaces the reference to another.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Content.PM;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
using Android.Net;

namespace RemoteInspection.MonoAndroid
{
	/// <summary>
	/// The window pans instead of resizing when the keyboard opens, and the keyboard starts hidden.
	/// </summary>
	[Activity (Label = "NotesView", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan|SoftInput.StateAlwaysHidden)]			
	public class NotesView : BaseView<NotesViewModel>
	{
		TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
		Button btn_StartIns, performback_btn, btn_menu;
		/// <summary>
		/// Single-character usage flag for the ID label: 'M' gives red, 'Y' black, 'N' silver, and
		/// any other value dark blue.
		/// </summary>
		char lblStateRegNo;
		/// <summary>
		/// Prefix for the ID label. When it is empty, the label falls back to "System ID#".
		/// </summary>
		string StateRegNo = string.Empty;
		RegistrationDtlsViewModel objRegistrationDtlsViewModel;
		CheckBox chk_Critical;
		/// <summary>
		/// OnCreateDialog answers only this id, with a DatePickerDialog, and returns null for any
		/// other id.
		/// </summary>
		const int DATE_DIALOG_ID = 0;
		Button btn_date, btn_lookup;
		/// <summary>
		/// Timestamp for the note. The default DateTime.MinValue is skipped by UpdateDateDisplay,
		/// so it never reaches the view model.
		/// </summary>
		DateTime date;
		Dialog dialog;
		TxtDtlList objTxtDtlList;
		/// <summary>
		/// NotesCodedList holds the full lookup list and bindcodelist the filtered subset. Which
		/// one the grid shows decides which click handler reads the clicked position.
		/// </summary>
		CodedList NotesCodedList, bindcodelist;
		short Index = 1;
		/// <summary>
		/// In CodedList, 2 shows the extra lookup rows and 1 hides them. Any other value, including
		/// the default 0, leaves the inflated layout as it is.
		/// </summary>
		int CodeType;
		ProgressDialog ObjProgressDialog;
		ListView Grid;
		EditText et_ncurrendate;
		/// <summary>
		/// IsBackCalled makes OnPause finish the activity. It is set by the back button and by
		/// OnBackPressed.
		/// </summary>
		bool buttonclick, IsBackCalled;
		Button btn_Dateok, btn_Datecancel, button4;
		DatePicker datePicker1;
		TimePicker timePicker1;
		/// <summary>
		/// ShowDateTimeDialog dismisses the dialog held here before it builds a new one, so only
		/// one date/time dialog is open at a time.
		/// </summary>
		Dialog datetimedialog;
		protected override void OnViewModelSet ()
		{
			// A failure to inflate the layout is reported through the view model and not thrown,
			// so OnCreate still runs and its view lookups then fail inside their own try blocks.
			try {
				SetContentView (Resource.Layout.NotesView);
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			try {
				// Everything below needs a logged-on user. Without one the activity only starts
				// the login flow.
				if (AppGlobal.objCurLogOn != null) {
					
					try {
						// 1 forces portrait and 0 forces landscape. Any other value keeps the
						// system default.
						if (AppGlobal.Orientation == 1) {
							RequestedOrientation = ScreenOrientation.Portrait;
						} else if (AppGlobal.Orientation == 0) {
							RequestedOrientation = ScreenOrientation.Landscape;
						}
					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI (ex.Message);
					}


					try {
						btn_lookup = FindViewById<Button> (Resource.Id.btn_lookup);
						btn_date = FindViewById<Button> (Resource.Id.btn_date);
						dialog = new Dialog (this);
						Grid = FindViewById<ListView> (Resource.Id.nGrid);
						et_ncurrendate = FindViewById<EditText> (Resource.Id.et_ncurrendate);
						btn_menu = FindViewById <Button> (Resource.Id.btn_menu);
						txt_rdbusinessname = FindViewById<TextView> (Resource.Id.txt_rdbusinessname);
						txt_rdlocation = FindViewById<TextView> (Resource.Id.txt_rdlocation);
						txt_rdstatereg = FindViewById<TextView> (Resource.Id.txt_rdstatereg);
						txt_rdbusinessname.SetTextColor (Android.Graphics.Color.DarkBlue);
						txt_rdstatereg.SetTextColor (Android.Graphics.Color.DarkBlue);
						txt_rdcontact = FindViewById<TextView> (Resource.Id.txt_rdcontact);

						performback_btn = FindViewById <Button> (Resource.Id.performback_btn);
						chk_Critical = FindViewById<CheckBox> (Resource.Id.chk_Critical);
						// This plain text is replaced just below by an underlined HTML version.
						// For example, an empty prefix and RegNo 42 give an underlined "System ID#
						// 42" with two spaces.
						txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo;
						txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
						txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

						// The balance is shown in red, and it is blank when the data marks it as
						// null.
						txt_rdcontact.Text = ((AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
						txt_rdcontact.SetTextColor (Android.Graphics.Color.Red);

						// The label prefix and its usage flag are read once here and cached.
						// BindRegistrationDataBasedOnRegID reuses the cached values and does not
						// read them again.
						StateRegNo = AppGlobal.AllRepositoryList.GetValue (7410002);
						lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage (7410002);
						txt_rdstatereg.SetTextColor (Android.Graphics.Color.DarkBlue);

						if (String.IsNullOrEmpty(StateRegNo)) {
							txt_rdstatereg.SetText (Android.Text.Html.FromHtml ("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);
						} else {
							txt_rdstatereg.SetText (Android.Text.Html.FromHtml ("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);						
						}
						if (lblStateRegNo == 'M') {
							txt_rdstatereg.SetTextColor (Android.Graphics.Color.Red);
						} else if (lblStateRegNo == 'Y') {
							txt_rdstatereg.SetTextColor (Android.Graphics.Color.Black);
						} else if (lblStateRegNo == 'N') {
							txt_rdstatereg.SetTextColor (Android.Graphics.Color.Silver);
						} else {
							txt_rdstatereg.SetTextColor (Android.Graphics.Color.DarkBlue);
						}

						// This block has its own try, so a failure to wire the start button is
						// reported and the date and lookup binding below still runs.
						try {
							btn_StartIns = FindViewById<Button> (Resource.Id.btn_StartIns);
							btn_StartIns.Click += ((sender, e) => {
								try {
									ViewModel.cmdStartInsClicked.Execute ();
								} catch (Exception ex) {
									ViewModel.NotifyErrorToUI (ex.Message);
								}

							});
						} catch (Exception ex) {
							ViewModel.NotifyErrorToUI (ex.Message);
						}

						// Errors in this date block are swallowed without any notification, unlike
						// the other blocks, and the two fields keep whatever text they had.
						try {
							txt_RLastdttm = FindViewById<TextView> (Resource.Id.txt_RLastdttm);
							txt_RNextdttm = FindViewById<TextView> (Resource.Id.txt_RNextdttm);
							// Dates are shown as two-digit month, day and year separated by
							// dashes, with no time part.
							if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull) {
								txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString ("MM-dd-yy");
							} else {
								txt_RLastdttm.Text = "";
							}
							// The next date prefers NextDueDttm, falls back to NextInsDttm, and is
							// blank when both are null.
							if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull) {
								txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString ("MM-dd-yy");
							} else if (!VM.AppGlobal.SelectedRegistrationData.NextInsDttmIsNull) {
								txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString ("MM-dd-yy");
							} else {
								txt_RNextdttm.Text = "";
							}

						} catch {
						}
						// The note timestamp defaults to the current time. UpdateDateDisplay
						// writes the same text again and also pushes it into
						// ViewModel.UpdatedDttm.
						date = DateTime.Now;
						et_ncurrendate.Text = date.ToString ("MM-dd-yy HH:mm:ss");
						UpdateDateDisplay ();
						// The view model's code selection is seeded from the global defaults and
						// the logged-on user's PFID. A pick in the lookup dialog overwrites all
						// three values.
						ViewModel.PFCode = AppGlobal.PFCode;
						ViewModel.PFDesc = AppGlobal.PFName;
						ViewModel.PFID = AppGlobal.objCurLogOn.PFID;
						btn_lookup.Click += ((sender, e) => {
							try {
								buttonclick = true;
								// The list this command loads comes back through
								// evtNotifyCodedList, which is handled only while OnResume's
								// subscription is active, and ends in CodedList().
								ViewModel.CodedValue = "110";
								ViewModel.cmdGetCodedList.Execute ();
							} catch (Exception ex) {
								ViewModel.NotifyErrorToUI (ex.Message);
							}

						});

					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI (ex.Message);
					}

					// This handler is attached outside the inner try, so it is wired even if the
					// header binding above throws after btn_date was found.
					btn_date.Click += ((sender, e) => {
						ShowDateTimeDialog();
					});

				} else {
					LoginView.DoLogin ();
				}
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}

		}

		private void ShowDateTimeDialog ()
		{
			try {
				if (datetimedialog != null) {
					datetimedialog.Dismiss ();
				}

				// A fresh dialog is built on every call, so the pickers always start at the
				// current date and time.
				datetimedialog = new Dialog (this);
				// Android requires RequestFeature before SetContentView, so this call must stay
				// ahead of the layout call.
				datetimedialog.Window.RequestFeature (WindowFeatures.NoTitle);
				datetimedialog.Window.SetSoftInputMode (SoftInput.StateHidden);
				datetimedialog.Window.SetGravity (GravityFlags.Center);
				datetimedialog.SetCanceledOnTouchOutside (false);
				datetimedialog.SetContentView (Resource.Layout.DatePicker);
				// The width is in pixels and depends on the device: size 7 in landscape gets 550,
				// size 6 gets 575, and everything else wraps its content.
				if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0) {
					datetimedialog.Window.SetLayout (550, ViewGroup.LayoutParams.WrapContent);                    
				} else if (AppGlobal.DeviceSize == 6) {
					datetimedialog.Window.SetLayout (575, ViewGroup.LayoutParams.WrapContent);
				} else {
					datetimedialog.Window.SetLayout (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				}
				button4 = (Button)datetimedialog.FindViewById (Resource.Id.button4);
				datePicker1 = (DatePicker)datetimedialog.FindViewById (Resource.Id.datePicker1);
				timePicker1 = (TimePicker)datetimedialog.FindViewById (Resource.Id.timePicker1);
				// DatePicker months are zero-based, so March is passed as 2. The OK handler adds 1
				// back when it builds the DateTime.
				datePicker1.UpdateDate (System.DateTime.Now.Year, System.DateTime.Now.Month - 1, System.DateTime.Now.Day);
				// The 24-hour view lets CurrentHour (0 to 23) go straight into the DateTime hour
				// with no AM/PM conversion.
				timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
				timePicker1.CurrentHour = Java.Lang.Integer.ValueOf (System.DateTime.Now.Hour);
				timePicker1.CurrentMinute = Java.Lang.Integer.ValueOf (System.DateTime.Now.Minute);
				btn_Dateok=(Button)datetimedialog.FindViewById(Resource.Id.btn_Dateok);
				btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);
				btn_Dateok.Click += ((sender, e) => {
					try {
						// Seconds are forced to zero. If the constructor throws, the error is
						// reported and the dialog stays open.
						date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, timePicker1.CurrentHour.IntValue (), timePicker1.CurrentMinute.IntValue (), 00);
						UpdateDateDisplay();
						datetimedialog.Dismiss();
					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI(ex.Message);
					}

				});
				btn_Datecancel.Click += ((sender, e) => {
					try {
						datetimedialog.Dismiss();
					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI(ex.Message);
					}

				});

				datetimedialog.Show();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			try {
				// Both dialogs are created again on each resume because OnPause dismisses them and
				// sets them to null.
				ObjProgressDialog = new ProgressDialog (this);
				dialog = new Dialog (this);
				// The web-service events are set up before any command runs. OnPause removes them
				// with RemoveWSEvents.
				ViewModel.InitializeWSEvents ();

				// Each subscription here is removed in OnPause. The two lists must stay paired, or
				// handlers pile up and fire once per extra resume.
				ViewModel.evtNotesErrorReceived += ViewModel_evtNotesErrorReceived;
				ViewModel.evtLoadingNotesStarted += ViewModel_evtLoadingNotesStarted;
				ViewModel.evtLoadingNotesFinished += ViewModel_evtLoadingNotesFinished;
				ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;

				performback_btn.Click += performback_btn_Click;
				btn_menu.Click += btn_menu_Click;
				chk_Critical.Click += chk_Critical_Click;

				AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

				// The result is stored globally. Without a network the error is shown and the
				// notes are not requested.
				AppGlobal.IsNetworkReachable = DetectNetwork();
				if (AppGlobal.IsNetworkReachable) {
					ViewModel.cmdGetNotesList.Execute ();
				} else {
					ViewModel.NotifyErrorToUI ("Network not reachable !");
				}
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}

		}

		protected override void OnPause ()
		{
			base.OnPause ();
			try {
				// Open dialogs are dismissed before the activity leaves the foreground, and then
				// set to null so OnResume builds new ones.
				if (dialog != null) {
					dialog.Dismiss ();
					dialog = null;
				}

				if (ObjProgressDialog != null) {
					ObjProgressDialog.Dismiss ();
					ObjProgressDialog = null;
				}
				ViewModel.evtNotesErrorReceived -= ViewModel_evtNotesErrorReceived;
				ViewModel.evtLoadingNotesStarted -= ViewModel_evtLoadingNotesStarted;
				ViewModel.evtLoadingNotesFinished -= ViewModel_evtLoadingNotesFinished;
				ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
				performback_btn.Click -= performback_btn_Click;
				btn_menu.Click -= btn_menu_Click;
				chk_Critical.Click -= chk_Critical_Click;
				AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

				ViewModel.RemoveWSEvents ();
				// The activity finishes only after back was requested. An ordinary pause, such as
				// switching apps, keeps it alive.
				if (IsBackCalled) {
					Finish ();
				}
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		void chk_Critical_Click (object sender, EventArgs args)
		{
			try {
				if (chk_Critical.Checked) {
					// Checked sends 1 to the view model and unchecked sends 0.
					ViewModel.CriticalFlag = 1;
				} else {
					ViewModel.CriticalFlag = 0;
				}
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}
		void performback_btn_Click (object obj, EventArgs args)
		{
			// The button only sets the flag. The activity closes on the next OnPause.
			IsBackCalled = true;
		}


		void btn_menu_Click (object obj, EventArgs args)
		{
			try {
				MenuList ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		/// <summary>
		/// Opens the registration menu as a dialog anchored top-right, listing the global
		/// registration titles.
		/// </summary>
		public void MenuList ()
		{
			try {
				// Any dialog already in the shared field is dismissed first, so only one of these
				// dialogs is showing.
				if (dialog != null) {
					dialog.Dismiss ();
				}

				dialog = new Dialog (this);
				dialog.SetContentView (Resource.Layout.grid_layout);
				dialog.OnCreatePanelView (Resource.Id.btn_menu);
				TextView txt = new TextView (this);
				txt.Text = " Registration Menu";
				txt.SetPadding (10, 5, 0, 5);
				txt.TextSize = 22f;
				dialog.Window.SetBackgroundDrawableResource (Resource.Drawable.radialgradient);
				dialog.Window.SetTitle (txt.Text);
				dialog.Window.SetTitleColor (Android.Graphics.Color.ParseColor ("#FFFFFF"));
				dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;
				// The width in pixels depends on DeviceSize: 9 or above 10 gets 500, 7 gets 250, 6
				// gets 275 and 8 gets 350. Other values, such as 10, fall to the last branch and
				// also get 500.
				if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9) {
					dialog.Window.SetLayout (500, ViewGroup.LayoutParams.WrapContent);
				} else if (AppGlobal.DeviceSize == 7) {
					dialog.Window.SetLayout (250, ViewGroup.LayoutParams.WrapContent);
				} else if (AppGlobal.DeviceSize == 6) {
					dialog.Window.SetLayout (275, ViewGroup.LayoutParams.WrapContent);
				} else if (AppGlobal.DeviceSize == 8) {
					dialog.Window.SetLayout (350, ViewGroup.LayoutParams.WrapContent);
				} else {
					dialog.Window.SetLayout (500, ViewGroup.LayoutParams.WrapContent);
				}
				GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.menugrid1);
				custGrid.Adapter = new MenuLookupAdapter (this, VM.AppGlobal._regTitles, 1);
				// Removing the handler before adding it keeps exactly one click subscription on
				// the grid.
				custGrid.ItemClick -= OnMenuItemClick;
				custGrid.ItemClick += OnMenuItemClick;
				dialog.Show ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		protected void OnMenuItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
				// Picking "Notes" only closes the menu, because this screen already shows notes.
				// Every other title navigates through a new RegistrationDtlsViewModel.
				if (AppGlobal._regTitles[e.Position] != "Notes") {
                    // A StreetID equal to Int64.MinValue counts as absent, as does missing
                    // registration data, and either case takes the navigation without a street ID.
                    if (AppGlobal.SelectedRegistrationData != null && !AppGlobal.SelectedRegistrationData.StreetID.Equals(Int64.MinValue))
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
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate ()
		{
			try {
				// When the registration status changes, the current registration is reloaded for
				// its jurisdiction before the header is bound again.
				AppGlobal.SelectedRegistrationData = new InsMasterBL ().GetRegData (AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
				BindRegistrationDataBasedOnRegID();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		/// <summary>
		/// Repeats OnCreate's header binding for the reloaded registration, using the prefix and
		/// flag cached in OnCreate.
		/// </summary>
		private void BindRegistrationDataBasedOnRegID() {
			try
			{
				if (String.IsNullOrEmpty(StateRegNo))
				{
					txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);
				}
				else
				{
					txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);
				}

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

				txt_rdcontact.Text = ((AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance);
				txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

				try
				{
					txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
					txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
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
				catch (Exception ex)
				{
					ViewModel.NotifyErrorToUI(ex.Message);
				}

			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex.Message);
			}
		}

		public override void OnBackPressed ()
		{
			// The base call runs first. The flag set next is what makes the following OnPause
			// finish the activity.
			base.OnBackPressed ();
			try {
                IsBackCalled = true;
				ViewModel.cmdBack.Execute ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}
		/// <summary>
		/// Runs when the view model reports that the lookup list is ready, and opens the lookup
		/// dialog.
		/// </summary>
		void ViewModel_evtNotifyCodedList ()
		{
			try {
				CodedList ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		void ViewModel_evtLoadingNotesFinished ()
		{
			try {
				if (ObjProgressDialog != null) {
					ObjProgressDialog.Dismiss ();
				}
				// After a load the pending comment is cleared, so the next note starts empty.
				ViewModel.Comment = "";
				objTxtDtlList = null;
				objTxtDtlList = ViewModel.objTxtDtlList;
				// The grid turns gray when notes exist and white when there are none.
				if (objTxtDtlList != null && objTxtDtlList.Count > 0) {
					Grid.SetBackgroundColor (Android.Graphics.Color.Gray);
				} else {
					Grid.SetBackgroundColor (Android.Graphics.Color.White);
				}
				// The adapter is replaced only when there are notes, so an empty result leaves the
				// old rows bound.
				if (objTxtDtlList != null && objTxtDtlList.Count > 0) {
					Grid.Adapter = new NotesAdapter (this, objTxtDtlList);
				}
				// The note timestamp is reset to the current time after each load.
				date = DateTime.Now;
				et_ncurrendate.Text = date.ToString ("MM-dd-yy HH:mm:ss");

				UpdateDateDisplay();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		void ViewModel_evtLoadingNotesStarted ()
		{
			try {
				// Any progress dialog already open is closed before a new indeterminate one is
				// shown, so only one is ever visible.
				if (ObjProgressDialog != null) {
					ObjProgressDialog.Dismiss ();
				}
				ObjProgressDialog = ProgressDialog.Show (this, "  Notes  ", "loading...", true);
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}

		}

		void ViewModel_evtNotesErrorReceived ()
		{
			try {
				// The error stops the loading indicator and replaces any open dialog in the shared
				// field.
				if (ObjProgressDialog != null) {
					ObjProgressDialog.Dismiss ();
				}
				if (dialog != null) {
					dialog.Dismiss ();
				}
				dialog = new Dialog (this);
				dialog.Window.RequestFeature (WindowFeatures.NoTitle);
				dialog.SetContentView (Resource.Layout.Custome_Alert);
				dialog.SetCanceledOnTouchOutside (false);
				TextView msgtxt = (TextView)dialog.FindViewById (Resource.Id.textView2);
				msgtxt.Text = ViewModel.ErrorMessage;
				LinearLayout btnyes = (LinearLayout)dialog.FindViewById (Resource.Id.lay_presenewins);
				LinearLayout btnno = (LinearLayout)dialog.FindViewById (Resource.Id.lay_presenewno);
				// The yes/no row is hidden, leaving only the OK button to close the message.
				btnyes.Visibility = ViewStates.Gone;
				btnno.Visibility = ViewStates.Visible;
				Button btnok = (Button)dialog.FindViewById (Resource.Id.btnok);
				btnok.Click += ((sender, args) => {
					dialog.Dismiss ();
				});
				dialog.Show ();
			} catch (Exception) {

			}
		}

		/// <summary>
		/// Builds the lookup dialog from the list in the view model. The grid starts with the full
		/// list and OnCodedListItemClick.
		/// </summary>
		public void CodedList ()
		{
			try {
				NotesCodedList = null;
				NotesCodedList = ViewModel.CodedList;
				dialog = new Dialog (this);
				dialog.SetContentView (Resource.Layout.Lookup);
				dialog.Window.SetBackgroundDrawableResource (Resource.Drawable.booknow_beige_layout);
				dialog.SetTitle ("Coded Details");
				// Devices above size 10 get a fixed 1000 by 1200 pixel dialog. Smaller devices
				// wrap the content.
				if (VM.AppGlobal.DeviceSize > 10) {
					dialog.Window.SetLayout (1000, 1200);
				} else {
					dialog.Window.SetLayout (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				}
				var custtxt_codevalue = dialog.FindViewById<EditText> (Resource.Id.custtxt_codevalue);
				var custtxt_codedesc = dialog.FindViewById<EditText> (Resource.Id.custtxt_codedesc);
				// Type 2 shows the extra rows and type 1 hides them.
				if (CodeType == 2) {
					dialog.FindViewById<LinearLayout> (Resource.Id.lay_pfcodevalue).Visibility = ViewStates.Visible;
					dialog.FindViewById<LinearLayout> (Resource.Id.pfCodeLine).Visibility = ViewStates.Visible;
					dialog.FindViewById<TextView> (Resource.Id.carriertxt_traceid).Visibility = ViewStates.Visible;
					dialog.FindViewById<LinearLayout> (Resource.Id.lay_drpfsearchdesc).Visibility = ViewStates.Visible;
				}
				if (CodeType == 1) {
					dialog.FindViewById<LinearLayout> (Resource.Id.lay_pfcodevalue).Visibility = ViewStates.Gone;
					dialog.FindViewById<LinearLayout> (Resource.Id.pfCodeLine).Visibility = ViewStates.Gone;
					dialog.FindViewById<TextView> (Resource.Id.carriertxt_traceid).Visibility = ViewStates.Gone;
					dialog.FindViewById<LinearLayout> (Resource.Id.lay_drpfsearchdesc).Visibility = ViewStates.Gone;
				}

				dialog.Window.SetSoftInputMode (SoftInput.AdjustPan);
				// An empty or missing list leaves the grid without an adapter or click handler.
				if (NotesCodedList != null && NotesCodedList.Count > 0) {
					GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.gridview1);
					custGrid.Adapter = new LookupControl (this, NotesCodedList, 2);
					custGrid.ItemClick -= OnCodedListItemClick;
					custGrid.ItemClick += OnCodedListItemClick;
				}
				// Filters by code value with a case-sensitive substring match. Typing "1" keeps,
				// for example, "110" and "21". Matches are copied into new items with Custom1 set
				// to the CodeID text.
				custtxt_codevalue.TextChanged += ((sender, e) => {
					try {
						bindcodelist = new CodedList ();
						if (!string.IsNullOrEmpty (custtxt_codevalue.Text)) {
							if (NotesCodedList != null && NotesCodedList.Count > 0) {
								Coded objcoded = null;
								for (int i = 0; i < NotesCodedList.Count; i++) {
									objcoded = new Coded ();
									if (!string.IsNullOrEmpty (NotesCodedList[i].CodeValue) && NotesCodedList[i].CodeValue.Contains (custtxt_codevalue.Text)) {
										objcoded.CodeID = NotesCodedList[i].CodeID;
										objcoded.CodeValue = NotesCodedList[i].CodeValue;
										objcoded.Description = NotesCodedList[i].Description;
										objcoded.Custom1 = NotesCodedList[i].CodeID.ToString ();
										bindcodelist.Add (objcoded);
									}

								}
								// When nothing matches, the grid keeps its previous rows and
								// handler. When there are matches, the handler switches because
								// positions now index bindcodelist.
								if (bindcodelist != null && bindcodelist.Count > 0) {
									GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.gridview1);
									custGrid.Adapter = new LookupControl (this, bindcodelist, 2);
									custGrid.ItemClick -= OnCodedListItemClick;
									custGrid.ItemClick -= Gv_PfDetails_ItemClick;
									custGrid.ItemClick += Gv_PfDetails_ItemClick;
								}
							}
						} else {
							// Clearing the text restores the full list and the handler that
							// indexes NotesCodedList.
							GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.gridview1);
							custGrid.Adapter = new LookupControl (this, NotesCodedList, 2);
							custGrid.ItemClick -= Gv_PfDetails_ItemClick;
							custGrid.ItemClick -= OnCodedListItemClick;
							custGrid.ItemClick += OnCodedListItemClick;
						}

					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI (ex.Message);
					}

				});
				// Filters by description case-insensitively, since both sides are uppercased, so
				// "gas" matches "Gas Leak".
				custtxt_codedesc.TextChanged += ((sender, e) => {
					try {
						bindcodelist = new CodedList ();
						if (!string.IsNullOrEmpty (custtxt_codedesc.Text)) {
							if (NotesCodedList != null && NotesCodedList.Count > 0) {
								Coded objcoded = null;
								for (int i = 0; i < NotesCodedList.Count; i++) {
									objcoded = new Coded ();
									if (!string.IsNullOrEmpty (NotesCodedList[i].Description) && NotesCodedList[i].Description.ToUpper ().Contains (custtxt_codedesc.Text.ToUpper ())) {
										objcoded.CodeID = NotesCodedList[i].CodeID;
										objcoded.CodeValue = NotesCodedList[i].CodeValue;
										objcoded.Description = NotesCodedList[i].Description;
										objcoded.Custom1 = NotesCodedList[i].CodeID.ToString ();
										bindcodelist.Add (objcoded);
									}

								}
								if (bindcodelist != null && bindcodelist.Count > 0) {
									GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.gridview1);
									custGrid.Adapter = new LookupControl (this, bindcodelist, 2);
									custGrid.ItemClick -= OnCodedListItemClick;
									custGrid.ItemClick -= Gv_PfDetails_ItemClick;
									custGrid.ItemClick += Gv_PfDetails_ItemClick;
								}
							}
						} else {
							GridView custGrid = (GridView)dialog.FindViewById (Resource.Id.gridview1);
							custGrid.Adapter = new LookupControl (this, NotesCodedList, 2);
							custGrid.ItemClick -= Gv_PfDetails_ItemClick;
							custGrid.ItemClick -= OnCodedListItemClick;
							custGrid.ItemClick += OnCodedListItemClick;
						}



					} catch (Exception ex) {
						ViewModel.NotifyErrorToUI (ex.Message);
					}


				});
				dialog.Show ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}
		/// <summary>
		/// Called when [item click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="AdapterView.ItemClickEventArgs"/> instance containing the event data.</param>
		protected void OnCodedListItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				// The position indexes the unfiltered list, which matches the grid only while it
				// shows NotesCodedList. The chosen code, description and id replace the view
				// model's selection.
				Coded oCode = NotesCodedList [e.Position];
				ViewModel.PFCode = oCode.CodeValue;
				ViewModel.PFDesc = oCode.Description;
				ViewModel.PFID = oCode.CodeID;
				dialog.Dismiss ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}
		/// <summary>
		/// Called when [item click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="AdapterView.ItemClickEventArgs"/> instance containing the event data.</param>
		protected void Gv_PfDetails_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				// The position indexes the filtered bindcodelist that the grid shows after typing.
				Coded oCode = bindcodelist [e.Position];
				ViewModel.PFCode = oCode.CodeValue;
				ViewModel.PFDesc = oCode.Description;
				ViewModel.PFID = oCode.CodeID;
				dialog.Dismiss ();
			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}
		}

		private void UpdateDateDisplay ()
		{
			try {
				// Formats the timestamp, then parses the same text back with the invariant
				// culture, so UpdatedDttm matches the display to the second. Milliseconds are
				// dropped, and the two-digit year is resolved by the invariant calendar's
				// two-digit-year rule.
				if (date != DateTime.MinValue) {
					et_ncurrendate.Text = date.ToString ("MM-dd-yy HH:mm:ss");
					ViewModel.UpdatedDttm = DateTime.ParseExact (et_ncurrendate.Text, "MM-dd-yy HH:mm:ss", CultureInfo.InvariantCulture);
				}

			} catch (Exception ex) {
				ViewModel.NotifyErrorToUI (ex.Message);
			}

		}

		private void HandleDateSet (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			// Combines the picked day with the current time of day, to the second.
			TimeSpan ts = new TimeSpan (DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			date = e.Date.Add (ts);
			UpdateDateDisplay ();
		}

		protected override Dialog OnCreateDialog (int id)
		{
			// The picker opens on the current timestamp's date. Its month is zero-based, hence
			// Month - 1.
			if (id == DATE_DIALOG_ID)
				return new DatePickerDialog (this, HandleDateSet, date.Year, date.Month - 1, date.Day);
			else
				return null;
		}

		/// <summary>
		/// Returns true when the active network is connected or Wi-Fi reports Connected. Any
		/// exception, such as missing Wi-Fi info, is logged and gives false.
		/// </summary>
		public bool DetectNetwork ()
		{
			try {
				ZENDATROLog.Debug ("NotesView", "Checking Netwok work availablity");
				ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService (ConnectivityService);
				NetworkInfo.State wifi = connectivityManager.GetNetworkInfo (ConnectivityType.Wifi).GetState ();
				NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
				if ((activeNetworkInfo != null && activeNetworkInfo.IsConnected) || wifi == NetworkInfo.State.Connected) {
					return true;
				} else {
					return false;
				}
			} catch (Exception ex) {
				ZENDATROLog.Debug ("Login", ex.Message);
				return false;
			}
		}
	}
}
