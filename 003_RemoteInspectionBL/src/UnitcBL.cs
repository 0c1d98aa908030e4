/*
 * Passes Unitc records, and a jurisdiction's unit reference list, between callers and UnitcDB.
 * Insert, Update and Delete each create a DALUtil, pass it by ref to the DB method, and close it
 * in finally regardless of UseGlobalConnection. Select and GetUnitRefList only read and create no
 * DALUtil. The class keeps no fields, so calls do not depend on one another.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using System;

namespace RemoteInspection.BL
{
    public class UnitcBL
    {
        /// <summary>
        /// Because the DB method takes objDAL by ref, the Close in finally runs on the DALUtil left
        /// in objDAL after Insert returns or throws.
        /// </summary>
        public void Insert(Unitc objUnitc)
        {
            DALUtil objDAL = null;
            UnitcDB objUnitcDB = null;
            try
            {
                objDAL = new DALUtil();
                objUnitcDB = new UnitcDB();
                objUnitcDB.Insert(ref objDAL, objUnitc);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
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

        public void Update(Unitc objUnitc)
        {
            DALUtil objDAL = null;
            UnitcDB objUnitcDB = null;
            try
            {
                objDAL = new DALUtil();
                objUnitcDB = new UnitcDB();
                objUnitcDB.Update(ref objDAL, objUnitc);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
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
        /// <summary>
        /// Removal is keyed by UnitID only; the same DALUtil handling as Insert and Update applies.
        /// </summary>
        public void Delete(long UnitID)
        {
            DALUtil objDAL = null;
            UnitcDB objUnitcDB = null;
            try
            {
                objDAL = new DALUtil();
                objUnitcDB = new UnitcDB();
                objUnitcDB.Delete(ref objDAL, UnitID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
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
        public Unitc Select(long UnitID)
        {
            Unitc objUnitc = null;
            UnitcDB objUnitcDB = null;
            try
            {
                objUnitcDB = new UnitcDB();
                objUnitc = objUnitcDB.Select(UnitID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objUnitc;
        }

        /// <summary>
        /// Returns the CodedList the DB layer builds for iJurisID, passed through unchanged; both
        /// catches rethrow, so a failed lookup surfaces as an exception rather than as the null the
        /// local starts with.
        /// </summary>
        public CodedList GetUnitRefList(int iJurisID)
        {
            CodedList objCodedList = null;
            UnitcDB objUnitcDB = null;
            try
            {
                objUnitcDB = new UnitcDB();
                objCodedList = objUnitcDB.GetUnitRefList(iJurisID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
            return objCodedList;
        }
    }
}
