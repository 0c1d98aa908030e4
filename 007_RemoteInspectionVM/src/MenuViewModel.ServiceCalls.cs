using System;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Diagnostics;
using RemoteInspection.BL;
using System.Dynamic;
using RemoteInspection.WSInterface;

namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Raises evtUnitRefListLoaded on the main thread. With no subscriber nothing happens, and
        /// any exception from the dispatch is dropped without a log entry or an alert.
        /// </summary>
        private void NotifyUIToRefresh()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtUnitRefListLoaded != null)
                    {
                        this.evtUnitRefListLoaded();
                    }
                }, true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Alert Method like popup 
        /// </summary>
        /// <param name="msg">pass String value</param>
        public void AlertUI(string msg)
        {
            // Every message shown through here raises evtDownloadCompleted first. Subscribers
            // therefore get that event for upload results and validation messages as well as for
            // downloads. Both steps run on the main thread, the event before the alert.
            try
            {
                this.InvokeOnMainThread(() =>
               {
                   if (this.evtDownloadCompleted != null)
                   {
                       this.evtDownloadCompleted();
                   }
                   
                   this.PageNavagationAlert(msg);
                  
               }, true);
            }
            catch (Exception ex)
            {
                // If dispatching fails, the exception is logged and its own message is shown in
                // place of msg, outside the main-thread dispatch.
                ZENDATROLog.Error(ex);
                this.PageNavagationAlert(ex.Message);
               
            }
        }

        /// <summary>
        /// Paired with NotifyCountListToUIFinished: raises the started event on the main thread. A
        /// dispatch failure is shown as an alert but is not logged.
        /// </summary>
        private void NotifyCountListToUIStarted()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtCountListLoadedStarted != null)
                    {
                        this.evtCountListLoadedStarted();
                    }

                },
                                        true);
            }
            catch (Exception ex)
            {
                
                    this.PageNavagationAlert(ex.Message);
                
            }

        }
        /// <summary>
        /// Raises the finished counterpart of evtCountListLoadedStarted, with the same null check
        /// and alert-only error handling.
        /// </summary>
        private void NotifyCountListToUIFinished()
        {
            try
            {

                this.InvokeOnMainThread(() =>
                {
                    if (this.evtCountListLoadedFinished != null)
                    {
                        this.evtCountListLoadedFinished();
                    }

                },
                                        true);
            }
            catch (Exception ex)
            {
                
                    this.PageNavagationAlert(ex.Message);
               
            }
        }

        /// <summary>
        /// Raises evtCodedListLoaded on the main thread when something is subscribed. Errors are
        /// shown as an alert without logging.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (this.evtCodedListLoaded != null)
                    {
                        this.evtCodedListLoaded();
                    }
                },
                                        true);
            }
            catch (Exception ex)
            {
                
                    this.PageNavagationAlert(ex.Message);
               
            }

        }

        /// <summary>
        /// Navigates to LoginViewModel. A failure in the call is only logged, so the user stays on
        /// the menu with no message.
        /// </summary>
        private void DoLogout()
        {


            try
            {
                _navigationService.Navigate<LoginViewModel>();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }


        }




        /// <summary>
        /// Writes Message under the fixed tag "Menu Screen". If that write throws, it makes one
        /// more attempt, logging the exception itself under the same tag, and any error from that
        /// attempt reaches the caller.
        /// </summary>
        public void WriteLog(String Message)
        {
            try
            {
                ZENDATROLog.Debug("Menu Screen", Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Menu Screen", ex);
            }
        }

        /// <summary>
        /// Logs a download or upload step under its title.
        /// </summary>
        public void DownloadLog(string Title, string Message)
        {
            // Unlike WriteLog, there is no try here, so an exception from the logger reaches the
            // caller.
            ZENDATROLog.Debug(Title, Message);
        }

        #region "Download Service Calling"
        /// <summary>
        /// Each Download method below only passes its work to BeginAsync, and the surrounding try
        /// catches what the BeginAsync call itself throws. This one logs and alerts.
        /// DownloadCodedList and DownloadUnitRefList alert only, DownloadTypeList logs only, and
        /// DownloadStaticAndUnitList does both.
        /// </summary>
        private async void DownloadPFAndCounts()
        {
            try
            {
                this.BeginAsync(() => this.CallingPFAndCounts());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.PageNavagationAlert(ex.Message);
            }
        }

        private async void DownloadCodedList()
        {
            try
            {
                this.BeginAsync(() => this.CallGetallCoded());
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }

        private async void DownloadTypeList()
        {
            try
            {
                this.BeginAsync(() => this.GetTypeList());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private async void DownloadUnitRefList()
        {
            try
            {
                this.BeginAsync(() => this.CallUnitRefList());
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }

        private async void DownloadStaticAndUnitList()
        {
            try
            {
                this.BeginAsync(() => this.CallStaticAndUnitList());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Starts the assignment download only when at least one filter is set; otherwise the user
        /// is told to choose one.
        /// </summary>
        private async void DownloadAssignInspection()
        {
            try
            {
                // UnitID counts as chosen when it is zero or more, so a negative value means no
                // unit. The due dates count only as a pair. For example, with InsDueFromDt set,
                // InsDueToDt empty and every other filter empty, false or negative (UnitID -1),
                // the whole test is false and the alert below is shown.
                if ((this.SelectedZones != null && this.SelectedZones.Count > 0)
                    || (this.SelectedInsTypes != null && this.SelectedInsTypes.Count > 0)
                    || this.UnitID >= 0
                    || this.IncludeAssignments
                    || (!string.IsNullOrEmpty(this.InsDueFromDt) && !string.IsNullOrEmpty(this.InsDueToDt))
                    || !string.IsNullOrEmpty(this.InsGroupCode))
                {
                    this.BeginAsync(() => this.GetDownloadAssignInspection());
                }
                else
                {
                    // Goes through AlertUI, so evtDownloadCompleted is raised even though no
                    // download ran.
                    this.AlertUI("No option selected/Entered to download! \n Please select\\enter an option");
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.PageNavagationAlert(ex.Message);
            }
        }
        #endregion


        #region "Upload Service Calling"


        /// <summary>
        /// Picks the next kind of pending upload. GetCompletedInspection runs first, so ImageCount
        /// and the ID lists read below are taken after it. Only one branch runs per call, and the
        /// order differs from UploadInspectionData: here violation images come first.
        /// </summary>
        private async void GetCompletedInspectionData()
        {
            try
            {
                this.GetCompletedInspection();
                if (this.ImageCount > 0)
                {
                    this.WriteLog("ImageCount:" + this.ImageCount);
                    // Resets the image progress counter and sets the total to the current count
                    // before the image upload starts; for example, ImageCount 4 gives 0 of 4.
                    this.UploadedViolationImgCount = 0;
                    this.TotalViolationImageCount = this.ImageCount;
                    // Only the image upload is dispatched to the main thread here; the other
                    // uploads below are called on the current thread.
                    this.InvokeOnMainThread(() =>
                    {
                        this.WriteLog("CallViolationImageUpload method calling");
                        this.CallViolationImageUpload();

                    });
                }
                else if (this.InspectedPermitRefIDs != null && this.InspectedPermitRefIDs.Count > 0)
                {
                    this.WriteLog("CallPermitInspectionUpload method calling");
                    this.CallPermitInspectionUpload();
                }
                else if (this.HydrantIDsToUpload != null && this.HydrantIDsToUpload.Count > 0)
                {
                    this.WriteLog("CallAddorEditHydrantUpload method calling");
                    this.CallAddorEditHydrantUpload();
                }
                else if (this.InspectedHydrantIDs != null && this.InspectedHydrantIDs.Count > 0)
                {
                    this.WriteLog("CallHydrantInspectionUpload method calling");
                    this.CallHydrantInspectionUpload();

                }
                else if (this.isRegistrationModified)
                {
                    this.WriteLog("GetRegistrationChanges method calling");
                    this.GetRegistrationChanges();

                }
                else
                {
                    // Nothing is pending, so the upload notification ends and a summary is shown.
                    this.UploadNotificationEnd();
                    // When AppGlobal.SkippedDueCount is above zero, the message includes it (a
                    // count of 2 gives "... 2  dues were not uploaded ...") and the displayed
                    // counters below are left as they are. They are zeroed only when no due was
                    // skipped.
                    if (AppGlobal.SkippedDueCount > 0)
                    {

                        this.PageNavagationAlert("Data Uploaded to server sucessfully " + Convert.ToString(AppGlobal.SkippedDueCount) + "  dues were not uploaded because records were already processed.");
                    }

                    else
                    {
                        this.CompletedInspection = "0";
                        this.ModifiedRegCount = "0";
                        this.TotalAddorEditHydrantCount = 0;
                        this.PageNavagationAlert("All Data Uploaded to server");
                    }
                }
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// For uplaod inpsection
        /// </summary>
        private async void UploadInspectionData()
        {
            try
            {

                // Starts a fresh upload run. The status text and notification are shown, and
                // CompletedUploadCount goes back to 0 because ProcessUploadInpectionSuccess uses
                // it as the index of the next registration ID.
                this.UploadStatus = "Uploading is in progress...";
                this.UploadNotificationStart();
                this.CompletedUploadCount = 0;

                this.WriteLog("UploadInspectionData Method is calling...");
                // A null CompletedInspection moves on to the other kinds. A value that
                // Convert.ToInt32 cannot parse, such as an empty string, throws FormatException,
                // which the outer catch shows through AlertUI.
                if (this.CompletedInspection != null && Convert.ToInt32(this.CompletedInspection) > 0)
                {


                    this.objInspectionPacketBL = new InspectionPacketBL();
                    try
                    {

                        // With InspectedRegIDs null or empty, this block is skipped and
                        // CallUploadService below still runs with whatever objUploadInsPacket
                        // holds.
                        if (this.InspectedRegIDs != null && this.InspectedRegIDs.Count > 0)
                        {

                            this.objUploadInsPacket = new InspectionPacket();
                            try
                            {
                                // With AppGlobal.DBVersion set, two due lists are added to the
                                // packet after it is built; otherwise only the packet from
                                // GetPacketsToUpLoad is sent.
                                if (AppGlobal.DBVersion)
                                {
                                    this.WriteLog("GetPacketsToUpLoad Method is calling...");
                                    this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[0]);

                                    this.TypeDue = "";
                                    this.objInsDueUploadList = new InsDueList();
                                    this.objInsDueUploadBL = new InsDueBL();
                                    // Builds the violation-to-due map for the first registration.
                                    this.objInsDueUploadList = this.objInsDueUploadBL.SelectViolDueMap(this.InspectedRegIDs[0]);
                                    if (this.objInsDueUploadList.Count > 0)
                                    {

                                        // Each entry becomes "InsType:InsDueID" with both parts
                                        // trimmed; for example, InsType "3 " and InsDueID 42 give
                                        // "3:42". Entries whose InsType equals "11" are left out,
                                        // and that test is made on the untrimmed value.
                                        for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                        {                                          
                                            if (this.objInsDueUploadList[j].InsType != "11")
                                            { 
                                                this.TypeDue = this.objInsDueUploadList[j].InsType.Trim() + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID).Trim();
                                                
                                                this.objUploadInsPacket.objInsDueViolMap.Add(this.TypeDue);
                                            }
                                        }

                                    }

                                    this.TypeDue = "";
                                    this.objInsDueUploadList = new InsDueList();
                                    this.objInsDueUploadBL = new InsDueBL();
                                    // Builds the list of selected dues for the same registration.
                                    this.objInsDueUploadList = this.objInsDueUploadBL.SelectInsDueSelected(this.InspectedRegIDs[0]);
                                    if (this.objInsDueUploadList.Count > 0)
                                    {

                                        // Entries are numbered by position from 1; for example,
                                        // IDs 7 and 9 give "1:7" and "2:9".
                                        for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                        {
                                            this.TypeDue = Convert.ToString(j + 1) + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID);                                            
                                            this.objUploadInsPacket.objInsDueSelected.Add(this.TypeDue);
                                        }
                                    }
                                }
                                else
                                {
                                    this.WriteLog("GetPacketsToUpLoad Method is calling...");
                                    this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[0]);
                                }

                            }


                            catch (Exception ex)
                            {
                                // A packet-building failure is reported and the notification is
                                // ended. The upload call below is not made.
                                this.AlertUI(ex.Message);
                                ZENDATROLog.Error(ex);

                                this.UploadNotificationEnd();
                                return;
                            }
                        }
                        // The send is dispatched to the main thread once the packet for the first
                        // registration is ready.
                        this.InvokeOnMainThread(() =>
                        {
                            this.WriteLog("CallUploadService Method is calling...");
                            this.CallUploadService();

                        });
                    }
                    catch (Exception ee)
                    {
                        // A failure outside packet building is logged and the notification is
                        // ended, but no alert is shown.
                        ZENDATROLog.Error(ee);
                        this.UploadNotificationEnd();
                    }
                }
                else if (this.InspectedPermitRefIDs != null && this.InspectedPermitRefIDs.Count > 0)
                {
                    this.WriteLog("CallPermitInspectionUpload Method is calling...");
                    this.CallPermitInspectionUpload();
                }
                else if (this.HydrantIDsToUpload != null && this.HydrantIDsToUpload.Count > 0)
                {
                    this.WriteLog("CallAddorEditHydrantUpload Method is calling...");
                    this.CallAddorEditHydrantUpload();
                }
                else if (this.InspectedHydrantIDs != null && this.InspectedHydrantIDs.Count > 0)
                {
                    this.WriteLog("CallHydrantInspectionUpload Method is calling...");
                    this.CallHydrantInspectionUpload();
                }
                else if (this.ImageCount > 0)
                {
                    this.WriteLog("CallViolationImageUpload Method is calling...");
                    // Image counters are reset the same way as in GetCompletedInspectionData, but
                    // here the upload is called without a main-thread dispatch.
                    this.UploadedViolationImgCount = 0;
                    this.TotalViolationImageCount = this.ImageCount;
                    this.CallViolationImageUpload();
                }
                else if (this.isRegistrationModified)
                {
                    this.WriteLog("GetRegistrationChanges Method is calling...");
                    this.GetRegistrationChanges();
                }

                else
                {
                    // AlertUI also raises evtDownloadCompleted along with this message.
                    this.AlertUI("No Inspections Completed  to Upload ! ");
                }




            }
            catch (Exception ex)
            {
                // Any other error, including a parse failure of CompletedInspection, is shown
                // through AlertUI without logging.
                this.AlertUI(ex.Message);

            }
         
        }

        #region Upload Inspection Data
        /// <summary>
        /// Handles the result in objInsResultPacket for the packet in objUploadInsPacket and moves
        /// the chain on. CompletedInspection is a string counter that is lowered by one unless it
        /// is exactly "0"; for example, "3" becomes "2".
        /// </summary>
        private async void ProcessUploadInpectionSuccess()
        {
            try
            {

                if (this.CompletedInspection != "0")
                {
                    this.CompletedInspection = (Convert.ToInt32(this.CompletedInspection) - 1).ToString();
                }
                // On a true IsUploadedStatus, UpdateDeviceViolationID gets the result's
                // ViolationIDList and ResetData gets the uploaded packet with InsHistoryID.
                // Positive TotalDueCount and SkippedDueCount values are then added to the
                // AppGlobal totals.
                if (this.objInsResultPacket.IsUploadedStatus)
                {
                    this.WriteLog("successful uploaded inspection with status" + Convert.ToString(this.objInsResultPacket.IsUploadedStatus));
                    this.WriteLog("successful uploaded inspection UpdateViolationIDS");
                    this.UpdateDeviceViolationID(this.objInsResultPacket.ViolationIDList);
                    this.WriteLog("successful uploaded inspection Reset Data");
                    this.ResetData(this.objUploadInsPacket, Convert.ToInt64(this.objInsResultPacket.InsHistoryID));

                    // CompletedUploadCount now equals the number of registrations handled, which
                    // is also the index of the next one in InspectedRegIDs.
                    this.CompletedUploadCount++;
                    if (this.objInsResultPacket.TotalDueCount > 0)
                    {
                        AppGlobal.TotalDueCount = AppGlobal.TotalDueCount + this.objInsResultPacket.TotalDueCount;
                    }
                    if (this.objInsResultPacket.SkippedDueCount > 0)
                    {
                        AppGlobal.SkippedDueCount = AppGlobal.SkippedDueCount + this.objInsResultPacket.SkippedDueCount;
                    }

                    try
                    {

                        // Builds the next packet while records remain. With uploadCount 3, the
                        // count is 1 after the first success and InspectedRegIDs[1] is packed;
                        // after the third success it is 3 and nothing is built.
                        if (this.CompletedUploadCount < this.uploadCount)
                        {
                            // Does the same packet and due-list building as UploadInspectionData,
                            // except that the violation map entries are not trimmed here.
                            if (AppGlobal.DBVersion)
                            {
                                this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[(int)this.CompletedUploadCount]);

                                this.TypeDue = "";
                                this.objInsDueUploadList = new InsDueList();
                                this.objInsDueUploadBL = new InsDueBL();
                                this.objInsDueUploadList = this.objInsDueUploadBL.SelectViolDueMap(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                                if (this.objInsDueUploadList.Count > 0)
                                {

                                    for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                    {
                                        if (this.objInsDueUploadList[j].InsType != "11")
                                        {
                                            this.TypeDue = this.objInsDueUploadList[j].InsType + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID);
                                            this.objUploadInsPacket.objInsDueViolMap.Add(this.TypeDue);
                                        }
                                    }
                                }

                                this.TypeDue = "";
                                this.objInsDueUploadList = new InsDueList();
                                this.objInsDueUploadBL = new InsDueBL();
                                this.objInsDueUploadList = this.objInsDueUploadBL.SelectInsDueSelected(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                                if (this.objInsDueUploadList.Count > 0)
                                {

                                    for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                    {
                                        this.TypeDue = Convert.ToString(j + 1) + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID);
                                        this.objUploadInsPacket.objInsDueSelected.Add(this.TypeDue);
                                    }
                                }
                            }
                            else
                            {
                                this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A packet-building error is shown, and the send below still follows.
                        this.PageNavagationAlert(ex.Message);
                    }
                    // CallUploadService is invoked after every success, including when
                    // CompletedUploadCount has reached uploadCount and no new packet was built.
                    this.InvokeOnMainThread(() =>
                    {
                        this.WriteLog("Again calling uploaded inspection ");
                        this.CallUploadService();
                    });



                }
                else
                {
                    // On the failure path, the notification ends first, whichever branch follows.
                    this.UploadNotificationEnd();
                    this.WriteLog("sucessful uploaded inspection with false status ");
                    // A history ID of zero or less together with skipped dues is treated as an
                    // already processed record. Its local data is reset with Int64.MinValue in
                    // place of a history ID, and it counts as handled.
                    if (this.objInsResultPacket.InsHistoryID <= 0 && this.objInsResultPacket.SkippedDueCount > 0) //records already processed
                    {
                        this.ResetData(this.objUploadInsPacket, Int64.MinValue);
                        this.TypeDue = null;
                        this.CompletedUploadCount++;
                        // NavagationErrorMsg is set before UploadFailNotification, which takes no
                        // argument. While records remain, the user is asked whether to continue.
                        this.NavagationErrorMsg = "Reg# " + this.objInsResultPacket.RegNo.ToString() + " were not uploaded because records were already processed,Do you want to continue?";
                        if (this.CompletedUploadCount != this.uploadCount)
                        {
                            this.UploadFailNotification();

                        }
                        else
                        {
                            // For the last record, the message drops the question and is shown as
                            // a plain alert.
                            this.NavagationErrorMsg = "Reg# " + this.objInsResultPacket.RegNo.ToString() + " is not uploaded because records were already processed.";
                            this.PageNavagationAlert(this.NavagationErrorMsg);

                            try
                            {

                                if (this.CompletedUploadCount < this.uploadCount)
                                {
                                    if (AppGlobal.DBVersion)
                                    {
                                        this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[(int)this.CompletedUploadCount]);

                                        this.TypeDue = "";
                                        this.objInsDueUploadList = new InsDueList();
                                        this.objInsDueUploadBL = new InsDueBL();
                                        this.objInsDueUploadList = this.objInsDueUploadBL.SelectViolDueMap(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                                        if (this.objInsDueUploadList.Count > 0)
                                        {

                                            for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                            {
                                                if (this.objInsDueUploadList[j].InsType != "11")
                                                {
                                                    this.TypeDue = this.objInsDueUploadList[j].InsType + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID);
                                                    this.objUploadInsPacket.objInsDueViolMap.Add(this.TypeDue);
                                                }
                                            }
                                        }

                                        this.TypeDue = "";
                                        this.objInsDueUploadList = new InsDueList();
                                        this.objInsDueUploadBL = new InsDueBL();
                                        this.objInsDueUploadList = this.objInsDueUploadBL.SelectInsDueSelected(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                                        if (this.objInsDueUploadList.Count > 0)
                                        {

                                            for (int j = 0; j < this.objInsDueUploadList.Count; j++)
                                            {
                                                this.TypeDue = Convert.ToString(j + 1) + ":" + Convert.ToString(this.objInsDueUploadList[j].InsDueID);
                                                this.objUploadInsPacket.objInsDueSelected.Add(this.TypeDue);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.objUploadInsPacket = this.GetPacketsToUpLoad(this.InspectedRegIDs[(int)this.CompletedUploadCount]);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                this.PageNavagationAlert(ex.Message);
                            }
                            // The send is dispatched here too, and the log line is written after
                            // it.
                            this.InvokeOnMainThread(() =>
                            {
                                this.CallUploadService();
                                this.WriteLog("Again calling uploaded inspection ");
                            });


                        }
                    }
                    else
                    {
                        // Any other failure also counts as handled, so the index moves past the
                        // failed registration. For example, with uploadCount 3, a failure on the
                        // third record makes the count 3 and takes the final branch.
                        this.CompletedUploadCount++;
                        this.WriteLog("sucessful uploaded inspection with false status ");
                        if (this.CompletedUploadCount != this.uploadCount)
                        {
                            this.NavagationErrorMsg = "Reg# " + this.objInsResultPacket.RegNo.ToString() + " upload Failed,Do you want to continue?";
                            this.UploadFailNotification();

                        }
                        else
                        {
                            // After the last record, pending inspections and registration changes
                            // are re-read before the failure alert is shown.
                            this.GetCompletedInspection();
                            this.ChkIsRegistationModified();
                            this.NavagationErrorMsg = "Reg# " + this.objInsResultPacket.RegNo.ToString() + " upload Failed ";
                            this.PageNavagationAlert(this.NavagationErrorMsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        #endregion
        #region HydrantInspection

        /// <summary>
        /// Steps the hydrant inspection chain. It lowers CompletedInspection as above, resets local
        /// data for the hydrant at index UploadedHydrantInsCount, then advances that index and
        /// schedules the next CallHydrantInspectionUpload on the main thread.
        /// </summary>
        private async void UpdateHydrantUploadStatus()
        {
            try
            {

                if (this.CompletedInspection != "0")
                {
                    this.CompletedInspection = (Convert.ToInt32(this.CompletedInspection) - 1).ToString();
                }
                try
                {
            
                    // An indexing or reset error is passed to ProcessUploadInpectionError, but the
                    // index still advances and the next upload is still scheduled; for example, a
                    // failure at index 0 moves on to index 1.
                    this.ResetHydrantData(this.InspectedHydrantIDs[(int)this.UploadedHydrantInsCount]); 
                }
                catch (Exception ex)
                {
                    this.ProcessUploadInpectionError(ex.Message);
                }
               
                this.UploadedHydrantInsCount++ ;
                this.InvokeOnMainThread(() =>
                {
                    this.CallHydrantInspectionUpload();                   
                });

            }
            catch (Exception ex)
            {
                // Errors outside the reset, such as a CompletedInspection that cannot be parsed,
                // also go to ProcessUploadInpectionError and end this step before the next upload
                // is scheduled.
                this.ProcessUploadInpectionError(ex.Message);
            }
        }

        #endregion

        #endregion
    }
}
