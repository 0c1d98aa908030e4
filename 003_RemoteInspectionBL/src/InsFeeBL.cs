/*
 * Writes and reads inspection fee records through InsFeeDB, attaching each fee's trigger codes on
 * read. Write methods build a DALUtil, pass it by reference to InsFeeDB and close it in finally,
 * and InsertByList runs every fee through that one DALUtil. The id-only Select reads the fee and
 * then asks InsFeeTriggerBL for its codes, two lookups with no shared DALUtil. The overload that
 * takes a DALUtil reads only the fee, on the caller's connection. GetTriggerList returns the DB
 * layer's string list for a registration.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using System;

namespace RemoteInspection.BL
{
    public class InsFeeBL
    {
        #region CRUD
        /// <summary> 
        /// DB Insert
        /// </summary>
        public void Insert(InsFee objInsFee)
        {
            try
            {
                // Declared inside the outer try, so if the constructor fails there is nothing to
                // close and the outer handlers pass the error on.
                DALUtil objDAL = new DALUtil();
                InsFeeDB objInsFeeDB = new InsFeeDB();


                try
                {
                    objInsFeeDB.Insert(ref objDAL, objInsFee);
                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary> 
        /// DB Insert
        /// </summary>
        public void InsertByList(InsFeeList objInsFeeList)
        {
            // Fees go one at a time by index through a single objDAL. A Count of 0 skips the loop
            // but still opens and closes the DALUtil. With three fees where the second throws, the
            // first has been sent, the third is never tried, and finally closes objDAL.
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeDB objInsFeeDB = new InsFeeDB();


                try
                {
                    // Count is read inside the try whose finally closes objDAL, so a null list
                    // fails here and the DALUtil is still closed.
                    for (int i = 0; i < objInsFeeList.Count; i++)
                    {
                        try
                        {
                            // The inner catch rethrows straight to the handlers around the loop,
                            // so a failure on any index ends the whole list.
                            objInsFeeDB.Insert(ref objDAL, objInsFeeList[i]);
                        }
                        catch (Exception Ex)
                        {
                            throw Ex;
                        }
                    }
                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary> 
        /// DB Update
        /// </summary>
        public void Update(InsFee objInsFee)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeDB objInsFeeDB = new InsFeeDB();

                try
                {
                    // Passes the whole fee to InsFeeDB.Update; its TriggerCodes are not written by
                    // this method.
                    objInsFeeDB.Update(ref objDAL, objInsFee);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

                finally
                {
                    objDAL.Close();

                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary> 
        /// DB Delete
        /// </summary>
        public void Delete(long FeeID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeDB objInsFeeDB = new InsFeeDB();


                try
                {
                    // Only InsFeeDB.Delete runs; no InsFeeTriggerBL call is made here.
                    objInsFeeDB.Delete(ref objDAL, FeeID);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        #endregion CRUD

        public InsFee Select(long FeeID)
        {
            // Builds a complete fee: the base record first, then its codes. The DB result must be
            // non-null, since TriggerCodes is set on it right away.
            InsFee objInsFee = null;
            try
            {

                InsFeeDB objInsFeeDB = new InsFeeDB();
                try
                {
                    objInsFee = objInsFeeDB.Select(FeeID);
                    // Both reads use id-only overloads, so this trigger lookup shares no DALUtil
                    // with the fee read above and sees its own view of the data.
                    objInsFee.TriggerCodes = new InsFeeTriggerBL().SelectFeeTrigger(FeeID);

                   
                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return objInsFee;
        }
        /// <summary> 
        /// DB Select
        /// </summary>
        public InsFee Select(ref DALUtil objDAL, long FeeID)
        {
            // The caller owns objDAL. It is passed through by ref and not closed here, so the
            // caller must close it. Unlike the id-only Select, TriggerCodes is not filled.
            InsFee objInsFee = null;
            try
            {

                InsFeeDB objInsFeeDB = new InsFeeDB();

                try
                {
                    objInsFee = objInsFeeDB.Select(ref objDAL, FeeID);

                }
                catch (ZENDATROException ZENDATROEx)
                {
                    throw ZENDATROEx;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return objInsFee;
        }

        /// <summary>
        /// GetTriggerList
        /// </summary>
        public System.Collections.Generic.List<string> GetTriggerList(long RegID)
        {
            // Stays null only if InsFeeDB.GetTriggerList returns null, since any failure is
            // rethrown instead.
            System.Collections.Generic.List<string> objTriggerList = null;
            InsFeeDB objInsFeeDB = new InsFeeDB();
            try
            {               
                objTriggerList = objInsFeeDB.GetTriggerList(RegID);
            }
            catch (ZENDATROException ZENDATROEx)
            {
                throw ZENDATROEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                objInsFeeDB = null;
            }
            return objTriggerList;

        }
    }
}
