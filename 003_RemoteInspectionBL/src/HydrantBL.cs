/*
 * Acts as the business layer for hydrant records, passing inserts, updates, deletes, counts,
 * filters and inspection lookups to HydrantDB. Operations that write through a DALUtil create a
 * fresh one, pass it by reference, and close it afterwards only when UseGlobalConnection is true;
 * the other operations create only a HydrantDB. InsertByList reuses one DALUtil for a
 * delete-then-insert of every hydrant in a list and writes a debug log entry every hundred items.
 * FilterHydrant chooses between a due-inspection filter and a plain filter from a flag. Nothing is
 * stored on the instance, and every catch block rethrows.
 */
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class HydrantBL
    {
        /// <summary>
        /// Inserts one hydrant through a fresh DALUtil. Unlike InsertByList, it does not delete an
        /// existing record with the same HydrantID first.
        /// </summary>
        public void Insert(Hydrant objHydrant)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrantDB.Insert(ref objDAL, objHydrant);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Nulling objHydrant affects only this method's copy of the reference; the
                    // caller's Hydrant object stays as it was.
                    objHydrant = null;
                    objHydrantDB = null;
                    // The DB call receives objDAL by ref and may reassign it, hence the null test.
                    // Close is called only when UseGlobalConnection is true.
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the whole Hydrant to HydrantDB.Update over a fresh DALUtil, with the same
        /// conditional close as Insert.
        /// </summary>
        public void Update(Hydrant objHydrant)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrantDB.Update(ref objDAL, objHydrant);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                    objHydrant = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by HydrantID over a DALUtil, unlike DeleteDeviceHydrant further down, which uses
        /// none.
        /// </summary>
        public void Delete(long HydrantID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrantDB.Delete(ref objDAL, HydrantID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one hydrant by ID without a DALUtil. The DB result is returned as is, a null
        /// included.
        /// </summary>
        public Hydrant Select(long HydrantID)
        {
            Hydrant objHydrant = null;
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrant = objHydrantDB.Select(HydrantID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrant;
        }

        /// <summary>
        /// Replaces every hydrant in the wrapped list (objHydrantList.objHydrantList) in order,
        /// sharing one HydrantDB and one DALUtil across the whole batch. An empty inner list makes
        /// no DB calls.
        /// </summary>
        public void InsertByList(HydrantList objHydrantList)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    // cnt counts hydrants reached so far. It is incremented before the check, so
                    // the first hydrant is counted as 1.
                    int cnt = 0;
                    foreach (Hydrant objHydrant in objHydrantList.objHydrantList)
                    {
                        try
                        {
                            cnt++;
                            // Logs on every hundredth hydrant: for a list of 250, entries are
                            // written at cnt 100 and 200, and none for the last 50.
                            if (cnt % 100 == 0)
                            {
                                ZENDATROLog.Debug("Hydrant Max Insert Count", cnt.ToString());
                                Console.WriteLine("Inspection Due Max Insert Count", cnt.ToString());        
                            }
                            // Delete before Insert makes each entry replace any record with the
                            // same HydrantID. Both calls use the DALUtil shared by the loop.
                            objHydrantDB.Delete(ref objDAL, objHydrant.HydrantID);
                            objHydrantDB.Insert(ref objDAL, objHydrant);
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing here ends the foreach at the first failing hydrant;
                            // earlier hydrants have already been sent through Delete and Insert.
                            throw ex;
                        }
                    }
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Cleanup runs once after the loop rather than per hydrant, so the single
                    // DALUtil stays in use for the whole batch.
                    objHydrantList       = null;
                    objHydrantDB         = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DB count for iJurisID directly from the try; the finally runs after the
        /// value is taken and does not alter it.
        /// </summary>
        public int GetAllHydrantCount(int iJurisID)
        {
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    return objHydrantDB.GetAllHydrantCount(iJurisID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;                    
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// IsInspected is forwarded as is, and the DB layer decides which hydrants the count
        /// covers.
        /// </summary>
        public int GetHydrantCount(int iJurisID,bool IsInspected)
        {
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    return objHydrantDB.GetHydrantCount(iJurisID,IsInspected);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the list that HydrantDB.GetAllHydrant yields for iJurisID and CurrentIndex, or
        /// null only if that call returns null.
        /// </summary>
        public HydrantList GetAllHydrant(int iJurisID, int CurrentIndex)
        {
            HydrantList objHydrantList = null;
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrantList = objHydrantDB.GetAllHydrant(iJurisID, CurrentIndex);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // These resets run after the DB call and change only local copies of value
                    // parameters, so neither the returned list nor the caller's variables are
                    // affected.
                    iJurisID  = Int32.MinValue;
                    CurrentIndex = Int32.MinValue;
                    objHydrantDB = null;
 
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrantList;
        }

        /// <summary>
        /// Returns the Hydrant from HydrantDB.GetHydrantHeaderDetails for this ID. It is a separate
        /// DB call from GetHydrantValuesByHydrantID below, and neither uses a DALUtil.
        /// </summary>
        public Hydrant GetHydrantHeaderDetails(long HydrantID)
        {
            Hydrant objHydrant = null;
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrant = objHydrantDB.GetHydrantHeaderDetails(HydrantID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrant;
        }

        /// <summary>
        /// Returns the Hydrant that HydrantDB.GetHydrantValuesByHydrantID builds for this ID, with
        /// no DALUtil involved.
        /// </summary>
        public Hydrant GetHydrantValuesByHydrantID(long HydrantID)
        {
            Hydrant objHydrant = null;
            try
            {
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrant = objHydrantDB.GetHydrantValuesByHydrantID(HydrantID);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrantDB = null;
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objHydrant;
        }

        /// <summary>
        /// Returns the long from HydrantDB.DeviceInsert straight from inside the try. The finally
        /// still runs before the value reaches the caller, closing the DALUtil when
        /// UseGlobalConnection is true.
        /// </summary>
        public long DeviceInsert(Hydrant objHydrant)
        {            
            try
            {

                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                        return objHydrantDB.DeviceInsert(ref objDAL, objHydrant);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrant = null;
                    objHydrantDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Same DALUtil pattern as Update, but it calls the DB DeviceUpdate method and returns
        /// nothing.
        /// </summary>
        public void DeviceUpdate(Hydrant objHydrant)
        {            
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                      objHydrantDB.DeviceUpdate(ref objDAL, objHydrant);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrant = null;                   
                    objHydrantDB = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }    
        }

        /// <summary>
        /// Takes a HydrantTest rather than a Hydrant and passes it to
        /// HydrantDB.UpdateHydrantInsResult over a fresh DALUtil.
        /// </summary>
        public void UpdateHydrantInsResult(HydrantTest objHydrant)
        {            
            try
            {
                DALUtil objDAL = new DALUtil();
                HydrantDB objHydrantDB = new HydrantDB();
                try
                {
                    objHydrantDB.UpdateHydrantInsResult(ref objDAL, objHydrant);
                }
                catch (ZENDATROException KPIex)
                {
                    throw KPIex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objHydrant       = null;
                    objHydrantDB     = null;
                    if (objDAL != null)
                        if (objDAL.UseGlobalConnection == true)
                            objDAL.Close();
                }
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends lat and lon for regID through a DALUtil. IsDeviceDB is forwarded as an Int16 whose
        /// meaning is left to the DB layer. Only the general Exception handler exists, so a
        /// ZENDATROException also passes through it and is rethrown.
        /// </summary>
        public void UpdateHydrantLocation(Int64 regID, double lat, double lon, Int16 IsDeviceDB)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            DALUtil objDAL = new DALUtil();
            try
            {
                objHydrantDB.UpdateHydrantLocation(ref objDAL, regID, lat, lon, IsDeviceDB);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Assigning MinValue to these parameters affects only local copies, after the DB
                // call has finished.
                regID       = Int64.MinValue;
                lat         = Double.MinValue;
                lon         = Double.MinValue;
                objHydrantDB= null;
                IsDeviceDB  = Int16.MinValue;
                if (objDAL != null)
                    if (objDAL.UseGlobalConnection == true)
                        objDAL.Close();
            }
        }

        /// <summary>
        /// Returns a single Hydrant for HydrantID from the DB method of the same name; no DALUtil
        /// is used.
        /// </summary>
        public Hydrant GetupdatedHydrantList(long HydrantID)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            try
            {
                return objHydrantDB.GetupdatedHydrantList(HydrantID);
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB     = null;
                HydrantID = Int64.MinValue;  
            }
        }

        /// <summary>
        /// Deletes through HydrantDB.DeleteDeviceHydrant, which takes no DALUtil, so nothing is
        /// closed here, unlike Delete above.
        /// </summary>
        public void DeleteDeviceHydrant(long HydrantID)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            try
            {
                objHydrantDB.DeleteDeviceHydrant(HydrantID);
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
                HydrantID = Int64.MinValue;  
            }
        }

        /// <summary>
        /// Runs a multi-field hydrant search and returns the resulting list. Every filter value is
        /// forwarded untouched, and the IsFilterForDueIns flag picks which DB query runs.
        /// </summary>
        public HydrantList FilterHydrant(Int32 iJurisID, string HydrantNbr, Int16 IsAvailable, string Watergrid, Int16 IsPrivate, string HydrantClass, string Size, string Location, string InspectZone, Int16 IsDryHydrant, string Model, string MainSize, Int32 Index, string Orderby,bool IsFilterForDueIns)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            HydrantList objHydrantList = null;
            try
            {
                // When the flag is true, all filters plus the flag go to
                // FilterHydrantDueInspection. When it is false, FilterHydrant gets the same
                // filters and Orderby but not the flag; for example, IsFilterForDueIns=false with
                // only HydrantNbr set takes the plain filter path.
                if (IsFilterForDueIns)
                {
                    objHydrantList = objHydrantDB.FilterHydrantDueInspection(iJurisID, HydrantNbr, IsAvailable, Watergrid, IsPrivate, HydrantClass, Size, Location, InspectZone, IsDryHydrant, Model, MainSize, Index, Orderby, IsFilterForDueIns);
                }
                else
                {
                    objHydrantList = objHydrantDB.FilterHydrant(iJurisID, HydrantNbr, IsAvailable, Watergrid, IsPrivate, HydrantClass, Size, Location, InspectZone, IsDryHydrant, Model, MainSize, Index, Orderby);
                }
                return objHydrantList;
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // These resets run after objHydrantList has already been chosen as the return
                // value, so they do not change the list returned or anything the caller holds.
                objHydrantDB = null;
                iJurisID = Int32.MinValue;
                HydrantNbr = null;
                IsAvailable = Int16.MinValue;
                Watergrid = null;
                IsPrivate = Int16.MinValue;
                HydrantClass = null;
                Size = null;
                Location = null;
                InspectZone = null;
                IsDryHydrant = Int16.MinValue;
                Model = null;
                MainSize = null;
                Index = Int32.MinValue;
                
            }
        }

        /// <summary>
        /// Returns the list from HydrantDB.GetHydrantGraphListvalue for one HydrantID; the finally
        /// only clears locals.
        /// </summary>
        public HydrantList GetHydrantGraphListvalue(long HydrantID)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            HydrantList objHydrantList = null;
            try
            {
                objHydrantList = objHydrantDB.GetHydrantGraphListvalue(HydrantID);
                return objHydrantList;
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
                HydrantID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Forwards iJurisID and CurrentIndex to the DB due-inspection query and returns its list
        /// directly.
        /// </summary>
        public HydrantList SelectDueHydrantInspection(int iJurisID, int CurrentIndex)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            try
            {
                return objHydrantDB.SelectDueHydrantInspection(iJurisID, CurrentIndex);
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
                iJurisID = Int32.MinValue;
                CurrentIndex = Int32.MinValue;
            }
        }

        /// <summary>
        /// Takes no jurisdiction or index, so the selection is entirely up to
        /// HydrantDB.SelectDoneHydrantInspection.
        /// </summary>
        public HydrantList SelectDoneHydrantInspection()
        {
            HydrantDB objHydrantDB = new HydrantDB();
            try
            {
                return objHydrantDB.SelectDoneHydrantInspection();
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
            }
        }

        public int GetAllHydrantInspectionCount(int iJurisID)
        {
            HydrantDB objHydrantDB = new HydrantDB();
            // Count starts at 0 but is overwritten before the return; on failure the exception is
            // rethrown instead of returning 0.
            int Count =0;
            try
            {
                Count = objHydrantDB.GetAllHydrantInspectionCount(iJurisID);
                return Count;
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
            }
        }

        /// <summary>
        /// Returns the DB count of done inspections, with no jurisdiction argument; a failure is
        /// rethrown rather than returning the initial 0.
        /// </summary>
        public int GetDoneHydrantInspection()
        {
            HydrantDB objHydrantDB = new HydrantDB();
            int Count = 0;
            try
            {
                Count = objHydrantDB.GetDoneHydrantInspection();
                return Count;
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objHydrantDB = null;
            }
        }
    }
}
