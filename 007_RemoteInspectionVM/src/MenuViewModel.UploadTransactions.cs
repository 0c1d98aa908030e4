/*
 * Uploads locally stored inspection data to a remote web service as a chain of stages, sending one
 * item per round trip. The stages run in a fixed order: violation images, permit inspections,
 * added or edited hydrants, hydrant inspections, then registration changes, followed by
 * attachments or contacts. Each round subscribes a handler to AppGlobal's session event and asks
 * for a session check. That handler then builds the next packet and sends it through a new
 * FireRemoteService, whose completion event reaches a second handler. The second handler resets
 * the local record, advances a counter and re-enters the stage until the counter reaches its
 * bound. The counters, the item lists and the single objFireRemoteService_WSInt field are shared
 * by all stages, so each stage depends on the earlier one leaving them in a consistent state.
 */
using System;
using System.Linq;
using RemoteInspection.BL;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using System.IO;
using System.Xml.Serialization;
using RemoteInspection.WSInterface;
using MvvmCross.Commands;

namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        #region Violation Image Uploads
        /// <summary>
        /// Session-check callback for the violation image stage. An index below
        /// TotalViolationImageCount sends the image at that index. An index equal to the total
        /// picks the next stage that has work, in the fixed order permit inspections, add/edit
        /// hydrants, hydrant inspections and registration changes, and otherwise finishes the
        /// upload. An index above the total does nothing.
        /// </summary>
        private void HandleClientSessionResponseForViolationImageUpload(bool IsActive, Exception objErr)
        {
            // evtIsSessionActiveDelegate is shared by every stage, so the handler detaches itself
            // first. A leftover subscription would run this stage again when a later stage checks
            // the session.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForViolationImageUpload;
            if (IsActive)
            {
                // A fresh service object is created for each request. The completion handler sets
                // this field back to null in its finally block.
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                try
                {
                    WriteLog("TotalViolationImageCount is: " + TotalViolationImageCount.ToString());
                    // UploadedViolationImgCount is both the progress count and the index into
                    // ImgID. With a total of 3, indices 0, 1 and 2 go out one per round. The
                    // fourth round, with the count at 3, takes the branch below that moves to the
                    // next stage.
                    if (UploadedViolationImgCount < TotalViolationImageCount)
                    {
                        try
                        {
                            // Only the first entry of the returned list is read and sent.
                            objZENDATROImageStoreList = GetAllViolationImages(ImgID[UploadedViolationImgCount]);
                            WriteLog("Image Convertion started...");
                            // ImageData holds a file path here rather than image content, since it
                            // is tested with File.Exists and read from disk.
                            if (!string.IsNullOrEmpty(objZENDATROImageStoreList[0].ImageData))
                            {
                                // FileName is kept in a field so CallViolateFileImg can delete
                                // this same file once the server accepts the image.
                                FileName = objZENDATROImageStoreList[0].ImageData;
                                if (File.Exists(FileName))
                                {
                                    bitmapData = File.ReadAllBytes(FileName);
                                    // ImageBytesData is set only when the file exists and has
                                    // content. Otherwise the entry is sent with whatever
                                    // ImageBytesData it already held.
                                    if (bitmapData != null && bitmapData.Length > 0)
                                    {
                                        objZENDATROImageStoreList[0].ImageBytesData = bitmapData;
                                    }
                                }
                            }

                            WriteLog("Image Convertion completed...");

                            // The completion handler is attached before the upload call so this
                            // request's result reaches it. The handler detaches itself when it
                            // runs.
                            objFireRemoteService_WSInt.frwsViolationImageUploadedCompleted += HandlefrwsViolationImageUploadedCompleted;
                            objFireRemoteService_WSInt.UploadViolationImage(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objZENDATROImageStoreList[0]);
                        }
                        catch (Exception ex)
                        {
                            // When reading the image fails, no request is sent and no completion
                            // handler runs, so the chain stops at this image.
                            ProcessUploadInpectionError("Image Convertion error " + ex.Message);
                        }
                    }
                    else if (UploadedViolationImgCount == TotalViolationImageCount)
                    {
                        if (InspectedPermitRefIDs != null && InspectedPermitRefIDs.Count > 0)
                        {
                            // The permit counter is reset so the permit stage starts at index 0 of
                            // InspectedPermitRefIDs.
                            UploadedPemitInsCount = 0;
                            CallPermitInspectionUpload();
                        }
                        else if (HydrantIDsToUpload != null && HydrantIDsToUpload.Count > 0)
                        {
                            CallAddorEditHydrantUpload();
                        }
                        else if (InspectedHydrantIDs != null && InspectedHydrantIDs.Count > 0)
                        {
                            CallHydrantInspectionUpload();
                        }
                        else if (isRegistrationModified)
                        {
                            GetRegistrationChanges();
                        }
                        else
                        {
                            // Reached only when no later stage has work. It ends the notification,
                            // then reports either the skipped dues or full success.
                            UploadNotificationEnd();
                            if (AppGlobal.SkippedDueCount > 0)
                            {
                                PageNavagationAlert("Data Uploaded to server sucessfully " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                            }
                            else
                            {
                                // The displayed counters are cleared only on full success. When
                                // dues were skipped they keep their values.
                                CompletedInspection = "0";
                                ModifiedRegCount = "0";
                                TotalAddorEditHydrantCount = 0;
                                PageNavagationAlert("All Data Uploaded to server");
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    ProcessUploadInpectionError(ex.Message);
                }
            }
            else
            {
                // Session not active: objErr's message is shown and no request is sent. The
                // counters are left untouched here.
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for one image. Item1 is a success flag, Item2 an exception and Item3
        /// the server's boolean result. A successful call with a true result hands
        /// CallViolateFileImg to BeginAsync. Any other outcome ends the notification and reports an
        /// error, which stops the chain.
        /// </summary>
        private void HandlefrwsViolationImageUploadedCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsViolationImageUploadedCompleted -= HandlefrwsViolationImageUploadedCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                    return;
                }

                // Item3 is cast to bool. A null or non-bool value throws here and lands in the
                // catch below as an alert.
                bool vioImgUploadResult = (bool)args.Item3;
                if (vioImgUploadResult)
                {
                    BeginAsync(() =>
                    {
                        CallViolateFileImg();
                    });
                }
                else
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError("Error while uploading attachments to server.");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The finally block clears the service field on every path, including the early
                // return above.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Runs after the server accepts an image. It deletes the local store row, advances the
        /// counter, lowers ImageCount, deletes the file, and only then starts the next round on the
        /// main thread. The counter must move before that re-entry, or the same index would be sent
        /// again.
        /// </summary>
        private async void CallViolateFileImg()
        {
            WriteLog("Successfully Uploaded image count is: " + UploadedViolationImgCount.ToString());
            // The row is removed by the RefID of the entry that was just sent.
            RemoveUploadedViolationImage(objZENDATROImageStoreList[0].RefID);
            // The nested compound assignment still adds one only once, so 2 becomes 3.
            UploadedViolationImgCount = UploadedViolationImgCount += 1;
            // ImageCount is decremented only while positive, so it never goes below zero here.
            if (ImageCount > 0)
            {
                ImageCount--;
            }
            // FileName is the path read for this same image in the session handler.
            if (File.Exists(FileName))
                File.Delete(FileName);

            // The next image round is started on the main thread through CallViolationImageUpload.
            base.InvokeOnMainThread(() =>
            {
                CallViolationImageUpload();
            }, true);
        }

        /// <summary>
        /// Deletes the uploaded image's row from the device store. Errors are shown but not
        /// rethrown, so CallViolateFileImg still advances the counter and deletes the file.
        /// </summary>
        private void RemoveUploadedViolationImage(long violationID)
        {
            try
            {
                ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                objZENDATROImageStoreBL.DeviceDelete(violationID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion

        #region Permit Inspection Transaction Upload
        /// <summary>
        /// Entry point of the permit inspection stage, re-entered for each item. It registers the
        /// session handler and then requests a session check, whose answer arrives in
        /// HandleClientSessionResponseForPermitInspectionUpload.
        /// </summary>
        private void CallPermitInspectionUpload()
        {
            try
            {
                UploadStatus = "Uploading permit inspection...";
                // The subscription must come before IsClientSessionActive, because the check
                // reports only through this event.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForPermitInspectionUpload;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ProcessUploadInpectionError(ex.Message);
            }

        }

        /// <summary>
        /// Same shape as the image stage, indexed by UploadedPemitInsCount against
        /// TotalPermitInsCount. Equal chooses the next stage in the order add/edit hydrants,
        /// hydrant inspections and registration changes, and otherwise finishes.
        /// </summary>
        private void HandleClientSessionResponseForPermitInspectionUpload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForPermitInspectionUpload;
            if (IsActive)
            {
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                try
                {
                    if (UploadedPemitInsCount < TotalPermitInsCount)
                    {
                        objFireRemoteService_WSInt.frwsPermitInspectionUploadCompleted += HandlefrwsPermitInspectionUploadCompleted;
                        // The packet is built at send time. GetPermitInspctionPacket returns null
                        // instead of throwing when building fails.
                        objFireRemoteService_WSInt.UploadPermitInspection(GetPermitInspctionPacket(InspectedPermitRefIDs[UploadedPemitInsCount]), AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                    }
                    else if (UploadedPemitInsCount == TotalPermitInsCount)
                    {
                        if (HydrantIDsToUpload != null && HydrantIDsToUpload.Count > 0)
                        {
                            CallAddorEditHydrantUpload();
                        }
                        else if (InspectedHydrantIDs != null && InspectedHydrantIDs.Count > 0)
                        {
                            CallHydrantInspectionUpload();
                        }
                        else if (isRegistrationModified)
                        {
                            GetRegistrationChanges();
                        }
                        else
                        {
                            // On this path GetCompletedInspection runs before the notification
                            // ends and the final alert is shown.
                            GetCompletedInspection();
                            UploadNotificationEnd();
                            if (AppGlobal.SkippedDueCount > 0)
                            {
                                PageNavagationAlert("Data Uploaded to server sucessfully " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                            }
                            else
                            {
                                CompletedInspection = "0";
                                ModifiedRegCount = "0";
                                TotalAddorEditHydrantCount = 0;
                                PageNavagationAlert("All Data Uploaded to server");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProcessUploadInpectionError(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for one permit inspection. Item3 carries an InsResultPacket. A
        /// non-null result hands ResetUploadedPermit to BeginAsync. A null result ends the
        /// notification with an alert, which stops the chain.
        /// </summary>
        private void HandlefrwsPermitInspectionUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsViolationImageUploadedCompleted -= HandlefrwsViolationImageUploadedCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                    return;
                }

                // A failed call or an exception has already returned above, so only the null check
                // on the result packet remains.
                InsResultPacket permitInspUploadResult = (InsResultPacket)args.Item3;
                if (permitInspUploadResult != null)
                {
                    BeginAsync(() =>
                    {
                        ResetUploadedPermit();
                    });

                }
                else
                {
                    UploadNotificationEnd();
                    PageNavagationAlert("Error uploading permit inspection");
                }
                
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The shared service field is cleared on every path, as in the other completion
                // handlers.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Advances the permit index by one and restarts the permit stage on the main thread. The
        /// next session check then sends the item at the new index.
        /// </summary>
        private async void ResetAndPermitInspection()
        {
            UploadedPemitInsCount += 1;
            base.InvokeOnMainThread(() =>
            {
                CallPermitInspectionUpload();
            }, true);
        }

        /// <summary>
        /// Builds the upload packet for one permit inspection. AppGlobal.Is2018 picks the builder:
        /// values 2 and 3 use GetCompletedPermitInspectionByRefID, and every other value uses the
        /// For2018 variant. Any exception, including one from the record lookup, yields null.
        /// </summary>
        public InspectionPacket GetPermitInspctionPacket(long RefID)
        {

            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInsPermitInspectionBL = new InsPermitInspectionBL();
                // A permit inspection's history RefID is its PermitInspectionID, so the item's own
                // record is looked up from RefID.
                objInsPermitInspection = objInsPermitInspectionBL.Select(RefID);
                // The record's PermitInspectionID is passed alongside RefID to whichever builder
                // is chosen.
                long iPermitInspectionID = objInsPermitInspection.PermitInspectionID;
                // With Is2018 equal to 4 this branch returns the For2018 packet. A value of 3
                // reaches the next branch, and 1 or 5 falls through to the final else.
                if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == 4)
                {
                    if (AppGlobal.Is2018 == 4)
                    {
                        return objInspectionPacketBL.GetCompletedPermitInspectionByRefIDFor2018(RefID, iPermitInspectionID);
                    }
                    else
                    {
                        return objInspectionPacketBL.GetCompletedPermitInspectionByRefID(RefID, iPermitInspectionID);
                    }
                }
                else if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == 3)
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefID(RefID, iPermitInspectionID);
                }
                else if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == 2)
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefID(RefID, iPermitInspectionID);
                }
                else
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefIDFor2018(RefID, iPermitInspectionID);
                }
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Clears local permit data for a RefID. Errors are shown as alerts and not rethrown.
        /// </summary>
        private void ResetPermitData(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetPermitData(RefID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion

        #region AddorEdit Hydrant Transaction Upload
        /// <summary>
        /// Entry point of the add/edit hydrant stage, re-entered after each hydrant. The
        /// notification is ended and started again so it reflects the new status. The session check
        /// runs only when HydrantIDsToUpload has entries. Otherwise the notification ends and no
        /// later stage is started from here.
        /// </summary>
        private void CallAddorEditHydrantUpload()
        {
            try
            {
                UploadStatus = "Uplading hydrant ...";
                UploadNotificationEnd();
                UploadNotificationStart();
                if (HydrantIDsToUpload != null && HydrantIDsToUpload.Count > 0)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForHydrantUpload;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    UploadNotificationEnd();
                }

            }
            catch (Exception ex)
            {

                PageNavagationAlert(ex.Message);
                // The exception is logged as well as shown to the user.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Session callback for the add/edit hydrant stage. The bound is TotalAddorEditHydrantCount
        /// rather than the list's count, and UploadedHydrantCount is the index. Equal moves on to
        /// hydrant inspections, then registration changes, and otherwise finishes. An index above
        /// the bound only ends the notification.
        /// </summary>
        private void HandleClientSessionResponseForHydrantUpload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForHydrantUpload;
            if (IsActive)
            {
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                try
                {
                    if (UploadedHydrantCount < TotalAddorEditHydrantCount)
                    {
                        objFireRemoteService_WSInt.frwsHydrantUploadCompleted += HandlefrwsHydrantUploadCompleted;
                        // GetAddorEditHydrantPacket returns null rather than throwing, and that
                        // value is passed on as it is.
                        objFireRemoteService_WSInt.UploadHydrant(GetAddorEditHydrantPacket(HydrantIDsToUpload[UploadedHydrantCount]), AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                    }
                    else if (UploadedHydrantCount == TotalAddorEditHydrantCount)
                    {
                        if (InspectedHydrantIDs != null && InspectedHydrantIDs.Count > 0)
                        {
                            CallHydrantInspectionUpload();
                        }
                        else if (isRegistrationModified)
                        {
                            GetRegistrationChanges();
                        }
                        else
                        {
                            UploadNotificationEnd();
                            if (AppGlobal.SkippedDueCount > 0)
                            {
                                PageNavagationAlert("All Data Uploaded to server sucessfully. " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                            }
                            else
                            {
                                CompletedInspection = "0";
                                ModifiedRegCount = "0";
                                // On full success the hydrant bound is zeroed together with the
                                // displayed counters.
                                TotalAddorEditHydrantCount = 0;
                                PageNavagationAlert("All Data Uploaded to server");
                            }
                        }
                    }
                    else
                    {
                        UploadNotificationEnd();
                    }
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                    Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for one hydrant. The result is stored in the shared
        /// objInsResultPacket field instead of being passed along. This handler does no null check
        /// on it; AllDatatoServer reads the field and handles both cases.
        /// </summary>
        private void HandlefrwsHydrantUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsHydrantUploadCompleted -= HandlefrwsHydrantUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                    return;
                }

                // AllDatatoServer decides whether to continue based on objInsResultPacket, the
                // server's result, and resets the local hydrant with it.
                objInsResultPacket = (InsResultPacket)args.Item3;
                BeginAsync(() =>
                {
                    AllDatatoServer();
                });

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Continues after a hydrant response. A non-null server result resets the local hydrant
        /// row, advances the index and restarts the stage on the main thread. A null result ends
        /// the whole upload with the final messages, so the later stages do not run from this path.
        /// </summary>
        private async void AllDatatoServer()
            {
            {
                if (objInsResultPacket != null)
                {
                    // TotalAddorEditHydrantCount stays, as the bound the index is compared with.
                    // Resets the local hydrant row for the item just sent, passing the result
                    // packet, before the index advances.
                    ResetHydrant(HydrantIDsToUpload[UploadedHydrantCount], objInsResultPacket);
                    // The index advances only after ResetHydrant has used it. For example, sending
                    // index 0 resets HydrantIDsToUpload[0], and the next round sends index 1.
                    UploadedHydrantCount += 1;
                    
                    base.InvokeOnMainThread(() =>
                    {
                        CallAddorEditHydrantUpload();
                    }, true);
                }
                else
                {
                    UploadNotificationEnd();
                    if (AppGlobal.SkippedDueCount > 0)
                    {
                        PageNavagationAlert("All Data Uploaded to server sucessfully. " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                    }
                    else
                    {
                        CompletedInspection = "0";
                        ModifiedRegCount = "0";
                        TotalAddorEditHydrantCount = 0;
                        PageNavagationAlert("All Data Uploaded to server");
                    }
                }
            }
        }

        /// <summary>
        /// Resets the local hydrant row using the server's result packet. Errors are shown and not
        /// rethrown, so AllDatatoServer still advances the index.
        /// </summary>
        private void ResetHydrant(long HydrantID, InsResultPacket objInsResultPacket)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetHydrant(HydrantID, objInsResultPacket);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        


        /// <summary>
        /// Builds the add/edit packet for a hydrant ID. Any exception yields null.
        /// </summary>
        public InspectionPacket GetAddorEditHydrantPacket(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.GetAddorEditHydrantByHydrantID(RefID);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Hydrant Inspection Transaction Upload
        /// <summary>
        /// Entry point of the hydrant inspection stage, re-entered after each item through
        /// FnHydrantAbout.
        /// </summary>
        private void CallHydrantInspectionUpload()
        {
            try
            {
                UploadStatus = "Uploading Hydrant inspection...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForHydrantInspectionUpload;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ProcessUploadInpectionError(ex.Message);
            }
        }

        /// <summary>
        /// The bound here is InspectedHydrantIDs.Count itself. Every caller shown checks that the
        /// list is non-empty before entering this stage. Unlike the earlier stages, the service
        /// object is created only when an item is actually sent.
        /// </summary>
        private void HandleClientSessionResponseForHydrantInspectionUpload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForHydrantInspectionUpload;
            if (IsActive)
            {
                try
                {
                    // UploadedHydrantInsCount indexes InspectedHydrantIDs; the list's count is
                    // the bound it is compared with.
                    if (UploadedHydrantInsCount < InspectedHydrantIDs.Count)
                    {
                        objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFireRemoteService_WSInt.frwsHydrantInspectionUploadCompleted += HandlefrwsHydrantInspectionUploadCompleted;
                        objFireRemoteService_WSInt.UploadHydrantInspection(GetHydrantPacket(InspectedHydrantIDs[UploadedHydrantInsCount]), AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                    }
                    else if (UploadedHydrantInsCount == InspectedHydrantIDs.Count)
                    {
                        // After the last hydrant inspection, registration changes run if flagged.
                        // Otherwise the upload finishes here.
                        if (isRegistrationModified)
                        {
                            GetRegistrationChanges();
                        }
                        else
                        {
                            // GetCompletedInspection runs before the notification ends, as in the
                            // permit stage's finish.
                            GetCompletedInspection();
                            UploadNotificationEnd();
                            if (AppGlobal.SkippedDueCount > 0)
                            {
                                PageNavagationAlert("Data Uploaded to server sucessfully " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                            }
                            else
                            {
                                CompletedInspection = "0";
                                ModifiedRegCount = "0";
                                TotalAddorEditHydrantCount = 0;
                                PageNavagationAlert("All Data Uploaded to server");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProcessUploadInpectionError(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }
        
        /// <summary>
        /// Completion handler for one hydrant inspection. A non-null InsResultPacket hands
        /// UpdateHydrantUploadStatus to BeginAsync. A null result ends the notification with an
        /// alert.
        /// </summary>
        private void HandlefrwsHydrantInspectionUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsHydrantInspectionUploadCompleted -= HandlefrwsHydrantInspectionUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                    return;
                }

                InsResultPacket hydInspUploadResult = (InsResultPacket)args.Item3;
                if (hydInspUploadResult != null)
                {
                    BeginAsync(() =>
                    {
                        UpdateHydrantUploadStatus();
                    });
                }
                else
                {
                    UploadNotificationEnd();
                    PageNavagationAlert("Error uploading permit inspection");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The shared service field is cleared on every path.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Resets local data for the hydrant inspection just sent and lowers TotalHydrantCount. It
        /// then advances the index and restarts the stage on the main thread. The reset must use
        /// the index before it is incremented.
        /// </summary>
        private async void FnHydrantAbout()
        {
            {
                ResetHydrantData(InspectedHydrantIDs[UploadedHydrantInsCount]);
                if (TotalHydrantCount > 0)
                {
                    // TotalHydrantCount is only lowered while positive, so 5 becomes 4 and 0 stays
                    // 0.
                    TotalHydrantCount = TotalHydrantCount -= 1;
                }
                UploadedHydrantInsCount += 1;

                base.InvokeOnMainThread(() =>
                {
                    CallHydrantInspectionUpload();
                }, true);
            }
        }

        /// <summary>
        /// Builds the hydrant inspection packet for a RefID. Any exception yields null.
        /// </summary>
        public InspectionPacket GetHydrantPacket(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.GetCompletedHydrantInspectionByRefID(RefID);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Clears local hydrant inspection data for a RefID. Errors are shown and not rethrown.
        /// </summary>
        private void ResetHydrantData(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetHydrantData(RefID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion

        #region Registration changes Upload
        /// <summary>
        /// Prepares the registration sub-chain. It loads modified registration IDs, contacts to
        /// upload (filtered by Is2018) and device attachments, each in its own try block so one
        /// failure does not stop the other loads. It then starts the first non-empty list on the
        /// main thread: registrations, then attachments, then contacts. When all three are empty
        /// nothing further starts, and the notification is not ended here.
        /// </summary>
        public void GetRegistrationChanges()
        {

            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                try
                {
                    ModifiedRegIDs = objInspectionPacketBL.GetModifiedRegIDs();

                    if (ModifiedRegIDs != null)
                    {
                        // The total is updated only for a non-null list. A null result leaves
                        // TotalRegModificationCount at its previous value.
                        TotalRegModificationCount = ModifiedRegIDs.Count;
                    }

                }
                catch (Exception ex)
                {
                    PageNavagationAlert("while selecting registation to upload :" + ex.Message);
                }

                objGcContactsList = null;
                GcContactsBL objGcContactsBL = new GcContactsBL();
                // The field is set to an empty list before the load. If GetContactsToUpload
                // throws, the field is empty rather than null and the contacts branch below is
                // skipped.
                objGcContactsList = new GcContactsList();
                try
                {
                    objGcContactsList = objGcContactsBL.GetContactsToUpload(AppGlobal.Is2018);

                    if (objGcContactsList != null)
                    {
                        TotalContactsCount = objGcContactsList.Count;
                    }
                }
                catch (Exception ex)
                {
                    PageNavagationAlert("while selecting contacts to upload :" + ex.Message);
                }

                // Unlike the contacts list, this field stays null when the load throws, and the
                // catch forces TotalAttachmentCount to 0.
                objTxtAttachList = null;
                objInspectionPacketBL = new InspectionPacketBL();
                try
                {
                    // The argument 1 is passed unchanged to GetDeviceAttachmentList.
                    objTxtAttachList = objInspectionPacketBL.GetDeviceAttachmentList(1);
                    if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                    {
                        // TotalAttachmentCount is set only for a non-empty list, so an empty list
                        // keeps the earlier total.
                        TotalAttachmentCount = objTxtAttachList.Count;
                    }
                }
                catch (Exception ex)
                {
                    PageNavagationAlert("while selecting attachments to upload :" + ex.Message);
                    TotalAttachmentCount = 0;
                }

                UploadStatus = "Uploading registration changes ...";
                if (ModifiedRegIDs != null && ModifiedRegIDs.Count > 0)
                {
                    base.InvokeOnMainThread(() =>
                    {
                        CallRegChangeUpload();
                    }, true);
                }
                else if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    base.InvokeOnMainThread(() =>
                    {
                        CallAttachmentUpload();
                    }, true);
                }
                else if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    base.InvokeOnMainThread(() =>
                    {
                        CallContactsUpload();
                    }, true);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("while selecting registration to upload :" + ex.Message);
            }
        }

        /// <summary>
        /// Entry point for each registration round. It subscribes the session handler before
        /// requesting the check, and logs and shows any error.
        /// </summary>
        private void CallRegChangeUpload()
        {
            try
            {
                UploadStatus = "Uploading registration changes ...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForRegistrationDtlsUpload;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Session callback for registration changes. It builds the packet for ModifiedRegIDs at
        /// RegUploadedCount and sends it if one exists. Otherwise, whether or not every
        /// registration was sent, it resets RegUploadedCount and moves on to attachments or
        /// contacts, or finishes.
        /// </summary>
        private void HandleClientSessionResponseForRegistrationDtlsUpload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForRegistrationDtlsUpload;
            if (IsActive)
            {
                try
                {
                    if (RegUploadedCount < TotalRegModificationCount)
                    {
                        if (ModifiedRegIDs != null && ModifiedRegIDs.Count > 0)
                        {
                            try
                            {
                                // The packet is built with the InspectionPacketBL currently held
                                // in the shared field. If building fails, an alert is shown and
                                // objInsRegistrationPacket keeps its earlier value, which
                                // ResetRegistration sets to null after each upload.
                                objInsRegistrationPacket = objInspectionPacketBL.GetRegistrationChanges(Convert.ToInt64(ModifiedRegIDs[RegUploadedCount]), AppGlobal.objCurLogOn.iJurisID, AppGlobal.Is2018);
                            }
                            catch (Exception ex)
                            {
                                PageNavagationAlert(ex.Message);
                            }
                        }
                    }

                    // A request goes out only when the index is in range and a packet exists. A
                    // null packet sends the flow to the else branch even when items remain.
                    if (RegUploadedCount < TotalRegModificationCount && objInsRegistrationPacket != null)
                    {
                        try
                        {
                            objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                            objFireRemoteService_WSInt.frwsRegistrationDtlsUploadCompleted += HandlefrwsRegistrationDtlsUploadCompleted;
                            objFireRemoteService_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);                          
                        }
                        catch (Exception ex)
                        {
                            PageNavagationAlert(ex.Message);
                        }
                    }
                    else
                    {
                        // Both branches below do the same follow-up. For example, with 3 of 5 sent
                        // and no packet built, the else branch resets the counter and goes on to
                        // attachments.
                        if (RegUploadedCount == TotalRegModificationCount)
                        {
                            // The counter is reset before the next sub-stage, so a later
                            // registration run starts at index 0.
                            RegUploadedCount = 0;
                            if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                            {
                                CallAttachmentUpload();
                            }
                            else if (objGcContactsList != null && objGcContactsList.Count > 0)
                            {
                                CallContactsUpload();
                            }
                            else
                            {
                                UploadNotificationEnd();
                                // ChkIsRegistationModified runs before the final alert, once no
                                // attachments or contacts remain.
                                ChkIsRegistationModified();
                                if (AppGlobal.SkippedDueCount > 0)
                                {
                                    PageNavagationAlert("Data Uploaded to server sucessfully " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                                }
                                else
                                {
                                    CompletedInspection = "0";
                                    ModifiedRegCount = "0";
                                    TotalAddorEditHydrantCount = 0;
                                    PageNavagationAlert("All Data Uploaded to server");
                                }
                            }
                        }
                        else
                        {
                            RegUploadedCount = 0;
                            if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                            {
                                CallAttachmentUpload();
                            }
                            else if (objGcContactsList != null && objGcContactsList.Count > 0)
                            {
                                CallContactsUpload();
                            }
                            else
                            {
                                UploadNotificationEnd();
                                ChkIsRegistationModified();
                                if (AppGlobal.SkippedDueCount > 0)
                                {
                                    PageNavagationAlert("Data Uploaded to server sucessfully " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                                }
                                else
                                {
                                    CompletedInspection = "0";
                                    ModifiedRegCount = "0";
                                    TotalAddorEditHydrantCount = 0;
                                    PageNavagationAlert("All Data Uploaded to server");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions here are only logged. No alert is shown and the notification is
                    // not ended.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for one registration. A true result lowers the displayed
        /// ModifiedRegCount and hands ResRegistration to BeginAsync. Any failure ends the
        /// notification and reports an error.
        /// </summary>
        private void HandlefrwsRegistrationDtlsUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsRegistrationDtlsUploadCompleted -= HandlefrwsRegistrationDtlsUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                    return;
                }

                bool regUploadResult = (bool)args.Item3;
                if (regUploadResult)
                {
                    if (ModifiedRegCount != "0")
                    {
                        // ModifiedRegCount is kept as a string: "3" becomes "2", and "0" is left
                        // alone. A non-numeric value throws and ends up as an alert in the catch
                        // below.
                        ModifiedRegCount = (Convert.ToInt32(ModifiedRegCount) - 1).ToString();
                    }
                    BeginAsync(() =>
                    {
                        ResRegistration();
                    });
                }
                else
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError("Uploading registration failed");
                }                
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Resets the local registration at the current index and looks up its RegNo. If the
        /// network is reachable, it then runs cmdGetRegistrationByIDClicked on the main thread to
        /// fetch that registration again. RegUploadedCount is not changed in this method.
        /// </summary>
        private async void ResRegistration()
        {
            // ModifiedRegIDs elements are converted with Convert.ToInt64 at each use, as in the
            // packet builder above.
            ResetRegistration(Convert.ToInt64(ModifiedRegIDs[RegUploadedCount]));
            objInsMasterBL = new InsMasterBL();
            RegNo = objInsMasterBL.SelectRegNoBasedRegID(Convert.ToInt64(ModifiedRegIDs[RegUploadedCount]));
            if (AppGlobal.IsNetworkReachable)
            {
                base.InvokeOnMainThread(() =>
                {
                    // The flag is set inside the same main-thread action before Execute, so it is
                    // already true when the command runs.
                    boolDownloadRegDataAfterUpload = true;
                    cmdGetRegistrationByIDClicked.Execute();
                },true);
            }
            else
            {
                // With no network, only an alert is shown and no further round is started from
                // here.
                PageNavagationAlert("Network not reachable !");
            }
        }

        /// <summary>
        /// Resets the local registration record through InspectionPacketBL.ResetReg. Errors are
        /// shown and not rethrown.
        /// </summary>
        private void ResetRegistration(long RegID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetReg(RegID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The finally block clears the packet on every path, so a later round sends a
                // registration only if a new packet is built.
                objInsRegistrationPacket = null;
            }
        }
        #endregion
    }
}
