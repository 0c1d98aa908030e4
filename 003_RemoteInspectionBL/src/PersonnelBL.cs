/*
 * Business layer for personnel rows: CRUD, password timestamp and session updates, code lists,
 * inspector lookups, user-name checks and login. Insert, Update, UpdatePwdDttm, UpdateUser,
 * UpdatePersonnel, Delete, ValidateUserName and AuthenticateUser create a DALUtil per call, pass
 * it by ref to PersonnelDB and close it in a finally only when UseGlobalConnection is set. The
 * remaining methods call PersonnelDB directly with no DALUtil. AuthenticateUser chains three
 * PersonnelDB calls on one DALUtil: check the credentials, look up the PFID, then stamp the
 * password date. No state lives in fields; each method makes its own PersonnelDB.
 */
#region System Using Directives
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
#endregion

#region Namespace
namespace RemoteInspection.BL
{
    /// <summary>Class for Validate Personnel</summary>
    public class PersonnelBL
    {
        /// <summary>Insert new records to Personnel</summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // pUtil is passed by ref, so PersonnelDB may replace it; the finally works on
                    // whatever instance it ends up holding.
                    pPersonnelDB.Insert(ref pUtil, objPersonnel);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    // Rethrowing with "throw eZENDATROException" restarts the stack trace at this
                    // line, so callers see the throw site here rather than inside PersonnelDB.
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    objPersonnel = null;
                    // Close happens only when pUtil is not null and UseGlobalConnection is true; a
                    // null left by the DB call is skipped, not dereferenced.
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Update records to Personnel</summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // Update takes the whole Personnel object; UpdateUser and UpdatePersonnel
                    // below pass the same object type to other PersonnelDB update calls.
                    pPersonnelDB.Update(ref pUtil, objPersonnel);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    objPersonnel = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }
        
