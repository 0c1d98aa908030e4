/*
 * Shows a permit's inspection history in a grid and, when a row's fail button is tapped, opens a
 * dialog listing that inspection's reasons. OnResume subscribes to the view model's events and to
 * the adapter's static row event, then runs the load command. OnPause dismisses both dialogs and
 * removes exactly the same handlers, so subscriptions are paired per resume/pause cycle. The view
 * model drives the screen: load start shows a progress dialog, load finish dismisses it, an error
 * replaces both with a one-button message box, and the history event binds the grid. Pressing back
 * sets a flag so that the following OnPause finishes the activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using RemoteInspection.VM;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
	[Activity(Label = "PermitInspectionHistory", Theme = "@style/Remote.AppTheme",
			  WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]  
	public class PermitInspectionHistory : BaseView<PermitInspectionHistoryViewModel>
	{

		GridView grid_permitInsHistory;
		PermitInspectionHistoryAdapter objPermitInspectionHistoryAdapter;
		Android.App.Dialog dialog;
		Android.App.Dialog PermitReasonDialog;
		/// <summary>
		/// Snapshot of the view model's list taken in gridbinding; the row-click handler indexes
		/// into it with the adapter's row position, so it must be the same list the adapter was
		/// built from.
		/// </summary>
		InsPermitInspectionList objInsPermitInspectionList;

		InsPermitInsReasonList objInsPermitInsReasonList;
		/// <summary>
		/// Set in OnBackPressed and consumed in OnPause, which clears it before calling Finish.
		/// </summary>
		bool IsBackCalled;

		/// <summary>
		/// The object Progress dialog
		/// </summary>
		ProgressDialog objProgressDialog;
		GridView grid_FailedReason;
		Button btn_cancel;
		TextView txt_pcamt;
		/// <summary>
		/// Supplies the layout whose views OnCreate looks up after base.OnCreate returns.
		/// </summary>
		protected override void OnViewModelSet()
		{
			SetContentView(Resource.Layout.view_PermitInspectionHistory);
		}


		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			try
			{
				// With nobody logged on, no views are looked up and login is started instead, so
				// the view fields stay null.
				if (RemoteInspection.VM.AppGlobal.objCurLogOn != null)
				{
					if (AppGlobal.Orientation == 1)  // 1 - Landscape , 0 - Portrait
					{ RequestedOrientation = ScreenOrientation.SensorLandscape; }
					else if (AppGlobal.Orientation == 0)
					{ RequestedOrientation = ScreenOrientation.SensorPortrait; }

					grid_permitInsHistory = FindViewById<GridView>(Resource.Id.grid_permitInsHistory);
					txt_pcamt = FindViewById<TextView>(Resource.Id.txt_pcamt);


				}
				else
				{
					LoginView.DoLogin();
				}


			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}
		/// <summary>
		/// Called when [resume].
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			try
			{
				// Both dialogs are created again on every resume because OnPause dismisses them
				// and sets them to null.
				objProgressDialog = new ProgressDialog(this);
				dialog = new Android.App.Dialog(this);
				// Each handler added here is removed in OnPause with the same method group;
				// without that pairing, every resume would stack another copy and each event would
				// fire the handler repeatedly.
				ViewModel.evtPermitInsError += ViewModel_evtNotesErrorReceived;
				ViewModel.evtPermitInsLoadFinish += ViewModel_evtPermitInsLoadFinish;
				ViewModel.evtPermitInsLoadStart += ViewModel_evtPermitInsLoadStart;
				ViewModel.evtLoadPermitHistory += ViewModel_evtLoadPermitHistory;
				// The adapter event is static, so this subscription outlives the grid's adapter
				// instances and is only cleared by the matching removal in OnPause.
				PermitInspectionHistoryAdapter.evtPermitInspectionHistoryAdapterCall += PermitInspectionHistoryAdapter_evtPermitInspectionHistoryAdapterCall;

				// Runs after the subscriptions so the start, finish, error and history events
				// raised by the load reach this activity.
				ViewModel.cmdLoadPermitInspectionHistory.Execute();


			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);

			}
		}
		/// <summary>
		/// Called when [pause].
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

				ViewModel.evtPermitInsError -= ViewModel_evtNotesErrorReceived;
				ViewModel.evtPermitInsLoadFinish -= ViewModel_evtPermitInsLoadFinish;
				ViewModel.evtPermitInsLoadStart -= ViewModel_evtPermitInsLoadStart;
				ViewModel.evtLoadPermitHistory -= ViewModel_evtLoadPermitHistory;
				PermitInspectionHistoryAdapter.evtPermitInspectionHistoryAdapterCall -= PermitInspectionHistoryAdapter_evtPermitInspectionHistoryAdapterCall;

				// Called after this activity's own handlers are detached from the view model.
				ViewModel.RemoveWSEvents();

				// Only a pause that follows a back press ends the activity; other pauses leave it
				// alive for the next OnResume.
				if (IsBackCalled)
				{
					IsBackCalled = false;
					Finish();
				}
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);

			}
		}


		private void ViewModel_evtLoadPermitHistory()
		{
			try
			{
				// The check is case-insensitive through ToUpper, so a close amount such as "Amount
				// due" or "DUE" turns the amount text red.
				if (!string.IsNullOrEmpty(ViewModel.InsPermitCloseAmt) && (ViewModel.InsPermitCloseAmt.ToUpper().Contains("DUE")))
				{
					txt_pcamt.SetTextColor(Color.Red);
				}
				gridbinding();
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}
		#region ---grid binding events ---

		/// <summary>
		/// Gridbindings this instance.
		/// </summary>
		private void gridbinding()
		{
			try
			{
				grid_permitInsHistory.SetBackgroundColor(Android.Graphics.Color.White);

				// A null or empty list clears the adapter, so rows from an earlier load are not
				// left on screen.
				objInsPermitInspectionList = ViewModel.objInsPermitInspectionList;
				if (objInsPermitInspectionList != null && objInsPermitInspectionList.Count > 0)
				{
					grid_permitInsHistory.Adapter = new PermitInspectionHistoryAdapter(this, objInsPermitInspectionList);
				}
				else
					grid_permitInsHistory.Adapter = null;

			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}

		}

		#region ---permit inspection history row item click event ---

		/// <summary>
		/// Handles the evtPermitInspectionHistoryAdapterCall event of the PermitInspectionHistoryAdapter control.
		/// </summary>
		/// <param name="SelectItemCount">The select item count.</param>
		private void PermitInspectionHistoryAdapter_evtPermitInspectionHistoryAdapterCall(int SelectItemCount)
		{
			try
			{
				// SelectItemCount is the row position raised by the adapter. The dialog is only
				// shown when that inspection has at least one reason; otherwise the click does
				// nothing visible.
				PermitReasonDialog = new Android.App.Dialog(this);
				objInsPermitInspectionList.objInsPermitInsReasonList = new List<InsPermitInsReason>();

				if (objInsPermitInspectionList[SelectItemCount].objInspermitInsreasonList != null && objInsPermitInspectionList[SelectItemCount].objInspermitInsreasonList.Count > 0)
				{
					// Android requires window features to be requested before SetContentView, so
					// this order must be kept.
					PermitReasonDialog.Window.RequestFeature(WindowFeatures.NoTitle);
					PermitReasonDialog.SetContentView(Resource.Layout.view_permitinspectionReasonsDialog);
					PermitReasonDialog.SetCanceledOnTouchOutside(false);

					grid_FailedReason = PermitReasonDialog.FindViewById<GridView>(Resource.Id.grid_FailedReason);
					btn_cancel = PermitReasonDialog.FindViewById<Button>(Resource.Id.btn_cancel);

					if (objInsPermitInspectionList[SelectItemCount].objInspermitInsreasonList != null && objInsPermitInspectionList[SelectItemCount].objInspermitInsreasonList.Count > 0)
					{
						grid_FailedReason.Adapter = new PermitInspectionReasonAdapter(this, objInsPermitInspectionList[SelectItemCount].objInspermitInsreasonList);
					}
					else
						grid_FailedReason.Adapter = null;

					// A new dialog and button are created on each click, so this handler is
					// attached to a fresh button each time.
					btn_cancel.Click += btn_cancel_Click;
					PermitReasonDialog.Show();
				}
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}
		#endregion
		#region ---error events ---

		/// <summary>
		/// Viewmodel_evts the load notes start.
		/// </summary>
		private void ViewModel_evtPermitInsLoadStart()
		{
			try
			{
				// Any earlier progress dialog is dismissed first so only one is on screen; the
				// view model's ErrorMsg is used as the progress message.
				if (objProgressDialog != null)
				{
					objProgressDialog.Dismiss();
				}

				objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true);
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}

		/// <summary>
		/// Viewmodel_evts the load notes finish.
		/// </summary>
		private void ViewModel_evtPermitInsLoadFinish()
		{
			try
			{
				if (objProgressDialog != null)
				{
					objProgressDialog.Dismiss();
				}
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}


		/// <summary>
		/// The evt Error received.
		/// </summary>
		private void ViewModel_evtNotesErrorReceived()
		{
			try
			{
				// Clears the previous message box and the progress dialog, then builds a new box
				// that shows only the OK row and the view model's ErrorMsg.
				if (this.dialog != null)
				{
					dialog.Dismiss();
				}
				if (objProgressDialog != null)
				{
					objProgressDialog.Dismiss();
				}
				dialog = new Android.App.Dialog(this);
				dialog.Window.RequestFeature(WindowFeatures.NoTitle);
				dialog.SetContentView(Resource.Layout.Belrinia_ErrorBoxLayout);
				dialog.SetCanceledOnTouchOutside(false);
				var txt_ErrorMsg = (TextView)dialog.FindViewById(Resource.Id.txt_DialogMsg);
				txt_ErrorMsg.Text = ViewModel.ErrorMsg;
				var layout_OkCancel = ((LinearLayout)dialog.FindViewById(Resource.Id.layout_DialogOkCancel));
				var layout_Ok = ((LinearLayout)dialog.FindViewById(Resource.Id.layout_DialogOk));
				// The shared error layout holds both an OK/Cancel row and an OK-only row; this
				// screen needs just the OK row.
				layout_OkCancel.Visibility = ViewStates.Gone;
				layout_Ok.Visibility = ViewStates.Visible;
				var _btnOk = (Button)dialog.FindViewById(Resource.Id.dialog_btn_Ok);
				_btnOk.Click += btnOk_Click;
				dialog.Show();
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}
		#endregion
		#endregion

		#region ---System Key Back Button Event ---

		/// <summary>
		/// Called when [back pressed].
		/// </summary>
		public override void OnBackPressed()
		{
			// base.OnBackPressed runs first; the flag set afterwards is what makes OnPause call
			// Finish.
			base.OnBackPressed();
			try
			{
				IsBackCalled = true;
				ViewModel.cmdBack.Execute();
			}
			catch (Exception ex)
			{
				this.ViewModel.PermitInsErrorAlert(ex.Message);
			}
		}

		#endregion

		#region ---dialog events ---
		public PermitInspectionHistory() { }

		void btn_cancel_Click(object sender, EventArgs e)
		{
			// Cancel closes the reasons dialog opened by the row-click handler.
			try { PermitReasonDialog.Cancel(); }
			catch (Exception ex) { this.ViewModel.PermitInsErrorAlert(ex.Message); }
		}


		/// <summary>
		/// Closes the message box built in ViewModel_evtNotesErrorReceived.
		/// </summary>
		void btnOk_Click(object sender, EventArgs e)
		{ dialog.Dismiss(); }
		#endregion

	}
}
