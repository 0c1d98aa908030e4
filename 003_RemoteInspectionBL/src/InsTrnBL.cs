/*
 * Business layer for InsTrn transaction records. Insert, Update and Delete each open one DALUtil,
 * pass it by ref to InsTrnDB and close it in finally, and Insert first draws a new InsTrnID from
 * ZENDATROCounter on that same connection. The two Manage overloads start a transaction with Begin
 * and route every write through one DALUtil. They commit only after the whole list is processed,
 * and on any exception they abort and rethrow. The InsTrnDetail overload applies per-item add,
 * delete or update modes together with payment-method rows, then records each payment detail and
 * pushes its received amount to the transaction and to the permit or violation the detail
 * references.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.BL
{
    /// <summary>
    /// InsTrn business component.
    /// </summary>
    public class InsTrnBL
    {
        #region Public Methods

        /// <summary>
        /// Insert InsTrn object.
        /// </summary>
        /// <param name="objInsTrn">InsTrn object</param>
        public void Insert(InsTrn objInsTrn)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsTrnDB objInsTrnDB = new InsTrnDB();
                            
                // GetCounterID, keyed by JurisID and run on the same connection, overwrites any
                // InsTrnID the caller set; it must run before InsTrnDB.Insert writes the row.
                try
                {
                    // Insert InsTrn

                    objInsTrn.InsTrnID = ZENDATROCounter.GetCounterID(objInsTrn.JurisID, ref objDALUtil);
                    objInsTrnDB.Insert(ref objDALUtil, objInsTrn);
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
                    // Closes the connection on both success and failure; the surrounding catch
                    // blocks only rethrow.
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
        /// Update InsTrn object.
        /// </summary>
        /// <param name="objInsTrn">InsTrn object</param>
        public void Update(InsTrn objInsTrn)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsTrnDB objInsTrnDB = new InsTrnDB();
                
                // Update draws no new ID; the row is addressed by the InsTrnID already on the
                // object.
                try
                {
                    // Update InsTrn

                    objInsTrnDB.Update(ref objDALUtil, objInsTrn);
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
        /// Delete InsTrn object.
        /// </summary>
        /// <param name="InsTrnID">InsTrn keys</param>
        public void Delete(long InsTrnID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsTrnDB objInsTrnDB = new InsTrnDB();
                
                try
                {
                    // Delete InsTrn

                    objInsTrnDB.Delete(ref objDALUtil, InsTrnID);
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
        /// Select InsTrn object.
        /// </summary>
        /// <param name="InsTrnID">InsTrn keys</param>
        public InsTrn Select(long InsTrnID)
        {
            InsTrn objInsTrn = null;

            try
            {
                InsTrnDB objInsTrnDB = new InsTrnDB();

                try
                {
                    // Reads use no DALUtil, and the data layer's result, null or not, is returned
                    // unchanged.
                    objInsTrn = objInsTrnDB.Select(InsTrnID);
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

            return objInsTrn;
        }
        #endregion

        /// <summary>
        /// Method to manage the payment.
        /// </summary>
        /// <param name="objInsTrnDetail">data to process</param>
        public void Manage(InsTrnDetail objInsTrnDetail)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                // Begin opens a transaction on this DALUtil, and every DB call below receives the
                // same instance by ref, so the Commit or Abort at the end covers all of them
                // together.
                objDALUtil.Begin();

                try
                {
                    // A null detail skips all work but still commits the empty transaction.
                    if (objInsTrnDetail != null)
                    {
                        InsTrnDB objInsTrnDB = new InsTrnDB();
                        InsPermitDtlDB objInsPermDtlDB = new InsPermitDtlDB();
                        InsTrnDtlDB objInsTrndtlDB = new InsTrnDtlDB();
                        // This single InsPayMethod is reused for every item in the list; each
                        // pay-method branch reassigns every field it writes before saving, so
                        // earlier values do not carry over.
                        InsPayMethod objInsPayMethod = new InsPayMethod();
                        InsPayMethodDB objInsPayMethodDB = new InsPayMethodDB();
                        InsViolationDB objInsViolationDB = new InsViolationDB();

                        for (int i = 0; i < objInsTrnDetail.objInsTrnList.Count; i++)
                        {
                            InsTrn objInsTrn = objInsTrnDetail.objInsTrnList[i];

                            // cMode picks the action: 'A' inserts, 'D' deletes, and any other
                            // value, including an unset one, updates.
                            switch (objInsTrn.cMode)
                            {
                                case 'A':

                                    // The new transaction ID is drawn first so that the
                                    // payment-method row below can point at it through InsTrnID.
                                    objInsTrn.InsTrnID = ZENDATROCounter.GetCounterID(objInsTrn.JurisID, ref objDALUtil);

                                    objInsTrnDB.Insert(ref objDALUtil, objInsTrn);

                                    #region Payment Method
                                    // Only PayMethod "3" copies the account fields into a separate
                                    // payment-method row, which gets its own counter ID from the
                                    // same jurisdiction.
                                    if (objInsTrn.PayMethod == "3")
                                    {
                                        objInsPayMethod.PayMethodID = ZENDATROCounter.GetCounterID(objInsTrn.JurisID, ref objDALUtil);
                                        objInsPayMethod.InsTrnID = objInsTrn.InsTrnID;
                                        objInsPayMethod.JurisID = objInsTrn.JurisID;
                                        objInsPayMethod.CardType = objInsTrn.CardType;
                                        objInsPayMethod.AccountNo = objInsTrn.AccountNo;
                                        objInsPayMethod.ExpMonth = objInsTrn.ExpMonth;
                                        objInsPayMethod.ExpYear = objInsTrn.ExpYear;
                                        objInsPayMethod.BankCode = objInsTrn.BankCode;
                                        objInsPayMethod.BankName = objInsTrn.BankName;
                                        objInsPayMethod.HolderName = objInsTrn.HolderName;
                                        objInsPayMethodDB.Insert(ref objDALUtil, objInsPayMethod);
                                    }
                                    #endregion
                                    break;
                                case 'D':

                                    // The payment-method row is deleted by PayMethodID before its
                                    // transaction row, whatever the item's PayMethod is.
                                    objInsPayMethodDB.Delete(ref objDALUtil, objInsTrn.PayMethodID);

                                    objInsTrnDB.Delete(ref objDALUtil, objInsTrn.InsTrnID);

                                    break;
                                default:
                                    objInsTrnDB.Update(ref objDALUtil, objInsTrn);
                                    #region Payment Method
                                    if (objInsTrn.PayMethod == "3")
                                    {
                                        // The update reuses the item's stored PayMethodID instead
                                        // of drawing a new counter ID.
                                        objInsPayMethod.PayMethodID = objInsTrn.PayMethodID;
                                        objInsPayMethod.InsTrnID = objInsTrn.InsTrnID;
                                        objInsPayMethod.JurisID = objInsTrn.JurisID;
                                        objInsPayMethod.CardType = objInsTrn.CardType;
                                        objInsPayMethod.AccountNo = objInsTrn.AccountNo;
                                        objInsPayMethod.ExpMonth = objInsTrn.ExpMonth;
                                        objInsPayMethod.ExpYear = objInsTrn.ExpYear;
                                        objInsPayMethod.BankCode = objInsTrn.BankCode;
                                        objInsPayMethod.BankName = objInsTrn.BankName;
                                        objInsPayMethod.HolderName = objInsTrn.HolderName;
                                        objInsPayMethodDB.Update(ref objDALUtil, objInsPayMethod);
                                    }
                                    #endregion
                                    break;
                            }
                        }

                        // Details run only after every transaction in the list has been written.
                        // Each detail's InsTrnID is read from the detail itself and is not linked
                        // to IDs generated above.
                        for (int j = 0; j < objInsTrnDetail.objInsTrnDtlList.Count; j++)
                        {
                            InsTrnDtl objInsTrnDtlchild = objInsTrnDetail.objInsTrnDtlList[j];
                            // Every detail is treated as new: it gets a counter ID and is
                            // inserted. Then the transaction named by its InsTrnID receives the
                            // detail's RecAmt and PayStatus, cast to int.
                            objInsTrnDtlchild.TrnDtlID = ZENDATROCounter.GetCounterID(objInsTrnDtlchild.JurisID, ref objDALUtil);

                            objInsTrndtlDB.Insert(ref objDALUtil, objInsTrnDtlchild);
                            objInsTrnDB.Update(ref objDALUtil, objInsTrnDtlchild.JurisID, objInsTrnDtlchild.InsTrnID, objInsTrnDtlchild.RecAmt, (int)objInsTrnDtlchild.PayStatus);
                            

                            // A 'P' detail also passes RecAmt to the permit detail named by RefID,
                            // and a 'V' detail passes it to the violation; any other InsType only
                            // updates the transaction.
                            if (objInsTrnDtlchild.InsType == "P")
                            {
                                objInsPermDtlDB.Update(ref objDALUtil, objInsTrnDtlchild.JurisID, objInsTrnDtlchild.RefID, objInsTrnDtlchild.RecAmt);                               
                            }
                            else if (objInsTrnDtlchild.InsType == "V")
                            {
                                objInsViolationDB.Update(ref objDALUtil, objInsTrnDtlchild.JurisID, objInsTrnDtlchild.RefID, objInsTrnDtlchild.RecAmt);
                            }

                        }
                    }

                    // Reached only when every write above succeeded, so both lists are committed
                    // together.
                    objDALUtil.Commit();
                }
                catch (Exception ex)
                {
                    // Abort rolls back everything written since Begin before the exception is
                    // rethrown; finally then closes the connection in either outcome.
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

        /// <summary>
        /// Method to manage the payment for device.
        /// </summary>
        /// <param name="objInsTrnList">InsTrn List Object</param>
        public void Manage(InsTrnList objInsTrnList)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                // This overload only adds rows. Items with cMode 'A' get a counter ID and are
                // inserted in one transaction, every other mode is skipped, and no payment-method
                // or detail rows are written.
                objDALUtil.Begin();

                try
                {
                    // A null list skips the loop and commits an empty transaction.
                    if (objInsTrnList != null)
                    {
                        InsTrnDB objInsTrnDB = new InsTrnDB();
                        InsPermitDtlDB objInsPermDtlDB = new InsPermitDtlDB();
                        InsTrnDtlDB objInsTrndtlDB = new InsTrnDtlDB();
                        InsViolationDB objInsViolationDB = new InsViolationDB();

                        for (int i = 0; i < objInsTrnList.Count; i++)
                        {
                            InsTrn objInsTrn = objInsTrnList[i];

                            switch (objInsTrn.cMode)
                            {
                                case 'A':

                                    objInsTrn.InsTrnID = ZENDATROCounter.GetCounterID(objInsTrn.JurisID, ref objDALUtil);

                                    objInsTrnDB.Insert(ref objDALUtil, objInsTrn);

                                    break;
                                default:
                                    break;
                                    
                            }
                        }
                        
                    }

                    // All added rows are committed together; any failure goes to Abort below
                    // instead.
                    objDALUtil.Commit();
                }
                catch (Exception ex)
                {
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
