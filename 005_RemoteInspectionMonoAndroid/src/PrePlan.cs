/*
 * Shows the selected registration's header details and a grid of preplan attachments, and opens a
 * chosen attachment in an outside viewer. OnCreate fills the header from
 * AppGlobal.SelectedRegistrationData and wires the start button. OnResume subscribes to
 * view-model, adapter and registration-status events and asks for the attachment list. OnPause
 * dismisses the dialogs and removes the same subscriptions, so the two must stay paired. A row
 * button raises the adapter's static event, which records the chosen attachment's IDs and file
 * name and runs cmdGetPreplan. The returned Base64 file is written under the Download folder and
 * opened with an ActionView intent whose MIME type comes from the file extension.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Graphics;
using Android.Content;
using Android.Text;
using Android.Content.PM;

namespace RemoteInspection.MonoAndroid
{
	[Activity(Label = "PrePlan",
		Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]

	public class PrePlan : BaseView<PrePlanViewModel>
	{
		/// <summary>
		/// Label text read in OnCreate and reused by BindRegistrationDataBasedOnRegID; when it is
		/// empty, the ID line falls back to "System ID#".
		/// </summary>
		String StateRegNo = String.Empty;
		private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus,
		txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
		private Button btn_StartIns, performback_btn, btn_menu;
		/// <summary>
		/// One-character flag read in OnCreate that picks the ID text colour: 'Y' gives black, 'M'
		/// red and 'N' silver, and any other value gives dark blue.
		/// </summary>
		private char lblStateRegNo;
		RegistrationDtlsViewModel objRegistrationDtlsViewModel;
		private Java.IO.File _file;

		/// <summary>
		/// Rows in the grid are positioned by index into this list, so it must be the same list
		/// that was handed to the current PreplanAttachmentAdapter.
		/// </summary>
		private TxtAttachList objTxtAttachList;
		private Intent intent;
		/// <summary>
		/// File name of the last selected attachment; its extension later decides the saved file
		/// name and the MIME type. It keeps its previous value when the selected row has an empty
		/// name.
		/// </summary>
		String AFileName = "" ;
        /// <summary>
        /// Download spinner. It is created in OnResume, replaced when a download starts and nulled
        /// when the download finishes and on pause.
        /// </summary>
        private ProgressDialog PrintProgress;
		/// <summary>
		/// Shared by the error popup and the menu; each one dismisses and replaces whatever dialog
		/// is showing.
		/// </summary>
		private Dialog dialog;
		private GridView grid_preplanfile;
		/// <summary>
		/// CompoundButtonOnCheckedChange compares entries of txt_attView with the sender by
		/// reference, where index i stands for row i of objTxtAttachList.
		/// </summary>
		public TextView[] txt_attdelete;
		public Button[] txt_attView;
		/// <summary>
		/// Inflates the layout here so the FindViewById calls in OnCreate can find their controls;
		/// if this fails, the error is reported and those lookups return nothing.
		/// </summary>
		protected override void OnViewModelSet()
		{
			try
			{
				SetContentView(Resource.Layout.preplan);
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}
		#region OnCreate
		protected override void OnCreate(Bundle bundle)
		{
			StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
			base.OnCreate(bundle);
			try
			{
				// Orientation 0 locks the screen to landscape and 1 to portrait; any other value
				// leaves the default.
				if (AppGlobal.Orientation == 0)
				{
					RequestedOrientation = ScreenOrientation.SensorLandscape;
				}
				else if (AppGlobal.Orientation == 1)
				{
					RequestedOrientation = ScreenOrientation.SensorPortrait;
				}
                grid_preplanfile = FindViewById<GridView>(Resource.Id.preplan_file);
                btn_menu = FindViewById<Button>(Resource.Id.btn_menus);
				txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
				txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
				txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
				txt_rdbusinessname.SetTextColor(Color.DarkBlue);
				txt_rdstatereg.SetTextColor(Color.DarkBlue);
				txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
				performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
				txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
				txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
				txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " +
									 AppGlobal.SelectedRegistrationData.City + ", " +
									 AppGlobal.SelectedRegistrationData.State;
				// A null balance shows as empty text, and any balance is drawn in red.
				txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
				txt_rdcontact.SetTextColor(Color.Red);
				// The label text and its usage flag are both read from the same repository entry
				// key.
				StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
				lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
				txt_rdstatereg.SetTextColor(Color.DarkBlue);
				// With an empty label the text becomes "System ID#  1234"; with label "ABC" it
				// becomes "ABC 1234". Either way it is underlined through HTML.
				if (string.IsNullOrEmpty(StateRegNo))
				{
					txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
				}
				else
				{
					txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
				}
				if (lblStateRegNo == 'Y')
				{
					txt_rdstatereg.SetTextColor(Color.Black);
				}
				else if (lblStateRegNo == 'M')
				{
					txt_rdstatereg.SetTextColor(Color.Red);
				}
				else if (lblStateRegNo == 'N')
				{
					txt_rdstatereg.SetTextColor(Color.Silver);
				}
				else
				{
					txt_rdstatereg.SetTextColor(Color.DarkBlue);
				}
				#region StartInspection
				try
				{
					btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
					// Attached once here rather than in OnResume, so pause and resume cycles never
					// stack duplicate handlers.
					btn_StartIns.Click += (object sender, EventArgs e) =>
					{
						try
						{
							ViewModel.cmdStartInsClicked.Execute();
						}
						catch (Exception ex)
						{
							ViewModel.NotifyErrorToUI(ex);
							return;
						}
					};
				}
				catch (Exception ex)
				{
					ViewModel.NotifyErrorToUI(ex);
				}
				#endregion
				#region Binding Data in the Table
				try
				{
					txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
					txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
					// Dates use a two-digit month-day-year format, and a null date shows as blank.
					if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
					{
						txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
					}
					else
					{
						txt_RLastdttm.Text = "";
					}
					// The next date prefers NextDueDttm, then NextInsDttm, and is blank if both
					// are null.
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
					ViewModel.NotifyErrorToUI(ex);
				}
				#endregion
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}

		#endregion
		#region OnResume
		protected override void OnResume()
		{
			base.OnResume();
			try
			{
				// Built fresh on every resume because OnPause nulls both fields.
				PrintProgress = new ProgressDialog(this);
				dialog = new Dialog(this);
				try
				{
					// These subscriptions mirror the removals in OnPause. Without that pairing,
					// each resume would add another copy and a single event would call the handler
					// several times.
					ViewModel.evtErrorReceived += ViewModel_evtErrorReceived;
					ViewModel.evtAttachmentListReceived += ViewModel_evtAttachmentListReceived;
					ViewModel.evtDownLoadStarted += ViewModel_evtDownLoadStarted;
					ViewModel.evtDownLoadFinished += ViewModel_evtDownLoadFinished;
					ViewModel.evtAttachmentFileReceived  += ViewModel_evtAttachmentFileReceived;
					performback_btn.Click += performback_btn_Click;
					btn_menu.Click += btn_menu_Click;
					AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
					// The adapter event is static, so the subscription keeps this activity
					// reachable until OnPause removes it.
					PreplanAttachmentAdapter.evtAttachmentcontrol += AttachmentAdapter_evtAttachmentcontrol;
				}
				catch (Exception ex)
				{
					ViewModel.NotifyErrorToUI(ex);
					return;
				}
				try
				{
					// The list comes back through evtAttachmentListReceived, which leads to
					// Binding.
					ViewModel.cmdGetPreplanList.Execute();
				}
				catch (Exception ex)
				{
					ViewModel.NotifyErrorToUI(ex);
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}
		#endregion
		#region OnPause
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
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                    PrintProgress = null;
                }
                ViewModel.evtErrorReceived -= ViewModel_evtErrorReceived;
				ViewModel.evtAttachmentListReceived -= ViewModel_evtAttachmentListReceived;
				ViewModel.evtDownLoadStarted -= ViewModel_evtDownLoadStarted;
				ViewModel.evtDownLoadFinished -= ViewModel_evtDownLoadFinished;
				ViewModel.evtAttachmentFileReceived  -= ViewModel_evtAttachmentFileReceived ;
				performback_btn.Click -= performback_btn_Click;
				btn_menu.Click -= btn_menu_Click;
				AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
				PreplanAttachmentAdapter.evtAttachmentcontrol -= AttachmentAdapter_evtAttachmentcontrol;
				{
					// IsBackCalled is set by the back button or OnBackPressed; only then does
					// pausing finish the activity.
					if (IsBackCalled)
					{
						Finish();
					}
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}
		#endregion OnPause
		#region Control Events EventHandler
		/// <summary>
		/// SelectItemCount is the grid position sent by the adapter and indexes objTxtAttachList. A
		/// TxtAttachID equal to long.MinValue means no attachment, so nothing is fetched.
		/// Exceptions are rethrown to the adapter's click handler.
		/// </summary>
		void AttachmentAdapter_evtAttachmentcontrol(int SelectItemCount)
		{
			try
			{
				Int64 iAttach = 0;
				if (objTxtAttachList != null && objTxtAttachList.Count > 0)
				{
					ViewModel.TxtAttachID = objTxtAttachList[SelectItemCount].TxtAttachID;
					ViewModel.TxtID = objTxtAttachList[SelectItemCount].TxtID;
					iAttach = objTxtAttachList[SelectItemCount].IsDeviceDB;
					if(!string.IsNullOrEmpty(objTxtAttachList[SelectItemCount].FileName))
					{
						AFileName = objTxtAttachList[SelectItemCount].FileName;
					}
					if (ViewModel.TxtAttachID != long.MinValue)
					{
						if (iAttach != 1)
						{
							ViewModel.cmdGetPreplan.Execute();
						}
						else
						{
							ViewModel.cmdGetPreplan.Execute();
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#region For Text Attachment List
		/// <summary>
		/// Same as Binding, except that an empty or null list leaves both the field and the grid
		/// unchanged.
		/// </summary>
		void GridBinding()
		{
			try
			{
				if (ViewModel.objTxtAttachList != null && ViewModel.objTxtAttachList.Count > 0)
				{
					objTxtAttachList = ViewModel.objTxtAttachList;
					this.grid_preplanfile .Adapter = new PreplanAttachmentAdapter(this, objTxtAttachList);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion
		void ViewModel_evtDownLoadFinished()
		{
			try
			{
				if (PrintProgress != null)
				{
					PrintProgress.Dismiss();
					PrintProgress = null;
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}

		/// <summary>
		/// Replaces any visible spinner with a new centred 500 by 200 window that touching outside
		/// cannot dismiss.
		/// </summary>
		void ViewModel_evtDownLoadStarted()
		{
			try
			{
				if (PrintProgress != null)
				{
					PrintProgress.Dismiss();
				}
				PrintProgress = new ProgressDialog(this);
				PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
				PrintProgress.SetMessage(" Downloading ... ");
				PrintProgress.Window.SetLayout(500, 200);
				PrintProgress.Window.SetGravity(GravityFlags.Center);
				PrintProgress.SetCanceledOnTouchOutside(false);
				PrintProgress.Show();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}

		void ViewModel_evtAttachmentListReceived()
		{
			try
			{
				Binding();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}

		/// <summary>
		/// Reuses the confirmation layout with its confirm controls hidden and only the Done button
		/// shown. Failures here are only written to the debug log and are not sent back through
		/// NotifyErrorToUI.
		/// </summary>
		void ViewModel_evtErrorReceived()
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
				dialog.Window.RequestFeature(WindowFeatures.NoTitle);
				dialog.SetContentView(Resource.Layout.confirmation);
				dialog.SetCanceledOnTouchOutside(false);
				TextView txtHeader = (TextView)dialog.FindViewById(Resource.Id.confirmmessage);
				txtHeader.Text = ViewModel.ErrorMsg;
				LinearLayout ConfirmControlsLayOut = (LinearLayout)dialog.FindViewById(Resource.Id.ConfirmControlsLayOut);
				LinearLayout ConrirmDone = (LinearLayout)dialog.FindViewById(Resource.Id.ConrirmDone);
				ConfirmControlsLayOut.Visibility = ViewStates.Gone;
				ConrirmDone.Visibility = ViewStates.Visible;
				Button btnregsave = (Button)dialog.FindViewById(Resource.Id.btnConrirmDone);
				btnregsave.Click += (s, e) => {
					dialog.Dismiss();
				};
				dialog.Show();
				return;
			}
			catch (Exception ex)
			{
				Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
				return;
			}
		}
		#endregion Control Events EventHandler
		#region Binding for View Model
		/// <summary>
		/// An empty or null list leaves the grid's current adapter in place and only logs a
		/// message. The spinner is dismissed in both cases.
		/// </summary>
		public void Binding()
		{
			try
			{
				objTxtAttachList = null;
				objTxtAttachList = ViewModel.objTxtAttachList;
				if ((objTxtAttachList != null && objTxtAttachList.Count > 0))
				{
					this.grid_preplanfile .Adapter = new PreplanAttachmentAdapter(this, objTxtAttachList);
				}
				else
				{
					Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
				}
				if (PrintProgress != null)
				{
					PrintProgress.Dismiss();
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}
		#endregion Binding for View Model
		short Index = 1;
		#region CompoundButtonOnCheckedChange
		/// <summary>
		/// Finds the row whose view button is the sender, stopping at the first match. If nothing
		/// matches, the IDs left from an earlier selection remain and the check below uses them.
		/// </summary>
		private void CompoundButtonOnCheckedChange(object sender, EventArgs e)
		{
			try
			{
				Int64 iAttach = 0;
				if (objTxtAttachList != null && objTxtAttachList.Count > 0)
				{
					for (int irow = 0; irow < objTxtAttachList.Count; irow++)
					{
						if (txt_attView[irow] == sender)
						{
							sender = null;
							ViewModel.TxtAttachID = objTxtAttachList[irow].TxtAttachID;
							ViewModel.TxtID = objTxtAttachList[irow].TxtID;
							iAttach = objTxtAttachList[irow].IsDeviceDB;
							if (!string.IsNullOrEmpty(objTxtAttachList[irow].FileName))
							{
								AFileName = objTxtAttachList[irow].FileName;
							}
							break;
						}
					}
					if (ViewModel.TxtAttachID != long.MinValue)
					{
						ViewModel.cmdGetPreplan.Execute();
					}
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}

		#endregion CompondButtonOnCheckedChange

		#region ViewModel_AttachmentFileReceived
		/// <summary>
		/// Decodes the Base64 text and writes it to Download/AttachmentFile.&lt;ext&gt; on external
		/// storage, replacing the previous file, then opens it with ActionView.
		/// </summary>
		void ViewModel_evtAttachmentFileReceived()
		{
			try
			{
				String AttachmentFile = ViewModel.AttachmentFile;
				if (!string.IsNullOrEmpty(AttachmentFile))
				{
					String extStorageDirectory = Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator + "Download";
					String[] mfilename = new String[2];
					// For example, "report.PDF" splits into ["report","PDF"]. A name without a dot
					// gives a single element, so the index [1] below throws and the outer catch
					// reports it.
					mfilename = AFileName.ToString().Split(new char[] { '.' });
					// The path uses segment [1] before it is lowercased, so "site.plan.jpg" is
					// saved as AttachmentFile.plan.
					String _filepath = extStorageDirectory + Java.IO.File.Separator + "AttachmentFile." +   mfilename[1] ;
					if (!System.IO.Directory.Exists(extStorageDirectory))
					{
						System.IO.Directory.CreateDirectory(extStorageDirectory);
					}
					// Deleting first means each download overwrites the same single file.
					if (System.IO.File.Exists(_filepath))
					{
						System.IO.File.Delete(_filepath);
					}
					if (!string.IsNullOrEmpty(AttachmentFile))
					{
						try
						{
							if (PrintProgress != null)
							{
								    PrintProgress.Dismiss();
							}
                           
								
								if (!string.IsNullOrEmpty(mfilename[1]))
								{
                                mfilename[1] = mfilename[1].ToLower();
								}
								System.IO.File.WriteAllBytes(_filepath, System.Convert.FromBase64String(AttachmentFile));
								Java.IO.File file1 = new Java.IO.File(_filepath);
								Android.Net.Uri uri = Android.Net.Uri.FromFile(file1);
								file1.Dispose();
								intent = new Intent(Intent.ActionView);
								// SetFlags replaces all flags, so the ClearTop set later is what
								// takes effect.
								intent.SetFlags(ActivityFlags.ClearTask);
								string mimetype = string.Empty;
								// For "report.PDF", the lowercased "pdf" matches here and gives
								// application/pdf.
								if (mfilename[1] == "gif" || mfilename[1] == "jpg" || mfilename[1] == "png" || mfilename[1] == "jpeg")
									mimetype = "image/*";
								else if (mfilename[1] == "pdf")
									mimetype = "application/pdf";
								else if (mfilename[1] == "doc" || mfilename[1] == "docx")
									mimetype = "application/msword";
								if (string.IsNullOrEmpty(mimetype) && mfilename.Length > 2)
								{
									if (mfilename[2] == "gif" || mfilename[2] == "jpg" || mfilename[2] == "png" || mfilename[2] == "jpeg")
										mimetype = "image/*";
									else if (mfilename[2] == "pdf")
										mimetype = "application/pdf";
									else if (mfilename[2] == "doc" || mfilename[2] == "docx")
										mimetype = "application/msword";
								}
								if (string.IsNullOrEmpty(mimetype))
								{
									mimetype = "image/*";
								}
								if (!string.IsNullOrEmpty(mimetype))
								{
									try
									{
										intent.SetDataAndType(uri, mimetype);
										intent.SetFlags(ActivityFlags.ClearTop);
										StartActivity(intent);
									}
									catch (Exception ex)
									{
										ViewModel.NotifyErrorToUI(ex);
									}
								}
							
						}
						catch (Exception ex)
						{
							ViewModel.NotifyErrorToUI(ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
			finally
			{
				// The spinner is dismissed whichever path ran, including after an exception.
				if (PrintProgress != null)
				{
					PrintProgress.Dismiss();
				}
			}
		}
		#endregion
		#region "Private Methods"
		bool IsBackCalled = false;
		private void performback_btn_Click(Object obj, EventArgs args)
		{
			IsBackCalled = true;
		}
		void btn_menu_Click(Object obj, EventArgs args)
		{
			try
			{
				MenuList();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}
		#region Menu List
		/// <summary>
		/// Window width comes from DeviceSize: 9 or above 10 gives 500, 7 gives 250, 6 gives 275
		/// and 8 gives 350. Any other value, including 10, gives 500.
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
				dialog.SetContentView(Resource.Layout.Menu);
				dialog.OnCreatePanelView(Resource.Id.btn_menus);
				TextView menutext = new TextView(this);
				menutext.Text = " Registration Menu";
				menutext.SetPadding(10, 5, 0, 5);
				menutext.TextSize = 22;
				dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header);
				dialog.Window.SetTitle(menutext.Text);
				dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
				dialog.Window.Attributes.Gravity = Android.Views.GravityFlags.Top | Android.Views.GravityFlags.Right;
				if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
				{
					dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
				}
				else if (AppGlobal.DeviceSize == 7)
				{
					dialog.Window.SetLayout(250, ViewGroup.LayoutParams.WrapContent);
				}
				else if (AppGlobal.DeviceSize == 6)
				{
					dialog.Window.SetLayout(275, ViewGroup.LayoutParams.WrapContent);
				}
				else if (AppGlobal.DeviceSize == 8)
				{
					dialog.Window.SetLayout(350, ViewGroup.LayoutParams.WrapContent);
				}
				else
				{
					dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
				}

				GridView MenuList = (GridView)dialog.FindViewById(Resource.Id.gridView1);
				MenuList.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
				// Removing before adding leaves exactly one subscription on the grid.
				MenuList.ItemClick -= OnMenuItemClick;
				MenuList.ItemClick += OnMenuItemClick;
				dialog.Show();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
				return;
			}
		}
		/// <summary>
		/// The clicked position indexes AppGlobal._regTitles. The "Preplan" entry only closes the
		/// menu. Other entries navigate with IsStreetID set when a StreetID exists, meaning it is
		/// not Int64.MinValue, and without a street otherwise.
		/// </summary>
		protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                if (AppGlobal._regTitles[e.Position] != "Preplan")
                {
                    if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID != Int64.MinValue)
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
				ViewModel.NotifyErrorToUI(ex);
			}
		}
		#endregion Menu List
		/// <summary>
		/// Reloads the selected registration using the current registration and its JurisID, then
		/// rebinds the header. This needs SelectedRegistrationData to be non-null beforehand.
		/// </summary>
		private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
		{
			try
			{
				AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
				BindRegistrationDataBasedOnRegID();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}
		/// <summary>
		/// Repeats OnCreate's header binding using the StateRegNo and lblStateRegNo cached there,
		/// so the repository label is not read again.
		/// </summary>
		void BindRegistrationDataBasedOnRegID()
		{
			try
			{
				if (string.IsNullOrEmpty(StateRegNo))
				{
					txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
				}
				else
				{
					txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
				}
				if (lblStateRegNo == 'Y')
				{
					txt_rdstatereg.SetTextColor(Color.Black);
				}
				else if (lblStateRegNo == 'M')
				{
					txt_rdstatereg.SetTextColor(Color.Red);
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
				txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " +
									 AppGlobal.SelectedRegistrationData.City + ", " +
									 AppGlobal.SelectedRegistrationData.State;
				txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
				txt_rdcontact.SetTextColor(Color.Red);
				#region Binding Data in the Table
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
					ViewModel.NotifyErrorToUI(ex);
				}
				#endregion
				return;
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}
		#endregion
		/// <summary>
		/// The base back handling runs first; then the flag is set so OnPause finishes, and a new
		/// RegistrationDtlsViewModel runs its back command.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			try
			{
				IsBackCalled = true;
				RegistrationDtlsViewModel RegistrationDtls = new RegistrationDtlsViewModel();
				RegistrationDtls.cmdBack.Execute();
			}
			catch (Exception ex)
			{
				ViewModel.NotifyErrorToUI(ex);
			}
		}

		#region TextAttachmenet
		#region For Display the Attachment
		public TextView[] txt_attFDate, txt_attFilename, txt_attCategory, txt_attRemorks;

        TableLayout list_si;
        TableRow headerrow, linerow;
        LinearLayout linear_header, line;
			#endregion "For Display the Attachment"
			#endregion
    }
}
