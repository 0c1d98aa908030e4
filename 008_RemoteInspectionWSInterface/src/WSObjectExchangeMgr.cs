/*
 * Converts client session data and inspection records from the app's own object model into the web
 * service proxy types under the WS alias, ready to send to the server. Each ConvertToWS overload
 * is static and is chosen by its argument's type. Each one maps a single object field by field,
 * and the packet overload walks each of its lists and calls the matching element overload. A
 * converter given null returns null, and an exception inside one is logged through
 * ZENDATROLog.Error and becomes a null result instead of reaching the caller. Some overloads
 * replace empty values with MinValue markers or force mode flags, and the history converter writes
 * two reset values back into its source object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Ctx = ZENDATRO.Global.ClientContext;
using Ins = ZENDATRO.Phoenix.Object.Inspection;
using WS = RemoteInspection.WSInterface.Android.phone.elnevex.com;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        Ins.InsDue objinsdue;

        public WSObjectExchangeMgr()
        {
        }

        #region "ToWS"

        /// <summary>
        /// Builds the service-side client descriptor from the session context by copying its
        /// identity, connection and notification fields one to one. The logged-in terminal is never
        /// carried over and is always sent as null.
        /// </summary>
        public static WS.ClientInfo ConvertToWS(Ctx.ClientInfo objClientInfo)
        {
            // A missing context gives a null descriptor rather than an exception, so callers must
            // handle null.
            if (objClientInfo == null) return null;
            try
            {

                WS.ClientInfo objClient = new WS.ClientInfo()
                {
                    sVersion = objClientInfo.sVersion,
                    sDttm = objClientInfo.sDttm,
                    IsMobileClient = objClientInfo.IsMobileClient,
                    sSessionID = objClientInfo.sSessionID,
                    sUserName = objClientInfo.sUserName,
                    sPwd = objClientInfo.sPwd,
                    sTerminalName = objClientInfo.sTerminalName,
                    port = objClientInfo.port,
                    protocol = objClientInfo.protocol,
                    clientIP = objClientInfo.clientIP,
                    iNotificationErrCount = objClientInfo.iNotificationErrCount,
                    
                    sRemoteClientURI=objClientInfo.sRemoteClientURI,                                 
                    objClientProxy=objClientInfo.objClientProxy,
                    objLoggedInTerm=null
                };
                
                return objClient;
                
            }
            catch (Exception ex)
            {
                // Any failure while building the descriptor is logged and reaches the caller only
                // as null, the same result as a null input.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts a whole inspection packet: each list in the source becomes a fixed-size array
        /// of service objects, and the two single objects at the end go through their own
        /// overloads. Each list has its own try block, so a failure in one list is logged and the
        /// remaining lists are still converted.
        /// </summary>
        public static WS.InspectionPacket ConvertToWS(Ins.InspectionPacket objInspectionPacket)
        {
            // A null packet returns null before any list is touched.
            if (objInspectionPacket == null) return null;
            try
            {

                // Fields for lists that are null or empty in the source are never assigned here,
                // so they keep whatever the new service object starts with. An empty source list
                // does not become an empty array.
                WS.InspectionPacket objInspectionPacketWS = new WS.InspectionPacket();

                try
                {
                    // Insdue
                    if (objInspectionPacket.ListInsdue != null && objInspectionPacket.ListInsdue.Count > 0)
                    {
                        // The array is sized to the source count before the loop. If an element
                        // converter returns null on failure, that slot stays null while the others
                        // are filled; for example, three due records where the second fails give
                        // an array of length 3 with a null in slot 1.
                        objInspectionPacketWS.ListInsdue = new WS.InsDue[objInspectionPacket.ListInsdue.Count];
                        for (int i = 0; i < objInspectionPacket.ListInsdue.Count; i++)
                        {
                            // The overload is picked by the element's compile-time type, here the
                            // InsDue converter further down.
                            objInspectionPacketWS.ListInsdue[i] = ConvertToWS(objInspectionPacket.ListInsdue[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                // If this block throws partway through, the history array keeps the slots filled
                // so far and nulls after them. The exception is logged and conversion moves on to
                // violations.
                try
                {
                    // Insdue history
                    if (objInspectionPacket.ListInsHist != null && objInspectionPacket.ListInsHist.Count > 0)
                    {
                        objInspectionPacketWS.ListInsHist = new WS.InsHistory[objInspectionPacket.ListInsHist.Count];
                        for (int i = 0; i < objInspectionPacket.ListInsHist.Count; i++)
                        {
                            // Each history element also carries its inspector list, which the
                            // InsHistory overload converts, and that overload can reset IsNoEntry
                            // and InsStatus on the source record.
                            objInspectionPacketWS.ListInsHist[i] = ConvertToWS(objInspectionPacket.ListInsHist[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                try
                {
                    //ListInsViolation
                    if (objInspectionPacket.ListInsViolation != null && objInspectionPacket.ListInsViolation.Count > 0)
                    {
                        // Each violation goes through the InsViolation overload, which sets its
                        // mode flag to 'A' or 'C' from the device database status.
                        objInspectionPacketWS.ListInsViolation = new WS.InsViolation[objInspectionPacket.ListInsViolation.Count];
                        for (int i = 0; i < objInspectionPacket.ListInsViolation.Count; i++)
                        {
                            objInspectionPacketWS.ListInsViolation[i] = ConvertToWS(objInspectionPacket.ListInsViolation[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                try
                {
                    //CRInvoiceList
                    if (objInspectionPacket.ListCRInvoice != null && objInspectionPacket.ListCRInvoice.Count > 0)
                    {
                        // Invoices keep their own CMode from the source. The element converter
                        // narrows JurisID to Int16, and an out-of-range value makes that slot
                        // null.
                        objInspectionPacketWS.ListCRInvoice = new WS.CRInvoice[objInspectionPacket.ListCRInvoice.Count];
                        for (int i = 0; i < objInspectionPacket.ListCRInvoice.Count; i++)
                        {
                            objInspectionPacketWS.ListCRInvoice[i] = ConvertToWS(objInspectionPacket.ListCRInvoice[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                try
                {
                    //CRInvoiceDtlList
                    if (objInspectionPacket.ListCRInvoiceDtlList != null && objInspectionPacket.ListCRInvoiceDtlList.Count > 0)
                    {
                        // The source list is named ListCRInvoiceDtlList while the target array is
                        // ListCRInvoiceDtl, so a rename on either side must keep this pair in
                        // step.
                        objInspectionPacketWS.ListCRInvoiceDtl = new WS.CRInvoiceDtl[objInspectionPacket.ListCRInvoiceDtlList.Count];
                        for (int i = 0; i < objInspectionPacket.ListCRInvoiceDtlList.Count; i++)
                        {
                            objInspectionPacketWS.ListCRInvoiceDtl[i] = ConvertToWS(objInspectionPacket.ListCRInvoiceDtlList[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                // Image store entries, permit inspections, hydrants, hydrant tests and permit
                // reasons below follow the same pattern. A null or empty source is skipped;
                // otherwise each element gets one array slot.
                try
                {
                    //ListZENDATROImageStore
                    if (objInspectionPacket.ListZENDATROImageStore != null && objInspectionPacket.ListZENDATROImageStore.Count > 0)
                    {
                        objInspectionPacketWS.ListZENDATROImageStore = new WS.ZENDATROImageStore[objInspectionPacket.ListZENDATROImageStore.Count];
                        for (int i = 0; i < objInspectionPacket.ListZENDATROImageStore.Count; i++)
                        {
                            objInspectionPacketWS.ListZENDATROImageStore[i] = ConvertToWS(objInspectionPacket.ListZENDATROImageStore[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }


             


                // A null returned for one permit inspection leaves a null slot and does not stop
                // the loop for the others.
                try
                {
                    //ListInsPermitInspection
                    if (objInspectionPacket.ListInsPermitInspection != null && objInspectionPacket.ListInsPermitInspection.Count > 0)
                    {
                        objInspectionPacketWS.ListInsPermitInspection = new WS.InsPermitInspection[objInspectionPacket.ListInsPermitInspection.Count];
                        for (int i = 0; i < objInspectionPacket.ListInsPermitInspection.Count; i++)
                        {
                            objInspectionPacketWS.ListInsPermitInspection[i] = ConvertToWS(objInspectionPacket.ListInsPermitInspection[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                // Hydrants and hydrant tests become two separate arrays. Nothing here checks that
                // a test refers to a hydrant in the same packet.
                try
                {
                    //ListHydrant
                    if (objInspectionPacket.ListHydrant != null && objInspectionPacket.ListHydrant.Count > 0)
                    {
                        objInspectionPacketWS.ListHydrant = new WS.Hydrant[objInspectionPacket.ListHydrant.Count];
                        for (int i = 0; i < objInspectionPacket.ListHydrant.Count; i++)
                        {
                            objInspectionPacketWS.ListHydrant[i] = ConvertToWS(objInspectionPacket.ListHydrant[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                try
                {
                    //ListHydrantTest
                    if (objInspectionPacket.ListHydrantTest != null && objInspectionPacket.ListHydrantTest.Count > 0)
                    {
                        objInspectionPacketWS.ListHydrantTest = new WS.HydrantTest[objInspectionPacket.ListHydrantTest.Count];
                        for (int i = 0; i < objInspectionPacket.ListHydrantTest.Count; i++)
                        {
                            objInspectionPacketWS.ListHydrantTest[i] = ConvertToWS(objInspectionPacket.ListHydrantTest[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }


                // Answers are converted before their masters, but neither section reads the
                // other's output. Pairing on the service side depends on AnsMasterID being copied
                // through unchanged by both element converters.
                try
                {
                    //ListBelriniaQAAns
                    if (objInspectionPacket.ListBelriniaQAAns != null && objInspectionPacket.ListBelriniaQAAns.Count > 0)
                    {
                        // The target is ListBelriniaQAAnsList, fed from ListBelriniaQAAns.
                        objInspectionPacketWS.ListBelriniaQAAnsList = new WS.BelriniaQAAns[objInspectionPacket.ListBelriniaQAAns.Count];
                        // The loop bound is the source count, matching the array length created
                        // just above.
                        for (int i = 0; i < objInspectionPacket.ListBelriniaQAAns.Count; i++)
                        {
                            objInspectionPacketWS.ListBelriniaQAAnsList[i] = ConvertToWS(objInspectionPacket.ListBelriniaQAAns[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                // Each section writes only its own target field and shares no local state with the
                // others, so a failing section leaves the other arrays untouched.
                try
                {
                    //ListBelriniaQAAnsMaster
                    if (objInspectionPacket.ListBelriniaQAAnsMaster != null && objInspectionPacket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        objInspectionPacketWS.ListBelriniaQAAnsMaster = new WS.BelriniaQAAnsMaster[objInspectionPacket.ListBelriniaQAAnsMaster.Count];
                        for (int i = 0; i < objInspectionPacket.ListBelriniaQAAnsMaster.Count; i++)
                        {
                            objInspectionPacketWS.ListBelriniaQAAnsMaster[i] = ConvertToWS(objInspectionPacket.ListBelriniaQAAnsMaster[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }

                // Permit inspection reasons are the last list. As with the others, a failure here
                // is only logged and the packet is still returned.
                try
                {
                    //ListInsPermitInsReason
                    if (objInspectionPacket.ListInsPermitInsReason != null && objInspectionPacket.ListInsPermitInsReason.Count > 0)
                    {
                        objInspectionPacketWS.ListInsPermitInsReason = new WS.InsPermitInsReason[objInspectionPacket.ListInsPermitInsReason.Count];
                        for (int i = 0; i < objInspectionPacket.ListInsPermitInsReason.Count; i++)
                        {
                            objInspectionPacketWS.ListInsPermitInsReason[i] = ConvertToWS(objInspectionPacket.ListInsPermitInsReason[i]);
                        }
                    }

                }
                catch (Exception ex)
                { ZENDATROLog.Error(ex); }
               

                // These two calls sit outside any per-list try block. An exception escaping them
                // reaches the outer catch, which logs it and returns null for the whole packet,
                // dropping every list converted above.
                objInspectionPacketWS.objViolDueMapforDevice = ConvertToWS(objInspectionPacket.objInsDueViolMap);
                objInspectionPacketWS.objSelectedInsDueforDevice = ConvertToWS(objInspectionPacket.objInsDueSelected);

             

                // The packet is returned even if some list sections failed. The only signs of a
                // partial result are the log entries and the null or unassigned arrays.
                return objInspectionPacketWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }       

        /// <summary>
        /// Copies a question-answer master record field by field with no value transformed, so the
        /// service record mirrors the source, including its score, lock and audit fields.
        /// </summary>
        public static WS.BelriniaQAAnsMaster ConvertToWS(Ins.BelriniaQAAnsMaster objBelriniaQAAnsMaster)
        {
            if (objBelriniaQAAnsMaster == null) return null;

            try
            {
                WS.BelriniaQAAnsMaster objobjBelriniaQAAnsMasterWS = new WS.BelriniaQAAnsMaster();

                objobjBelriniaQAAnsMasterWS.AnsMasterID = objBelriniaQAAnsMaster.AnsMasterID;
                objobjBelriniaQAAnsMasterWS.JurisID = objBelriniaQAAnsMaster.JurisID;
                objobjBelriniaQAAnsMasterWS.QAFormID = objBelriniaQAAnsMaster.QAFormID;
                objobjBelriniaQAAnsMasterWS.RepositoryID = objBelriniaQAAnsMaster.RepositoryID;
                objobjBelriniaQAAnsMasterWS.RefID = objBelriniaQAAnsMaster.RefID;
                objobjBelriniaQAAnsMasterWS.OffPFID = objBelriniaQAAnsMaster.OffPFID;
                objobjBelriniaQAAnsMasterWS.EntDttm = objBelriniaQAAnsMaster.EntDttm;
                objobjBelriniaQAAnsMasterWS.Reason = objBelriniaQAAnsMaster.Reason;
                objobjBelriniaQAAnsMasterWS.ScoreTotal = objBelriniaQAAnsMaster.ScoreTotal;
                objobjBelriniaQAAnsMasterWS.IsLockOnSave = objBelriniaQAAnsMaster.IsLockOnSave;
                objobjBelriniaQAAnsMasterWS.LockedPFID = objBelriniaQAAnsMaster.LockedPFID;
                objobjBelriniaQAAnsMasterWS.LockedDttm = objBelriniaQAAnsMaster.LockedDttm;
                objobjBelriniaQAAnsMasterWS.CreatedPFID = objBelriniaQAAnsMaster.CreatedPFID;
                objobjBelriniaQAAnsMasterWS.CreatedDttm = objBelriniaQAAnsMaster.CreatedDttm;
                objobjBelriniaQAAnsMasterWS.ModifiedPFID = objBelriniaQAAnsMaster.ModifiedPFID;
                objobjBelriniaQAAnsMasterWS.ModifiedDttm = objBelriniaQAAnsMaster.ModifiedDttm;

                return objobjBelriniaQAAnsMasterWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Copies one answer row with its master link and text fields unchanged. A failure gives
        /// null, which the packet loop stores as a null slot.
        /// </summary>
        public static WS.BelriniaQAAns ConvertToWS(Ins.BelriniaQAAns objBelriniaQAAns)
        {
            if (objBelriniaQAAns == null) return null;

            try
            {
                WS.BelriniaQAAns objobjBelriniaQAAnsWS = new WS.BelriniaQAAns();

                objobjBelriniaQAAnsWS.AnsID = objBelriniaQAAns.AnsID;
                objobjBelriniaQAAnsWS.JurisID = objBelriniaQAAns.JurisID;
                objobjBelriniaQAAnsWS.AnsMasterID = objBelriniaQAAns.AnsMasterID;
                objobjBelriniaQAAnsWS.QnID = objBelriniaQAAns.QnID;
                objobjBelriniaQAAnsWS.QnPromptID = objBelriniaQAAns.QnPromptID;
                objobjBelriniaQAAnsWS.Txt = objBelriniaQAAns.Txt;
                objobjBelriniaQAAnsWS.SuperCmt = objBelriniaQAAns.SuperCmt;
                objobjBelriniaQAAnsWS.CreatedPFID = objBelriniaQAAns.CreatedPFID;
                objobjBelriniaQAAnsWS.CreatedDttm = objBelriniaQAAns.CreatedDttm;
                objobjBelriniaQAAnsWS.ModifiedPFID = objBelriniaQAAns.ModifiedPFID;
                objobjBelriniaQAAnsWS.ModifiedDttm = objBelriniaQAAns.ModifiedDttm;


                return objobjBelriniaQAAnsWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Maps a due inspection straight across with no defaults or conversions. Flags such as
        /// IsInspected, IsLatest and IsInsCancelled keep their source values.
        /// </summary>
        public static WS.InsDue ConvertToWS(Ins.InsDue objInsDue)
        {
            if (objInsDue == null) return null;
            try
            {
                WS.InsDue objInsDueWS = new WS.InsDue();

                objInsDueWS.InsDueID = objInsDue.InsDueID;
                objInsDueWS.RegID = objInsDue.RegID;
                objInsDueWS.JurisID = objInsDue.JurisID;
                objInsDueWS.InsType = objInsDue.InsType;
                objInsDueWS.RefID = objInsDue.RefID;
                objInsDueWS.IsInspected = objInsDue.IsInspected;
                objInsDueWS.InsDueDttm = objInsDue.InsDueDttm;
                objInsDueWS.CreatedPFID = objInsDue.CreatedPFID;
                objInsDueWS.CreatedDttm = objInsDue.CreatedDttm;
                objInsDueWS.ModifiedPFID = objInsDue.ModifiedPFID;
                objInsDueWS.ModifiedDttm = objInsDue.ModifiedDttm;
                objInsDueWS.Custom1 = objInsDue.Custom1;
                objInsDueWS.AssignedPFID = objInsDue.AssignedPFID;
                objInsDueWS.InsSysType = objInsDue.InsSysType;
                objInsDueWS.IsInsReq = objInsDue.IsInsReq;
                objInsDueWS.InsCycle = objInsDue.InsCycle;
                objInsDueWS.InsHistoryID = objInsDue.InsHistoryID;
                objInsDueWS.IsManual = objInsDue.IsManual;
                objInsDueWS.IsLatest = objInsDue.IsLatest;
                objInsDueWS.IsInsCancelled = objInsDue.IsInsCancelled;

                return objInsDueWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an inspection history record: it decodes the signature, parses coordinates from
        /// text and converts the inspector list. Unlike the other converters, it also writes back
        /// into its source for two fields.
        /// </summary>
        public static WS.InsHistory ConvertToWS(Ins.InsHistory objInsHistory)
        {
            if (objInsHistory == null) return null;
            try
            {
                WS.InsHistory objInsHistoryWS = new WS.InsHistory();
                objInsHistoryWS.InsHistoryID = objInsHistory.InsHistoryID;
                objInsHistoryWS.JurisID = objInsHistory.JurisID;
                objInsHistoryWS.RegID = objInsHistory.RegID;
                objInsHistoryWS.InsPFID = objInsHistory.InsPFID;
                objInsHistoryWS.FireStationID = objInsHistory.FireStationID;
                objInsHistoryWS.InsBeginDttm = objInsHistory.InsBeginDttm;
                objInsHistoryWS.InsEndDttm = objInsHistory.InsEndDttm;
                objInsHistoryWS.TotalMin = objInsHistory.TotalMin;
                objInsHistoryWS.IsNoViolation = objInsHistory.IsNoViolation;

                // An IsNoEntry of 3 is sent as 0, and the assignment inside the conditional also
                // sets the source object's IsNoEntry to 0. Any other value, such as 1, passes
                // through and the source is left alone, so a second call on the same object sees
                // 0, not 3.
                objInsHistoryWS.IsNoEntry = (objInsHistory.IsNoEntry == 3 ? (objInsHistory.IsNoEntry = 0) : objInsHistory.IsNoEntry); 
            
                objInsHistoryWS.IsLatest = objInsHistory.IsLatest;
                // Status text follows the same pattern: "3" is sent as an empty string and the
                // source InsStatus is overwritten with "". Other values, such as "1" or null, pass
                // through unchanged.
                objInsHistoryWS.InsStatus = (objInsHistory.InsStatus == "3" ? (objInsHistory.InsStatus = "") : objInsHistory.InsStatus);
                objInsHistoryWS.CreatedPFID = objInsHistory.CreatedPFID;
                objInsHistoryWS.CreatedDttm = objInsHistory.CreatedDttm;
                objInsHistoryWS.Custom1 = objInsHistory.Custom1;
                objInsHistoryWS.InsPFID1 = objInsHistory.InsPFID1;
                objInsHistoryWS.InsSysType = objInsHistory.InsSysType;
                objInsHistoryWS.NameID = objInsHistory.NameID;
                objInsHistoryWS.Location = objInsHistory.Location;
                objInsHistoryWS.City = objInsHistory.City;
                objInsHistoryWS.State = objInsHistory.State;
                objInsHistoryWS.Zip = objInsHistory.Zip;
                objInsHistoryWS.IsAllowSelf = objInsHistory.IsAllowSelf;
                objInsHistoryWS.IsManual = objInsHistory.IsManual;
                objInsHistoryWS.InsType = objInsHistory.InsType;
                objInsHistoryWS.InsCycle = objInsHistory.InsCycle;
                objInsHistoryWS.BuildStatus = objInsHistory.BuildStatus;
                objInsHistoryWS.IsFPB = objInsHistory.IsFPB;
                objInsHistoryWS.IsBatchPrint = objInsHistory.IsBatchPrint;

                objInsHistoryWS.Remarks = objInsHistory.Remarks;
                objInsHistoryWS.IsPrintRemarks = objInsHistory.IsPrintRemarks;
                // The signature is held as Base64 text and sent as raw bytes, and null leaves the
                // service field unset. Text that is not valid Base64 makes FromBase64String throw,
                // which sends the whole history record to the outer catch and yields null.
                if (objInsHistory.RepresSignature != null)
                    objInsHistoryWS.RepresSignature = Convert.FromBase64String(objInsHistory.RepresSignature);
                objInsHistoryWS.RepresName = objInsHistory.RepresName;
                objInsHistoryWS.IsGenInvoice = objInsHistory.IsGenInvoice;
                objInsHistoryWS.ReInsDttm = objInsHistory.ReInsDttm;
                objInsHistoryWS.IsPrintCode = objInsHistory.IsPrintCode;
                objInsHistoryWS.NoticeToID = objInsHistory.NoticeToID;
                // Coordinate parsing has its own catch that swallows errors without logging, so a
                // bad coordinate does not lose the record. The assignments run in order: if the
                // start longitude fails to parse, the start latitude is already set and the three
                // fields from that point on keep their initial values.
                try
                {
                   
                     // Null or empty text becomes decimal.MinValue as a no-value marker.
                     // Convert.ToDecimal reads the string with the current culture, so "41.25"
                     // gives 41.25 where the decimal separator is a dot but may parse differently
                     // or fail where it is a comma.
                     objInsHistoryWS.StartLatitude = !string.IsNullOrEmpty(objInsHistory.StartLatitude) ? Convert.ToDecimal(objInsHistory.StartLatitude) : decimal.MinValue;
                     objInsHistoryWS.StartLongitude = !string.IsNullOrEmpty(objInsHistory.StartLongitude) ? Convert.ToDecimal(objInsHistory.StartLongitude) : decimal.MinValue;
                     objInsHistoryWS.EndLatitude = !string.IsNullOrEmpty(objInsHistory.EndLatitude) ? Convert.ToDecimal(objInsHistory.EndLatitude) : decimal.MinValue;
                     objInsHistoryWS.EndLongitude = !string.IsNullOrEmpty(objInsHistory.EndLongitude) ? Convert.ToDecimal(objInsHistory.EndLongitude) : decimal.MinValue;

                }
                catch (Exception)
                {

                }

                // Uses the list overload below: a null inspector list gives null and an empty one
                // gives an empty array.
                objInsHistoryWS.ListInsInspector = ConvertToWS(objInsHistory.objInsInspectorList);
                objInsHistoryWS.IsInsCancelled = objInsHistory.IsInsCancelled;
                objInsHistoryWS.txtFPB = objInsHistory.txtFPB;

                return objInsHistoryWS;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts the inspector list into an array of the same length. Unlike the packet
        /// sections, an empty list produces a zero-length array rather than leaving the field
        /// unset.
        /// </summary>
        public static WS.InsInspector[] ConvertToWS(List<Ins.InsInspector> objInsInspectorList)
        {
            if (objInsInspectorList == null) return null;
            try
            {
                WS.InsInspector[] objInsInspectorListWS = new WS.InsInspector[objInsInspectorList.Count];

                for (int i = 0; i < objInsInspectorList.Count; i++)
                {
                    // A failed inspector becomes a null slot. An exception outside the element
                    // converter sends the whole list to the catch and returns null.
                    objInsInspectorListWS[i] = ConvertToWS(objInsInspectorList[i]);
                }

                return objInsInspectorListWS;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Copies inspector identity and sequence fields and always sets CMode to "A" whatever the
        /// source holds, so every inspector sent through here carries that mode.
        /// </summary>
        public static WS.InsInspector ConvertToWS(Ins.InsInspector objInsInspector)
        {
            if (objInsInspector == null) return null;
            try
            {
                WS.InsInspector objInsInspectorWS = new WS.InsInspector()
                {
                    InspectorID = objInsInspector.InspectorID,
                    InsHistoryID = objInsInspector.InsHistoryID,
                    JurisID = objInsInspector.JurisID,
                    PFID = objInsInspector.PFID,
                    SeqNo = objInsInspector.SeqNo,
                    CreatedPFID = objInsInspector.CreatedPFID,
                    CreatedDttm = objInsInspector.CreatedDttm,
                    CMode = "A",
                    Name = objInsInspector.Name,
                    IsBatchUpdate = objInsInspector.IsBatchUpdate

                };

                return objInsInspectorWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Converts one violation, reshaping the abate date, the floor and the hazard flags, and
        /// deriving the change mode from the device database status.
        /// </summary>
        public static WS.InsViolation ConvertToWS(Ins.InsViolation objInsViolation)
        {
            if (objInsViolation == null) return null;
            try
            {


                WS.InsViolation objInsViolationWS = new WS.InsViolation();

                objInsViolationWS.AbateDays = objInsViolation.AbateDays;
                // AbateDttm is turned into a month/day/year string and parsed back, which drops
                // the time of day, so 15:30 on some day is sent as midnight of that day. Both
                // sides use the invariant culture, so the device locale does not change the result.
                objInsViolationWS.AbateDttm = Convert.ToDateTime(objInsViolation.AbateDttm.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                objInsViolationWS.ActRequired = objInsViolation.ActRequired;
                objInsViolationWS.AddPenaltyAmt = objInsViolation.AddPenaltyAmt;
                objInsViolationWS.AppDttm = objInsViolation.AppDttm;
                objInsViolationWS.AppPFID = objInsViolation.AppPFID;
                objInsViolationWS.CreatedDttm = objInsViolation.CreatedDttm;
                objInsViolationWS.CreatedPFID = objInsViolation.CreatedPFID;
                objInsViolationWS.Custom1 = objInsViolation.Custom1;
                objInsViolationWS.Custom2 = objInsViolation.Custom2;
                objInsViolationWS.Floor = objInsViolation.Floor;
                objInsViolationWS.InsDttm = objInsViolation.InsDttm;
                objInsViolationWS.InsDueID = objInsViolation.InsDueID;
                objInsViolationWS.InsNo = objInsViolation.InsNo;
                objInsViolationWS.InsPFID = objInsViolation.InsPFID;
                objInsViolationWS.InsPFID1 = objInsViolation.InsPFID1;
                objInsViolationWS.InsSysType = objInsViolation.InsSysType;
                objInsViolationWS.InsType = objInsViolation.InsType;
                objInsViolationWS.ViolCodeID = objInsViolation.ViolCodeID;
                objInsViolationWS.IsAbated = objInsViolation.IsAbated;
                objInsViolationWS.IsAppReq = objInsViolation.IsAppReq;
                objInsViolationWS.IsApproved = objInsViolation.IsApproved;
                objInsViolationWS.IsDaily = objInsViolation.IsDaily;
                objInsViolationWS.IsInspected = objInsViolation.IsInspected;
                objInsViolationWS.JurisID = objInsViolation.JurisID;
                objInsViolationWS.ModifiedDttm = objInsViolation.ModifiedDttm;
                objInsViolationWS.ModifiedPFID = objInsViolation.ModifiedPFID;
                objInsViolationWS.PenaltyAmt = objInsViolation.PenaltyAmt;
                objInsViolationWS.Reason = objInsViolation.Reason;
                objInsViolationWS.RecAmt = objInsViolation.RecAmt;
                objInsViolationWS.RefID = objInsViolation.RefID;
                objInsViolationWS.RegID = objInsViolation.RegID;
                objInsViolationWS.SeqNo = objInsViolation.SeqNo;
                objInsViolationWS.ViolSeqNo = objInsViolation.ViolSeqNo;
                objInsViolationWS.Text = objInsViolation.Text;
                objInsViolationWS.ViolationID = objInsViolation.ViolationID;
                objInsViolationWS.ActionID = objInsViolation.ActionID;
                objInsViolationWS.ViolCode = objInsViolation.ViolCode;
                objInsViolationWS.ViolDescr = objInsViolation.ViolDescr;
                objInsViolationWS.ViolLocation = objInsViolation.ViolLocation;
                objInsViolationWS.ViolSectID = objInsViolation.ViolSectID;
                objInsViolationWS.Category = objInsViolation.Category;
                objInsViolationWS.ViolCodeID = objInsViolation.ViolCodeID;
                objInsViolationWS.ActionPrint = objInsViolation.ActionPrint;
                objInsViolationWS.IsRecurring = objInsViolation.IsRecurring;
                objInsViolationWS.IsPrintViolDescr = objInsViolation.IsPrintViolDescr;
                objInsViolationWS.ViolLocationDescr = objInsViolation.ViolLocationDescr;

                // A FloorID of 0 is sent as Int64.MinValue as a no-floor marker. For example, 0
                // becomes -9223372036854775808 and 12 stays 12.
                objInsViolationWS.FloorID = objInsViolation.FloorID == 0 ? Convert.ToInt64(Int64.MinValue):objInsViolation.FloorID;
                
                // These four flags are narrowed with Convert.ToInt16: a bool gives 1 or 0, and a
                // number outside the Int16 range throws OverflowException, which the catch below
                // turns into a null violation.
                objInsViolationWS.IsImminentHazard = Convert.ToInt16(objInsViolation.IsImminentHazard);
                objInsViolationWS.IsPremVacated = Convert.ToInt16(objInsViolation.IsPremVacated);
                objInsViolationWS.IsPremClosed  = Convert.ToInt16(objInsViolation.IsPremClosed);
                objInsViolationWS.IsPremRemoved = Convert.ToInt16(objInsViolation.IsPremRemoved);
                objInsViolationWS.IHRemoved = objInsViolation.IHRemoved;


                objInsViolationWS.IHDeadLineDate = objInsViolation.IHDeadLineDate;
                objInsViolationWS.IHDeadLineTime = objInsViolation.IHDeadLineTime;
                objInsViolationWS.IsTimeExt = objInsViolation.IsTimeExt;
                // Convert.ToDateTime turns TimeExtDttm into a DateTime. If the source is text it
                // is parsed with the current culture, and a null string gives DateTime.MinValue.
                objInsViolationWS.TimeExtDttm = Convert.ToDateTime(objInsViolation.TimeExtDttm);
                // The service field Severity is filled from the source's SeverityCode.
                objInsViolationWS.Severity =  objInsViolation.SeverityCode ;

                objInsViolationWS.CheckListID = objInsViolation.CheckListID;
                objInsViolationWS.IsManual = objInsViolation.IsManual;

                // Only the ADD status marks the violation as new with 'A'. Every other status,
                // including any value outside the enum, is sent as 'C'.
                if (objInsViolation.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    objInsViolationWS.cMode = 'A';
                else
                    objInsViolationWS.cMode = 'C';
                return objInsViolationWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Maps an invoice header one to one except JurisID, which Convert.ToInt16 narrows. A value
        /// above 32767, such as 40000, throws OverflowException and the invoice comes back as null.
        /// </summary>
        public static WS.CRInvoice ConvertToWS(Ins.CRInvoice objCRInvoice)
        {
            if (objCRInvoice == null) return null;
            try
            {

                WS.CRInvoice objCRInvoiceWS = new WS.CRInvoice() {

                    InvoiceID = objCRInvoice.InvoiceID,
                    JurisID = System.Convert.ToInt16(objCRInvoice.JurisID),
                    InvoiceClass = objCRInvoice.InvoiceClass,
                    InvoiceNo = objCRInvoice.InvoiceNo,
                    InvoiceTypeID = objCRInvoice.InvoiceTypeID,
                    InvoiceNoPrefix = objCRInvoice.InvoiceNoPrefix,
                    InvoiceType = objCRInvoice.InvoiceType,
                    AccountID = objCRInvoice.AccountID,
                    RefType = objCRInvoice.RefType,
                    RefID = objCRInvoice.RefID,
                    AccountName = objCRInvoice.AccountName,
                    TemplateID = objCRInvoice.TemplateID,
                    Notes = objCRInvoice.Notes,
                    InvoiceDttm = objCRInvoice.InvoiceDttm,
                    NoticeDttm = objCRInvoice.NoticeDttm,
                    TotalAmt = objCRInvoice.TotalAmt,
                    PaidAmt = objCRInvoice.PaidAmt,
                    IsDedicated = objCRInvoice.IsDedicated,
                    CreatedPFID = objCRInvoice.CreatedPFID,
                    CreatedDttm = objCRInvoice.CreatedDttm,
                    ModifiedPFID = objCRInvoice.ModifiedPFID,
                    ModifiedDttm = objCRInvoice.ModifiedDttm,
                    Custom1 = objCRInvoice.Custom1,
                    Custom2 = objCRInvoice.Custom2,
                    CompensatoryAmt = objCRInvoice.CompensatoryAmt,
                    DedicatedAmt = objCRInvoice.DedicatedAmt,
                    BasePenaltyAmt = objCRInvoice.BasePenaltyAmt,
                    PenaltyType = objCRInvoice.PenaltyType,
                    PenaltySeq = objCRInvoice.PenaltySeq,
                    PenaltyStopDttm = objCRInvoice.PenaltyStopDttm,
                    RegID = objCRInvoice.RegID,
                    NameID = objCRInvoice.NameID,
                    InvoiceDtlID = objCRInvoice.InvoiceDtlID,
                    CMode = objCRInvoice.CMode
                };

                return objCRInvoiceWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies an invoice line item unchanged, including its own CMode. Amount, rate and
        /// quantity are sent as held, and ItemAmt is not recomputed from rate times quantity.
        /// </summary>
        public static WS.CRInvoiceDtl ConvertToWS(Ins.CRInvoiceDtl objCRInvoiceDtl)
        {
            if (objCRInvoiceDtl == null) return null;
            try
            {


                WS.CRInvoiceDtl objCRInvoiceDtlWS = new WS.CRInvoiceDtl();


                objCRInvoiceDtlWS.InvoiceDtlID =  objCRInvoiceDtl.InvoiceDtlID;
                objCRInvoiceDtlWS.JurisID = objCRInvoiceDtl.JurisID;
                objCRInvoiceDtlWS.InvoiceID = objCRInvoiceDtl.InvoiceID;
                objCRInvoiceDtlWS.ItemCodeID = objCRInvoiceDtl.ItemCodeID;
                objCRInvoiceDtlWS.ItemDescr = objCRInvoiceDtl.ItemDescr;
                objCRInvoiceDtlWS.ItemRate = objCRInvoiceDtl.ItemRate;
                objCRInvoiceDtlWS.ItemQty = objCRInvoiceDtl.ItemQty;
                objCRInvoiceDtlWS.ItemAmt = objCRInvoiceDtl.ItemAmt;
                objCRInvoiceDtlWS.ItemNotes = objCRInvoiceDtl.ItemNotes;
                objCRInvoiceDtlWS.IsPrint = objCRInvoiceDtl.IsPrint;
                objCRInvoiceDtlWS.PenaltySeq = objCRInvoiceDtl.PenaltySeq;
                objCRInvoiceDtlWS.PenaltyType = objCRInvoiceDtl.PenaltyType;
                objCRInvoiceDtlWS.PenaltyStopDttm = objCRInvoiceDtl.PenaltyStopDttm;
                objCRInvoiceDtlWS.CreatedPFID = objCRInvoiceDtl.CreatedPFID;
                objCRInvoiceDtlWS.ModifiedPFID = objCRInvoiceDtl.ModifiedPFID;
                objCRInvoiceDtlWS.ModifiedDttm = objCRInvoiceDtl.ModifiedDttm;
                objCRInvoiceDtlWS.CMode = objCRInvoiceDtl.CMode;

                objCRInvoiceDtlWS.ItemCodeID = objCRInvoiceDtl.ItemCodeID;
              

                return objCRInvoiceDtlWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }      

        /// <summary>
        /// Converts a text attachment for upload. The attachment and text IDs are always sent as
        /// long.MinValue, so the source IDs are not passed on, and the file body is decoded from
        /// Base64.
        /// </summary>
        public static WS.TxtAttach ConvertToWS(Ins.TxtAttach objTxtAttach)
        {if (objTxtAttach == null) return null;
            try
            {
                WS.TxtAttach objTxtAttachWS = new WS.TxtAttach();

                objTxtAttachWS.TxtAttachID = long.MinValue;
                objTxtAttachWS.TxtID = long.MinValue;
                objTxtAttachWS.SeqNo = objTxtAttach.SeqNo;
                objTxtAttachWS.JurisID = objTxtAttach.JurisID;
                objTxtAttachWS.FileName = objTxtAttach.FileName;
                objTxtAttachWS.Category = objTxtAttach.Category;
                objTxtAttachWS.Description = objTxtAttach.Description;
                // A null file leaves the byte field unset. Malformed Base64 throws, and the catch
                // returns null for the whole attachment.
                if (objTxtAttach.ZendatroFile != null)
                    objTxtAttachWS.ZendatroFile = Convert.FromBase64String(objTxtAttach.ZendatroFile);
                objTxtAttachWS.CreatedPFID = objTxtAttach.CreatedPFID;
                objTxtAttachWS.ModifiedPFID = objTxtAttach.ModifiedPFID;
                objTxtAttachWS.ModifiedDttm = objTxtAttach.ModifiedDttm;
                objTxtAttachWS.FolderName = objTxtAttach.FolderName;
                objTxtAttachWS.IsPrivate = objTxtAttach.IsPrivate;
                objTxtAttachWS.RefID = objTxtAttach.RefID;
                objTxtAttachWS.AssocID = objTxtAttach.RegID;
                objTxtAttachWS.RegID = objTxtAttach.RegID;

                return objTxtAttachWS;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }       

        /// <summary>
        /// Converts a contacts collection into an array of equal length, calling the element
        /// converter once per entry. Null in gives null out, and an empty collection gives an empty
        /// array.
        /// </summary>
        public static WS.GcContacts[] ConvertToWS(Ins.GcContactsList objGcContactsList)
        {
            if (objGcContactsList == null) return null;
            try
            {
                WS.GcContacts[] objGcContactsWSList = new WS.GcContacts[objGcContactsList.Count];

                for (int i = 0; i < objGcContactsList.Count; i++)
                {
                    // The element overload is matched by the indexer's return type, and a null
                    // returned by it is stored as is.
                    objGcContactsWSList[i] = ConvertToWS(objGcContactsList[i]);
                }

                return objGcContactsWSList;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }        

        #endregion

    }
}
