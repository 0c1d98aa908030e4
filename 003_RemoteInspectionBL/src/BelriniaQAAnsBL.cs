/*
 * Business-layer wrapper for answer records and question lookups. Each method creates its own
 * BelriniaQAAnsDB or BelriniaQAQnsDB, makes one or more calls on it and returns the result. Writes
 * create a DALUtil, pass it by reference to the DB call and close it in a finally block, so the
 * connection is released whether the call succeeds or throws. Reads call the DB object without a
 * DALUtil. Both try levels rethrow exceptions of either caught type unchanged. InsertDeviceQA
 * links a batch of answers to one answer set, and SelectAnsByList flattens multi-valued answers
 * into one string per question.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields, so every call starts from fresh DB objects and shares no state with earlier
    /// calls.
    /// </summary>
    public class BelriniaQAAnsBL
    {
        /// <summary>
        /// Inserts a single answer as given; unlike InsertDeviceQA, it does not set AnsMasterID.
        /// </summary>
        public void Insert(BelriniaQAAns objBelriniaQAAns) 
        {
            // The outer try also covers the construction of DALUtil and BelriniaQAAnsDB.
            // Construction happens before the inner finally exists, so a failure there is rethrown
            // without any Close call.
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                try
                {
                    // objDal is passed by ref, so the DB layer may replace it. The finally below
                    // closes whatever instance objDal holds after the call.
                    objBelriniaQAAnsDB.Insert(ref objDal, objBelriniaQAAns);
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
                    // Runs after success or after either inner catch, so the connection is closed
                    // before the exception reaches the outer handlers.
                    objDal.Close();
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
        }

        /// <summary>
        /// Stores a batch of answers under one answer set. A DeviceAnsMasterID of long.MinValue or
        /// 0 means no set exists yet, so a new one is created from objBelriniaQAAnsMaster; any other
        /// value reuses that set and objBelriniaQAAnsMaster is ignored.
        /// </summary>
        public void InsertDeviceQA(BelriniaQAAnsList objBelriniaQAAnsList, BelriniaQAAnsMaster objBelriniaQAAnsMaster, long DeviceAnsMasterID) 
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();
                BelriniaQAAnsMasterDB objBelriniaQAAnsMasterDB = new BelriniaQAAnsMasterDB();
                // Starts at long.MinValue, but one of the two branches below always overwrites it
                // before the loop reads it.
                long lAnsMasterID = long.MinValue;
                               
                try
                {


                    if (DeviceAnsMasterID == long.MinValue || DeviceAnsMasterID == 0)
                    {
                        // The master row is inserted on the same objDal as the answers below. Its
                        // returned id becomes the AnsMasterID of every answer in the batch.
                        lAnsMasterID = objBelriniaQAAnsMasterDB.DeviceInsert(ref objDal, objBelriniaQAAnsMaster);
                    }
                    else
                    {
                        lAnsMasterID = DeviceAnsMasterID;
                    }

                    // Each answer object in the caller's list is changed in place: its AnsMasterID
                    // is overwritten, so the caller sees the set id afterwards. An empty list
                    // still creates a new master when DeviceAnsMasterID is 0 or long.MinValue.
                    foreach (BelriniaQAAns objBelriniaQAAns in objBelriniaQAAnsList.objBelriniaQAAnsList)
                    {
                        objBelriniaQAAns.AnsMasterID = lAnsMasterID;
                        // Answers are inserted one by one in list order. If one throws, the loop
                        // stops, later answers are not inserted, and the finally still closes
                        // objDal.
                        objBelriniaQAAnsDB.Insert(ref objDal, objBelriniaQAAns);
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
                    objDal.Close();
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
        }

        /// <summary>
        /// Updates a single answer, opening and closing its own DALUtil around the call.
        /// </summary>
        public void Update(BelriniaQAAns objBelriniaQAAns)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                try
                {
                    objBelriniaQAAnsDB.Update(ref objDal, objBelriniaQAAns);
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
                    objDal.Close();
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
        }

        /// <summary>
        /// Deletes one answer by its AnsID; to remove a whole answer set, use DeleteByAnsMasterID.
        /// </summary>
        public void Delete(long AnsID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                try
                {
                    objBelriniaQAAnsDB.Delete(ref objDal, AnsID);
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
                    objDal.Close();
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
        }

        /// <summary>
        /// Reads need no DALUtil here; BelriniaQAAnsDB.Select is called without one, so there is nothing
        /// to close.
        /// </summary>
        public BelriniaQAAns Select(long AnsID)
        {
            // Stays null if the DB call returns null. An exception leaves the method before the
            // return.
            BelriniaQAAns objBelriniaQAAns = null;
            try
            {
               BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                try
                {
                    objBelriniaQAAns = objBelriniaQAAnsDB.Select(AnsID);

                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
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

            return objBelriniaQAAns;

        }

        /// <summary>
        /// Returns one string per entry of objBelriniaQAQnsList, in the same order, so index i of
        /// the result answers question i. A null or empty input returns null rather than an empty
        /// list.
        /// </summary>
        public List<string> SelectAnsByList(List<string> objBelriniaQAQnsList, long AnsMasterID)
        {
            List<string> lAns = null;
            try
            {
                BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                try
                {
                    if (objBelriniaQAQnsList != null)
                    {
                        if (objBelriniaQAQnsList.Count > 0)
                        {
                            lAns = new List<string>();
                            for (int i = 0; i < objBelriniaQAQnsList.Count; i++)
                            {
                                string sActualAns = null;
                                // One DB query per question, each scoped by AnsMasterID, so n
                                // questions cost n round trips.
                                List<string> lActualAns = objBelriniaQAAnsDB.SelectAnsByList(objBelriniaQAQnsList[i], AnsMasterID);
                                if (lActualAns != null)
                                {
                                    if (lActualAns.Count > 1)
                                    {
                                        for (int j = 0; j < lActualAns.Count; j++)
                                        {
                                            // Joins multiple answers with semicolons. For rows A,
                                            // B, C: the first pass gives "A" (null plus "A"), the
                                            // second "A;B", the third "A;B;C".
                                            sActualAns += sActualAns == null ? lActualAns[j] : ";" + lActualAns[j];
                                        }
                                    }
                                    else if (lActualAns.Count == 1)
                                    {
                                        sActualAns = lActualAns[0];
                                    }

                                }

                                // Added even when null, which happens when the DB returns null or
                                // no rows. This keeps the result aligned with the input list.
                                lAns.Add(sActualAns);
                            }
                        }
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
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lAns;
        }


        /// <summary>
        /// Deletes every answer of the answer set whose AnsMasterID is passed in AnsID.
        /// </summary>
        public void DeleteByAnsMasterID(long AnsID)
        {
            try    {
                        DALUtil objDal = new DALUtil();
                        BelriniaQAAnsDB objBelriniaQAAnsDB = new BelriniaQAAnsDB();

                        try
                        {
                            // Like the other writes, objDal is created just above and closed in
                            // the finally below, whatever the outcome.
                            objBelriniaQAAnsDB.DeleteByAnsMasterID(ref objDal, AnsID);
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
                            objDal.Close();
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
        }



        /// <summary>
        /// Reads through BelriniaQAQnsDB rather than the answer DB and uses no DALUtil. The result
        /// is whatever list SelectByQn returns, possibly null.
        /// </summary>
        public BelriniaQAQnsList SelectByQn(string Qn)
        {
            BelriniaQAQnsList objBelriniaQAQnsList = null;

            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectByQn(Qn);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally {
                    Qn = null;
                    objBelriniaQAQnsDB = null;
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

            return objBelriniaQAQnsList;

        }


        /// <summary>
        /// Returns the question list that BelriniaQAQnsDB.SelectQuestionWithAns builds for the
        /// given answer-set id, which is passed through unchanged.
        /// </summary>
        public BelriniaQAQnsList SelectQuestionWithAns(long CurrentAnsMaterID)
        {
            BelriniaQAQnsList objBelriniaQAQnsList = null;

            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectQuestionWithAns( CurrentAnsMaterID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally {
                    objBelriniaQAQnsDB = null;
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

            return objBelriniaQAQnsList;

        }

        /// <summary>
        /// Returns an answer list, though it is read through BelriniaQAQnsDB rather than
        /// BelriniaQAAnsDB.
        /// </summary>
        public BelriniaQAAnsList SelectQnandAnsID(long CurrentAnsMaterID) 
        {
            BelriniaQAAnsList objBelriniaQAAnsList = null;

            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    objBelriniaQAAnsList = objBelriniaQAQnsDB.SelectQnandAnsID(CurrentAnsMaterID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally {
                    objBelriniaQAQnsDB = null;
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

            return objBelriniaQAAnsList;
        }

        /// <summary>
        /// Returns the questions for one form id, as built by BelriniaQAQnsDB.SelectAllQns. The
        /// result may be null if that call returns null.
        /// </summary>
        public BelriniaQAQnsList SelectAllQns(long QAFormID)
        {
            BelriniaQAQnsList objBelriniaQAQnsList = null;

            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectAllQns(QAFormID);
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
                    objBelriniaQAQnsDB = null;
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

            return objBelriniaQAQnsList;
        }

       
    }
}
