/*
 * Writes and reads TxtMaster rows through TxtMasterDB; InsertDeviceNotes also saves a linked
 * TxtDtl through TxtDtlDB. Each write method builds a DALUtil and closes it in finally on every
 * outcome, not only when UseGlobalConnection is set. Select creates none and closes nothing.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using System;

namespace RemoteInspection.BL
{
    public class TxtMasterBL
    {
        /// <summary>
        /// Insert hands the DALUtil to TxtMasterDB by ref, so the Close in finally acts on whatever
        /// instance objDAL holds after the call.
        /// </summary>
        public void Insert(TxtMaster objTxtMaster)
        {
            TxtMasterDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtMasterDB();
                objDAL = new DALUtil();
                objTxtMasterDB.Insert(ref objDAL, objTxtMaster);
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

        public void InsertDeviceNotes(TxtMaster objTxtMaster, ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl)
        {
            TxtMasterDB objTxtMasterDB = null;
            TxtDtlDB objTxtDtlDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtMasterDB();
                objTxtDtlDB = new TxtDtlDB();
                objDAL = new DALUtil();
                // Order matters: the master is inserted first and the ID that InsertDeviceNotes
                // returns is copied into the detail's RefID, so the detail insert that follows
                // points at the new master; for a returned ID of 310, the detail is saved with
                // RefID 310.
                objTxtDtl.RefID = objTxtMasterDB.InsertDeviceNotes(objTxtMaster);
                // The caller's TxtDtl object is changed in place, so after the call its RefID
                // holds the new master ID.
                objTxtDtlDB.InsertDeviceNotes(objTxtDtl);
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
        public void Update(TxtMaster objTxtMaster)
        {
            TxtMasterDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtMasterDB();
                objDAL = new DALUtil();
                objTxtMasterDB.Update(ref objDAL, objTxtMaster);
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
        public void Delete(long TxtID)
        {
            TxtMasterDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtMasterDB();
                objDAL = new DALUtil();
                objTxtMasterDB.Delete(TxtID);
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
        /// Returns the DB layer's record for TxtID as is, with no DALUtil created and no finally
        /// block.
        /// </summary>
        public TxtMaster Select(long TxtID)
        {
            TxtMaster objTxtMaster = null;
            TxtMasterDB objTxtMasterDB = null;
            try
            {
                objTxtMasterDB = new TxtMasterDB();
                objTxtMaster = objTxtMasterDB.Select(TxtID);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objTxtMaster;
        }
    }
}