        /// <summary>Update PasswordExpiryDttm to Personnel</summary>
        public void UpdatePwdDttm(Int64 PFID, DateTime PwdDttm)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // PwdDttm is stored as given; AuthenticateUser calls the same PersonnelDB
                    // method with the current time after a successful login.
                    pPersonnelDB.UpdatePwdDttm(ref pUtil, PFID, PwdDttm);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Update User to Personnel</summary>
        public void UpdateUser(ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // UpdateUser differs from Update only in the PersonnelDB method it calls; the
                    // DALUtil handling is the same.
                    pPersonnelDB.UpdateUser(ref pUtil, objPersonnel);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    objPersonnel = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Update Personnel to Personnel</summary>
        public void UpdatePersonnel(ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    pPersonnelDB.UpdatePersonel(ref pUtil, objPersonnel);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    objPersonnel = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Delete records from Personnel</summary>
        public void Delete(Int64 PFID)
        {
            try
            {
                DALUtil pUtil = new DALUtil();

                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    pPersonnelDB.Delete(ref pUtil, PFID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Select records from Personnel</summary>
        public ZENDATRO.Phoenix.Object.Inspection.Personnel Select(Int64 PFID)
        {
            ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel = null;

            try
            {
                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // The DB result for PFID is returned as is, including a null if the DB call
                    // returns one.
                    objPersonnel = pPersonnelDB.Select(PFID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objPersonnel;
        }

        /// <summary>Get Personnel Code List</summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList GetPFCodeList()
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // The return expression is evaluated before the finally runs, so nulling
                // pPersonnelDB there does not affect the returned list.
                return pPersonnelDB.GetPFCodeList();
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pPersonnelDB = null;
            }
        }

        /// <summary>Select phone records from Personnel</summary>
        public ZENDATRO.Phoenix.Object.Inspection.Personnel SelectPhone(ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel)
        {
            try
            {
                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // objPersonnel is the search input and is then overwritten with the DB result,
                    // so the returned object may be a different instance from the one passed in.
                    objPersonnel = pPersonnelDB.SelectPhone(objPersonnel);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    pPersonnelDB = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objPersonnel;
        }

        /// <summary>Select Inspector Code and Name using the PFID, PFDesc</summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList GetnspectorPFCodeSearch(string PFCode, string PFDesc)
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // PFCode and PFDesc are passed as given; nulling them in the finally only clears
                // the local copies after the result has been taken.
                return  pPersonnelDB.SelectInspectorPFCodeSearch(PFCode, PFDesc);
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pPersonnelDB = null;
                PFCode = null;
                PFDesc = null;
            }
        }

        /// <summary>Select Inspector Name using the PFCode</summary>
        public string GetInspectorName(string PFCode)
        {
            try
            {
                PersonnelDB pPersonnelDB = new PersonnelDB();
                try
                {
                    // Only ZENDATROException is caught here; any other exception escapes unchanged,
                    // since there is no general catch in this method.
                    return pPersonnelDB.SelectInspectorName(PFCode);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                finally
                {
                    pPersonnelDB = null;
                    PFCode = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
        }

        /// <summary>Validate UserName</summary>
        public bool ValidateUserName(string strUserName, Int64 lPFID)
        {
            try
            {
                PersonnelDB pPersonnelDB = new PersonnelDB();
                DALUtil pUtil = new DALUtil();
                try
                {
                    // The DB answer is returned directly; only ZENDATROException is caught, so
                    // other exceptions leave without a catch but still run the finally.
                    return pPersonnelDB.ValidateUserName(ref pUtil, strUserName, lPFID);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }
                finally
                {
                    strUserName = null;
                    pPersonnelDB = null;
                    if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
        }

        /// <summary>AuthenticateUser</summary>
        public bool AuthenticateUser(string strUserName, string strPwd)
        {
            // pUtil is created before the try so the finally can close it on every path, including
            // a failed authentication.
            DALUtil pUtil = new DALUtil();
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                bool blnSuccessful = false;

                try
                {
                    // Step 1 checks the user name and password; on false the method returns false
                    // without looking up the PFID or writing the timestamp.
                    blnSuccessful = pPersonnelDB.AuthenticateUser(ref pUtil, strUserName, strPwd);
                }
                catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                {
                    throw eZENDATROException;
                }

                if (blnSuccessful == true)
                {
                    Int64 lPFID = Int64.MinValue;

                    // Step 2 looks up the PFID by user name on the same pUtil; Int64.MinValue is
                    // treated as no matching user.
                    lPFID = pPersonnelDB.GetPFID(ref pUtil,strUserName);


                    if (lPFID != Int64.MinValue)
                    {
                        // Step 3 sets the password date to the current local time on every
                        // successful login, e.g. a login at 09:15 writes 09:15 of that day.
                        DateTime objPasswordExpiryDttm = DateTime.Now;
                        try
                        {
                            pPersonnelDB.UpdatePwdDttm(ref pUtil, lPFID, objPasswordExpiryDttm);
                        }
                        catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
                        {
                            throw eZENDATROException;
                        }

                        return blnSuccessful;
                    }
                    else
                    {
                        // The credentials passed but no PFID was found, so the login is reported
                        // as failed.
                        blnSuccessful = false;
                        return blnSuccessful;
                    }
                }
                else
                {
                    return blnSuccessful;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                // Only ZENDATROException is caught here; any other exception from the three calls
                // goes to the caller unchanged after the finally runs.
                throw eZENDATROException;
            }
            finally
            {
                // Nulling strUserName and strPwd clears only the local parameters; the caller's
                // strings are not affected.
                strUserName = null;
                strPwd = null;
                pPersonnelDB = null;
                if ((pUtil != null) && (pUtil.UseGlobalConnection)) { pUtil.Close(); }
            }
        }
        /// <summary>Validate LogOnResponse</summary>
        public ZENDATRO.Phoenix.Object.CAD.LogOnResponse LogOnResponse(string strUserName)
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // Only ZENDATROException is caught; other exceptions pass straight to the caller.
                return pPersonnelDB.LogOnResponse(strUserName);
            }
            catch (Belrinia.Global.Device.ZENDATROException eZENDATROException)
            {
                throw eZENDATROException;
            }
            finally
            {
                strUserName = null;
                pPersonnelDB = null;
            }
        }
        /// <summary>Update SessionID to Personnel</summary>
        public void UpdateSessionID(string BelriniaSessionID, Int64 PFID)
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // BelriniaSessionID is stored as given, including null or empty values.
                pPersonnelDB.UpdateSessionID(BelriniaSessionID, PFID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                BelriniaSessionID = null;
                pPersonnelDB = null;
            }
        }

        /// <summary>Select Inspector Code and Name using the PFID</summary>
        public ZENDATRO.Phoenix.Object.Inspection.Personnel GetInspectorCodeAndName(Int64 PFID)
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // Any exception is rethrown, and the lookup result is returned without change.
                return pPersonnelDB.GetInspectorCodeAndName(PFID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pPersonnelDB = null;
            }
        }

        /// <summary>Clear local session of Personnel</summary>
        public void ClearLocalSession(Int64 PFID)
        {
            PersonnelDB pPersonnelDB = new PersonnelDB();
            try
            {
                // No DALUtil is used here, so the finally has nothing to close.
                pPersonnelDB.ClearLocalSession(PFID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pPersonnelDB = null;
            }
        }
    }
}
#endregion
