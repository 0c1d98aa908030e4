/*
 * Business layer for activity header rows and their detail (BelriniaActPF) rows, built on
 * BelriniaActivityDB and BelriniaActPFDB. Plain CRUD methods pass a per-call DALUtil by ref to the
 * DB class and close it only when its UseGlobalConnection flag is set. InsertDeviceActivityLog
 * writes the header first, takes the new ID from it and then calls InsertActPFListtoDevice, which
 * clears and rewrites the detail rows for that ID; the delete and reset actions touch header then
 * detail. CreateBelriniaActPocketObjects gathers one activity, its detail list, its answer masters
 * and all their answers into one BelriniaActPocket. No state is kept in fields.
 */
#region System Using Directives
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;

#endregion

#region Namespace
namespace RemoteInspection.BL
{
    /// <summary>Class for BelriniaActivity business logic</summary>
    public class BelriniaActivityBL
    {
        /// <summary>Insert new records to BelriniaActivity</summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity objBelriniaActivity)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // pUtil is passed by ref, so the DB call may swap or null it; the finally
                    // therefore checks for null before reading UseGlobalConnection.
                    pBelriniaActivityDB.Insert(ref pUtil, objBelriniaActivity);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Nulling objBelriniaActivity and pBelriniaActivityDB only clears this
                    // method's local references; the caller's object is not changed by these
                    // lines.
                    objBelriniaActivity = null;
                    pBelriniaActivityDB = null;
                    // Close runs only when UseGlobalConnection is true; with the flag false this
                    // method leaves pUtil as the DB call left it.
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Update records to BelriniaActivity</summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity objBelriniaActivity)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // Same pattern as Insert; nothing is returned, so a caller that needs the
                    // stored values reads them back with Select.
                    pBelriniaActivityDB.Update(ref pUtil, objBelriniaActivity);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objBelriniaActivity = null;
                    pBelriniaActivityDB = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Delete records from BelriniaActivity</summary>
        public void Delete(Int64 BelriniaActivityID)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // Only BelriniaActivityDB is called here; DeleteDeviceActivityLog is the
                    // method that also calls BelriniaActPFDB.
                    pBelriniaActivityDB.Delete(ref pUtil, BelriniaActivityID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pBelriniaActivityDB = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Select records from BelriniaActivity</summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity Select(Int64 BelriniaActivityID)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity objBelriniaActivity = null;

            try
            {
                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // Select uses no DALUtil; the DB result is returned unchanged.
                    objBelriniaActivity = pBelriniaActivityDB.Select(BelriniaActivityID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pBelriniaActivityDB = null;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objBelriniaActivity;
        }

        /// <summary>Action : Insert Device Activity Log</summary>
        public Int64 InsertDeviceActivityLog(ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity objBelriniaActivity, ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF, ZENDATRO.Phoenix.Object.Inspection.BelriniaActPFList objPFActPFList)
        {
            DALUtil pUtil = new DALUtil();
            Int64 lngBelriniaActivityID = Int64.MinValue;
            BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
            try
            {
                // The header insert must run first: its return value is the new activity ID,
                // written onto objBelriniaActPF and passed to InsertActPFListtoDevice so every
                // detail row points at this header.
                objBelriniaActPF.BelriniaActivityID = pBelriniaActivityDB.InsertDeviceActivityLog(objBelriniaActivity); // insert to header (tbl_BelriniaActivity)
               
                //insert to detail (tbl_BelriniaActPF)
                InsertActPFListtoDevice(objBelriniaActPF.BelriniaActivityID, objBelriniaActPF, objPFActPFList);

                // The assignment to lngBelriniaActivityID only mirrors the returned value.
                return (lngBelriniaActivityID = objBelriniaActPF.BelriniaActivityID);
            }
            catch (ZENDATROException eZENDATROException)
            {
                // If the detail write throws after the header insert has run, the exception
                // reaches the caller and no ID is returned; this method does not remove the header
                // row it has already written.
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Nulling objBelriniaActPF clears only the local reference; the caller's object
                // keeps the BelriniaActivityID and the last PFID set during the detail write.
                objBelriniaActPF = null;
                pBelriniaActivityDB = null;
            }
        }

        // PF List to Device
        public void InsertActPFListtoDevice(Int64 BelriniaActivityID, ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF, ZENDATRO.Phoenix.Object.Inspection.BelriniaActPFList objPFActPFList)
        {
            // Replaces the detail rows of one activity: existing rows for BelriniaActivityID are
            // deleted first, then one row is written per PF in objPFActPFList.
            BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
            try
            {
                // Deleting first makes the call repeatable: running it twice for activity 10 with
                // PFs 7 and 8 leaves two rows, (10,7) and (10,8), not four.
                pBelriniaActPFDB.DeleteDeviceActivityLog(BelriniaActivityID);
                if (objPFActPFList != null && objPFActPFList.Count > 0)
                {
                    for (int intCtr = 0; intCtr < objPFActPFList.Count; intCtr++)
                    {
                        // The same objBelriniaActPF instance is reused for every row; only
                        // BelriniaActivityID and PFID change, so other fields are copied unchanged onto
                        // each row.
                        objBelriniaActPF.BelriniaActivityID = BelriniaActivityID;
                        // Example: a list holding PFIDs 7, 8 and 9 gives three inserts for the
                        // same activity ID, and objBelriniaActPF ends with PFID 9.
                        objBelriniaActPF.PFID = objPFActPFList[intCtr].PFID;
                        pBelriniaActPFDB.InsertDeviceActivityLog(objBelriniaActPF); // insert to detail (tbl_BelriniaActPF)
                    }
                }
                else
                {
                    // With a null or empty list a single row is still written from objBelriniaActPF as
                    // supplied, so an activity always gets at least one detail row.
                    pBelriniaActPFDB.InsertDeviceActivityLog(objBelriniaActPF); // insert to detail (tbl_BelriniaActPF)
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, unlike the throw ex used in the
                // other methods of this class.
                throw;
            }
            finally
            {
                // Any exception in the delete or inserts is rethrown by the catch above, so callers,
                // including InsertDeviceActivityLog, do not return the activity ID when detail rows
                // could not be written.
                pBelriniaActPFDB = null;
            }
        }

        /// <summary>Action : Select Device Activity Log</summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaActivityList SelectDeviceActivityLog()
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaActivityList objBelriniaActivityList = null;

            try
            {
                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // Returns every activity row the DB call gives back; no filter is passed from
                    // this layer.
                    objBelriniaActivityList = pBelriniaActivityDB.SelectDeviceActivityLog();
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pBelriniaActivityDB = null;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objBelriniaActivityList;
        }

        /// <summary>Action : Select Device PF List</summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaActPFList SelectDevicePFList(Int64 BelriniaActivityID)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaActPFList objBelriniaActPFList = null;

            try
            {
                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // Assignee rows are read through BelriniaActivityDB, not BelriniaActPFDB.
                    objBelriniaActPFList = pBelriniaActivityDB.SelectDevicePFList(BelriniaActivityID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pBelriniaActivityDB = null;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objBelriniaActPFList;
        }

        /// <summary>DeviceUpdateActivityLog</summary>
        public Int64 DeviceUpdateActivityLog(ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity objBelriniaActivity, ZENDATRO.Phoenix.Object.Inspection.BelriniaActPF objBelriniaActPF)
        {
            Int64 intRecords = Int64.MinValue;

            try
            {
                DALUtil pUtil = new DALUtil();
                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                // pBelriniaActPFDB2 is created but not used; only the header row is updated here.
                BelriniaActPFDB pBelriniaActPFDB2 = new BelriniaActPFDB();

                try
                {
                    // The header update goes through pUtil by ref; the method's return value comes
                    // from objBelriniaActivity, not from the DB call.
                    pBelriniaActivityDB.DeviceUpdateActivityLog(ref pUtil, objBelriniaActivity);
                    // intRecords takes the activity's own ID after the update, e.g. 42 for
                    // activity 42; it is not a count of changed rows, and Int64.MinValue is never
                    // returned because any failure throws.
                    intRecords = objBelriniaActivity.BelriniaActivityID;
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // objBelriniaActPF is accepted but not written; any detail changes must be saved
                    // through another call.
                    objBelriniaActPF = null;
                    pBelriniaActivityDB = null;
                    // pUtil is closed only when UseGlobalConnection is set, as in the other
                    // DALUtil methods of this class.
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return intRecords;
        }

        /// <summary>Action : DeleteDeviceActivityLog</summary>
        public void DeleteDeviceActivityLog(Int64 ActivityID)
        {
            BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
            BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
            try
            {
                // The header delete runs first; if the detail delete then throws, the header call
                // has already run and the exception goes to the caller.
                pBelriniaActivityDB.DeleteDeviceActivityLog(ActivityID);
                pBelriniaActPFDB.DeleteDeviceActivityLog(ActivityID);
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pBelriniaActPFDB = null;
                pBelriniaActivityDB = null;
            }
        }

        /// <summary>Action : ResetActivityLog</summary>
        public void ResetActivityLog()
        {
            BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
            BelriniaActPFDB pBelriniaActPFDB = new BelriniaActPFDB();
            try
            {
                // Header reset runs before detail reset; neither call takes an argument, so what
                // each reset covers is decided inside the DB classes.
                pBelriniaActivityDB.ResetActivityLog();
                pBelriniaActPFDB.ResetActivityLog();
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pBelriniaActivityDB = null;
                pBelriniaActPFDB = null;
            }
        }

        /// <summary>Action : CheckQAFormAvailable</summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList CheckQAFormAvailable(string ActivityTypeCode)
        {
            ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList = null;

            try
            {
                BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
                try
                {
                    // ActivityTypeCode is passed on unchanged, and the CodedList result is
                    // returned without checking whether it is null or empty.
                    objCodedList = pBelriniaActivityDB.CheckQAFormAvailable(ActivityTypeCode);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pBelriniaActivityDB = null;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objCodedList;
        }

        /// <summary>Action : Create BelriniaActPocket objects by RefID</summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaActPocket CreateBelriniaActPocketObjects(Int64 RefID)
        {
            // Builds one BelriniaActPocket for RefID holding the activity, its detail list, its
            // answer masters and a flat list of all their answers.
            ZENDATRO.Phoenix.Object.Inspection.BelriniaActPocket objBelriniaActPocket = new ZENDATRO.Phoenix.Object.Inspection.BelriniaActPocket();
            BelriniaActivityDB pBelriniaActivityDB = new BelriniaActivityDB();
            BelriniaQAAnsMasterDB pBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
            BelriniaQAAnsDB pBelriniaQAAnsDB = new BelriniaQAAnsDB();
            List<ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAns> listResult = new List<ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAns>();

            try
            {
                // Initialize object list
                objBelriniaActPocket.ListBelriniaQAAnsList = new List<ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAns>();
                objBelriniaActPocket.ListBelriniaQAAnsMaster = new List<ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsMaster>();
                // The empty activity and PF list set here are replaced by the DB results below;
                // only ListBelriniaQAAnsList keeps its new instance and is filled by Add.
                objBelriniaActPocket.ObjBelriniaActivity = new ZENDATRO.Phoenix.Object.Inspection.BelriniaActivity();
                objBelriniaActPocket.ObjBelriniaActivity.objBelriniaActPFList = new ZENDATRO.Phoenix.Object.Inspection.BelriniaActPFList();


                try
                {
                    // RefID is used as the activity ID for the header, the detail list and the
                    // answer masters alike.
                    objBelriniaActPocket.ObjBelriniaActivity = pBelriniaActivityDB.SelectDeviceActivityLogByID(RefID);
                    // The detail list is stored on the activity object just read, so this line
                    // must follow the header select.
                    objBelriniaActPocket.ObjBelriniaActivity.objBelriniaActPFList = pBelriniaActivityDB.GetMultipleActPFList(RefID);

                    // Get active QAList using ActivityID
                    objBelriniaActPocket.ListBelriniaQAAnsMaster = pBelriniaQAAnsMasterDB.SelectByRefIDLists(RefID);
                   
                    // validate if there is QAAnsMasterList found
                    if (objBelriniaActPocket.ListBelriniaQAAnsMaster != null && objBelriniaActPocket.ListBelriniaQAAnsMaster.Count > 0)
                    {
                        // loop thru each BelriniaQAAnsMaster list
                        for (int intCtr = 0; intCtr < objBelriniaActPocket.ListBelriniaQAAnsMaster.Count; intCtr++)
                        {
                            // Process the list of BelriniaQAAns using the AnsMasterID

                            listResult = pBelriniaQAAnsDB.SelectByMasterIDLists(objBelriniaActPocket.ListBelriniaQAAnsMaster[intCtr].AnsMasterID);

                            // Validate if BelriniaQAAnsList has record to add
                            if (listResult != null && listResult.Count > 0)
                            {
                                // loop thru the list of BelriniaQAAns and add them in one Generic BelriniaQAAns List
                                for (int intCtr2 = 0; intCtr2 < listResult.Count; intCtr2++)
                                {
                                    // Answers are appended in master order: masters A with 2
                                    // answers and B with 3 give a list of 5, A's first; no
                                    // duplicate check is made.
                                    objBelriniaActPocket.ListBelriniaQAAnsList.Add(listResult[intCtr2]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Both catch levels rethrow, so a partly built pocket is never returned to the
                    // caller.
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // If no masters are found, the pocket still comes back with the activity, its detail
            // list and an empty answer list.
            return objBelriniaActPocket;
        }
    }
}
#endregion
