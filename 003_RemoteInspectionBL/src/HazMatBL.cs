/*
 * Passes hazmat record operations and chemical-name lookups through to HazMatDB. Insert,
 * DeviceInsert, Update and Delete each create a new DALUtil, pass it by reference to the matching
 * DB call, and close it in a finally block with no condition, unlike the flag and hydrant classes,
 * which close only when UseGlobalConnection is true. Select, IsChemicalExist and the chemical-name
 * searches create only a HazMatDB and return its result unchanged. Every catch block rethrows, so
 * failures surface to the caller.
 */
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class HazMatBL
    {
        /// <summary>
        /// Inserts with no delete first, unlike the hazmat flag Insert, which replaces by ID.
        /// </summary>
        public void Insert(HazMat objHazMat)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    objHazMatDB.Insert(ref objDAL, objHazMat);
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
                    // Close runs whenever the block exits, without the null or UseGlobalConnection
                    // checks used by the other classes in this layer.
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
        /// The value returned by objHazMatDB.DeviceInsert is assigned to HazmatID.
        /// </summary>
        public long DeviceInsert(HazMat objHazMat)
        {
            // Each catch rethrows, so a normal return always carries the value from the DB call
            // rather than this starting value.
            long HazmatID = Int64.MinValue;
            try
            {
                DALUtil objDAL = new DALUtil();
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    HazmatID = objHazMatDB.DeviceInsert(ref objDAL, objHazMat);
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
            return HazmatID;
        }

        /// <summary>
        /// Hands the whole HazMat object to the DB Update through a fresh DALUtil, which is closed
        /// on exit.
        /// </summary>
        public void Update(HazMat objHazMat)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    objHazMatDB.Update(ref objDAL, objHazMat);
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
        /// Deletes by HazMatID through a fresh DALUtil, which is closed unconditionally on exit.
        /// </summary>
        public void Delete(long HazMatID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    objHazMatDB.Delete(ref objDAL, HazMatID);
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
        /// Select creates no DALUtil, so there is nothing to close. The HazMat from the DB call is
        /// returned as is, a null included.
        /// </summary>
        public HazMat Select(long HazMatID)
        {
            HazMat oHazMat = null;
            try
            {
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    oHazMat = objHazMatDB.Select(HazMatID);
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
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oHazMat;
        }

        /// <summary>
        /// Returns the DB answer for whether ChemicalName exists under JurisID; a HazMatDB is
        /// created just for this call.
        /// </summary>
        public bool IsChemicalExist(string ChemicalName, int JurisID)
        {
            try
            {
                return new HazMatDB().IsChemicalExist(ChemicalName, JurisID);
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
        /// Delegates to HazMatDB.GetHazmatFlagIDForRemarks, so the long returned is whatever ID
        /// that method finds for the given street, premise, apartment and location values within
        /// JurisID.
        /// </summary>
        public long GetHazmatIDForRemarks(long StreetID, int JurisID, string Premise, string AptNo, string Location)
        {
            try
            {
                return new HazMatDB().GetHazmatFlagIDForRemarks(StreetID, JurisID, Premise, AptNo, Location);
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
        /// searchtext, JurisID and Index are passed unchanged to the DB search, and the list is
        /// returned as received.
        /// </summary>
        public HazmatList GetChemicalName(string searchtext, int JurisID, int Index)
        {
            HazmatList oHazmat = null;
            try
            {
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    oHazmat = objHazMatDB.GetChemicalName(searchtext, JurisID, Index);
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
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oHazmat;
        }

        /// <summary>
        /// Searches by text alone, with no JurisID or Index, unlike GetChemicalName.
        /// </summary>
        public HazmatList GetChemicalNameforSearch(string SearchText)
        {
            HazmatList oHazmat = null;
            try
            {
                HazMatDB objHazMatDB = new HazMatDB();
                try
                {
                    oHazmat = objHazMatDB.GetChemicalNameforSearch(SearchText);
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
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oHazmat;
        }
        /// <summary>
        /// MaxCnt starts at Int32.MinValue, but each catch rethrows, so a normal return gives the
        /// value read from the DB.
        /// </summary>
        public int GetMaxIndexChemicalName(int JurisID)
        {
            HazMatDB objHazMat = new HazMatDB();
            int MaxCnt = Int32.MinValue;
            try
            {
                MaxCnt = objHazMat.GetMaxIndexChemicalName(JurisID);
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
                objHazMat = null;
            }
            return MaxCnt;
        }
    }
}
