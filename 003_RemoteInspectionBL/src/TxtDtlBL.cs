/*
 * Moves text-detail notes between callers and TxtDtlDB; for notes arriving from the server, it
 * also writes the matching TxtMaster row through TxtMasterDB. InsertNotesListFromSever drives that
 * sync: for each detail it calls InsertMaster first, then replaces the detail's rows by RefID, so
 * master and detail share one key. The single-record insert, update and five-value delete pass a
 * DALUtil by ref; the RefID delete and the selects use none. Every catch rethrows.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using System;

namespace RemoteInspection.BL
{
    public class TxtDtlBL
    {
        public void Insert(TxtDtl objTxtDtl)
        {
            TxtDtlDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                objDAL = new DALUtil();
                objTxtMasterDB.Insert(ref objDAL, objTxtDtl);                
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
                objTxtMasterDB = null;
                objTxtDtl = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Processes the list in index order and writes each item through separate calls, so an
        /// exception at index 2 of a 3-item list stops the loop after items 0 and 1 are already
        /// stored; an empty list writes nothing, and a null list throws on Count.
        /// </summary>
        public void InsertNotesListFromSever(TxtDtlList objTxtDtlList, long RegID)
        {
            TxtDtlDB objTxtMasterDB = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                for (int i = 0; i < objTxtDtlList.Count; i++)
                {
                    // The master row goes first so that, when the detail is inserted, a TxtMaster
                    // with TxtID equal to the detail's RefID and tied to RegID has already been
                    // written.
                    InsertMaster(objTxtDtlList[i], RegID);
                    // Clearing rows under this RefID before inserting makes a repeated sync of the
                    // same note replace the stored copy instead of adding another.
                    objTxtMasterDB.Delete(objTxtDtlList[i].RefID);
                    objTxtMasterDB.InsertDeviceNotes(objTxtDtlList[i]);
                }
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
                objTxtMasterDB = null;
                objTxtDtlList = null;
            }
        }

        /// <summary>
        /// Builds a registration-type TxtMaster from the detail: RefID becomes TxtID, the
        /// registration ID becomes RefID, and the creator, timestamp and critical flag are copied
        /// across; for a detail with RefID 900 and RegID 55 the master gets TxtID 900 and RefID 55.
        /// </summary>
        public void InsertMaster(TxtDtl objTxtDtl, long RegID)
        {
            TxtMaster txtMaster = new TxtMaster();
            TxtMasterDB objTxtMasterDB = null;
            try
            {
                txtMaster.TxtID = objTxtDtl.RefID;
                txtMaster.TxtDttm = objTxtDtl.TxtDttm;
                txtMaster.PFID = objTxtDtl.CreatedPFID;
                txtMaster.RecType = (short)TxtMaster.RecordType.Registration;
                txtMaster.RefID = RegID;
                txtMaster.IsCriticalFlag = objTxtDtl.IsCriticalFlag;

                objTxtMasterDB = new TxtMasterDB();
                // The delete by TxtID runs before InsertServerNotes, so an earlier master written
                // for this ID is removed first rather than left alongside the new one.
                objTxtMasterDB.Delete(txtMaster.TxtID);
                objTxtMasterDB.InsertServerNotes(txtMaster);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                txtMaster = null;
                objTxtMasterDB = null;
                objTxtDtl = null;
            }
        }
        public void Update(TxtDtl objTxtDtl)
        {
            TxtDtlDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                objDAL = new DALUtil();
                objTxtMasterDB.Update(ref objDAL, objTxtDtl);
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
                objTxtMasterDB = null;
                objTxtDtl = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Targets one detail by the five values RefID, RefSeqNo, SeqNo, Rectype and JurisID,
        /// unlike the overload below that passes only RefID and creates no DALUtil.
        /// </summary>
        public void Delete(long RefID, short RefSeqNo, short SeqNo, short Rectype, int JurisID)
        {
            TxtDtlDB objTxtMasterDB = null;
            DALUtil objDAL = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                objDAL = new DALUtil();

                objTxtMasterDB.Delete(ref objDAL, RefID, RefSeqNo, SeqNo, Rectype, JurisID);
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
                objTxtMasterDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Removes by RefID alone, the same TxtDtlDB call the server sync makes before reinserting
        /// each note; with no DALUtil here, finally only drops the DB reference.
        /// </summary>
        public void Delete(long RefID)
        {
            TxtDtlDB objTxtMasterDB = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();                
                objTxtMasterDB.Delete(RefID);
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
                objTxtMasterDB = null;                
            }
        }

        public TxtDtl Select(long RefID, short RefSeqNo, short SeqNo, short Rectype, int JurisID)
        {
            TxtDtl objTxtDtl = null;
            TxtDtlDB objTxtMasterDB = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                objTxtDtl = objTxtMasterDB.Select(RefID, RefSeqNo, SeqNo, Rectype, JurisID);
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
                objTxtMasterDB = null;
            }
            return objTxtDtl;
        }


        /// <summary>
        /// Returns the detail list the DB layer's SelectFromLocalDB gives for this registration ID,
        /// the same ID InsertMaster stores as the master's RefID.
        /// </summary>
        public TxtDtlList SelectFromLocalDB(long RegID)
        {
            TxtDtlList objTxtDtlList = null;
            TxtDtlDB objTxtMasterDB = null;
            try
            {
                objTxtMasterDB = new TxtDtlDB();
                objTxtDtlList = objTxtMasterDB.SelectFromLocalDB(RegID);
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
                objTxtMasterDB = null;
            }
            return objTxtDtlList;
        }
    }
}
