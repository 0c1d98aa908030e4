/*
 * Business layer for transaction detail rows. Insert, Update and Delete each open one DALUtil,
 * pass it by ref to InsTrnDtlDB and close it in finally. Unlike InsTrnBL.Insert, Insert here draws
 * no counter ID. Manage applies a whole list inside one Begin/Commit transaction and aborts
 * everything on any exception. For added or changed details, it also updates the parent
 * transaction and the referenced permit or violation.
 */
using System;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.BL
{
    /// <summary>
    /// InsTrnDtl business component.
    /// </summary>
    public class InsTrnDtlBL
    {
        #region Public Methods
        /// <summary>
        /// Insert InsTrnDtl object.
        /// </summary>
        /// <param name="objInsTrnDtl">InsTrnDtl object</param>
        public void Insert(InsTrnDtl objInsTrnDtl)
        {
            try
            {
                // Passed by ref to InsTrnDtlDB and closed in finally whether the insert succeeds
                // or throws; the TrnDtlID already on the object is used as is.
                DALUtil objDALUtil = new DALUtil();
                InsTrnDtlDB objInsTrnDtlDB = new InsTrnDtlDB();
                try
                {
                    // Insert InsTrnDtl

                    objInsTrnDtlDB.Insert(ref objDALUtil, objInsTrnDtl);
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
                    objDALUtil.Close();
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
        /// Update InsTrnDtl object.
        /// </summary>
        /// <param name="objInsTrnDtl">InsTrnDtl object</param>
        public void Update(InsTrnDtl objInsTrnDtl)
        {
            try
            {
                // Addressed by the TrnDtlID already on the object; no parent transaction, permit
                // or violation is touched, unlike the 'C' branch of Manage.
                DALUtil objDALUtil = new DALUtil();
                InsTrnDtlDB objInsTrnDtlDB = new InsTrnDtlDB();
                try
                {
                    // Update InsTrnDtl

                    objInsTrnDtlDB.Update(ref objDALUtil, objInsTrnDtl);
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
                    objDALUtil.Close();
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
        /// Delete InsTrnDtl object.
        /// </summary>
        /// <param name="TrnDtlID">InsTrnDtl keys</param>
        public void Delete(long TrnDtlID)
        {
            try
            {
                // Deletes only the detail row; no amounts are reversed on the transaction, permit
                // or violation.
                DALUtil objDALUtil = new DALUtil();
                InsTrnDtlDB objInsTrnDtlDB = new InsTrnDtlDB();
                try
                {
                    // Delete InsTrnDtl

                    objInsTrnDtlDB.Delete(ref objDALUtil, TrnDtlID);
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
                    objDALUtil.Close();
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
        /// Select InsTrnDtl object.
        /// </summary>
        /// <param name="TrnDtlID">InsTrnDtl keys</param>
        public InsTrnDtl Select(long TrnDtlID)
        {
            InsTrnDtl objInsTrnDtl = null;

            try
            {
                InsTrnDtlDB objInsTrnDtlDB = new InsTrnDtlDB();

                try
                {
                    // Reads use no DALUtil; the data layer's result is returned unchanged, even
                    // when it is null.
                    objInsTrnDtl = objInsTrnDtlDB.Select(TrnDtlID);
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

            return objInsTrnDtl;
        }
        #endregion

        /// <summary>
        /// Method to manage trn detail record after payment.
        /// </summary>
        /// <param name="objInsTrnDtlList">trn detail list</param>
        public void Manage(InsTrnDtlList objInsTrnDtlList)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                // One transaction covers the whole list, because every DB call below receives this
                // DALUtil by ref; Commit or Abort therefore applies to all of them.
                objDALUtil.Begin();

                try
                {
                    // A null list skips the loop and commits an empty transaction.
                    if (objInsTrnDtlList != null)
                    {
                        for (int i = 0; i < objInsTrnDtlList.Count; i++)
                        {
                            // The DB helpers are created anew on each iteration; the state shared
                            // across items is the DALUtil passed into every call.
                            InsTrnDtlDB objInsTrnDtlDB = new InsTrnDtlDB();
                            InsTrnDB objInsTrnDB = new InsTrnDB();
                            InsPermitDtlDB objInsPermitDtlDB = new InsPermitDtlDB();
                            InsViolationDB objInsViolDB = new InsViolationDB();

                            InsTrnDtl objInsTrnDtl = objInsTrnDtlList[i];

                            // cMode 'A' adds and 'C' changes; 'D' and any other value leave the
                            // item untouched.
                            switch (objInsTrnDtl.cMode)
                            {
                                case 'A':

                                    // The new detail gets a counter ID for its jurisdiction before
                                    // the insert, which overwrites any TrnDtlID the caller set.
                                    objInsTrnDtl.TrnDtlID = ZENDATROCounter.GetCounterID(objInsTrnDtl.JurisID, ref objDALUtil);

                                    objInsTrnDtlDB.Insert(ref objDALUtil, objInsTrnDtl);

                                    #region Update Trn status

                                    // Once the detail row is written, its parent transaction,
                                    // found by InsTrnID, receives the detail's RecAmt and
                                    // PayStatus cast to int. A 'P' detail then pushes RecAmt to
                                    // the permit detail named by RefID, and a 'V' detail pushes it
                                    // to the violation.
                                    objInsTrnDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.InsTrnID, objInsTrnDtl.RecAmt, (int)objInsTrnDtl.PayStatus);

                                    if (objInsTrnDtl.InsType == "P")
                                        objInsPermitDtlDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.RefID, objInsTrnDtl.RecAmt);
                                    else if (objInsTrnDtl.InsType == "V")
                                        objInsViolDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.RefID, objInsTrnDtl.RecAmt);

                                    #endregion

                                    break;


                                case 'D':
                                    break;
                                case 'C':
                                    
                                    // A changed detail keeps its existing TrnDtlID, then runs the
                                    // same transaction, permit and violation updates as an added
                                    // one, passing its RecAmt again.
                                    objInsTrnDtlDB.Update(ref objDALUtil, objInsTrnDtl);

                                    #region Update Trn status
                                    objInsTrnDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.InsTrnID, objInsTrnDtl.RecAmt, (int)objInsTrnDtl.PayStatus);

                                    if (objInsTrnDtl.InsType == "P")
                                        objInsPermitDtlDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.RefID, objInsTrnDtl.RecAmt);
                                    else if (objInsTrnDtl.InsType == "V")
                                        objInsViolDB.Update(ref objDALUtil, objInsTrnDtl.JurisID, objInsTrnDtl.RefID, objInsTrnDtl.RecAmt);

                                    #endregion
                                    break;
                                default:
                                    break;
                            }
                        }
                    }


                    // Reached only when every item succeeded, so the list is committed together.
                    objDALUtil.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back everything written since Begin before rethrowing; finally then
                    // closes the connection.
                    objDALUtil.Abort();
                    throw ex;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
