/*
 * Loads a downloaded inspection packet into the local database, one table group after another.
 * InsertDataToDB may first call InspectionPacketBL.ManageDeleteAll, depending on its two flags. It
 * then walks the packet's lists in a fixed order and hands each non-empty list to its own BL
 * class, either row by row or in one batch call. Registration-related lists such as floors,
 * occupancy, equipment and contacts are written only when IncludeRegData is true. A few lists
 * switch insert variants on AppGlobal.DBVersion or AppGlobal.Is2018. Each list that held rows is
 * set to null on the packet once handled, and the final block clears the caller's packet reference
 * and several BL members the class shares.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using static Belrinia.Global.Device.State;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Menu View Model Class 
    /// </summary>
    public partial class MenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Insert data to DB according to the data came from various services
        /// </summary>
        public void InsertDataToDB(ref ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDownloadedInsPacket, bool IncludeRegData,bool IsHydrant)
        {
            ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList objInvoiceData;
            try
            {
                if (objDownloadedInsPacket != null)
                {
                    try
                    {
                        // objInspectionPacketBL is a class member rather than a local, so this
                        // assignment replaces whatever the class held there. It is used here only
                        // for the delete step. The outermost finally sets it back to null whether
                        // the method succeeds or fails.
                        objInspectionPacketBL = new InspectionPacketBL();
                        objInvoiceData = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList();
                        try
                        {
                            // Three cases decide the delete step. With IncludeRegData false and
                            // IsHydrant false, ManageDeleteAll receives AppGlobal.Is2018. With
                            // IsHydrant true, it receives the hydrant flag, which is true here,
                            // whatever IncludeRegData holds. With IncludeRegData true and
                            // IsHydrant false, no delete call is made before the inserts below.
                            if (IncludeRegData==false && IsHydrant == false)
                            { objInspectionPacketBL.ManageDeleteAll(AppGlobal.Is2018); }
                            else if (IsHydrant)
                            { objInspectionPacketBL.ManageDeleteAll(IsHydrant);}

                        }
                        catch (Exception ex)
                        {
                                // A failed delete is logged to ZENDATROLog and WriteLog and
                                // reported through PageNavagationAlert, but control falls through
                                // to the inserts. Rows are therefore still written when the delete
                                // step threw.
                                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                                WriteLog(ex.Message);
                                PageNavagationAlert(ex.Message);
                        }


                        PhoneNumberBL phoneNumberBL = new PhoneNumberBL();
                        GcContactsBL objGcContactsBL = new GcContactsBL();
                       
                        // Every section below uses the same guard: a null list and an empty list
                        // are both skipped and left as they are on the packet. Only a list that
                        // passes the guard is set to null in that section's finally block.
                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {
                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());
                                // Rows go in one at a time, each inside its own try, so a bad row
                                // does not stop the loop. Example: with 3 masters where the second
                                // throws, the first and third are still passed to Insert, and one
                                // alert is raised for the second.
                                for (int i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                                {
                                    try
                                    {
                                        objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A per-row failure is written to the debug log with the
                                        // "Menu Screen" tag and is also passed to
                                        // PageNavagationAlert, then the loop moves on to the next
                                        // index.
                                        ZENDATROLog.Debug("Menu Screen", ex);
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                // This catch only sees errors outside the per-row try, such as the
                                // log call or the Count read. It writes the message with WriteLog
                                // and raises no alert.
                                WriteLog(copTypeEx.Message);
                            }
                            finally
                            {
                                // The finally runs whether or not rows failed, so the master list
                                // is removed from the packet even when some of its rows were not
                                // saved. objInsMasterBL is a local, so nulling it only ends this
                                // block's use of it.
                                objInsMasterBL = null;
                                objDownloadedInsPacket.ListInsMaster = null;
                            }
                        }

                        // ListInsMore is written only when AppGlobal.DBVersion is true. When the
                        // flag is false, the list stays on the packet and is not nulled here. It
                        // goes away only with the packet reference at the end of the method.
                        if (objDownloadedInsPacket.ListInsMore != null && objDownloadedInsPacket.ListInsMore.Count > 0 && AppGlobal.DBVersion == true)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {
                                WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMore.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsMore.Count; i++)
                                {
                                    try
                                    {
                                        // Each extra row goes through InsertLHUCode on a fresh
                                        // InsMasterBL instance rather than through Insert, so
                                        // these rows take a different path from the master rows
                                        // above.
                                        objInsMasterBL.InsertLHUCode(objDownloadedInsPacket.ListInsMore[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing row here is only written to the debug log.
                                        // Unlike the master loop, no alert is raised, so such
                                        // failures are not reported through PageNavagationAlert.
                                        ZENDATROLog.Debug("Menu Screen", ex);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                WriteLog(copTypeEx.Message);
                            }
                            finally
                            {
                                objInsMasterBL = null;
                                objDownloadedInsPacket.ListInsMore = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsdue != null && objDownloadedInsPacket.ListInsdue.Count > 0)
                        {
                            // Due rows are inserted one by one, and each row carries its own try.
                            // A failure on one row is logged and alerted, and the next index is
                            // still processed.
                            InsDueBL objinsdueBL = new InsDueBL();
                            try
                            {
                                WriteLog("Inserting ListInsdue & Count is:" + objDownloadedInsPacket.ListInsdue.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsdue.Count; i++)
                                {
                                    try
                                    {
                                        // The insert variant is chosen on every iteration from
                                        // AppGlobal.DBVersion: true calls Insert, and false calls
                                        // Insert16. Every row of one call normally goes the same
                                        // way, unless the flag changes while the loop runs.
                                        if (AppGlobal.DBVersion == true)
                                        { objinsdueBL.Insert(objDownloadedInsPacket.ListInsdue[i]); }
                                        else
                                        { objinsdueBL.Insert16(objDownloadedInsPacket.ListInsdue[i]); }
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                // Errors outside the per-row try reach this catch and go only to
                                // the debug log, without an alert.
                                ZENDATROLog.Debug("Menu Screen", copTypeEx);
                            }
                            finally
                            {
                                objinsdueBL = null;
                                objDownloadedInsPacket.ListInsdue = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsViolation != null && objDownloadedInsPacket.ListInsViolation.Count > 0)
                        {
                            InsViolationBL objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolation & Count is:" + objDownloadedInsPacket.ListInsViolation.Count.ToString());
                                // The whole violation list goes to a single call: InsertInsPack
                                // when DBVersion is true, InsertInsPack16 otherwise. One catch
                                // covers the entire batch, and the finally clears the list even if
                                // the call threw partway. How many rows were stored before a
                                // failure depends on the BL.
                                if (AppGlobal.DBVersion == true)
                                { objInsViolationBL.InsertInsPack(objDownloadedInsPacket.ListInsViolation); }
                                else
                                { objInsViolationBL.InsertInsPack16(objDownloadedInsPacket.ListInsViolation); }
                               
                            }
                            catch (Exception copTypeEx)
                            {
                                WriteLog(copTypeEx.Message);
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolation = null;
                            }
                        }

                        // Violation sequence rows are written only when DBVersion is true, through
                        // InsertInsPackViolSeq on a new InsViolationBL instance. They come after
                        // the violations themselves in this method's fixed order.
                        if (objDownloadedInsPacket.ListInsViolSeq != null && objDownloadedInsPacket.ListInsViolSeq.Count > 0 && AppGlobal.DBVersion == true)
                        {
                            InsViolationBL objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolation & Count is:" + objDownloadedInsPacket.ListInsViolSeq.Count.ToString());
                                objInsViolationBL.InsertInsPackViolSeq(objDownloadedInsPacket.ListInsViolSeq);
                            }
                            catch (Exception copTypeEx)
                            {
                                WriteLog(copTypeEx.Message);
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolSeq = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsFee != null && objDownloadedInsPacket.ListInsFee.Count > 0)
                        {
                            InsFeeBL objInspFeeBL = new InsFeeBL();
                            try
                            {
                                WriteLog("Inserting ListInsFee & Count is:" + objDownloadedInsPacket.ListInsFee.Count.ToString());
                                // Fees are handed over as one list. A failure is passed to
                                // PageNavagationAlert but not to WriteLog, so it leaves no entry
                                // in that log.
                                objInspFeeBL.InsertByList(objDownloadedInsPacket.ListInsFee);
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInspFeeBL = null;
                                objDownloadedInsPacket.ListInsFee = null;
                            }
                        }
                        // Fee triggers are inserted right after the fees, again as one batch.
                        // Failures are only alerted, and the list is cleared from the packet
                        // whatever the outcome.
                        if (objDownloadedInsPacket.ListInsFeeTrigger != null && objDownloadedInsPacket.ListInsFeeTrigger.Count > 0)
                        {
                            InsFeeTriggerBL objInspFeeTriggerBL = new InsFeeTriggerBL();
                            try
                            {
                                WriteLog("Inserting ListInsFeeTrigger & Count is:" + objDownloadedInsPacket.ListInsFeeTrigger.Count.ToString());
                                objInspFeeTriggerBL.InsertByList(objDownloadedInsPacket.ListInsFeeTrigger);
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInspFeeTriggerBL = null;
                                objDownloadedInsPacket.ListInsFeeTrigger = null;
                            }
                        }

                        // CR Invoice Insert 

                        if (objDownloadedInsPacket.ListCRInvoice != null && objDownloadedInsPacket.ListCRInvoice.Count > 0)
                        {
                            // objCRInvoiceBL is a class member, not a local. This block overwrites
                            // whatever it held and leaves it null in the finally, so any other
                            // code in the class that reads it afterwards sees null.
                            objCRInvoiceBL = new CRInvoiceBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoice & Count is:" + objDownloadedInsPacket.ListCRInvoice.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoice.Count; i++)
                                {
                                    try
                                    {
                                        // Invoices are inserted per row. A failing row raises an
                                        // alert only and is not logged, and the loop continues
                                        // with the next invoice.
                                        objCRInvoiceBL.Insert(objDownloadedInsPacket.ListCRInvoice[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objCRInvoiceBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListCRInvoiceDtlList != null && objDownloadedInsPacket.ListCRInvoiceDtlList.Count > 0)
                        {
                            // objCRInvoiceDtlBL is also a class member that is replaced here and
                            // set to null afterwards. Invoice detail rows are inserted after the
                            // invoice headers in this method's order.
                            objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoiceDtlList & Count is:" + objDownloadedInsPacket.ListCRInvoiceDtlList.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRInvoiceDtlList.Count; i++)
                                {
                                    try
                                    {
                                        objCRInvoiceDtlBL.Insert(objDownloadedInsPacket.ListCRInvoiceDtlList[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objCRInvoiceDtlBL = null;
                                objDownloadedInsPacket.ListCRInvoiceDtlList = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListZENDATROImageStore != null && objDownloadedInsPacket.ListZENDATROImageStore.Count > 0)
                        {
                            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                            try
                            {
                                WriteLog("Inserting ListZENDATROImageStore & Count is:" + objDownloadedInsPacket.ListZENDATROImageStore.Count.ToString());
                                // Image store rows are handed over in one InsertByList call. A
                                // failure is alerted and the list is still cleared from the
                                // packet.
                                objZENDATROImageStoreBL.InsertByList(objDownloadedInsPacket.ListZENDATROImageStore);
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objZENDATROImageStoreBL = null;
                                objDownloadedInsPacket.ListZENDATROImageStore = null;
                            }
                        }

                        // Item code rows go one by one through DeviceInsert rather than Insert.
                        // Each row is guarded separately, so the remaining codes are still
                        // attempted after a failure.
                        if (objDownloadedInsPacket.ListCRItemCode != null && objDownloadedInsPacket.ListCRItemCode.Count > 0)
                        {
                            CRItemCodeBL objCRItemCodeBL = new CRItemCodeBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemCode & Count is:" + objDownloadedInsPacket.ListCRItemCode.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRItemCode.Count; i++)
                                {
                                    try
                                    {
                                        objCRItemCodeBL.DeviceInsert(objDownloadedInsPacket.ListCRItemCode[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objCRItemCodeBL = null;
                                objDownloadedInsPacket.ListCRItemCode = null;
                            }
                        }

                        // Item inspection rows follow the item codes and also use DeviceInsert per
                        // row, with the same per-row alert on failure.
                        if (objDownloadedInsPacket.ListCRItemInspection != null && objDownloadedInsPacket.ListCRItemInspection.Count > 0)
                        {
                            CRItemInspectionBL objCRItemInspectionBL = new CRItemInspectionBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemInspection & Count is:" + objDownloadedInsPacket.ListCRItemInspection.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListCRItemInspection.Count; i++)
                                {
                                    try
                                    {
                                        objCRItemInspectionBL.DeviceInsert(objDownloadedInsPacket.ListCRItemInspection[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objCRItemInspectionBL = null;
                                objDownloadedInsPacket.ListCRItemInspection = null;
                            }
                        }

                        if (objDownloadedInsPacket.ListInsPermitInspection != null && objDownloadedInsPacket.ListInsPermitInspection.Count > 0)
                        {
                            InsPermitInspectionBL objInsPermitInspectionBL = new InsPermitInspectionBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermitInspection & Count is:" + objDownloadedInsPacket.ListInsPermitInspection.Count.ToString());
                                // Permit inspections are inserted as a batch. In this method they
                                // come before the permit rows and permit details that follow.
                                objInsPermitInspectionBL.InsertByList(objDownloadedInsPacket.ListInsPermitInspection);
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInsPermitInspectionBL = null;
                                objDownloadedInsPacket.ListInsPermitInspection = null;
                            }
                        }

                        // Permits are inserted row by row with Insert. A failing row raises an
                        // alert, and the loop goes on.
                        if (objDownloadedInsPacket.ListInsPermit != null && objDownloadedInsPacket.ListInsPermit.Count > 0)
                        {
                            InsPermitBL objInspPermitBL = new InsPermitBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermit & Count is:" + objDownloadedInsPacket.ListInsPermit.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermit.Count; i++)
                                {
                                    try
                                    {
                                        objInspPermitBL.Insert(objDownloadedInsPacket.ListInsPermit[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInspPermitBL = null;
                                objDownloadedInsPacket.ListInsPermit = null;
                            }
                        }

                        // Permit detail rows are written after the permit rows, one at a time.
                        // Failures are alerted, and the list is cleared afterwards.
                        if (objDownloadedInsPacket.ListInsPermitDtl != null && objDownloadedInsPacket.ListInsPermitDtl.Count > 0)
                        {
                            InsPermitDtlBL objInsPermitDtlBL = new InsPermitDtlBL();
                            try
                            {
                                WriteLog("Inserting ListInsPermitDtl & Count is:" + objDownloadedInsPacket.ListInsPermitDtl.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListInsPermitDtl.Count; i++)
                                {
                                    try
                                    {
                                        objInsPermitDtlBL.Insert(objDownloadedInsPacket.ListInsPermitDtl[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInsPermitDtlBL = null;
                                objDownloadedInsPacket.ListInsPermitDtl = null;
                            }
                        }


                        // Hydrant rows are written whenever the list has entries, whatever
                        // IncludeRegData or IsHydrant hold. The IsHydrant flag only affects the
                        // delete step at the top.
                        if (objDownloadedInsPacket.ListHydrant != null && objDownloadedInsPacket.ListHydrant.Count > 0)
                        {
                            HydrantBL objInspHydrantBL = new HydrantBL();
                            try
                            {
                                WriteLog("Inserting ListHydrant & Count is:" + objDownloadedInsPacket.ListHydrant.Count.ToString());
                                objInspHydrantBL.InsertByList(objDownloadedInsPacket.ListHydrant);
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objInspHydrantBL = null;
                                objDownloadedInsPacket.ListHydrant = null;
                            }
                        }

                        

                        // Text attachments are inserted through InsertServerAttachment one row at
                        // a time. This section does not depend on IncludeRegData, and the finally
                        // clears the list once it has been handled.
                        if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                        {
                            TxtAttachBL objTextAttachBL = new TxtAttachBL();
                            try
                            {
                                WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                {
                                    try
                                    {
                                        objTextAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                            catch (Exception copTypeEx)
                            {
                                PageNavagationAlert(copTypeEx.Message);
                            }
                            finally
                            {
                                objTextAttachBL = null;
                                objDownloadedInsPacket.ListTxtAttach = null;
                            }
                        }
                        // Everything inside this block runs only when IncludeRegData is true. With
                        // it false, these lists are not inserted and are not nulled one by one;
                        // they go away only with the packet reference in the final block.
                        if (IncludeRegData == true)
                        {
                            if (objDownloadedInsPacket.ListInsFloor != null && objDownloadedInsPacket.ListInsFloor.Count > 0)
                            {
                                InsFloorBL objInspFloorBL = new InsFloorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFloor & Count is:" + objDownloadedInsPacket.ListInsFloor.Count.ToString());
                                    // Floors go in as one list through InsertFloorList. From here
                                    // through the atrium section, a failure is written with
                                    // WriteLog or the debug log but raises no alert.
                                    objInspFloorBL.InsertFloorList(objDownloadedInsPacket.ListInsFloor);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInspFloorBL = null;
                                    objDownloadedInsPacket.ListInsFloor = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOccupancy != null && objDownloadedInsPacket.ListInsOccupancy.Count > 0)
                            {
                                InsOccupancyBL objInspOccupancyBL = new InsOccupancyBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOccupancy & Count is:" + objDownloadedInsPacket.ListInsOccupancy.Count.ToString());
                                    // The whole occupancy list goes to a single Insert call. A
                                    // failure is only logged, and the list is still cleared from
                                    // the packet.
                                    objInspOccupancyBL.Insert(objDownloadedInsPacket.ListInsOccupancy);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInspOccupancyBL = null;
                                    objDownloadedInsPacket.ListInsOccupancy = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElevRoom != null && objDownloadedInsPacket.ListInsElevRoom.Count > 0)
                            {
                                InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElevRoom & Count is:" + objDownloadedInsPacket.ListInsElevRoom.Count.ToString());
                                    // Elevator room rows are written before the elevator rows that
                                    // follow, both as whole-list Insert calls.
                                    objInsElevRoomBL.Insert(objDownloadedInsPacket.ListInsElevRoom);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsElevRoomBL = null;
                                    objDownloadedInsPacket.ListInsElevRoom = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElev != null && objDownloadedInsPacket.ListInsElev.Count > 0)
                            {
                                InsElevatorBL objInsElevatorBL = new InsElevatorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsElev.Count.ToString());
                                    // Elevator rows are passed as a whole list. A failure is only
                                    // written with WriteLog.
                                    objInsElevatorBL.Insert(objDownloadedInsPacket.ListInsElev);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsElevatorBL = null;
                                    objDownloadedInsPacket.ListInsElev = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsEscape != null && objDownloadedInsPacket.ListInsEscape.Count > 0)
                            {
                                InsEscapeBL objInsEscapeBL = new InsEscapeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsEscape.Count.ToString());
                                    // AppGlobal.Is2018 is compared as an int with
                                    // AppData.Is2018.PartialNJ2020. When they are equal, the list
                                    // goes to InsertFor2020; for any other value it goes to
                                    // Insert. Both receive the whole escape list in one call.
                                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                    {
                                        objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);
                                    }
                                    else
                                    {
                                        objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape);
                                    }
                                    
                                }
                                catch (Exception copTypeEx)
                                {
                                    // A failure here goes only to the debug log with the "Menu
                                    // Screen" tag. It is neither alerted nor written with
                                    // WriteLog.
                                    ZENDATROLog.Debug("Menu Screen", copTypeEx);
                                }
                                finally
                                {
                                    objInsEscapeBL = null;
                                    objDownloadedInsPacket.ListInsEscape = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsLockbox != null && objDownloadedInsPacket.ListInsLockbox.Count > 0)
                            {
                                InsLockboxBL objInsLockboxBL = new InsLockboxBL();
                                try
                                {
                                    WriteLog("Inserting ListInsLockbox & Count is:" + objDownloadedInsPacket.ListInsLockbox.Count.ToString());
                                    // The lockbox insert receives AppGlobal.Is2018 together with
                                    // the list, so the BL gets the same setting that chose the
                                    // delete and escape paths above.
                                    objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox,AppGlobal.Is2018);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsLockboxBL = null;
                                    objDownloadedInsPacket.ListInsLockbox = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAtrium != null && objDownloadedInsPacket.ListInsAtrium.Count > 0)
                            {
                                InsAtriumBL objInsAtriumBL = new InsAtriumBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAtrium & Count is:" + objDownloadedInsPacket.ListInsAtrium.Count.ToString());
                                    // Atrium rows go in as one list. Like the sections before it,
                                    // a failure is only logged with WriteLog.
                                    objInsAtriumBL.Insert(objDownloadedInsPacket.ListInsAtrium);
                                }
                                catch (Exception copTypeEx)
                                {
                                    WriteLog(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsAtriumBL = null;
                                    objDownloadedInsPacket.ListInsAtrium = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsUtility != null && objDownloadedInsPacket.ListInsUtility.Count > 0)
                            {
                                InsUtilityBL objInsUtilityBL = new InsUtilityBL();
                                try
                                {
                                    WriteLog("Inserting ListInsUtility & Count is:" + objDownloadedInsPacket.ListInsUtility.Count.ToString());
                                    // From the utility section onward, a failed batch raises an
                                    // alert through PageNavagationAlert instead of only being
                                    // logged.
                                    objInsUtilityBL.Insert(objDownloadedInsPacket.ListInsUtility);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsUtilityBL = null;
                                    objDownloadedInsPacket.ListInsUtility = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAlarm != null && objDownloadedInsPacket.ListInsAlarm.Count > 0)
                            {
                                InsAlarmBL objInsAlarmBL = new InsAlarmBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAlarm & Count is:" + objDownloadedInsPacket.ListInsAlarm.Count.ToString());
                                    // Alarm rows are passed as a whole list. Any exception is
                                    // alerted, and the list is cleared in the finally.
                                    objInsAlarmBL.Insert(objDownloadedInsPacket.ListInsAlarm);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsAlarmBL = null;
                                    objDownloadedInsPacket.ListInsAlarm = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsHood != null && objDownloadedInsPacket.ListInsHood.Count > 0)
                            {
                                InsHoodBL objInsHoodBL = new InsHoodBL();
                                try
                                {
                                    WriteLog("Inserting ListInsHood & Count is:" + objDownloadedInsPacket.ListInsHood.Count.ToString());
                                    // Hood rows are inserted in a single Insert call, with an
                                    // alert on failure.
                                    objInsHoodBL.Insert(objDownloadedInsPacket.ListInsHood);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsHoodBL = null;
                                    objDownloadedInsPacket.ListInsHood = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsSprinkler != null && objDownloadedInsPacket.ListInsSprinkler.Count > 0)
                            {
                                InsSprinklerBL objInsSprinklerBL = new InsSprinklerBL();
                                try
                                {
                                    WriteLog("Inserting ListInsSprinkler & Count is:" + objDownloadedInsPacket.ListInsSprinkler.Count.ToString());
                                    // Sprinkler rows are inserted together with AppGlobal.Is2018,
                                    // the same way the lockbox section passes it.
                                    objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler,AppGlobal.Is2018);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsSprinklerBL = null;
                                    objDownloadedInsPacket.ListInsSprinkler = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsFirepump != null && objDownloadedInsPacket.ListInsFirepump.Count > 0)
                            {
                                InsFirepumpBL objInsFirepumpBL = new InsFirepumpBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFirepump & Count is:" + objDownloadedInsPacket.ListInsFirepump.Count.ToString());
                                    // Fire pump rows go in as one list. A failure is alerted, and
                                    // the list is cleared whatever the outcome.
                                    objInsFirepumpBL.Insert(objDownloadedInsPacket.ListInsFirepump);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsFirepumpBL = null;
                                    objDownloadedInsPacket.ListInsFirepump = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsStandpipe != null && objDownloadedInsPacket.ListInsStandpipe.Count > 0)
                            {
                                InsStandpipeBL objInsStandpipeBL = new InsStandpipeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsStandpipe & Count is:" + objDownloadedInsPacket.ListInsStandpipe.Count.ToString());
                                    // Standpipe rows are inserted in one call with the same
                                    // alert-and-clear handling.
                                    objInsStandpipeBL.Insert(objDownloadedInsPacket.ListInsStandpipe);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsStandpipeBL = null;
                                    objDownloadedInsPacket.ListInsStandpipe = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsGenerator != null && objDownloadedInsPacket.ListInsGenerator.Count > 0)
                            {
                                InsGeneratorBL objInsGeneratorBL = new InsGeneratorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsGenerator & Count is:" + objDownloadedInsPacket.ListInsGenerator.Count.ToString());
                                    // Generator rows are passed as one list to Insert. Failures
                                    // are alerted.
                                    objInsGeneratorBL.Insert(objDownloadedInsPacket.ListInsGenerator);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsGeneratorBL = null;
                                    objDownloadedInsPacket.ListInsGenerator = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOther != null && objDownloadedInsPacket.ListInsOther.Count > 0)
                            {
                                InsOtherBL objInsOtherBL = new InsOtherBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOther & Count is:" + objDownloadedInsPacket.ListInsOther.Count.ToString());
                                    // Rows of the remaining equipment kind are inserted as one
                                    // list, which is the last equipment section before attachments
                                    // and contacts.
                                    objInsOtherBL.Insert(objDownloadedInsPacket.ListInsOther);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL objTextAttachBL = new TxtAttachBL();
                                try
                                {
                                    WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                    {
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[i].FolderName))
                                            {
                                                objTextAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            PageNavagationAlert(ex.Message);
                                        }
                                    }
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objTextAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                objGcContactsBL = new GcContactsBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    // Contacts are inserted as one batch together with
                                    // AppGlobal.Is2018. The finally sets the local BL reference
                                    // and the packet's contact list to null.
                                    objGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts,AppGlobal.Is2018);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                phoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    WriteLog("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    // Phone numbers are inserted as one list after the contacts. A
                                    // failure is alerted, and the list is cleared.
                                    phoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    phoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                // objGcContRelationBL is a class member rather than a local. It is
                                // replaced here and set to null in the finally, so the class no
                                // longer holds a relation BL after this section runs.
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContRelation & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcAddrFlag != null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                GcAddrFlagBL objGcAddrFlagBL = new GcAddrFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    // Address flags go through DeviceInsert with the whole list in
                                    // one call, rather than through InsertByList.
                                    objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                GcHazMatFlagBL objGetHazmatFlagBL = new GcHazMatFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    // Hazmat flags are the last list written. They are inserted in
                                    // one batch, and failures are alerted.
                                    objGetHazmatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                }
                                catch (Exception copTypeEx)
                                {
                                    PageNavagationAlert(copTypeEx.Message);
                                }
                                finally
                                {
                                    objGetHazmatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers anything thrown outside the per-section handlers,
                        // including an exception raised inside a section's own catch, such as a
                        // failing WriteLog or alert call. When it fires, every section after the
                        // failing one is skipped.
                        ZENDATROLog.Error(ex);
                        PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only when something throws outside the inner try, such as the null check
                // or the inner catch itself. The error is logged and alerted here.
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Because the packet is passed by ref, this sets the caller's own variable to
                // null, so the caller cannot reuse the packet after the call. The two class
                // members below are cleared on every exit, including when the packet was null and
                // no inserts ran.
                objDownloadedInsPacket = null;
                objDownloadInspectionPacketRemoveDup = null;
                objInspectionPacketBL = null;
            }
        }
    }
}
