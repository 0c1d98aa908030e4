/*
 * Business layer for phone number rows on top of PhoneNumberDB. Each write method creates a
 * DALUtil, passes it by ref to the DB calls and calls Close in a finally with no flag check, so
 * Close runs after success or failure. The two InsertByList overloads reuse one DALUtil for a
 * whole list: the PhoneNumberList overload deletes each row by PhoneID before inserting it, while
 * the generic List overload only inserts. Select reads one row without a DALUtil.
 */
#region System Using Directives
using System;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;

#endregion

#region Namespace
namespace RemoteInspection.BL
{
    /// <summary>Class for PhoneNumber business logic</summary>
    public class PhoneNumberBL
    {
        
        // Insert new records to PhoneNumber
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber)
        {
            try
            {
                DALUtil pUtil = new DALUtil();
                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                
                try
                {
                    // Unlike PersonnelBL, the finally here calls Close without checking
                    // UseGlobalConnection.
                    pPhoneNumberDB.Insert(ref pUtil, objPhoneNumber);
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }

            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        // update records to PhoneNumber
        public void Update(ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                try
                {
                    // Update has the same shape as Insert: one DALUtil per call, closed after the
                    // DB call whatever its outcome.
                    pPhoneNumberDB.Update(ref pUtil, objPhoneNumber);
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }
            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // delete records from PhoneNumber
        public void Delete(Int64 PhoneID)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                try
                {
                    // Deletes one row by its numeric PhoneID; DeleteByAssociateID removes by a
                    // string key instead.
                    pPhoneNumberDB.Delete(ref pUtil, PhoneID);
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }
            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // select records from PhoneNumber
        public ZENDATRO.Phoenix.Object.Inspection.PhoneNumber Select(Int64 PhoneID)
        {
            ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber = null;
            
            try
            {
                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                try
                {
                    // No DALUtil is used for the read; the DB result goes back to the caller
                    // unchanged.
                    objPhoneNumber = pPhoneNumberDB.Select(PhoneID);
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objPhoneNumber;
        }

        /// <summary>Delete Phone Number</summary>
        public void DeleteByAssociateID(string AssociateID)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                try
                {
                    // AssociateID is passed on as given; how many rows it matches is decided by
                    // the DB call.
                    pPhoneNumberDB.DeleteByAssociateID(ref pUtil, AssociateID);
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pUtil.Close();
                }
            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         
        /// <summary>Insert records of Phone Number</summary>
        public void InsertByList(ZENDATRO.Phoenix.Object.Inspection.PhoneNumberList objPhoneNumberList)
        {
            // pUtil and the DB object are made outside the try so the finally can close pUtil even
            // when the loop throws.
            DALUtil pUtil = new DALUtil();
            PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();

            try
            {
                // A null list throws at Count before any row is written; an empty list writes
                // nothing and just closes pUtil.
                for (int intCtr = 0; intCtr < objPhoneNumberList.Count; intCtr++)
                {
                    // Each item's PhoneID row is deleted before the item is inserted, so for
                    // PhoneIDs 5 and 6 the calls run as delete 5, insert 5, delete 6, insert 6.
                    pPhoneNumberDB.Delete(ref pUtil, objPhoneNumberList[intCtr].PhoneID);
                    pPhoneNumberDB.Insert(ref pUtil, objPhoneNumberList[intCtr]);
                }
            }
            catch (ZENDATROException eZENDATROException)
            {
                // A failure stops the loop at that item; items earlier in the list have already
                // been passed to the DB.
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pUtil.Close();
                pPhoneNumberDB = null;
            }
        }

        /// <summary>Insert records List </summary>
        public void InsertByList(System.Collections.Generic.List<ZENDATRO.Phoenix.Object.Inspection.PhoneNumber>  objPhoneNumberList)
        {
            try
            {
                DALUtil pUtil = new DALUtil();
                PhoneNumberDB pPhoneNumberDB = new PhoneNumberDB();
                
                try
                {
                    // This overload only inserts, with no delete by PhoneID first, all on the one
                    // pUtil.
                    for (int intCtr = 0; intCtr < objPhoneNumberList.Count; intCtr++)
                    {
                        pPhoneNumberDB.Insert(ref pUtil, objPhoneNumberList[intCtr]);
                    }
                }
                catch (ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPhoneNumberDB = null;
                    // pUtil is closed here both when the loop ends normally and when it throws.
                    pUtil.Close();
                }
            }
            catch (ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
#endregion
