/*
 * Business-layer wrapper for registration data. Most methods create an InsMasterDB, or an InsDueDB
 * for the due-record updates. For most writes they pass a DALUtil by reference, and the finally
 * block closes it only when it is non-null and UseGlobalConnection is true. Several inserts
 * replace rather than add: the single Insert deletes by RegID first, the list Insert runs
 * DeleteAll first, and InsertLHUCode deletes by InsMoreID first, each on the same DALUtil as the
 * insert that follows. GetTOPInsMoreID is the one method that runs SQL itself, through
 * DALUtil.GetCursor. Exceptions are rethrown, except in GetRegData, which returns an empty
 * InsMaster on failure.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using System.Data;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields; every method builds its own DB object and DALUtil, so calls share no state
    /// through an instance.
    /// </summary>
    public class InsMasterBL
    {

        // InsMaster

        #region Insert
        
        public void Insert(InsMaster objInsMaster)
        {
            DALUtil objDALUtil = null;
            InsMasterDB objInsMasterDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsMasterDB = new InsMasterDB();

                // Delete for this RegID runs first on the same DALUtil, so Insert acts as a
                // replace for that RegID; if the insert then throws, the delete has already been
                // issued.
                objInsMasterDB.Delete(ref objDALUtil, objInsMaster.RegID);
                objInsMasterDB.Insert(ref objDALUtil, objInsMaster);

            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                // Setting the parameter and local to null affects only this method's copies; the
                // caller's InsMaster is unchanged.
                objInsMaster = null;
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the full set: DeleteAll runs first, then each InsMaster in the wrapper's
        /// objInsMasterList is inserted in order on one DALUtil. An empty list leaves only the
        /// DeleteAll.
        /// </summary>
        public void Insert(InsMasterList objInsMasterList)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsMasterDB.DeleteAll(ref objDALUtil);

                foreach (InsMaster objInsMaster in objInsMasterList.objInsMasterList)
                {
                    objInsMasterDB.Insert(ref objDALUtil, objInsMaster);
                    
                }
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                objInsMasterList = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
           
        }
        #endregion

        #region Insert LHUCode

        /// <summary>
        /// DeleteLHUID runs with objInsMore.InsMoreID before InsertLHUCode, both on one DALUtil, so
        /// a repeat call for the same InsMoreID replaces the earlier entry.
        /// </summary>
        public void InsertLHUCode(InsMore objInsMore)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsMasterDB.DeleteLHUID(ref objDALUtil , objInsMore.InsMoreID);
                objInsMasterDB.InsertLHUCode(ref objDALUtil, objInsMore);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }

        }
        #endregion

        #region Device LHUCode Insert

        /// <summary>
        /// Inserts the LHU code without the DeleteLHUID step that InsertLHUCode performs first.
        /// </summary>
        public void DeviceInsertLHUCode(InsMore objInsMore)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsMasterDB.DeviceInsertLHUCode(ref objDALUtil, objInsMore);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }

        }
        #endregion

        #region Select TOP LHU

        /// <summary>
        /// Computes the next InsMoreID in SQL as the current maximum plus one; for example, a
        /// highest InsMoreID of 41 gives 42.
        /// </summary>
        public long GetTOPInsMoreID()
        {
            DALUtil objDALUtil = new DALUtil();
            // Returned unchanged as long.MinValue when no value is read from the cursor.
            long ID = long.MinValue;
            IDataReader objDataReader = null;
            try
            {
                // Generate SQL Query
                string sqlName = "SELECT	Max(InsMoreID)+1 FROM Insmore";

                // Execute Query
                objDataReader = objDALUtil.GetCursor(sqlName);
                // A null reader or an empty result skips the read, and ID keeps its long.MinValue
                // default.
                if (objDataReader != null)
                {
                    if (objDataReader.Read())
                    {
                        InsUtility objUtility = new InsUtility();
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            ID = Convert.ToInt64(objDataReader.GetValue(0));
                        }

                    }
                }

                // The reader is closed here only when UseGlobalConnection is true and the reader
                // is still open; this method does not close the DALUtil itself.
                if (objDALUtil.UseGlobalConnection == true)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
                    }
                }
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }

            return ID;
        }

        #endregion

        #region UPDATE Reg Location

        /// <summary>
        /// Passes the whole InsMaster to UpdateRegistration on a fresh DALUtil; InsMasterDB decides
        /// which fields are written.
        /// </summary>
        public void UpdateRegistration(InsMaster objInsMaster)
        {             
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsMasterDB.UpdateRegistration(ref objDALUtil, objInsMaster);

            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                objInsMaster = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        #endregion

        #region Get Address for Sketch

        /// <summary>
        /// Returns the string InsMasterDB.GetBaseAddress gives for the number; no DALUtil is
        /// created here.
        /// </summary>
        public string GetBaseAddress(long RegNo)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetBaseAddress(RegNo);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }

        #endregion
        #region Update Registration Location Details
        /// <summary>
        /// Sends latitude and longitude as doubles together with the registration ID. No range
        /// check is done here, so values outside -90..90 or -180..180 reach the DB layer unchanged.
        /// </summary>
        public void UpdateRegistrationLocation(long regID, double lat, double lon)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsMasterDB.UpdateRegistrationLocation(ref objDALUtil, regID, lat, lon);

            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                // Resetting these value parameters after the DB call has no effect outside this
                // method.
                regID = long.MinValue;
                lat = double.MinValue;
                lon = double.MinValue;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        #endregion

        #region "Update"

        /// <summary>
        /// Works on an InsDue through InsDueDB rather than InsMasterDB, with the same conditional
        /// DALUtil close as the other writes.
        /// </summary>
        public void Update(InsDue objInsDue)
        {
            DALUtil objDALUtil = null;
            InsDueDB objInsDueDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsDueDB = new InsDueDB();

                objInsDueDB.Update(ref objDALUtil, objInsDue);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsDueDB = null;
                objInsDue = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Writes an image ID against a RegID through InsDueDB.UpdateImgID on a fresh DALUtil.
        /// </summary>
        public void UpdateImgID(long RegID,long ImgID)
        {
            DALUtil objDALUtil = null;
            InsDueDB objInsDueDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsDueDB = new InsDueDB();

                objInsDueDB.UpdateImgID(ref objDALUtil, RegID, ImgID);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsDueDB = null;               
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
                // These resets run after the update and change only this method's copies of the
                // IDs.
                RegID = long.MinValue;
                ImgID =long.MinValue;
            }
        }
       
        #endregion

        #region "Delete"

        /// <summary>
        /// Exposes on its own the same InsMasterDB.Delete call that the single-record Insert runs
        /// before inserting.
        /// </summary>
        public void Delete(long InsRegID)
        {
            DALUtil objDALUtil = null;
            InsMasterDB objInsMasterDB;

            try
            {
                objDALUtil = new DALUtil();
                objInsMasterDB = new InsMasterDB();

                objInsMasterDB.Delete(ref objDALUtil, InsRegID);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        #endregion

        #region "Select"

        /// <summary>
        /// Reads one registration without a DALUtil; the inner braces only limit the scope of
        /// objInsMasterDB.
        /// </summary>
        public InsMaster Select(long RegID)
        {
            InsMaster objInsMaster = null;
           
            {
                InsMasterDB objInsMasterDB = null;

                try
                {
                    objInsMasterDB = new InsMasterDB();

                    objInsMaster = objInsMasterDB.Select(RegID);
                }

                catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
                catch (Exception objException) { throw objException; }
                finally
                {
                    objInsMasterDB = null;
                }
            }
            return objInsMaster;
        }

        /// <summary>
        /// Same shape as Select, but the lookup goes through InsMasterDB.SelectByRegID.
        /// </summary>
        public InsMaster SelectByRegID(long RegID)
        {
            InsMaster objInsMaster = null;

            {
                InsMasterDB objInsMasterDB = null;

                try
                {
                    objInsMasterDB = new InsMasterDB();

                    objInsMaster = objInsMasterDB.SelectByRegID(RegID);
                }

                catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
                catch (Exception objException) { throw objException; }
                finally
                {
                    objInsMasterDB = null;
                }
            }
            return objInsMaster;
        }


        #endregion

        #region Update Next Due Dttm

        /// <summary>
        /// Passes JurisID, the new due time and RegID to InsMasterDB without a DALUtil, unlike the
        /// other update methods here.
        /// </summary>
        public void UpdateNextDueDttm(int JurisID, DateTime NextDueTime ,long RegID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                objInsMasterDB.UpdateNextDueDttm(JurisID, NextDueTime ,RegID);

            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }
	    #endregion      

        #region InsMasterbyParentID

        /// <summary>
        /// Returns whatever InsMasterDB.SelectByParentID yields for the parent ID, with no DALUtil
        /// created here.
        /// </summary>
        public InsMaster SelectByParentID ( long ParentID)
            {
            try
            {
                InsMasterDB objInsMasterDB;

                objInsMasterDB = new InsMasterDB();

                return objInsMasterDB.SelectByParentID(ParentID);


            }
    
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            }

        #endregion

        #region SelectAll Parent RegList

        /// <summary>
        /// The index value is passed unchanged to InsMasterDB along with both IDs, and its meaning
        /// is set there.
        /// </summary>
        public InsMasterList SelectAllParentRegistrationList(int index,long ParentRegID, long RegID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.SelectAllParentRegistrationList(index,ParentRegID ,RegID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }
        #endregion

        #region Get Reg Data

        /// <summary>
        /// If GetRegData throws, the catch block drops the exception and the assignment never
        /// happens, so the caller receives the newly constructed, empty InsMaster instead of an
        /// error.
        /// </summary>
        public InsMaster GetRegData(long RegID, int JurisID)
        {
            InsMaster objInsMaster = new InsMaster();
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                objInsMaster = objInsMasterDB.GetRegData(RegID, JurisID);

            }
            catch (Exception)
            {
            }
            finally
            {
                objInsMasterDB = null;
            }
            return objInsMaster;
        }

        #endregion

        #region Get Registration Dtl
        /// <summary>
        /// Unlike GetPropertyDtls, this read passes a DALUtil by ref and closes it afterwards under
        /// the UseGlobalConnection rule.
        /// </summary>
        public InsMaster GetRegistrationDtls(long RegID,int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetRegistrationDtls(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception objException)
            {
                throw objException;
            }

        finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        #endregion

        #region Get Property Dtl
        /// <summary>
        /// Reads property details without a DALUtil and returns the InsMasterDB result as given.
        /// </summary>
        public InsMaster GetPropertyDtls(long RegID, int JurisID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetPropertyDtls(RegID, JurisID);
            }
            catch (Exception objException)
            {
                throw objException;
            }

        finally
            {
                objInsMasterDB = null;
              
            }
        }
        #endregion

        #region Update Property
        /// <summary>
        /// Write counterpart of GetPropertyDtls: passes the whole InsMaster to UpdateProperty on a
        /// fresh DALUtil.
        /// </summary>
        public void UpdateProperty(InsMaster objInsMaster)
        {
            DALUtil objDALUtil = new DALUtil();
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                objInsMasterDB.UpdateProperty(ref objDALUtil, objInsMaster);

            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                objInsMaster = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        #endregion

        #region DeleteLHUcode

        /// <summary>
        /// Removes LHU codes by RegID, whereas InsertLHUCode deletes by InsMoreID before it
        /// inserts.
        /// </summary>
        public void DeleteLHUcode(long RegID)
        {
            DALUtil objDALUtil = null;
            InsMasterDB objInsMasterDB = null;
            try
            {
                objDALUtil = new DALUtil();
                objInsMasterDB = new InsMasterDB();

                objInsMasterDB.DeleteLHUcode(ref objDALUtil, RegID);
            }

            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
                RegID = long.MinValue;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        #endregion

        #region Get NoticeToID

        /// <summary>
        /// Returns the string InsMasterDB gives for a numeric NoticeToID.
        /// </summary>
        public string GetNoticeToID(long NoticeToID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetNoticeToID(NoticeToID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }

        #endregion

        #region Get To Email ID

        /// <summary>
        /// Returns the array InsMasterDB builds for a RegID; its length and order are decided
        /// there.
        /// </summary>
        public string[] GetToEmailID(long RegID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetToEmailID(RegID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }

        #endregion
        #region Get Registrations Count for License
        /// <summary>
        /// Total starts at 0 and is replaced by the count from GetAllInsmasterCount.
        /// </summary>
        public int GetAllInsMastrCount()
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            int Total = 0;
            try
            {
                Total = objInsMasterDB.GetAllInsmasterCount();
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
            }
            return Total;
        }
        #endregion
        #region Other

        /// <summary>
        /// Returns the string InsMasterDB builds for the RegID, with no DALUtil created here.
        /// </summary>
        public string GetDataForCloseRegistration(long RegID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetDataForCloseRegistration(RegID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
            }
        }
       
        /// <summary>
        /// Lists registrations linked to RegID within JurisID; GetViewLinkedRegistration is the
        /// variant that passes a DALUtil by ref.
        /// </summary>
        public InsMasterList GetLinkedRegistration(long RegID, int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
               return objInsMasterDB.GetLinkedRegistration(RegID, JurisID);               
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Passes its DALUtil by ref to the DB layer, so the finally block closes whichever
        /// instance the call left in the variable.
        /// </summary>
        public InsMasterList GetViewLinkedRegistration(long RegID, int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.GetViewLinkedRegistration(ref objDALUtil,RegID, JurisID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the LHU codes for a RegID as an InsMoreList, read on a DALUtil passed by ref.
        /// </summary>
        public InsMoreList SelectLHUcodeByRegID(long RegID)
        {
            DALUtil objDALUtil = new DALUtil(); 
            InsMasterDB objInsMasterDB = new InsMasterDB();
            try
            {
                return objInsMasterDB.SelectLHUcodeByRegID(ref objDALUtil,RegID);
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Calls RemoveLinkedRegistration once per ID in list order on one shared DALUtil. An empty
        /// list makes no calls, and a failure stops the loop after the earlier removals have
        /// already been issued.
        /// </summary>
        public void RemoveLinkedREgistration(List<long> RegIDs)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                for (int i = 0; i < RegIDs.Count; i++)
                {
                    objInsMasterDB.RemoveLinkedRegistration(ref objDALUtil, RegIDs[i]);
                }
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objInsMasterDB = null;
                if (objDALUtil != null)
                {
                    if (objDALUtil.UseGlobalConnection == true)
                    {
                        objDALUtil.Close();
                    }
                }
            }
        }

        #endregion

        #region 720- Close Registration Check
        /// <summary>
        /// Response starts at 0 and is replaced by the short from CloseRegistrationCheck;
        /// InsMasterDB defines what its values mean.
        /// </summary>
        public Int16 CloseRegistrationCheck(long RegID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            short Response = 0;
            try
            {
                Response = objInsMasterDB.CloseRegistrationCheck(RegID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
            }
            return Response;
        }

        /// <summary>
        /// Looks up the registration number for a RegID and returns it as a long, with no DALUtil
        /// created here.
        /// </summary>
        public long SelectRegNoBasedRegID(long RegID)
        {
            try
            {
                InsMasterDB objInsMasterDB = new InsMasterDB();
                return objInsMasterDB.SelectRegNoBasedRegID(RegID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
        }

        #region PHNX-12385
        /// <summary>
        /// AreaSq defaults to 0 and takes the long that GetTotalSqFeetValue returns for the
        /// registration and jurisdiction.
        /// </summary>
        public long GetTotalSqFeetValue(long RegID, int jurisID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            long AreaSq = 0;
            try
            {
                AreaSq = objInsMasterDB.GetTotalSqFeetValue(RegID, jurisID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
            }
            return AreaSq;
        }

        /// <summary>
        /// FloorCount starts at 0 and is replaced by the short that GetInsFloorCount returns.
        /// </summary>
        public short GetInsFloorCount(long RegID, int jurisID)
        {
            InsMasterDB objInsMasterDB = new InsMasterDB();
            short FloorCount = 0;
            try
            {
                FloorCount = objInsMasterDB.GetInsFloorCount(RegID, jurisID);
            }
            catch (ZENDATROException objZENDATROException) { throw objZENDATROException; }
            catch (Exception objException) { throw objException; }
            finally
            {
                objInsMasterDB = null;
            }
            return FloorCount;
        }
        #endregion
        #endregion
    }
}
