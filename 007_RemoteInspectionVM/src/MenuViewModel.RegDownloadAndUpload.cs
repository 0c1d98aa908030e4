/*
 * Downloads one registration's inspection data from a remote service into the local database, and
 * uploads completed inspections back, keeping the menu counts and status texts current. Each
 * remote step follows the same pattern: subscribe a handler, start a session check or service
 * call, and let the handler unsubscribe itself before acting, so each request is handled once. A
 * download runs DoGetRegistrationByID, then the session handler, then GetRegistrationDetails,
 * whose handler stores the packet in objDownloadedInsPacket and saves it on a background task. An
 * upload runs CallUploadService and its session handler, which sends objUploadInsPacket while
 * CompletedUploadCount is below uploadCount and otherwise finishes in CallingMainMethodsUpload.
 * The service field objFireRemoteService_WSInt is created per request and cleared in the
 * completion handler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using MvxStrings = Cirrious.CrossCore.Core.LanguageService;

namespace RemoteInspection.VM
{


    public partial class MenuViewModel : BaseViewModel
    {
        #region Download Registration



        /// <summary>
        /// Starts a download by asking whether the client session is active; the real request is
        /// made later, in HandleClientSessionResponseForRegistrationDetails. The handler is
        /// subscribed before IsClientSessionActive is called, so a response raised during that call
        /// still reaches it. Without a local database the busy notification is ended at once and
        /// the user is told to synchronize first.
        /// </summary>
        public void DoGetRegistrationByID()
        {
            try
            {
                DownloadNotificationstart();

                if (AppGlobal._isDBExists)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
                    AppGlobal._appGlobal.IsClientSessionActive();

                    // These two values are reset after the session check has been started, in the
                    // same branch, so they are only cleared when a download actually goes ahead.
                    AppGlobal.TotSqBool = false;
                    AppGlobal.TotSqFeet = 0;
                }
                else
                {
                    DownloadNotificationend();
                    PageNavagationAlert(" DB is not Synchronized yet, Synchronize the DB with the Server immediately ");
                }

            }
            catch (Exception exMsg)
            {
                // Ending the notification here keeps the progress state from staying on screen
                // when the session check throws.
                DownloadNotificationend();
                PageNavagationAlert(("DoGetRegistrationByID" + exMsg.Message));
                ZENDATROLog.Error(exMsg);
            }

        }

        /// <summary>
        /// Runs once per session check. With an active session it picks what to send: after an
        /// upload it sends the RegNo field as is; otherwise exactly one of RegNbr and RegAddress
        /// must be filled. For example RegNbr "1045" with an empty address sends number 1045, an
        /// address alone sends the address, and both or neither end the notification with an alert
        /// and send nothing.
        /// </summary>
        private void HandleClientSessionResponseForRegistrationDetails(bool IsActive, Exception objErr)
        {
            // Removing a fresh delegate instance works because delegates compare equal by target
            // and method, so this detaches the one added in DoGetRegistrationByID and a later
            // session check won't call this handler again.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
            if (IsActive)
            {
                try
                {

                    // A new service object is made for each request;
                    // HandleGetRegistrationDetailsCompleted sets the field back to null when the
                    // reply arrives.
                    objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);

                    WriteLog("DoGetRegistrationByID methos is calling");

                    // This branch skips the input checks below and sends the RegNo value directly.
                    if (boolDownloadRegDataAfterUpload == true)
                    {
                        objFireRemoteService_WSInt.frwsCompletedDelegate += new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
                        objFireRemoteService_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNo, string.Empty, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP);
                    }
                    else
                    {
                        // Search by number only: the address must be empty.
                        if (!string.IsNullOrEmpty(RegNbr) && string.IsNullOrEmpty(RegAddress))
                        {
                            try
                            {
                                // The text is parsed before the handler is subscribed, so a value
                                // such as "12A" throws a FormatException here and leaves no
                                // completion handler attached; the catch below ends the
                                // notification and asks for a valid number.
                                long RegNbrLong = Convert.ToInt64(RegNbr);
                                objFireRemoteService_WSInt.frwsCompletedDelegate += new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
                                objFireRemoteService_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, RegNbrLong, string.Empty, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP);
                            }
                            catch (Exception exMsg)
                            {
                                ZENDATROLog.Error(exMsg);
                                DownloadNotificationend();
                                PageNavagationAlert(exMsg.Message + "!\n  Give a valid RegNo ");
                            }
                        }
                        else if (!string.IsNullOrEmpty(RegAddress) && string.IsNullOrEmpty(RegNbr))
                        {
                            objFireRemoteService_WSInt.frwsCompletedDelegate += new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
                            // The address search mirrors the number search: long.MinValue fills
                            // the number slot and RegAddress the text slot, where the number
                            // search sends string.Empty as the text.
                            objFireRemoteService_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, long.MinValue, RegAddress, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP);
                        }
                        else if (!string.IsNullOrEmpty(RegAddress) && !string.IsNullOrEmpty(RegNbr))
                        {
                            DownloadNotificationend();
                            PageNavagationAlert("Enter either Reg# or Address.");
                            return;
                        }
                        else
                        {
                            DownloadNotificationend();
                            PageNavagationAlert("Both Fields Shouldn't be empty !");
                        }

                    }
                }
                catch (Exception exMsg)
                {
                    // Failures while building or sending the request are logged and shown to the
                    // user.
                    ZENDATROLog.Error(exMsg);
                    PageNavagationAlert(exMsg.Message);
                }
            }
            else
            {
                // An inactive session ends the notification and shows the error that came with the
                // session response.
                DownloadNotificationend();
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Receives the download reply as (success flag, error, payload). A failure, meaning the
        /// flag is false or an error is set, is passed to ProcessError, ends the notification and
        /// clears the inputs. A success with at least one master record hands the packet to
        /// SaveDownloadedPacket on a background task; a success with no masters reports that
        /// nothing was found for the value that was searched.
        /// </summary>
        private void HandleGetRegistrationDetailsCompleted(Tuple<bool, Exception, object> args)
        {
            // Detaching first means a later request on a new service object can't call into this
            // handler for this reply.
            objFireRemoteService_WSInt.frwsCompletedDelegate -= new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
            try
            {

                if ((args.Item1 == false) || args.Item2 != null)
                {
                    ProcessError(args.Item2);
                    DownloadNotificationend();
                    ResetFields();
                }
                else
                {
                    WriteLog("DoGetRegistrationByID is completed successfully...");
                    // A null payload stays null and falls to the "no data" branch below; a payload
                    // of another type throws here and is caught by the outer catch.
                    objDownloadedInsPacket = (InspectionPacket)args.Item3;
                    if ((objDownloadedInsPacket != null) && (objDownloadedInsPacket.ListInsMaster != null) && (objDownloadedInsPacket.ListInsMaster.Count > 0))
                    {
                        try
                        {
                            // Saving runs off the calling thread. The packet is read from
                            // objDownloadedInsPacket, so that field must stay set until
                            // SaveDownloadedPacket has read it.
                            BeginAsync(() => { SaveDownloadedPacket(); });
                        }
                        catch (Exception exMsg)
                        {
                            // Only a failure to start the background work is caught here; errors
                            // inside SaveDownloadedPacket aren't seen by this catch.
                            PageNavagationAlert(exMsg.Message);
                        }
                    }
                    else
                    {


                        // The message names whichever input was used: with RegNbr "1045" it
                        // becomes " Reg No : 1045", and with RegNbr empty it names the address.
                        msg = string.IsNullOrEmpty(RegNbr) ? ("Address :  " + RegAddress) : (" Reg No : " + RegNbr);
                        DownloadNotificationend();
                        PageNavagationAlert("No Registration Data Found for Given " + msg);
                        ResetFields();



                    }

                }

            }
            catch (Exception exMsg)
            {
                PageNavagationAlert(exMsg.Message);
            }
            finally
            {
                // The service field is cleared on every reply, success or failure, so each new
                // request needs a fresh FireRemoteService.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Clears local rows that match the downloaded packet. For each master record it removes
        /// contact phone numbers, the inspection data by registration id and by address, and the
        /// registration's invoices with their detail rows; it then deletes violation images, permit
        /// details, item codes and item inspections by the ids in the packet. Every delete has its
        /// own try, so one failure shows an alert and the rest still run. Unlike DeleteFromDB, the
        /// four later lists are handled even when the packet has no masters.
        /// </summary>
        private async void InsertDeleteDataDB()
        {
            try
            {


                // A null packet throws here and lands in the outer catch, which shows an alert
                // with the "DeleteFromDB" prefix.
                if ((objDownloadedInsPacket.ListInsMaster != null) && (objDownloadedInsPacket.ListInsMaster.Count > 0))
                {

                    // contactIdStr is declared outside the master loop and cleared at the start of
                    // each master.
                    var contactIdStr = string.Empty;
                    // These business objects are created once per call and reused for every master
                    // in the loop.
                    var objGcContactsBL = new GcContactsBL();
                    GcContactsList objGcContactsList;
                    var objCRInvoiceListAll = new CRInvoiceList();
                    var objPhoneNumberBL = new PhoneNumberBL();

                    // objInspectionPacketBL is a shared field and is left set by the finally
                    // below, because the violation image loop further down still uses it.
                    objInspectionPacketBL = new InspectionPacketBL();
                    objCRInvoiceBL = new CRInvoiceBL();
                    objCRInvoiceDtlBL = new CRInvoiceDtlBL();

                    try
                    {
                        for (int j = 0; j < objDownloadedInsPacket.ListInsMaster.Count; j++)
                        {

                            try
                            {
                                contactIdStr = string.Empty;
                                // Contacts are looked up by the master's street, premise and
                                // apartment, together with the selected registration and the
                                // user's jurisdiction.
                                objGcContactsList = objGcContactsBL.GetGcContactsByStreetID(objDownloadedInsPacket.ListInsMaster[j].StreetID, objDownloadedInsPacket.ListInsMaster[j].Premise, objDownloadedInsPacket.ListInsMaster[j].AptNo, AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID);
                                if (objGcContactsList != null && objGcContactsList.Count > 0)
                                {
                                    for (int i = 0; i < objGcContactsList.Count; i++)
                                    {
                                        // Only contacts with both ids above zero count. When
                                        // StreetID equals RefID the contact's own GCContactID is
                                        // taken, otherwise its RefID. For contacts (StreetID 7,
                                        // RefID 7, GCContactID 31) and (7, 9, 40), the string
                                        // becomes "31,9".
                                        if (objGcContactsList[i].StreetID > 0 && objGcContactsList[i].RefID > 0)
                                        {

                                            if (objGcContactsList[i].StreetID == objGcContactsList[i].RefID)
                                            {

                                                // The first ID added for this master starts the
                                                // string, and later IDs are appended after a comma.
                                                if (string.IsNullOrEmpty(contactIdStr))
                                                {
                                                    contactIdStr = objGcContactsList[i].GCContactID.ToString();
                                                }
                                                else
                                                {
                                                    contactIdStr = contactIdStr + "," + objGcContactsList[i].GCContactID.ToString();
                                                }
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(contactIdStr))
                                                {
                                                    contactIdStr = objGcContactsList[i].RefID.ToString();
                                                }
                                                else
                                                {
                                                    contactIdStr = contactIdStr + "," + objGcContactsList[i].RefID.ToString();
                                                }
                                            }


                                        }
                                    }
                                    // The phone numbers are deleted with a single call that takes
                                    // the whole comma-separated list; an empty list makes no call.
                                    if (!string.IsNullOrEmpty(contactIdStr))
                                    {
                                        try
                                        {
                                            objPhoneNumberBL.DeleteByAssociateID(contactIdStr);
                                        }
                                        catch (Exception exMsg)
                                        {
                                            PageNavagationAlert(exMsg.Message);
                                        }

                                    }

                                }


                                try
                                {
                                    // The registration's inspection data is removed by RegID,
                                    // passing true and the Is2018 setting through to ManageDelete.
                                    objInspectionPacketBL.ManageDelete(objDownloadedInsPacket.ListInsMaster[j].RegID, true, AppGlobal.Is2018);
                                }
                                catch (Exception exMsg)
                                {
                                    PageNavagationAlert(exMsg.Message);
                                }
                                try
                                {
                                    // A second delete removes data matched by the master's street,
                                    // premise and apartment, which covers rows not reached by
                                    // RegID.
                                    objInspectionPacketBL.ManageDeleteBYAddress(objDownloadedInsPacket.ListInsMaster[j].StreetID, objDownloadedInsPacket.ListInsMaster[j].Premise, objDownloadedInsPacket.ListInsMaster[j].AptNo);
                                }
                                catch (Exception exMsg)
                                {

                                    PageNavagationAlert(exMsg.Message);
                                }
                                try
                                {
                                    // A failed invoice lookup is only logged; no alert is shown
                                    // for it.
                                    objCRInvoiceListAll = objCRInvoiceBL.GetInvoiceIDByRegID(objDownloadedInsPacket.ListInsMaster[j].RegID);
                                }
                                catch (Exception ExMsg)
                                {
                                    ZENDATROLog.Error(ExMsg);
                                }


                            }
                            catch (Exception ExMsg)
                            {
                                ZENDATROLog.Error(ExMsg);
                            }
                            // For each invoice, the header and then the detail rows are deleted by
                            // InvoiceID, each in its own try, so a failed header delete still lets
                            // the detail delete run.
                            if (objCRInvoiceListAll != null && objCRInvoiceListAll.Count > 0)
                            {

                                try
                                {
                                    for (int i = 0; i < objCRInvoiceListAll.Count; i++)
                                    {
                                        try
                                        {
                                            try
                                            {
                                                objCRInvoiceBL.DeleteByInvoiceID(objCRInvoiceListAll[i].InvoiceID);
                                            }
                                            catch (Exception exMsg)
                                            {
                                                PageNavagationAlert(exMsg.Message);
                                            }

                                            try
                                            {
                                                objCRInvoiceDtlBL.DeleteByInvoiceID(objCRInvoiceListAll[i].InvoiceID);
                                            }
                                            catch (Exception exMsg)
                                            {
                                                PageNavagationAlert(exMsg.Message);
                                            }

                                        }
                                        catch (Exception ExMsg)
                                        {
                                            ZENDATROLog.Error(ExMsg);
                                        }
                                    }

                                }
                                catch (Exception ExMsg)
                                {
                                    ZENDATROLog.Error(ExMsg);
                                }

                            }


                        }

                    }
                    catch (Exception ExMsg)
                    {
                        ZENDATROLog.Error(ExMsg);
                    }
                    finally
                    {
                        // The per-call business objects are released once the master loop ends,
                        // whether or not it threw.
                        objCRInvoiceBL = null;
                        objCRInvoiceDtlBL = null;
                        objGcContactsBL=null;
                        objGcContactsList=null;
                        objPhoneNumberBL=null;
                    }

                }
                // Stored images are removed for each violation id in the packet.
                if ((objDownloadedInsPacket.ListInsViolation != null) && (objDownloadedInsPacket.ListInsViolation.Count > 0))
                {
                    try
                    {
                        for (int i = 0; i < objDownloadedInsPacket.ListInsViolation.Count; i++)
                        {
                            try
                            {
                                objInspectionPacketBL.DeleteImageStrore(objDownloadedInsPacket.ListInsViolation[i].ViolationID);
                            }
                            catch (Exception ExMsg)
                            {
                                PageNavagationAlert("DeleteFromDB" + ExMsg.Message);
                            }
                        }

                    }
                    catch (Exception ExMsg)
                    {
                        ZENDATROLog.Error(ExMsg);
                        PageNavagationAlert("DeleteFromDB" + ExMsg.Message);
                    }
                }



                // Permit details, item codes and item inspections each use a local business object
                // that is released in the matching finally.
                if ((objDownloadedInsPacket.ListInsPermitDtl != null) && (objDownloadedInsPacket.ListInsPermitDtl.Count > 0))
                {
                    InsPermitDtlBL objInsPermitDtlBLLoc = new InsPermitDtlBL();
                    try
                    {
                        for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                        {
                            try
                            {
                                objInsPermitDtlBLLoc.Delete(objDownloadedInsPacket.ListInsPermitDtl[i].PermitDtlID);
                            }
                            catch (Exception exMsg)
                            {
                                PageNavagationAlert(exMsg.Message);
                            }

                        }

                    }
                    catch (Exception exMsg)
                    {
                        PageNavagationAlert(exMsg.Message);
                    }
                    finally
                    {

                        objInsPermitDtlBLLoc = null;
                    }


                }

                if ((objDownloadedInsPacket.ListCRItemCode != null) && (objDownloadedInsPacket.ListCRItemCode.Count > 0))
                {
                    CRItemCodeBL objCRItemCodeBLLoc = new CRItemCodeBL();
                    try
                    {
                        for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                        {
                            try
                            {
                                objCRItemCodeBLLoc.Delete(objDownloadedInsPacket.ListCRItemCode[i].ItemCodeID);
                            }
                            catch (Exception exMsg)
                            {
                                PageNavagationAlert(exMsg.Message);
                            }
                        }

                    }
                    catch (Exception ExMsg)
                    {
                        PageNavagationAlert(ExMsg.Message);
                    }
                    finally
                    {
                        objCRItemCodeBLLoc = null;
                    }
                }
                if ((objDownloadedInsPacket.ListCRItemInspection != null) && (objDownloadedInsPacket.ListCRItemInspection.Count > 0))
                {
                    CRItemInspectionBL objCRItemInspectionBLLoc = new CRItemInspectionBL();
                    try
                    {
                        for (int i = 0; i < objDownloadedInsPacket.ListCRItemInspection.Count; i++)
                        {
                            try
                            {
                                objCRItemInspectionBLLoc.Delete(objDownloadedInsPacket.ListCRItemInspection[i].ItemInsID);
                            }
                            catch (Exception ExMsg)
                            {
                                PageNavagationAlert(ExMsg.Message);
                            }
                        }

                    }
                    catch (Exception ExMsg)
                    {
                        PageNavagationAlert(ExMsg.Message);
                    }
                    finally
                    {
                        objCRItemInspectionBLLoc = null;
                    }

                }

            }
            catch (Exception exMsg)
            {
                PageNavagationAlert("DeleteFromDB" + exMsg.Message);
            }
        }

        /// <summary>
        /// To Delete inspection
        /// </summary>
        public void DeleteFromDB(ref InspectionPacket objDownloadedInsPacket)
        {
            try
            {


                // A null packet throws here and is caught at the end, showing an alert with the
                // "DeleteFromDB" prefix.
                if ((objDownloadedInsPacket.ListInsMaster != null) && (objDownloadedInsPacket.ListInsMaster.Count > 0))
                {

                    // contactIdStr is cleared for each master in the same way as in
                    // InsertDeleteDataDB.
                    var contactIdStr = string.Empty;
                    var objGcContactsBL = new GcContactsBL();
                    GcContactsList objGcContactsList;
                    var objCRInvoiceListAll = new CRInvoiceList();
                    var objPhoneNumberBL = new PhoneNumberBL();
                    objInspectionPacketBL = new InspectionPacketBL();
                    objCRInvoiceBL = new CRInvoiceBL();
                    objCRInvoiceDtlBL = new CRInvoiceDtlBL();


                    try
                    {
                        for (int j = 0; j < objDownloadedInsPacket.ListInsMaster.Count; j++)
                        {

                            try
                            {
                                // Clearing the string at the start of each master keeps one
                                // master's contact ids out of the next master's phone delete.
                                contactIdStr = string.Empty;
                                objGcContactsList = objGcContactsBL.GetGcContactsByStreetID(objDownloadedInsPacket.ListInsMaster[j].StreetID, objDownloadedInsPacket.ListInsMaster[j].Premise, objDownloadedInsPacket.ListInsMaster[j].AptNo, AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID);
                                if (objGcContactsList != null && objGcContactsList.Count > 0)
                                {
                                    for (int i = 0; i < objGcContactsList.Count; i++)
                                    {
                                        if (objGcContactsList[i].StreetID > 0 && objGcContactsList[i].RefID > 0)
                                        {

                                            if (objGcContactsList[i].StreetID == objGcContactsList[i].RefID)
                                            {

                                                if (string.IsNullOrEmpty(contactIdStr))
                                                {
                                                    contactIdStr = objGcContactsList[i].GCContactID.ToString();
                                                }
                                                else
                                                {
                                                    contactIdStr = contactIdStr + "," + objGcContactsList[i].GCContactID.ToString();
                                                }
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(contactIdStr))
                                                {
                                                    contactIdStr = objGcContactsList[i].RefID.ToString();
                                                }
                                                else
                                                {
                                                    contactIdStr = contactIdStr + "," + objGcContactsList[i].RefID.ToString();
                                                }
                                            }


                                        }
                                    }
                                    if (!string.IsNullOrEmpty(contactIdStr))
                                    {
                                        try
                                        {
                                            objPhoneNumberBL.DeleteByAssociateID(contactIdStr);
                                        }
                                        catch (Exception exMsg)
                                        {
                                            PageNavagationAlert(exMsg.Message);
                                        }

                                    }

                                }


                                try
                                {
                                    objInspectionPacketBL.ManageDelete(objDownloadedInsPacket.ListInsMaster[j].RegID, true, AppGlobal.Is2018);
                                }
                                catch (Exception exMsg)
                                {
                                    PageNavagationAlert(exMsg.Message);
                                }
                                try
                                {
                                    objInspectionPacketBL.ManageDeleteBYAddress(objDownloadedInsPacket.ListInsMaster[j].StreetID, objDownloadedInsPacket.ListInsMaster[j].Premise, objDownloadedInsPacket.ListInsMaster[j].AptNo);
                                }
                                catch (Exception exMsg)
                                {

                                    PageNavagationAlert(exMsg.Message);
                                }
                                try
                                {
                                    objCRInvoiceListAll = objCRInvoiceBL.GetInvoiceIDByRegID(objDownloadedInsPacket.ListInsMaster[j].RegID);
                                }
                                catch (Exception ExMsg)
                                {
                                    ZENDATROLog.Error(ExMsg);
                                }


                            }
                            catch (Exception ExMsg)
                            {
                                ZENDATROLog.Error(ExMsg);
                            }
                            if (objCRInvoiceListAll != null && objCRInvoiceListAll.Count > 0)
                            {

                                try
                                {
                                    for (int i = 0; i < objCRInvoiceListAll.Count; i++)
                                    {
                                        try
                                        {
                                            try
                                            {
                                                objCRInvoiceBL.DeleteByInvoiceID(objCRInvoiceListAll[i].InvoiceID);
                                            }
                                            catch (Exception exMsg)
                                            {
                                                PageNavagationAlert(exMsg.Message);
                                            }

                                            try
                                            {
                                                objCRInvoiceDtlBL.DeleteByInvoiceID(objCRInvoiceListAll[i].InvoiceID);
                                            }
                                            catch (Exception exMsg)
                                            {
                                                PageNavagationAlert(exMsg.Message);
                                            }

                                        }
                                        catch (Exception ExMsg)
                                        {
                                            ZENDATROLog.Error(ExMsg);
                                        }
                                    }

                                }
                                catch (Exception ExMsg)
                                {
                                    ZENDATROLog.Error(ExMsg);
                                }

                            }

                        }

                    }
                    catch (Exception ExMsg)
                    {
                        ZENDATROLog.Error(ExMsg);
                    }
                    finally
                    {
                        objCRInvoiceBL = null;
                        objCRInvoiceDtlBL = null;
                        objGcContactsBL=null;
                        objGcContactsList=null;
                        objPhoneNumberBL=null;
                    }

                    // These list deletes run only after the master loop, inside the same non-empty
                    // master check.
                    if ((objDownloadedInsPacket.ListInsViolation != null) && (objDownloadedInsPacket.ListInsViolation.Count > 0))
                    {
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListInsViolation.Count; i++)
                            {
                                try
                                {
                                    objInspectionPacketBL.DeleteImageStrore(objDownloadedInsPacket.ListInsViolation[i].ViolationID);
                                }
                                catch (Exception ExMsg)
                                {
                                    PageNavagationAlert("DeleteFromDB" + ExMsg.Message);
                                }
                            }

                        }
                        catch (Exception ExMsg)
                        {
                            ZENDATROLog.Error(ExMsg);
                            PageNavagationAlert("DeleteFromDB" + ExMsg.Message);
                        }
                    }
                    if ((objDownloadedInsPacket.ListInsPermitDtl != null) && (objDownloadedInsPacket.ListInsPermitDtl.Count > 0))
                    {
                        InsPermitDtlBL objInsPermitDtlBLLoc = new InsPermitDtlBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                            {
                                try
                                {
                                    objInsPermitDtlBLLoc.Delete(objDownloadedInsPacket.ListInsPermitDtl[i].PermitDtlID);
                                }
                                catch (Exception exMsg)
                                {
                                    PageNavagationAlert(exMsg.Message);
                                }

                            }

                        }
                        catch (Exception exMsg)
                        {
                            PageNavagationAlert(exMsg.Message);
                        }
                        finally
                        {

                            objInsPermitDtlBLLoc = null;
                        }


                    }

                    if ((objDownloadedInsPacket.ListCRItemCode != null) && (objDownloadedInsPacket.ListCRItemCode.Count > 0))
                    {
                        CRItemCodeBL objCRItemCodeBLLoc = new CRItemCodeBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                            {
                                try
                                {
                                    objCRItemCodeBLLoc.Delete(objDownloadedInsPacket.ListCRItemCode[i].ItemCodeID);
                                }
                                catch (Exception exMsg)
                                {
                                    PageNavagationAlert(exMsg.Message);
                                }
                            }

                        }
                        catch (Exception ExMsg)
                        {
                            PageNavagationAlert(ExMsg.Message);
                        }
                        finally
                        {
                            objCRItemCodeBLLoc = null;
                        }
                    }
                    if ((objDownloadedInsPacket.ListCRItemInspection != null) && (objDownloadedInsPacket.ListCRItemInspection.Count > 0))
                    {
                        CRItemInspectionBL objCRItemInspectionBLLoc = new CRItemInspectionBL();
                        try
                        {
                            for (int i = 0; i < objDownloadedInsPacket.ListCRItemInspection.Count; i++)
                            {
                                try
                                {
                                    objCRItemInspectionBLLoc.Delete(objDownloadedInsPacket.ListCRItemInspection[i].ItemInsID);
                                }
                                catch (Exception ExMsg)
                                {
                                    PageNavagationAlert(ExMsg.Message);
                                }
                            }

                        }
                        catch (Exception ExMsg)
                        {
                            PageNavagationAlert(ExMsg.Message);
                        }
                        finally
                        {
                            objCRItemInspectionBLLoc = null;
                        }

                    }

                }
            }
            catch (Exception exMsg)
            {
                PageNavagationAlert("DeleteFromDB" + exMsg.Message);
            }
        }


        /// <summary>
        /// Clears both search inputs. The session handler needs exactly one of them filled, so
        /// after a reset the user has to enter a number or an address again.
        /// </summary>
        public void ResetFields()
        {
            RegAddress = "";
            RegNbr = "";
        }

        #endregion

        #region Upload Inspection



        /// <summary>
        /// Refreshes the menu's template texts and due counts, then reloads the system parameters
        /// into AppGlobal. In hydrant mode only the hydrant count is set; otherwise the
        /// registration count comes from GetRegistrationCount or GetRegistrationCount16 depending
        /// on DBVersion, followed by the permit count. CallingMainMethodsUpload calls this after
        /// its reset so the menu shows the cleared counts.
        /// </summary>
        public void GetDueInsCounts()
        {
            int iTempCount = 0;
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {

                if (AppGlobal.IsHydrantInspection)
                {
                    UploadBtnDescTxt = "There are (       ) completed Inspection(s) and (        ) Hydrant(s) changes ready to be uploaded";
                    ViewInsBtnDescTxt = "You have assigned Inspection for (         ) Hydrants ";
                    iTempCount = 0;
                    iTempCount = objInsDueBL.GetHydrantInspectionCount();
                    DownloadedHydrantInspection = iTempCount.ToString();

                }
                else
                {
                    UploadBtnDescTxt = "There are (       ) completed Inspection(s) and (        ) Registration changes (         ) images ready to be uploaded";
                    ViewInsBtnDescTxt = "You have assigned Inspection for (         ) Registrations and (         ) Permits";
                    iTempCount = 0;

                    if (AppGlobal.DBVersion)
                    {
                        iTempCount = objInsDueBL.GetRegistrationCount();
                    }
                    else
                    {
                        iTempCount = objInsDueBL.GetRegistrationCount16();
                    }
                    DownloadedInspection = iTempCount.ToString();

                    iTempCount = 0;
                    iTempCount = objInsDueBL.GetPermitInspectionCount();
                    DownloadedPermitInspection = iTempCount.ToString();
                }


                objInsParameterBL = new InsParameterBL();
                // The parameter list is loaded before the next lines because the custom label
                // lookup reads a value from it.
                AppGlobal.AllSysParamList = objInsParameterBL.GetParameterList(AppGlobal.objCurLogOn.iJurisID);
                AppGlobal.AllDefaultMapParam = objInsParameterBL.GetMapParamValue();
                // CustomLblValue is replaced by a list holding one item, built from the
                // jurisdiction, a value read from the parameter list and a fixed id.
                AppGlobal.CustomLblValue = new List<string> { objInsParameterBL.GetCustomLblValue(AppGlobal.objCurLogOn.iJurisID, AppGlobal.AllSysParamList.GetValue(3123), 2668) };
            }
            catch (Exception ExMsg)
            {
                // Errors are shown to the user and also written to the debug log.
                PageNavagationAlert(ExMsg.Message);
                ZENDATROLog.Debug(ExMsg.Message);
            }

        }

        /// <summary>
        /// To Get DueInsCounts
        /// </summary>
        public static void GetDueInsCountsForAddNewReg(string message)
        {
            int iTempCount = 0;
            InsDueBL objInsDueBL = new InsDueBL();
            try
            {
                UploadBtnDescTxt1 = "There are (       ) completed Inspection(s) and (        ) Registration changes (         ) images ready to be uploaded";
                ViewInsBtnDescTxt1 = "You have assigned Inspection for (         ) Registrations and (         ) Permits";
                iTempCount = 0;
                if (AppGlobal.DBVersion)
                {
                    iTempCount = objInsDueBL.GetRegistrationCount();
                }
                else
                {
                    iTempCount = objInsDueBL.GetRegistrationCount16();
                }
                DownloadedInspection1 = iTempCount.ToString();

                InsParameterBL objInsParameterBL = new InsParameterBL();
                AppGlobal.AllSysParamList = objInsParameterBL.GetParameterList(AppGlobal.objCurLogOn.iJurisID);
                AppGlobal.CustomLblValue = new List<string> { objInsParameterBL.GetCustomLblValue(AppGlobal.objCurLogOn.iJurisID, AppGlobal.AllSysParamList.GetValue(3123), 2668) };
                AddNewAlertMessage = message;
            }
            catch (Exception ExMsg)
            {
                ZENDATROLog.Debug(ExMsg.Message);
            }

        }

        /// <summary>
        /// to retrieve completed inspection count
        /// </summary>
        public void GetCompletedInspection()
        {
            # region Get Completed Inspection Count
            try
            {
                WriteLog("GetCompletedInspection method is calling...");
                objInspectionPacketBL = new InspectionPacketBL();
                try
                {
                    if (AppGlobal.IsHydrantInspection)
                    {
                        WriteLog("RetrieveCompletedHydrantInsID method is calling...");
                        // In hydrant mode InspectedRegIDs isn't reloaded, so uploadCount below is
                        // computed from whatever that field already holds.
                        InspectedHydrantIDs = objInspectionPacketBL.RetrieveCompletedHydrantInsID();
                        WriteLog("RetrieveCompletedHydrantInsID Count is:" + InspectedHydrantIDs.Count.ToString());
                        WriteLog("RetrieveAddorEditHydrantID method is calling...");
                        HydrantIDsToUpload = objInspectionPacketBL.RetrieveAddorEditHydrantID();
                        WriteLog("RetrieveAddorEditHydrantID count is" + HydrantIDsToUpload.Count.ToString());
                    }
                    else
                    {
                        InspectedRegIDs = objInspectionPacketBL.RetrieveCompletedInspectionRegID();
                        WriteLog("RetrieveCompletedInspectedRegID Count is:" + InspectedRegIDs.Count.ToString());

                        InProgressCount = objInspectionPacketBL.RetrieveInProgressInspectionRegID();
                        WriteLog("RetrieveInProgressInspectionRegID Count is:" + InProgressCount.ToString());


                        if (AppGlobal.DBVersion)
                        {
                            CancelledCount = objInspectionPacketBL.RetrieveCancelledInspectionRegID();
                            WriteLog("RetrieveCancelledInspectionRegID Count is:" + CancelledCount.ToString());
                        }
                       
                        InspectedPermitRefIDs = objInspectionPacketBL.RetrieveCompletedPermitInsID();
                        WriteLog("RetrieveCompletedInspectedPermitID Count is:" + InspectedPermitRefIDs.Count.ToString());

                        ImgID = objInspectionPacketBL.RetrieveDeviceViolationImageCount();
                        WriteLog("RetrieveDeviceViolationImageCount Count is:" + ImageCount.ToString());
                    }
                }
                catch (Exception exMsg)
                {
                    // A failed load shows an alert and the counts below are still computed from
                    // the fields as they stand.
                    PageNavagationAlert(exMsg.Message);
                }

                if (InspectedRegIDs != null && InspectedRegIDs.Count > 0)
                {
                    uploadCount = InspectedRegIDs.Count;
                }
                else
                {
                    uploadCount = 0;
                }
                if (ImgID != null && ImgID.Count > 0)
                {
                    ImageCount = ImgID.Count;
                }
                else
                {
                    ImageCount = 0;
                }

                // TotalAddorEditHydrantCount is only assigned when the list has items, so an empty
                // list leaves the earlier value in place.
                if (HydrantIDsToUpload != null && HydrantIDsToUpload.Count > 0)
                {
                    TotalAddorEditHydrantCount = HydrantIDsToUpload.Count;
                }

                // TotalPermitInsCount and TotalHydrantCount are likewise only assigned in their
                // own branches.
                if (InspectedPermitRefIDs != null && InspectedPermitRefIDs.Count > 0)
                {
                    TotalPermitInsCount = InspectedPermitRefIDs.Count;

                    CompletedInspection = (uploadCount + InspectedPermitRefIDs.Count).ToString();
                    WriteLog("CompletedPermit Count is:" + CompletedInspection);
                }
                else if (InspectedHydrantIDs != null && InspectedHydrantIDs.Count > 0)
                {
                    TotalHydrantCount = InspectedHydrantIDs.Count;

                    CompletedInspection = (uploadCount + InspectedHydrantIDs.Count).ToString();
                    WriteLog("CompletedHydrant Count is:" + CompletedInspection);
                }
                else
                {
                    CompletedInspection = uploadCount.ToString();
                }

                # endregion


            }
            catch (Exception exMsg)
            {
                PageNavagationAlert(exMsg.Message);
            }
        }

        /// <summary>
        /// to retrieve Inspection Result packet to upload
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public InspectionPacket GetPacketsToUpLoad(long RegID)
        {
            try
            {

                WriteLog("GetPacketsToUpLoad method is calling");
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.GetCompletedInspectionByRegID(RegID, AppGlobal.Is2018);


            }
            catch (Exception exMsg)
            {
                PageNavagationAlert("GetPacketsToUpLoad" + exMsg.Message);
                return null;
            }
            finally
            {
                TypeDue = null;
                objInspectionPacketBL = null;
            }

        }

        # region added for upload Registration
        /// <summary>
        /// to retrieve Registration update packet to upload
        /// </summary>
        public void ChkIsRegistationModified()
        {
            try
            {
                isRegistrationModified = false;
                ModifiedRegCount = "0";
                int regCount = 0;
                List<string> lstRegModified = null;

                WriteLog("ChkIsRegistationModified method is calling...");
                try
                {
                    objInspectionPacketBL = new InspectionPacketBL();
                    try
                    {
                        lstRegModified = objInspectionPacketBL.IsRegistrationChanged();
                        if (lstRegModified != null && lstRegModified.Count > 0)
                        {
                            isRegistrationModified = true;
                            regCount = lstRegModified.Count;
                        }
                        else
                        {
                            isRegistrationModified = false;
                        }
                    }
                    catch (Exception exMsg)
                    {
                        PageNavagationAlert(exMsg.Message);
                    }

                    if (regCount > 0)
                    {
                        ModifiedRegCount = regCount.ToString();
                    }
                    else
                    {
                        ModifiedRegCount = "0";
                    }
                   UploadBtnDescTxt = "There are (       ) completed Inspection(s) and (        ) Registration changes (         ) images ready to be uploaded";

                }
                catch (Exception exMsg)
                {
                    PageNavagationAlert(exMsg.Message);
                }
            }
            catch (Exception exMsg)
            {
                PageNavagationAlert(exMsg.Message);
                PageNavagationAlert("ChkIsRegistationModified" + exMsg.Message);
            }
        }



        #endregion



        /// <summary>
        /// Starts one upload step by checking the session; the packet is sent from
        /// HandleClientSessionResponseForUploadCompleted. The handler is subscribed before the
        /// check starts.
        /// </summary>
        public void CallUploadService()
        {
            try
            {
                UploadStatus = "Uploading inspection...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadCompleted);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ExMsg)
            {
                ZENDATROLog.Error(ExMsg);
                PageNavagationAlert("CallUploadService" + ExMsg.Message);
            }
        }

        /// <summary>
        /// Chooses between sending and finishing. With uploadCount 3 and CompletedUploadCount 1 it
        /// sends objUploadInsPacket; with both at 3 it sets CompletedInspection to "0" and runs the
        /// finishing steps on a background task. If neither case holds, for example the packet is
        /// null while uploads remain, it returns without sending or finishing.
        /// </summary>
        private void HandleClientSessionResponseForUploadCompleted(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadCompleted);
            if (IsActive)
            {


                // A fresh service object is made for this step; HandlefrwsUploadCompleted clears
                // the field when the reply arrives.
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                try
                {
                    if (CompletedUploadCount < uploadCount && objUploadInsPacket != null)
                    {
                        try
                        {
                            WriteLog("UploadCompletedInspectionCount:" + uploadCount.ToString());
                            // The reply handler is attached before UploadCompletedInspection is
                            // called so that the reply reaches it.
                            objFireRemoteService_WSInt.frwsUploadCompleted += new frwsUploadCompletedInspectionAsyncDelegate(HandlefrwsUploadCompleted);
                            objFireRemoteService_WSInt.UploadCompletedInspection(objUploadInsPacket, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);
                        }
                        catch (Exception exMsg)
                        {
                            ZENDATROLog.Error(exMsg);
                            PageNavagationAlert("HandleClientSessionResponseForUploadCompleted" + exMsg.Message);
                        }

                    }
                    else if (CompletedUploadCount == uploadCount)
                    {
                        CompletedInspection = "0";
                        BeginAsync(() => { CallingMainMethods2(); });
                    }
                }
                catch (Exception ExMsg)
                {
                    ZENDATROLog.Error(ExMsg);
                    PageNavagationAlert("HandleClientSessionResponseForUploadCompleted" + ExMsg.Message);
                }
            }
            else
            {
                // An inactive session only shows the error; UploadStatus keeps its "Uploading
                // inspection..." text.
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Resets the local data of the registrations uploaded in this run, the first
        /// CompletedUploadCount entries of InspectedRegIDs.
        /// </summary>
        private void ResetDBBatch()
        {
            // The loop stops at whichever is smaller, CompletedUploadCount or the list length:
            // with 2 completed and 3 ids, only the first two are reset. A null list gives no
            // iterations.
            for (int i = 0; InspectedRegIDs != null && i < CompletedUploadCount && i < InspectedRegIDs.Count; i++)
            {
                // A new business object is made for each reset call.
                new InspectionPacketBL().ManageReset(InspectedRegIDs[i], AppGlobal.Is2018);
            }
        }

        /// <summary>
        /// Runs CallingMainMethodsUpload on a pool thread. Since that method is async void, the
        /// awaited task ends when it reaches its first incomplete await, not when all of its work
        /// is done.
        /// </summary>
        private async void CallingMainMethods2()
        {
            await Task.Run(() => CallingMainMethodsUpload());
        }

        /// <summary>
        /// Handles the upload reply. On success it keeps the result packet and runs
        /// ProcessUploadInpectionSuccess on a background task, which sends the next inspection.
        /// </summary>
        private void HandlefrwsUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsUploadCompleted -= new frwsUploadCompletedInspectionAsyncDelegate(HandlefrwsUploadCompleted);
            try
            {
                if (args.Item1 == false || (args.Item2 != null))
                {
                    WriteLog("Unsuccessful uploaded inspection");
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                }
                else
                {
                    // The result packet is kept in a field because CallingMainMethodsUpload reads
                    // its RegNo and InsHistoryID later.
                    objInsResultPacket = (InsResultPacket)args.Item3;
                    WriteLog("successful uploaded inspection");
                    BeginAsync(() => { ProcessUploadInpectionSuccess(); });
                }
            }
            catch (Exception exMsg)
            {
                PageNavagationAlert(exMsg.Message);
            }
            finally
            {
                // Cleared on every reply, so the next session check must build a new service
                // object.
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Finishes an upload. It stores the report row and resets the uploaded registration,
        /// clears local data, refreshes the counts, then shows the summary and sets the flags.
        /// GetDueInsCounts and GetCompletedInspection run after the reset so that the menu shows
        /// the cleared state.
        /// </summary>
        private async void CallingMainMethodsUpload()
        {

            #region Reset Data
            # region Reset Registration data

            // Stays empty unless the reset below runs; the alert near the end of this method is
            // only shown when it holds text.
            string strMsg = "";
            try
            {

                // The reset reads the uploaded packet's first history entry; the message and the
                // history id come from the server's result.
                if (objInsResultPacket != null && objUploadInsPacket.ListInsHist != null && objUploadInsPacket.ListInsHist.Count > 0)
                {

                    // The message is the label text or "RegNo: ", then " {0} ", then the localized
                    // text, formatted with the result's RegNo; RegNo 1045 gives "RegNo:  1045 "
                    // followed by that text. The label is used only when CustomLblValue has more
                    // than 2567 items.
                    strMsg = string.Format(string.Concat(AppGlobal.CustomLblValue.Count > 2567 ? AppGlobal.CustomLblValue[2567] : "RegNo: ") + " {0} " + MvxStrings.Get("syncChnages"),
                        objInsResultPacket.RegNo);
                    DownloadTaskDialog.CloseTask();
                    // ResetData removes the uploaded registration's local data and stores a report
                    // row under the server's history id.
                    ResetData(objUploadInsPacket, objInsResultPacket.InsHistoryID);
                }

                // The uploaded flag is set even when the reset branch was skipped.
                AppGlobal.IsUploaded = true;

            }
            catch (Exception ExMsg)
            {
                DownloadTaskDialog.CloseTask();
                ZENDATROLog.Error(ExMsg);
                PageNavagationAlert("CallingMainMethodsUpload" + ExMsg.Message);
            }
            # endregion

            #endregion

            try
            {
                // Starting texts for the summary; they are replaced below when at least one report
                // went up.
                string strMsgnoOfReports = "0 Reports have been Uploaded Successfully";
                string strMsgImgNodOfImages = "0 Images have been Uploaded Successfully";
                if (CompletedUploadCount > 0)
                {
                    var reporttext = string.Concat(AppGlobal.CustomLblValue.Count > 2608 ? AppGlobal.CustomLblValue[2608] : "Report");
                    var reportsText = string.Concat(AppGlobal.CustomLblValue.Count > 2609 ? AppGlobal.CustomLblValue[2609] : "Reports");

                    // One report uses the singular label and its localized text; for example 3
                    // reports give "3 Reports " followed by the plural localized text.
                    if (CompletedUploadCount > 1)
                        strMsgnoOfReports = CompletedUploadCount.ToString() + " " + reportsText + " " + MvxStrings.Get(AppConstants.BeenUploadSuccess);
                    else
                        strMsgnoOfReports = CompletedUploadCount.ToString() + " " + reporttext + " " + MvxStrings.Get("HasBeenUploadedSuccesfully");

                    if (boolbPhotosUploaded)
                        strMsgImgNodOfImages = "images has been uploaded successfully";

                }



                DownloadVoilChkStatus = AppConstants.COMPLETE;
                // The backlog folder is built from the web service address: the last segment is
                // cut, then everything after the next slash, slashes become backslashes and
                // "InspectorData\IFR\" is added. For "a/b/c/d" this gives
                // "a\b\InspectorData\IFR\". An address with no slash makes LastIndexOf return -1,
                // Substring throws, and the catch at the end of this method handles it.
                strBackLogFilePath = AppGlobal.BelriniaFireRMSWebService;
                strBackLogFilePath = strBackLogFilePath.Substring(0, strBackLogFilePath.LastIndexOf("/"));
                strBackLogFilePath = strBackLogFilePath.Substring(0, strBackLogFilePath.LastIndexOf("/") + 1);
                strBackLogFilePath = strBackLogFilePath.Replace(@"/", @"\");
                strBackLogFilePath = strBackLogFilePath + @"InspectorData\IFR\";
                // With the table flag set and the folder present, the upload packet files are
                // deleted and the uploaded registrations reset. With the flag set and the folder
                // missing, the folder is created and a copy of the database file is saved instead,
                // and no reset runs in that branch. With the flag clear, the delete and reset run
                // without a folder check.
                if (AppGlobal.boolDBTableExists)
                {
                    if ((System.IO.Directory.Exists(strBackLogFilePath)))
                    {
                        new RemoteRegistrationService().DeleteUploadPacketFiles();
                        await Task.Run(() => ResetDBBatch());

                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(strBackLogFilePath);
                        // The copy's name joins the jurisdiction id, the user's email and the time
                        // as month, day, two-digit year, 12-hour hour, minute and second separated
                        // by underscores, with an ".sdf" extension.
                        strFilePath = strBackLogFilePath + AppGlobal.objCurLogOn.iJurisID + AppGlobal.objCurLogOn.Email + System.DateTime.Now.ToString("MM_dd_yy_hh_mm_ss") + ".sdf";
                        // The two-argument File.Copy doesn't overwrite, so it throws if a file
                        // with the same name already exists.
                        System.IO.File.Copy(@"\KPIRMS\InspectorData\IFR\ZendatroRMSV1.sdf", strFilePath);
                    }

                }
                else
                {
                    new RemoteRegistrationService().DeleteUploadPacketFiles();
                    await Task.Run(() => ResetDBBatch());
                }
                DownloadTaskDialog.CloseTask();
                // The counts are refreshed after the reset so that the menu shows what is still
                // waiting.
                GetDueInsCounts();
                GetCompletedInspection();
                // strMsg is set above only when an inspection went up.
                if (strMsg != "")
                    PageNavagationAlert(strMsg);
                if (CompletedUploadCount > 0)
                {
                    // The log entry's title depends on isReDownloadReg, and the same summary is
                    // shown to the user with the image text on a new line.
                    DownloadLog(isReDownloadReg ? "Upload Inspection" : "UploadInspectionData", string.Concat(AppGlobal.CustomLblValue.Count > 2568 ? AppGlobal.CustomLblValue[2568] : "Fire Incident Zone") + " - " + strMsgnoOfReports + ", " + strMsgImgNodOfImages);
                    PageNavagationAlert(string.Concat(AppGlobal.CustomLblValue.Count > 2568 ? AppGlobal.CustomLblValue[2568] : "Fire Incident Zone") + " - " + strMsgnoOfReports + ", " + System.Environment.NewLine + strMsgImgNodOfImages);
                }

                DownloadTaskDialog.CloseTask();
                // The completion flags are set together after the summary. Clearing
                // boolDownloadRegDataAfterUpload makes the next download check the RegNbr and
                // RegAddress inputs again.
                strBDDownloadStatus = null;
                AppGlobal.IsDownloadCompleted = true;

                AppGlobal.Isdownloadcompletedfromweb = true;
                AppGlobal.IsUploaded = true;
                UploadStatus = AppConstants.COMPLETE;
                AppGlobal.IsRegistrationsDownloaded = true;
                boolDownloadRegDataAfterUpload = false;
                // The next stage: photos, permits, hydrants and registration changes.
                GetCompletedInspectionData();
            }
            catch (Exception exMsg)
            {
                // Any failure in the finishing steps ends the notification, closes the dialog,
                // logs the error and shows it.
                DownloadNotificationend();
                DownloadTaskDialog.CloseTask();
                ZENDATROLog.Error(exMsg);
                PageNavagationAlert(exMsg.Message);
            }

        }

        /// <summary>
        /// To Reset DB(data delete from database)
        /// </summary>
        /// <param name="objInspectionPacket"></param>
        public void ResetData(InspectionPacket objInspectionPacket, long HistoryID)
        {

            InspectionPacketBL objInspectionPcktBL = new InspectionPacketBL();
            CRInvoiceList objCRInvoiceList = new CRInvoiceList();

            try
            {
                if (HistoryID > 0)
                {
                    // This reads ListInsHist[0] before the list check below, so a null or empty
                    // list with a positive HistoryID throws and lands in the outer catch. The
                    // caller in CallingMainMethodsUpload checks the list first.
                    InsertRptData(HistoryID, objInspectionPacket.ListInsHist[0].RegID);
                }
                if (objInspectionPacket.ListInsHist != null && objInspectionPacket.ListInsHist.Count > 0)
                {
                    try
                    {
                        objInspectionPcktBL.ManageReset(objInspectionPacket.ListInsHist[0].RegID, AppGlobal.Is2018);
                        // A new invoice business object is used for this lookup, since the field
                        // may have been released by earlier work.
                        objCRInvoiceList = new CRInvoiceBL().GetInvoiceIDByRegID(objInspectionPacket.ListInsHist[0].RegID);
                    }
                    catch (Exception ExMsg)
                    {
                        ZENDATROLog.Error(ExMsg);
                        PageNavagationAlert("ResetData" + ExMsg.Message);
                    }
                }
                if (objCRInvoiceList != null && objCRInvoiceList.Count > 0)
                {
                    // These are shared fields; InsertDeleteDataDB and DeleteFromDB set them to
                    // null when they finish, so they are recreated here before use.
                    objCRInvoiceBL = new CRInvoiceBL();
                    objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                    for (int i = 0; i < objCRInvoiceList.Count; i++)
                    {
                        try
                        {
                            objCRInvoiceBL.DeleteByInvoiceID(objCRInvoiceList[i].InvoiceID);
                            objCRInvoiceDtlBL.DeleteByInvoiceID(objCRInvoiceList[i].InvoiceID);
                        }
                        catch (Exception ExMsg)
                        {
                            ZENDATROLog.Error(ExMsg);
                            PageNavagationAlert("ResetData" + ExMsg.Message);
                        }
                    }

                }
            }
            catch (Exception ExMsg)
            {
                ZENDATROLog.Error(ExMsg);
                PageNavagationAlert("ResetData" + ExMsg.Message);
            }
            finally
            {

                objInspectionPcktBL = null;
                objCRInvoiceList = null;
            }
        }

        /// <summary>
        /// Adds a report row for an uploaded inspection, copying RegNo and BusinessName from the
        /// local master record and leaving RptFile null. If the master can't be found, or its
        /// lookup throws and shows an alert, no row is inserted.
        /// </summary>
        public void InsertRptData(long HistoryID, long RegID)
        {
            try
            {
                InsMasterBL objInsMasterBL = new InsMasterBL();
                InsMaster objInsMaster = null;
                InsReportBL objInsReportBL = new InsReportBL();
                InsReport objInsReport = new InsReport();
                try
                {
                    objInsMaster = objInsMasterBL.SelectByRegID(RegID);
                }

                catch (Exception ex)
                {
                    PageNavagationAlert("InsertRptData" + ex.Message);
                }

                if (objInsMaster != null)
                {
                    objInsReport.InsHistoryID = HistoryID;
                    objInsReport.RegID = RegID;
                    objInsReport.RegNo = objInsMaster.RegNo;
                    objInsReport.BusinessName = objInsMaster.BusinessName;
                    objInsReport.RptFile = null;
                    objInsReportBL.Insert(objInsReport);
                }
            }
            catch (Exception exMsg)
            {
                PageNavagationAlert("InsertRptData" + exMsg.Message);
            }
        }

        /// <summary>
        /// Passes the violation id list to UpdateDeviceRefIDWithSysRefID; failures show an alert,
        /// and the business object is released in the finally.
        /// </summary>
        private void UpdateDeviceViolationID(List<string> ViolationIDList)
        {
            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
            try
            {
                objZENDATROImageStoreBL.UpdateDeviceRefIDWithSysRefID(ViolationIDList);
            }
            catch (Exception ExMsg)
            {

                PageNavagationAlert("UpdateDeviceViolationID" + ExMsg.Message);
            }

            finally
            {
                objZENDATROImageStoreBL = null;
            }
        }

        /// <summary>
        /// Returns the stored violation images for one image id, with 1 passed as the first
        /// argument. On failure it reports through ProcessUploadInpectionError and returns null.
        /// Joining the exception to a string uses its ToString, so that report carries the
        /// exception type and stack trace as well as the message.
        /// </summary>
        public ZENDATROImageStoreList GetAllViolationImages(long ImageID)
        {
            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
            try
            {
                return objZENDATROImageStoreBL.SelectAllDeviceViolationImage(1, ImageID);
            }
            catch (Exception ExMsg)
            {

                ProcessUploadInpectionError("GetAllViolationImages" + ExMsg);
                return null;
            }
            finally
            {
                objZENDATROImageStoreBL = null;
            }
        }

        /// <summary>
        /// Starts the violation image step with the same session check pattern as
        /// CallUploadService, attaching the handler before the check. Failures are reported through
        /// ProcessUploadInpectionError instead of a plain alert.
        /// </summary>
        private void CallViolationImageUpload()
        {
            try
            {
                UploadStatus = "Uploading violation Images...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForViolationImageUpload);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ExMsg)
            {
                ProcessUploadInpectionError(ExMsg.Message);
            }
        }
        #endregion
    }
}
