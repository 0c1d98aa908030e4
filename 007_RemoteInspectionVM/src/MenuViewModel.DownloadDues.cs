/*
 * Rebuilds the device's local SQLite database from a zipped copy on the server, then downloads the
 * current user's inspection dues into it. DownloadSqlitefile drives the flow: it recreates the
 * database when none exists or UpdateStaticData is set, stores the logged-in personnel record, and
 * starts DownloadDueandIns. The due download is a chain of event callbacks: a session check, then
 * GetRemoteInsDue with client and search parameters built from view-model state, then a completion
 * handler that removes duplicate dues and inserts the packet on a background task. Each callback
 * unsubscribes itself when it runs, so it handles a single response. Shared fields such as
 * AppGlobal._isDBExists, data and the packet fields carry state between the steps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
using System.IO;
using Belrinia.Global.Device.DAL;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Net;
using RemoteInspection.BL;
using ZENDATRO.Global.Helper;
using Java.Util.Zip;
namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        #region----Download DueandIns methodsS----------

        /// <summary>
        /// On a device without a database it always downloads a fresh one; on a device that has one
        /// it re-downloads only when UpdateStaticData is set, and otherwise goes straight to the
        /// due download. Each catch ends the progress notification, reports the message and clears
        /// AppGlobal._isDBExists, so the next call takes the fresh-database branch.
        /// </summary>
        public void DownloadSqlitefile()
        {
            try
            {
                NavagationErrorMsg = "Downloading is in progress...";
                string BelriniaDBPath = DALUtil.DeviceDBName;
                Boolean IsValid = false;
                if (!AppGlobal._isDBExists)
                {
                    // The notification is started before DatabaseCreation, which can take several
                    // seconds because of its pause and the download.
                    DownloadNotificationstart();
                    try
                    {
                        IsValid = DatabaseCreation(BelriniaDBPath);
                        #region "Invalid Credientials"
                        if (!IsValid)
                        {
                            // DatabaseCreation has already cleared AppGlobal._isDBExists, so only
                            // the notification is left to end.
                            DownloadNotificationend();
                        }
                        else
                        {
                            AppGlobal._isDBExists = true;
                            // The personnel row goes into the new database before dues are
                            // requested.
                            InsertPersonnelDetails();
                            WriteLog("To Download Inspection due,Violation and Registration details and insert into Local DB");
                            DownloadDueandIns();
                        }
                        #endregion
                    }
                    catch (Exception exceptionDB)
                    {
                        DownloadNotificationend();
                        PageNavagationAlert(exceptionDB.Message);
                        AppGlobal._isDBExists = false;
                    }
                }
                else
                {
                    try
                    {
                        // The existing file is replaced here, so personnel must be inserted again;
                        // in this mode DatabaseCreation starts and ends its own notifications.
                        if (UpdateStaticData)
                        {
                            IsValid = DatabaseCreation(BelriniaDBPath);
                            if (IsValid)
                                InsertPersonnelDetails();
                        }
                        else
                        {
                            // The existing database is kept, so the due download runs against the
                            // current file.
                            DownloadNotificationstart();
                            IsValid = true;
                        }
                        if (IsValid)
                        {
                            AppGlobal._isDBExists = true;
                            WriteLog("To Download Inspection due,Violation and Registration details and insert into Local DB");
                            DownloadDueandIns();
                        }
                        else
                        {
                            DownloadNotificationend();
                        }
                    }
                    catch (Exception exceptionDB)
                    {
                        DownloadNotificationend();
                        PageNavagationAlert(exceptionDB.Message);
                        AppGlobal._isDBExists = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DownloadNotificationend();
                Statusmsg = "DownloadSqlitefile error: " + ex.Message;
                ZENDATROLog.Error(ex);
                AppGlobal._isDBExists = false;
                PageNavagationAlert(Statusmsg);
            }
        }

        /// <summary>
        /// This method used to create DB connection and if anything not same will delete and create new db connection, otherwise creates a new DB connection
        /// </summary>
        /// <returns></returns>
        public Boolean DatabaseCreation(string DBPath)
        {
            try
            {
                Byte[] buffer = null;
                WriteLog("DatabaseCreation method is calling");
                if (UpdateStaticData)
                {
                    NavagationErrorMsg = "Clearing static file...";
                    WriteLog(NavagationErrorMsg);
                    DownloadNotificationstart();
                }
                // The connection is closed before the file is deleted, so the file is not held
                // open during the delete; the four-second pause comes before the download starts.
                DALUtil dbUtil = new DALUtil();
                dbUtil.Close(true);
                File.Delete(DBPath);
                Thread.Sleep(4000);
                if (UpdateStaticData)
                {
                    DownloadNotificationend();
                    NavagationErrorMsg = "Downloading is in progress...";
                    WriteLog(NavagationErrorMsg);
                    DownloadNotificationstart();
                }
                // The downloaded zip goes to this temporary path, which is deleted before writing
                // and again after extraction.
                var tempZipFileName = Path.Combine(AppGlobal.BaseStorageFolderPath, AppGlobal.LocalZipDBName);
                WriteLog("Download Sqllite Temp folder is: " + tempZipFileName);
                data = GetFileData(AppGlobal.BelriniaServerZipDBPath);
                WriteLog("Download Sqllite path is: " + AppGlobal.BelriniaServerZipDBPath);
                // An empty array here means the download failed, because GetFileData returns a
                // zero-length array instead of throwing. In that case the flag is cleared, as the
                // file was deleted above, and the caller ends the notification.
                if (data != null && data.Length > 0)
                {
                    // The size is logged in megabytes: 5,242,880 bytes gives 5242880 / 1024 =
                    // 5120, then 5120 / 1024 = 5.
                    WriteLog("Downloaded Sqllite ZipFile Size is: " + ((data.Length / 1024f) / 1024).ToString() + " MB");
                    File.Delete(tempZipFileName);
                    File.WriteAllBytes(tempZipFileName, data);
                    WriteLog(" Download Sqllite and start writing to Device ");
                    using (var zipToOpen = File.Open(tempZipFileName, FileMode.Open))
                    {
                        ZipInputStream zipReader = new ZipInputStream(zipToOpen);
                        int read;
                        // Every entry opens a new stream on DBPath from the start of the file, so
                        // the database ends up holding the last entry's bytes.
                        while ((zipReader.NextEntry) != null)
                        {
                            Java.IO.FileOutputStream sqFile = new Java.IO.FileOutputStream(DBPath);
                            buffer = new byte[1024 * 10];
                            // Copies in 10 KB chunks until Read returns zero or less at the end of
                            // the entry.
                            while ((read = zipReader.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                sqFile.Write(buffer, 0, read);
                            }
                            zipReader.CloseEntry();
                            sqFile.Close();
                        }
                        zipReader.Close();
                    }
                    WriteLog("Download Sqllite is completed");
                    File.Delete(tempZipFileName);
                    return true;
                }
                else
                {
                    AppGlobal._isDBExists = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Statusmsg = "DownloadSqlitefile error: " + ex.Message;
                AppGlobal._isDBExists = false;
                PageNavagationAlert(Statusmsg);
                return false;
            }
            finally
            {
                // Runs after both return statements too, releasing the downloaded bytes held in
                // the shared data field.
                data = null;
            }
        }

        /// <summary>
        /// This method used to get the filedata in the form of byte format w.r.t given file path
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Byte[] GetFileData(string filePath)
        {
            // Returns the response body. On any exception it logs the error, alerts the user and
            // returns a zero-length array, so callers test Length instead of catching.
            Byte[] fileData;
            try
            {
                WriteLog("GetFileData from given path, file path is:" + filePath);
                using (WebClient downloadWebClient = new WebClient())
                {
                    WriteLog("calling Webservice DownloadData method");
                    // Downloads from AppGlobal.BelriniaServerZipDBPath whatever filePath is passed;
                    // filePath appears only in the log line.
                    fileData = downloadWebClient.DownloadData(AppGlobal.BelriniaServerZipDBPath);
                    WriteLog("calling Webservice DownloadData method is finished");
                }


            }
            catch (Exception exception)
            {
                fileData = new byte[0];
                ZENDATROLog.Error(exception);
                PageNavagationAlert(exception.Message);
            }
            return fileData;
        }

        /// <summary>
        /// Starts the due download by asking whether the client session is still active; the real
        /// work continues in HandleClientSessionResponseForDownloadDues. The square-footage totals
        /// are reset for the coming download.
        /// </summary>
        private void DownloadDueandIns()
        {
            try
            {
                WriteLog("DownloadDueandIns method is calling...");
                // The handler is subscribed before the session check is started, so the response
                // always finds it attached.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForDownloadDues;
                AppGlobal._appGlobal.IsClientSessionActive();
                AppGlobal.TotSqBool = false;
                AppGlobal.TotSqFeet = 0;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Detaches itself first, so a later session check does not start another download. An
        /// inactive session only shows the error.
        /// </summary>
        private void HandleClientSessionResponseForDownloadDues(Boolean IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForDownloadDues;
            if (IsActive)
            {
                // Without IncludeAssignments, long.MinValue is sent as loginPfid in place of the
                // user's PFID.
                if (IncludeAssignments)
                    PFID = AppGlobal.objCurLogOn.PFID;
                else
                    PFID = long.MinValue;

                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                // The completion handler must be attached before GetRemoteInsDue, which takes the
                // two parameter objects built by the next two calls.
                objFireRemoteService_WSInt.frwsDueCompleted += new frwsDueAsyncCompletedDelegate(HandleswsDueDownloadCompleted);
                CreateClientObject();
                CreateSearchObject();
                objFireRemoteService_WSInt.GetRemoteInsDue(objBelriniaWebParam, objBelriniaSearchWebParam);
            }
            else
                PageNavagationAlert(objErr.Message);
        }

        /// <summary>
        /// Keeps the first item for each InsDueID in original order by scanning all earlier items,
        /// so cost grows with the square of the count. IDs [5, 7, 5, 9, 7] give [5, 7, 9]; an empty
        /// list gives an empty list.
        /// </summary>
        public InsDueList RemoveDuplicatesIterative(InsDueList items)
        {
            InsDueList result = new InsDueList();
            for (int i = 0; i < items.Count; i++)
            {
                bool isDuplicate = false;
                for (int j = 0; j < i; j++)
                {
                    if (items[j].InsDueID == items[i].InsDueID)
                    {
                        isDuplicate = true;
                        break;
                    }
                }
                if (!isDuplicate)
                {
                    result.Add(items[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the downloaded InspectionPacket.
        /// </summary>
        private void HandleswsDueDownloadCompleted(Tuple<Boolean, Exception, object> args)
        {
            // Removal with a new delegate instance works because delegates compare equal by target
            // and method.
            objFireRemoteService_WSInt.frwsDueCompleted -= new frwsDueAsyncCompletedDelegate(HandleswsDueDownloadCompleted);
            try
            {
                // A call counts as successful only when the flag is true and no exception came
                // back.
                if (!args.Item1 || args.Item2 != null)
                {
                    ProcessError(args.Item2);
                }
                else
                {
                    WriteLog("DownloadDueandIns completed successfully...");
                    objDownloadedInsPacket = (InspectionPacket)args.Item3;
                    // Both fields refer to the same packet, so the de-duplicated list replaces
                    // ListInsdue on that one object.
                    objDownloadInspectionPacketRemoveDup = objDownloadedInsPacket;
                    //When personnel has the same inspection type access in one jurisdiction and no access in the other, duplicates are downloaded, so they are removed here.
                    if (objDownloadedInsPacket != null)
                        objDownloadedInsPacket.ListInsdue = RemoveDuplicatesIterative(objDownloadInspectionPacketRemoveDup.ListInsdue);
                    try
                    {
                        if (objDownloadedInsPacket != null)
                        {
                            // Insertion runs through BeginAsync; this handler returns without
                            // waiting for it, and InsInspectionSyncDBServer ends the notification
                            // itself.
                            BeginAsync(() =>
                            {
                                InsInspectionSyncDBServer();
                            });
                        }
                        else
                        {
                            // A null packet means no dues: counts are zeroed and the database is
                            // still marked as existing, since it was already created.
                            DownloadedInspection = "0";
                            DownloadedPermitInspection = "0";
                            PageNavagationAlert("Due not available");
                            AppGlobal._isDBExists = true;
                            DownloadNotificationend();
                        }
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                    finally
                    {
                        // Runs as soon as BeginAsync returns; the background insert reads only the
                        // packet fields, not the service.
                        objFireRemoteService_WSInt = null;
                    }
                }
                // These counters are reset on both the error and the success path.
                AppGlobal.KAdd = 0;
                AppGlobal.KChange = 0;
                AppGlobal.Inquiry = 0;
            }
            catch (Exception exception)
            {
                PageNavagationAlert(exception.Message);
            }
        }

        /// <summary>
        /// Final step of the download. It writes the packet into the local database, rebuilds the
        /// counters and clears the packet fields once they are no longer needed.
        /// </summary>
        private async void InsInspectionSyncDBServer()
        {
            WriteLog("start Inspection packet insertion method");
            // Passed by ref, so InsertDataToDB can change the field it reads.
            InsertDataToDB(ref objDownloadedInsPacket, false, AppGlobal.IsHydrantInspection);
            // Counters are zeroed before GetDueInsCounts runs, so no earlier totals remain.
            ResetCount();
            GetDueInsCounts();
            DownloadNotificationend();
            objDownloadedInsPacket = null;
            objDownloadInspectionPacketRemoveDup = null;
            PageNavagationAlert("Synchronize DB with Server Completed Successfully ");
            NotifyUI();
        }

        /// <summary>
        /// Zeroes every download and upload counter, including the due totals held in AppGlobal.
        /// </summary>
        private void ResetCount()
        {
            DownloadedInspection = "0";
            DownloadedPermitInspection = "0";
            DownloadedHydrantInspection = "0";
            InProgressCount = 0;
            ModifiedRegCount = "0";
            CompletedInspection = "0";
            CompletedUploadCount = 0;
            AttachmentUploadedCount = 0;
            HydrantCompletedUploadCount = 0;
            ImageCount = 0;
            AppGlobal.TotalDueCount = 0;
            AppGlobal.SkippedDueCount = 0;
            UploadedContactsCount = 0;
            RegUploadedCount = 0;

        }

        #endregion

        #region "Methods"
        /// <summary>
        /// Saves the logged-in user in the local personnel table: it updates the row when
        /// ValidateUserName finds the name for this PFID and inserts one otherwise. The password is
        /// stored only in its DoEncrypt form. Update and insert errors are logged without alerting
        /// the user.
        /// </summary>
        public void InsertPersonnelDetails()
        {
            string EncryptedPassword = string.Empty;
            Crypto ObjCrypto = new Crypto();
            PersonnelBL objPersonnelBL = new PersonnelBL();
            Personnel objPersonnel = new Personnel();
            try
            {
                ZENDATROLog.Debug("Insert the values in Local DB after login success in LocalDB");
                objPersonnel.PFID = AppGlobal.objCurLogOn.PFID;
                objPersonnel.PFCode = AppGlobal.objCurLogOn.sPFCode;
                objPersonnel.ProductID = 2;
                objPersonnel.UserName = AppGlobal.UserName;
                EncryptedPassword = ObjCrypto.DoEncrypt(AppGlobal.Pwd);
                objPersonnel.Password = EncryptedPassword;
                objPersonnel.PasswordDttm = DateTime.Now;
                objPersonnel.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objPersonnel.SessionID = AppGlobal.objCurLogOn.sSessionID;
                // An empty terminal ID becomes long.MinValue; a non-numeric one throws
                // FormatException, which the outer catch reports.
                objPersonnel.TerminalID = !string.IsNullOrEmpty(AppGlobal.objCurLogOn.sTerminalID) ? Convert.ToInt64(AppGlobal.objCurLogOn.sTerminalID) : long.MinValue;

                if (objPersonnelBL.ValidateUserName(AppGlobal.PFName, AppGlobal.objCurLogOn.PFID))
                {
                    try
                    {
                        ZENDATROLog.Debug("Menu Screen", "UpdateUser Method Calling...");
                        objPersonnelBL.UpdateUser(objPersonnel);
                        ZENDATROLog.Debug("Menu Screen", "UpdateUser Method Calling is completed...");
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                    }
                }
                else
                {
                    try
                    {
                        objPersonnelBL.Insert(objPersonnel);
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // When InnerException is null, only the prefix text is shown.
                Statusmsg = "Error during Personnel Details Insertion DB.  " + ex.InnerException;
                ZENDATROLog.Error(ex);
                PageNavagationAlert(Statusmsg);
            }
            finally
            {
                objPersonnelBL = null; ObjCrypto = null; objPersonnel = null;
            }
        }
        #endregion

        private static void Addme(object state)
        {

        }

        private void DownloadData()
        {
            DownloadSqlitefile();
        }

        /// <summary>
        /// Deletes the local inspection data through InspectionPacketBL, passing AppGlobal.Is2018
        /// to ManageDeleteAll.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();

                objInspectionPacketBL.ManageDeleteAll(AppGlobal.Is2018);

            }
            catch (Exception) { }
        }

        #region methods

        /// <summary>
        /// Copies the session, instance database, terminal, client IP, jurisdiction and PFID of the
        /// current logon into the request header object.
        /// </summary>
        private void CreateClientObject()
        {
            // The object is assigned before the try, so the field is never left null even when
            // reading the logon throws.
            objBelriniaWebParam = new BelriniaWebParam();
            try
            {

                objBelriniaWebParam.BelriniaSessionID = AppGlobal.objCurLogOn.sSessionID;
                objBelriniaWebParam.sInstanceDBname = AppGlobal.InstanceDBName;
                objBelriniaWebParam.TerminalName = AppGlobal.TerminalName;
                objBelriniaWebParam.ClientIP = AppGlobal.ClientIP;
                objBelriniaWebParam.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objBelriniaWebParam.PfID = AppGlobal.objCurLogOn.PFID;
            }
            catch (Exception ex)
            {
                Statusmsg = ex.Message;
                PageNavagationAlert(Statusmsg);
            }
        }

        private void CreateSearchObject()
        {
            // Builds the due search filter from the screen's selections; PFID must already be set
            // by the session handler.
            objBelriniaSearchWebParam = new BelriniaSearchWebParam();
            try
            {
                if (SelectedInsTypes != null)
                {
                    // When SelectedInsTypes is null, SelectedHydTypes keeps whatever value it
                    // already held.
                    SelectedHydTypes = string.Join(",", SelectedInsTypes.ToArray());
                }
                objBelriniaSearchWebParam.InsZones = SelectedZones;
                // The type list becomes ["HY"] only when the joined types contain "8" and hydrant
                // inspection is on; otherwise SelectedInsTypes is sent. For example, ["3", "8"]
                // with IsHydrantInspection true joins to "3,8", which contains "8", so ["HY"] is
                // sent.
                objBelriniaSearchWebParam.InsTypes = string.IsNullOrEmpty(SelectedHydTypes) ? SelectedInsTypes : SelectedHydTypes.Split(',').Contains("8") && AppGlobal.IsHydrantInspection ? new List<string> { "HY" } : SelectedInsTypes;
                objBelriniaSearchWebParam.UnitID = UnitID;
                objBelriniaSearchWebParam.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objBelriniaSearchWebParam.InsGroup = InsGroupCode;
                objBelriniaSearchWebParam.loginPfid = PFID;
                objBelriniaSearchWebParam.InsDateType = ScheduledDateCode;
                // A missing from-date or to-date is sent as DateTime.MinValue. The stored MM-dd-yy
                // text is read with that pattern in the invariant culture, so a day-month device
                // does not swap day and month. A value that cannot be parsed throws, is caught
                // below, and leaves the remaining fields unset.
                objBelriniaSearchWebParam.StartDttm = !string.IsNullOrEmpty(InsDueFromDt) ? DateTime.ParseExact(InsDueFromDt, "MM-dd-yy", CultureInfo.InvariantCulture) : DateTime.MinValue;
                objBelriniaSearchWebParam.EndDttm = !string.IsNullOrEmpty(InsDueToDt) ? DateTime.ParseExact(InsDueToDt, "MM-dd-yy", CultureInfo.InvariantCulture) : DateTime.MinValue;
            }
            catch (Exception ex)
            {
                Statusmsg = ex.Message;
                PageNavagationAlert(Statusmsg);
            }
        }
        #endregion
    }
}
