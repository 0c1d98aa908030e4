/*
 * Writes a downloaded inspection packet into the local database, drives a chained upload of
 * attachments and then contacts to the web service, and raises the menu screen's progress,
 * navigation and alert events. Each upload step subscribes a handler, starts an asynchronous
 * session check or service call, and the handler removes itself before choosing the next step.
 * Shared fields such as AttachmentUploadedCount, CurrentAttachID, objTxtAttachList,
 * objGcContactsList and objFireRemoteService_WSInt carry state between these callbacks, so
 * starting a second chain while one runs would overwrite that state. Most outcomes end in
 * PageNavagationAlert, which refreshes due counts and raises an alert event on the main thread.
 */
using MvvmCross.Navigation;
using MvvmCross.Commands;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;


namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        #region Uploading Methods
        /// <summary>
        /// This will update the GC Conatct/GC Conatct Relations  Table after server upload 
        /// </summary>
        public void InsertFreshRegDataToDB(ref InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            // The outer try and its finally handle cleanup. Because the packet is passed by ref,
            // setting it to null at the end also clears the caller's variable, whether the inserts
            // succeeded or threw. The finally also clears objDownloadInspectionPacketRemoveDup, so
            // both packet references are released after every call. A null packet skips all
            // inserts but still runs this cleanup.
            try
            {
                #region InsertData
                if (objDownloadedInsPacket != null)
                {
                    try
                    {
                        // A fresh InspectionPacketBL is stored in the shared field on every call,
                        // replacing any previous instance, before any list is inserted.
                        objInspectionPacketBL = new InspectionPacketBL();

                        #region "Insert Master Data"
                        // Both locals are replaced with new instances in the contacts and phone
                        // number sections before they are used there, and are set to null in those
                        // sections' finally blocks.
                        PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                        GcContactsBL objGcContactsBL = new GcContactsBL();
                        // Master rows are inserted whatever IncludeRegData says; every other list
                        // below is written only when IncludeRegData is true. A null or empty list
                        // skips its whole section, including the log line and the finally that
                        // clears it.
                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();

                            try
                            {
                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());
                                // Master rows are inserted one at a time, each in its own try, so
                                // a row that throws goes to the debug log and the loop moves on.
                                // With five rows where the third fails, rows one, two, four and
                                // five are still inserted.
                                for (int indxInt = 0; indxInt < objDownloadedInsPacket.ListInsMaster.Count; indxInt++)
                                {
                                    try
                                    {
                                        objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[indxInt]);
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        ZENDATROLog.Debug("Menu Screen", ex);
                                    }
                                }
                            }
                            catch (Exception x)
                            {
                                WriteLog(x.Message);
                            }
                            finally
                            {
                                // Each section ends by setting its list on the packet to null,
                                // whether the insert succeeded or failed, so the packet object no
                                // longer holds those rows after its section has run.
                                objInsMasterBL = null;
                                objDownloadedInsPacket.ListInsMaster = null;
                            }
                        }
                        #endregion


                        // From here each list has its own try, so one failing table does not stop
                        // the later tables. The sections run in a fixed order: floors,
                        // occupancies, elevator rooms, elevators, escapes, lockboxes, atriums,
                        // utilities, alarms, hoods, sprinklers, fire pumps, standpipes,
                        // generators, others, attachments, contacts, phone numbers, contact
                        // relations, address flags and hazmat flags.
                        if (IncludeRegData)
                        {
                            #region "Insert Floor Data"
                            if (objDownloadedInsPacket.ListInsFloor != null && objDownloadedInsPacket.ListInsFloor.Count > 0)
                            {
                                InsFloorBL objInsFloorBL = new InsFloorBL();

                                try
                                {
                                    WriteLog("Inserting ListInsFloor & Count is:" + objDownloadedInsPacket.ListInsFloor.Count.ToString());
                                    // Floors go through InsertFloorList as a whole list; a failure
                                    // here is only written with WriteLog and is not raised as an
                                    // alert.
                                    objInsFloorBL.InsertFloorList(objDownloadedInsPacket.ListInsFloor);
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsFloorBL = null;
                                    objDownloadedInsPacket.ListInsFloor = null;
                                }
                            }
                            #endregion
                            #region "Insert Occupancy Data"
                            if (objDownloadedInsPacket.ListInsOccupancy != null && objDownloadedInsPacket.ListInsOccupancy.Count > 0)
                            {
                                InsOccupancyBL objInsOccupancyBL = new InsOccupancyBL();

                                try
                                {
                                    WriteLog("Inserting ListInsOccupancy & Count is:" + objDownloadedInsPacket.ListInsOccupancy.Count.ToString());
                                    // The occupancy list is passed whole to Insert; if it throws,
                                    // the message goes to WriteLog and the finally still clears
                                    // the list.
                                    objInsOccupancyBL.Insert(objDownloadedInsPacket.ListInsOccupancy);
                                
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsOccupancyBL = null;
                                    objDownloadedInsPacket.ListInsOccupancy = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp ElevRoom Data"
                            if (objDownloadedInsPacket.ListInsElevRoom != null && objDownloadedInsPacket.ListInsElevRoom.Count > 0)
                            {
                                InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();

                                try
                                {
                                    WriteLog("Inserting ListInsElevRoom & Count is:" + objDownloadedInsPacket.ListInsElevRoom.Count.ToString());
                                    objInsElevRoomBL.Insert(objDownloadedInsPacket.ListInsElevRoom);
                                   
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsElevRoomBL = null;
                                    objDownloadedInsPacket.ListInsElevRoom = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Elev Data"
                            if (objDownloadedInsPacket.ListInsElev != null && objDownloadedInsPacket.ListInsElev.Count > 0)
                            {
                                InsElevatorBL objInsElevatorBL = new InsElevatorBL();

                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsElev.Count.ToString());
                                   
                                    // Elevators follow the same pattern as elevator rooms: one
                                    // Insert call for the whole list, WriteLog on failure, and the
                                    // list cleared afterwards.
                                    objInsElevatorBL.Insert(objDownloadedInsPacket.ListInsElev);
                                    
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsElevatorBL = null;
                                    objDownloadedInsPacket.ListInsElev = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Escape Data"
                            if (objDownloadedInsPacket.ListInsEscape != null && objDownloadedInsPacket.ListInsEscape.Count > 0)
                            {
                                InsEscapeBL objInsEscapeBL = new InsEscapeBL();

                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsEscape.Count.ToString());
                                    // Escape rows go through InsertFor2020 only when
                                    // AppGlobal.Is2018 equals AppData.Is2018.PartialNJ2020; any
                                    // other value takes the plain Insert. Unlike the neighbouring
                                    // sections, a failure here is written to the debug log with
                                    // the exception object rather than to WriteLog.
                                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                        objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);
                                    else
                                        objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape);
                                   
                                }
                                catch (Exception ex)
                                {
                                    ZENDATROLog.Debug("Menu Screen", ex);
                                }
                                finally
                                {
                                    objInsEscapeBL = null;
                                    objDownloadedInsPacket.ListInsEscape = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Lockbox Data"
                            if (objDownloadedInsPacket.ListInsLockbox != null && objDownloadedInsPacket.ListInsLockbox.Count > 0)
                            {
                                InsLockboxBL objInsLockboxBL = new InsLockboxBL();
                                try
                                {
                                    WriteLog("Inserting ListInsLockbox & Count is:" + objDownloadedInsPacket.ListInsLockbox.Count.ToString());
                                    // Lockbox insertion also receives AppGlobal.Is2018 as a second
                                    // argument, as do the sprinkler and contact inserts below, so
                                    // the value of that global at call time is passed through to
                                    // these tables' inserts.
                                    objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox,AppGlobal.Is2018);
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsLockboxBL = null;
                                    objDownloadedInsPacket.ListInsLockbox = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Atrium Data"
                            if (objDownloadedInsPacket.ListInsAtrium != null && objDownloadedInsPacket.ListInsAtrium.Count > 0)
                            {
                                InsAtriumBL objInsAtriumBL = new InsAtriumBL();

                                try
                                {
                                    WriteLog("Inserting ListInsAtrium & Count is:" + objDownloadedInsPacket.ListInsAtrium.Count.ToString());
                                    objInsAtriumBL.Insert(objDownloadedInsPacket.ListInsAtrium);
                                    
                                }
                                catch (Exception x)
                                {
                                    WriteLog(x.Message);
                                }
                                finally
                                {
                                    objInsAtriumBL = null;
                                    objDownloadedInsPacket.ListInsAtrium = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Utility"
                            if (objDownloadedInsPacket.ListInsUtility != null && objDownloadedInsPacket.ListInsUtility.Count > 0)
                            {
                                InsUtilityBL objInsUtilityBL = new InsUtilityBL();
                                try
                                {
                                    WriteLog("Inserting ListInsUtility & Count is:" + objDownloadedInsPacket.ListInsUtility.Count.ToString());
                                    // From the utility section onward, a failed list is reported
                                    // through PageNavagationAlert instead of WriteLog. That call
                                    // refreshes due counts and raises the alert event, so several
                                    // failing tables can raise several alerts during one call of
                                    // this method.
                                    objInsUtilityBL.Insert(objDownloadedInsPacket.ListInsUtility);
                                  
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsUtilityBL = null;
                                    objDownloadedInsPacket.ListInsUtility = null;
                                }
                            }
                            #endregion
                            #region "Insert Insp Alarm Data"
                            if (objDownloadedInsPacket.ListInsAlarm != null && objDownloadedInsPacket.ListInsAlarm.Count > 0)
                            {
                                InsAlarmBL objInsAlarmBL = new InsAlarmBL();

                                try
                                {
                                    WriteLog("Inserting ListInsAlarm & Count is:" + objDownloadedInsPacket.ListInsAlarm.Count.ToString());
                                    objInsAlarmBL.Insert(objDownloadedInsPacket.ListInsAlarm);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsAlarmBL = null;
                                    objDownloadedInsPacket.ListInsAlarm = null;
                                }
                            }
                            #endregion

                            #region "Insert Insp Hood"
                            if (objDownloadedInsPacket.ListInsHood != null && objDownloadedInsPacket.ListInsHood.Count > 0)
                            {
                                InsHoodBL objInsHoodBL = new InsHoodBL();

                                try
                                {
                                    WriteLog("Inserting ListInsHood & Count is:" + objDownloadedInsPacket.ListInsHood.Count.ToString());
                                    objInsHoodBL.Insert(objDownloadedInsPacket.ListInsHood);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsHoodBL = null;
                                    objDownloadedInsPacket.ListInsHood = null;
                                }
                            }
                            #endregion

                            #region "Insert InsSprinkler Data"
                            if (objDownloadedInsPacket.ListInsSprinkler != null && objDownloadedInsPacket.ListInsSprinkler.Count > 0)
                            {
                                InsSprinklerBL objInsSprinklerBL = new InsSprinklerBL();

                                try
                                {
                                    WriteLog("Inserting ListInsSprinkler & Count is:" + objDownloadedInsPacket.ListInsSprinkler.Count.ToString());
                                    // Sprinklers, like lockboxes, pass AppGlobal.Is2018 along with
                                    // the list.
                                    objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler,AppGlobal.Is2018);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsSprinklerBL = null;
                                    objDownloadedInsPacket.ListInsSprinkler = null;
                                }
                            }
                            #endregion


                            #region "Insert InsFirepump Data"
                            if (objDownloadedInsPacket.ListInsFirepump != null && objDownloadedInsPacket.ListInsFirepump.Count > 0)
                            {
                                InsFirepumpBL objInsFirepumpBL = new InsFirepumpBL();

                                try
                                {
                                    WriteLog("Inserting ListInsFirepump & Count is:" + objDownloadedInsPacket.ListInsFirepump.Count.ToString());
                                    objInsFirepumpBL.Insert(objDownloadedInsPacket.ListInsFirepump);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsFirepumpBL = null;
                                    objDownloadedInsPacket.ListInsFirepump = null;
                                }
                            }
                            #endregion

                            #region "Insert InsStandpipe Data"
                            if (objDownloadedInsPacket.ListInsStandpipe != null && objDownloadedInsPacket.ListInsStandpipe.Count > 0)
                            {
                                InsStandpipeBL objInsStandpipeBL = new InsStandpipeBL();

                                try
                                {
                                    WriteLog("Inserting ListInsStandpipe & Count is:" + objDownloadedInsPacket.ListInsStandpipe.Count.ToString());
                                    objInsStandpipeBL.Insert(objDownloadedInsPacket.ListInsStandpipe);
                                   
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsStandpipeBL = null;
                                    objDownloadedInsPacket.ListInsStandpipe = null;
                                }
                            }
                            #endregion

                            #region "Insert InsGenerator Data"
                            if (objDownloadedInsPacket.ListInsGenerator != null && objDownloadedInsPacket.ListInsGenerator.Count > 0)
                            {
                                InsGeneratorBL objInsGeneratorBL = new InsGeneratorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsGenerator & Count is:" + objDownloadedInsPacket.ListInsGenerator.Count.ToString());
                                    objInsGeneratorBL.Insert(objDownloadedInsPacket.ListInsGenerator);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsGeneratorBL = null;
                                    objDownloadedInsPacket.ListInsGenerator = null;
                                }
                            }
                            #endregion

                            #region "Insert InsOther Data"
                            if (objDownloadedInsPacket.ListInsOther != null && objDownloadedInsPacket.ListInsOther.Count > 0)
                            {
                                InsOtherBL objInsOtherBL = new InsOtherBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOther & Count is:" + objDownloadedInsPacket.ListInsOther.Count.ToString());
                                    objInsOtherBL.Insert(objDownloadedInsPacket.ListInsOther);
                                    
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }
                            #endregion

                            #region "InsertTxtAttach Data"
                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                                try
                                {
                                    WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    // Attachment rows are inserted one at a time and only when
                                    // FolderName is neither null nor empty; rows without a folder
                                    // are skipped without any message. With three rows whose
                                    // FolderName values are "a", empty and "b", two inserts run.
                                    // Each row has its own try, so one failing row raises an alert
                                    // and the loop continues.
                                    for (int indxInt = 0; indxInt < objDownloadedInsPacket.ListTxtAttach.Count; indxInt++)
                                    {
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[indxInt].FolderName))
                                            {
                                                objTxtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[indxInt]);
                                            }
                                        }
                                        catch (Exception x)
                                        {
                                            PageNavagationAlert(x.Message);
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objTxtAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }
                            }
                            #endregion
                            #region "InsertGcContacts Data"
                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                // A new GcContactsBL replaces the one created at the top of the
                                // method; the whole contact list is inserted in one call together
                                // with AppGlobal.Is2018.
                                objGcContactsBL = new GcContactsBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    objGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts,AppGlobal.Is2018);
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }
                            }
                            #endregion
                            #region "InsertPhoneNumber Data"
                            // Phone numbers are written after contacts and before contact
                            // relations, the same order ResetContacts uses when it writes contact
                            // data returned by the server.
                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                objPhoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    WriteLog("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    objPhoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objPhoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }
                            }
                            #endregion
                            #region "Insert GcContRelation"
                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                // objGcContRelationBL is not a local here. The shared field is
                                // assigned and then set to null in the finally, so after this
                                // section the field holds null whatever it held before.
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContRelation & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            }
                            #endregion
                            #region "Insert GcAddrFlag Data"
                            if (objDownloadedInsPacket.ListGcAddrFlag != null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                GcAddrFlagBL objGcAddrFlagBL = new GcAddrFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    // Address flags are written with DeviceInsert, whereas the
                                    // other tables use Insert, InsertFloorList or InsertByList.
                                    objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }
                            #endregion


                            #region "Insert GcHazMatFlag Data"
                            // Hazmat flags are the last table. After this section every list that
                            // was non-empty has been set to null on the packet, while null or
                            // empty lists are left as they were.
                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                GcHazMatFlagBL objGcHazMatFlagBL = new GcHazMatFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    objGcHazMatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                }
                                catch (Exception x)
                                {
                                    PageNavagationAlert(x.Message);
                                }
                                finally
                                {
                                    objGcHazMatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
                            #endregion
                        }

                    }
                    catch (Exception x)
                    {

                        // Catches anything thrown outside the per-list try blocks, such as from
                        // the BL constructors called before each inner try, logs it as an error
                        // and raises an alert; the outer catch does the same for anything still
                        // left.
                        Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                        PageNavagationAlert(x.Message);
                    }
                }
                #endregion
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
            finally
            {
                objDownloadedInsPacket = null;
                objDownloadInspectionPacketRemoveDup = null;
            }
        }

        /// <summary>
        /// This will call the Attachment Upload   
        /// </summary>
        void CallAttachmentUpload()
        {
            // Starts one step of the attachment loop by subscribing the handler to the session
            // check and firing the check; the handler then decides whether to send the next
            // attachment or move on. This method is called again after every successful upload, so
            // one subscription is added per step and the handler removes it.
            try
            {
                UploadStatus = "Uploading attachment images ...";
                // The handler is subscribed before IsClientSessionActive is called, so a response
                // raised during or right after that call still reaches it.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadAttachment);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception x)
            {
                ZENDATROLog.Error(x);
            }
        }

        /// <summary>
        /// Session check handler for attachment uploads. It removes itself first, so each session
        /// check drives one call of this handler even though CallAttachmentUpload adds a new
        /// subscription at every step. When the session is inactive, the error's message is alerted
        /// and the chain stops here.
        /// </summary>
        void HandleClientSessionResponseForUploadAttachment(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadAttachment);

            if (IsActive == true)
            {
                try
                {
                    // AttachmentUploadedCount is both the progress counter and the index of the
                    // next attachment to send. With TotalAttachmentCount 3, indexes 0, 1 and 2 are
                    // uploaded in turn; after the third success the count is 3 and the equal
                    // branch below ends the loop.
                    if (this.AttachmentUploadedCount < this.TotalAttachmentCount)
                    {
                        if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                        {
                            // The local id is saved before the upload because the completion
                            // handler receives only the attachment object returned by the service;
                            // ResetAttachment uses this saved id to delete the local row.
                            this.CurrentAttachID = objTxtAttachList[this.AttachmentUploadedCount].TxtAttachID;

                            try
                            {
                                // A new service client is created for each attachment and kept in
                                // the shared field so the completion handler can unsubscribe from
                                // it; that handler sets the field back to null afterwards.
                                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                                objFireRemoteService_WSInt.frwsAttachmentUploadCompleted += new frwsAttachmentUploadCompletedDelegate(HandlefrwsAttachmentUploadCompleted);
                                objFireRemoteService_WSInt.UploadAttachment(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objTxtAttachList[this.AttachmentUploadedCount]);
                            }
                            catch (Exception x)
                            {
                                ZENDATROLog.Error(x);
                                PageNavagationAlert("inside Calling attachment upload....." + x.Message);
                            }
                        }
                    }
                    else if (AttachmentUploadedCount == TotalAttachmentCount)
                    {
                        // The counter is reset to zero so a later upload run starts again from the
                        // first attachment. Contacts are uploaded next when the list has any;
                        // otherwise the upload run finishes in this branch.
                        AttachmentUploadedCount = 0;

                        if (objGcContactsList != null && objGcContactsList.Count > 0)
                        {
                            CallContactsUpload();
                        }
                        else
                        {
                            // Finishing the run: registration changes are checked, the upload
                            // notification is ended, and the message depends on
                            // AppGlobal.SkippedDueCount. When some dues were skipped the pending
                            // counters are kept; only when none were skipped are
                            // CompletedInspection, ModifiedRegCount and TotalAddorEditHydrantCount
                            // reset to zero.
                            ChkIsRegistationModified();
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
                    else
                    {
                        // Reached when AttachmentUploadedCount is greater than
                        // TotalAttachmentCount. The run finishes as in the no-contacts case above,
                        // but the counter is not reset and contacts are not uploaded.
                        ChkIsRegistationModified();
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
                catch (Exception x)
                {
                    ZENDATROLog.Error(x);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for one attachment upload. Item1 is the success flag, Item2 the error
        /// and Item3 the returned attachment; only a true flag with no error and a non-null
        /// attachment moves the loop forward.
        /// </summary>
        void HandlefrwsAttachmentUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsAttachmentUploadCompleted -= new frwsAttachmentUploadCompletedDelegate(HandlefrwsAttachmentUploadCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    var objTxtAttach = (ZENDATRO.Phoenix.Object.Inspection.TxtAttach)args.Item3;
                    if (objTxtAttach != null)
                    {
                        // The local copy is replaced with the server's version before the counter
                        // is raised, and CallAttachmentUpload then checks the session again and
                        // sends the next attachment, so uploads run strictly one after another.
                        this.ResetAttachment(objTxtAttach, this.CurrentAttachID);
                        AttachmentUploadedCount = (short)(AttachmentUploadedCount + 1);
                        CallAttachmentUpload();
                    }
                    else
                    {
                        // A successful response without an attachment object counts as a failure:
                        // the notification ends and the chain stops with an error alert.
                        UploadNotificationEnd();
                        ProcessUploadInpectionError("Uploading Attachment Failed");
                    }
                }
                else
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                }
            }
            catch (Exception x)
            {
                PageNavagationAlert(x.Message);
            }
            finally
            {
                // The service client field is cleared in every case; the next step creates its own
                // client.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Replaces a local attachment row with the server's copy by deleting the row with the
        /// saved local id and inserting the returned object. If the delete succeeds and the insert
        /// throws, the local row is gone and only an alert is raised.
        /// </summary>
        void ResetAttachment(TxtAttach objTxtAttach, long AttachmentID)
        {
            try
            {
                TxtAttachBL objTxtAttachBL = new TxtAttachBL();

                objTxtAttachBL.DeleteByAttachID(AttachmentID);
                objTxtAttachBL.InsertServerAttachment(objTxtAttach);
            }
            catch (Exception x)
            {
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// This will call the Contacts Upload
        /// </summary>
        void CallContactsUpload()
        {
            // UploadNotificationEnd clears UploadStatus, so it runs before the new status is set;
            // UploadNotificationStart then copies that status into NavagationErrorMsg and raises
            // the start event. Swapping the first two calls would start the contacts notification
            // with an empty status.
            try
            {
                UploadNotificationEnd();             
                UploadStatus = "Uploading contacts ...";
                UploadNotificationStart();

                // The session check, and with it the contact upload, only starts when there are
                // contacts to send.
                if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
            }
            catch (Exception x)
            {
                PageNavagationAlert(x.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
            }
        }

        /// <summary>
        /// This will take care of contact upload response
        /// </summary>
        void HandleClientSessionResponseForUploadContact(bool IsActive, Exception objErr)
        {
            // Removes itself first so it runs once per session check. An active session sends the
            // whole objGcContactsList in one GetDeviceGCContacts call; an inactive one alerts the
            // error's message and the chain stops.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);

            if (IsActive == true)
            {
                try
                {
                    if (objGcContactsList != null && objGcContactsList.Count > 0)
                    {
                        objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFireRemoteService_WSInt.frwsContactUploadCompleted += new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
                        // Unlike attachments, which go one per request, all contacts go in a
                        // single request, and the completion handler expects the server's contact
                        // data back as the result.
                        objFireRemoteService_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objGcContactsList);
                    }
                }
                catch (Exception x)
                {
                    PageNavagationAlert(x.Message);
                    Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Completion handler for the contact upload. On success the returned
        /// InspectionGCContactData is kept in a field and DataForServer runs through BeginAsync, so
        /// the local contact tables are rewritten outside this callback. On failure the
        /// notification ends and the error message is alerted; the service client field is cleared
        /// either way.
        /// </summary>
        void HandlefrwsContactUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsContactUploadCompleted -= new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    objInspectionGCContactData = (InspectionGCContactData)args.Item3;
                    BeginAsync(() => { DataForServer(); });
                }
                else
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                }
            }
            catch (Exception x)
            {
                PageNavagationAlert(x.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Finishes the upload run after contacts. When the server returned contact data, the local
        /// contacts are replaced with it and registration changes are checked, and the counters are
        /// reset only when no dues were skipped. When no data came back, the message says contacts
        /// were left out. The upload notification ends on both paths.
        /// </summary>
        async void DataForServer()
        {
            if (objInspectionGCContactData != null)
            {
                ResetContacts(objGcContactsList, objInspectionGCContactData);

                ChkIsRegistationModified();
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
            else
            {
                if (AppGlobal.SkippedDueCount > 0)
                {
                    PageNavagationAlert("Except Contacts , all Data Uploaded to server sucessfully. " + AppGlobal.SkippedDueCount.ToString() + "  dues were not uploaded because records were already processed.");
                }
                else
                {
                    PageNavagationAlert("Except Contacts ,all Data Uploaded to server");
                }
            }
            UploadNotificationEnd();
        }

        /// <summary>
        /// The parameters share names with the view model's fields and hide them inside this
        /// method. The sent contacts are deleted first, then the server's contacts, phone numbers
        /// and relations are inserted, each null or empty list being skipped. All steps share one
        /// try, so a failing delete skips every insert and only an alert is raised.
        /// </summary>
        public void ResetContacts(GcContactsList objGcContactsList, InspectionGCContactData objInspectionGCContactData)
        {
            try
            {
                GcContactsBL objGcContactsBL = new GcContactsBL();
                PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                GcContRelationBL objGcContRelationBL = new GcContRelationBL();

                objGcContactsBL.Delete(objGcContactsList);

                if (objInspectionGCContactData.ListGcContacts != null && objInspectionGCContactData.ListGcContacts.Count > 0)
                {
                    objGcContactsBL.InsertByList(objInspectionGCContactData.ListGcContacts,AppGlobal.Is2018);
                }

                if (objInspectionGCContactData.ListPhoneNumber != null && objInspectionGCContactData.ListPhoneNumber.Count > 0)
                {
                    objPhoneNumberBL.InsertByList(objInspectionGCContactData.ListPhoneNumber);
                }

                if (objInspectionGCContactData.ListGcContRelation != null && objInspectionGCContactData.ListGcContRelation.Count > 0)
                {
                    objGcContRelationBL.InsertByList(objInspectionGCContactData.ListGcContRelation);
                }
            }
            catch (Exception x)
            {
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// this will Nofity Error
        /// </summary>
        public void ProcessUploadInpectionError(string error)
        {
            // Only raises an alert and does not end any upload notification, which is why the
            // handlers above call UploadNotificationEnd before calling it.
            PageNavagationAlert(error);
        }
        #endregion

        #region "Page Navigation"
        /// <summary>
        /// Each navigation method here requires AppGlobal._isDBExists; otherwise it only alerts
        /// that the database must be synchronized first. Due inspections open the hydrant inquiry
        /// when AppGlobal.IsHydrantInspection is set, and otherwise open the inspections list with
        /// IsDueInspection set to true.
        /// </summary>
        void ShowDueInspections()
        {
            try
            {
                if (AppGlobal._isDBExists == true)
                {
                    if (AppGlobal.IsHydrantInspection)
                    {
                        _navigationService.Navigate<HydrantInquiryViewModel>();
                    }

                    else
                    {
                        AppGlobal.IsDueInspection = true;
                        // ShowRegistrations opens the same view model; the only difference between
                        // the two paths is the IsDueInspection value set just before navigation.
                        _navigationService.Navigate<ViewInspectionsViewModel>();
                    }
                }
                else
                {
                    PageNavagationAlert(" DB not yet ready to Synchronize, Synchronize the DB with  the Server immediately  ");
                }
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
            }
        }

        /// <summary>
        /// Opens the new registration screen under the same database check; an exception here is
        /// only logged, not alerted.
        /// </summary>
        void ShowAddNewRegistration()
        {
            try
            {
                if (AppGlobal._isDBExists == true)
                {
                    _navigationService.Navigate<AddNewRegistrationViewModel>();
                }
                else
                {
                    PageNavagationAlert(" DB not yet ready to Synchronize, Synchronize the DB with  the Server immediately  ");
                }
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
            }
        }


        /// <summary>
        /// Opens the inspections list with IsDueInspection false, so this path and
        /// ShowDueInspections share one view model. Unlike the other two navigation methods, an
        /// exception here is also alerted.
        /// </summary>
        void ShowRegistrations()
        {
            try
            {
                if (AppGlobal._isDBExists == true)
                {
                    AppGlobal.IsDueInspection = false;
                    //Navigate to View fire inspection
                    _navigationService.Navigate<ViewInspectionsViewModel>();
                }
                else
                {
                    PageNavagationAlert(" DB not yet ready to Synchronize, Synchronize the DB with  the Server immediately ");
                }
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
        }


        #endregion

        #region "Notification Methods"
        /// <summary>
        /// this will Nofity Error
        /// </summary>
        public void ProcessError(Exception error)
        {
            // Alerts the message and then raises the download-completed event, the same event
            // NotifyUI and DownloadNotificationend raise, so a failed download ends its progress
            // display the same way a finished one does.
            PageNavagationAlert(error.Message);
            DownloadNotificationend();
        }

        /// <summary>
        /// this will Nofity
        /// </summary>
        public void NotifyUI()
        {
            // Raises evtDownloadCompleted on the main thread. The null check sits inside the
            // closure, so it is made when the closure runs on the main thread, and a handler
            // removed before then is not called.
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownloadCompleted != null)
                    {
                        evtDownloadCompleted();
                    }
                });
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// Raises evtDownloadstart on the main thread; a failure while scheduling the call is
        /// logged as an error and alerted.
        /// </summary>
        public void DownloadNotificationstart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownloadstart != null)
                    {
                        evtDownloadstart();
                    }
                });
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// Copies UploadStatus into NavagationErrorMsg before raising evtUploadStart, so callers
        /// set UploadStatus first, as CallContactsUpload does.
        /// </summary>
        public void UploadNotificationStart()
        {
            try
            {
                NavagationErrorMsg = UploadStatus;
                InvokeOnMainThread(() =>
                {
                    if (evtUploadStart != null)
                    {
                        evtUploadStart();
                    }
                });
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// Clears UploadStatus and boolDownloadRegDataAfterUpload before raising evtUploadCompleted
        /// on the main thread, so both are cleared even if raising the event fails.
        /// CallContactsUpload calls this before setting its own status for that reason.
        /// </summary>
        public void UploadNotificationEnd()
        {
            UploadStatus = "";
            boolDownloadRegDataAfterUpload = false;
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtUploadCompleted != null)
                    {
                        evtUploadCompleted();
                    }
                });
            }
            catch (Exception x)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(x);
                PageNavagationAlert(x.Message);
            }
        }

        /// <summary>
        /// Raises the same event as NotifyUI but without a try, so a failure to schedule the call
        /// reaches the caller, such as ProcessError.
        /// </summary>
        public void DownloadNotificationend()
        {
            InvokeOnMainThread(() =>
            {
                if (evtDownloadCompleted != null)
                {
                    evtDownloadCompleted();
                }
            });
        }

        /// <summary>
        /// Raises evtUploadFailNotification on the main thread when a handler is attached at that
        /// moment.
        /// </summary>
        public void UploadFailNotification()
        {
            InvokeOnMainThread(() =>
            {
                if (evtUploadFailNotification != null)
                {
                    evtUploadFailNotification();
                }
            });
        }

        /// <summary>
        /// Central alert used by most catch blocks in this file, so it swallows its own exceptions
        /// and an error path cannot throw again from here. Due counts are refreshed first, then the
        /// message is stored in NavagationErrorMsg, written to the debug log, and the alert event
        /// is raised on the main thread.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            try
            {
                GetDueInsCounts();
                NavagationErrorMsg = ShowMsg;
                ZENDATROLog.Debug("Menu Screen", ShowMsg);
                InvokeOnMainThread(() =>
                {
                    if (evtPageNavagationAlert != null)
                    {
                        evtPageNavagationAlert();
                    }
                });
            }
            catch (Exception)
            { }
        }
        #endregion
    }
}
