/*
 * Stores and reads the trigger codes attached to a fee through InsFeeTriggerDB. Writes follow the
 * per-call DALUtil pattern, closing it in finally, and InsertByList sends a whole list through one
 * DALUtil. SelectFeeTrigger returns a fee's codes as a string array, either with no DALUtil or on
 * a caller's DALUtil, and InsFeeBL.Select uses the first form to fill InsFee.TriggerCodes.
 * GetFeeTriggerList goes the other way, turning an InsFee's TriggerCodes into InsFeeTrigger
 * objects in memory without touching the database.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Keeps no fields. InsFeeBL.Select creates a new instance for each read, which works because
    /// every method builds its own DB objects.
    /// </summary>
    public class InsFeeTriggerBL
    {
        public void Insert(InsFeeTrigger objInsFeeTrigger)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();


                try
                {

                    // Writes one trigger on a DALUtil made for this call and closed in the finally
                    // below.
                    objInsFeeTriggerDB.Insert(ref objDAL, objInsFeeTrigger);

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
        /// Index loop over Count, with one objDAL for all triggers. An empty list opens and closes
        /// a DALUtil with no inserts. A failing trigger stops the loop, leaving earlier ones sent
        /// and later ones untried.
        /// </summary>
        public void InsertByList(InsFeeTriggerList objInsFeeTriggerList)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();


                try
                {
                    for (int i = 0; i < objInsFeeTriggerList.Count; i++)
                    {
                        try
                        {
                            // The inner catch rethrows to the handlers around the loop, so a
                            // failure at any index ends the whole list.
                            objInsFeeTriggerDB.Insert(ref objDAL, objInsFeeTriggerList[i]);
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
        public void Update(InsFeeTrigger objInsFeeTrigger)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();

                try
                {
                    objInsFeeTriggerDB.Update(ref objDAL, objInsFeeTrigger);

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
        /// Removes one trigger row by its own id, not by FeeID.
        /// </summary>
        public void Delete(long FeeTriggerID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();


                try
                {

                    objInsFeeTriggerDB.Delete(ref objDAL, FeeTriggerID);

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
        public InsFeeTrigger Select(long FeeTriggerID)
        {
            InsFeeTrigger objInsFeeTrigger = null;
            try
            {

                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();

                try
                {
                    // Returns the DB object as is; no DALUtil is made or closed in this method.
                    objInsFeeTrigger = objInsFeeTriggerDB.Select(FeeTriggerID);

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
            return objInsFeeTrigger;
        }

        /// <summary>      
        /// SelectFeeTrigger		
        /// </summary>
	    public string[] SelectFeeTrigger(long FeeID)
        {
            // Id-only overload with no DALUtil passed; InsFeeBL.Select takes this path.
            InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();
            try
            {
                return objInsFeeTriggerDB.SelectFeeTrigger(FeeID);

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
        /// SelectFeeTrigger		
        /// </summary>
	    public string[] SelectFeeTrigger(ref DALUtil objDAL,long FeeID)
        {
            // Runs on the caller's objDAL and leaves it open, so whoever created it must close it.
            InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();
            try
            {
                return objInsFeeTriggerDB.SelectFeeTrigger(ref objDAL,FeeID);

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
        /// GetFeeTriggerList
        /// </summary>
        public System.Collections.Generic.List<InsFeeTrigger> GetFeeTriggerList(InsFee objInsFee)
        {
            // Filled in array order, one entry per non-null code; no database call is made.
            System.Collections.Generic.List<InsFeeTrigger> objInsFeeTriggerList = new System.Collections.Generic.List<InsFeeTrigger>();
            InsFeeTrigger objInsFeeTrigger;

            // A null TriggerCodes makes GetUpperBound throw NullReferenceException, so callers
            // must set the array, even to an empty one.
            string[] arrTriggerCodes = objInsFee.TriggerCodes;

            // GetUpperBound(0) is the last index, so <= covers every element. For codes {"A",
            // null, "B"} the bound is 2, i runs 0 to 2, and two triggers come back, A and B. An
            // empty array gives a bound of -1 and an empty list.
            for (int i = 0; i <= arrTriggerCodes.GetUpperBound(0); i++)
            {
                if (arrTriggerCodes[i] != null)
                {
                    objInsFeeTrigger = new InsFeeTrigger();
                    // Each trigger copies the fee's id, creation time, creator and jurisdiction,
                    // so all triggers of one fee share those values.
                    objInsFeeTrigger.FeeID = objInsFee.FeeID;
                    objInsFeeTrigger.TriggerCode = arrTriggerCodes[i];
                    objInsFeeTrigger.CreatedDttm = objInsFee.CreatedDttm;
                    objInsFeeTrigger.CreatedPFID = objInsFee.CreatedPFID;
                    objInsFeeTrigger.JurisID = objInsFee.JurisID;
                    objInsFeeTriggerList.Add(objInsFeeTrigger);
                }
            }
            return objInsFeeTriggerList;

        }  

        /// <summary> 
        /// SelectRegInsFeeTriggerList
        /// </summary>
        public InsFeeTriggerList SelectRegInsFeeTriggerList(string RegID, int JurisID)
        {
            try
            {
                // RegID arrives as a string here, unlike the long RegID used elsewhere, and is
                // passed to the DB layer without conversion.
                InsFeeTriggerDB objInsFeeTriggerDB = new InsFeeTriggerDB();
                return objInsFeeTriggerDB.SelectRegInsFeeTriggerList(RegID, JurisID);

            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }
    }
}
