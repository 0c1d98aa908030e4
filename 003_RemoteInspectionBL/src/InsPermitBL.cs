/*
 * Business-layer wrapper over InsPermitDB for permit records: each public method creates a fresh
 * InsPermitDB, forwards its arguments, and returns or rethrows the result. The writes and the
 * device list read also create a DALUtil, pass it by ref into the DB call, and close it in finally
 * only when its UseGlobalConnection flag is set. The class holds no fields, so calls share no
 * state and can come in any order. Insert deletes by PermitID before inserting, so the same permit
 * can be saved again. GetPermitEmailContacts is the only method that swallows errors; it returns
 * null instead.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.BL
{
    public class InsPermitBL
    {
        public void Insert(InsPermit objInsPermit)
        {
            // The DB object is built outside every try, so an exception from its constructor goes
            // straight to the caller rather than through the catch blocks.
            InsPermitDB objInsPermitDB = new InsPermitDB();
            try
            {
                // One DALUtil serves both the delete and the insert. It is passed by ref, so the
                // DB layer may replace it, and finally closes whichever instance the variable
                // holds afterwards.
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    // Incase record already exists, Delete it
                    objInsPermitDB.Delete(ref objDALUtil, objInsPermit.PermitID);
                    // Reached only when the delete above returned normally; if the delete throws,
                    // nothing is inserted.
                    objInsPermitDB.Insert(ref objDALUtil, objInsPermit);
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    objInsPermitDB = null;
                    // Clearing the parameter changes only this method's copy of the reference; the
                    // caller's InsPermit keeps its values.
                    objInsPermit = null;
                    // The null check covers a DB call that set the ref variable to null. The
                    // helper is closed only when UseGlobalConnection is true; otherwise it stays
                    // as the DB layer left it.
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Delete(Int64 PermitID)
        {
            InsPermitDB objInsPermitDB = new InsPermitDB();
            try
            {
                DALUtil objDALUtil = new DALUtil();
                try
                {
                    // Same ref DALUtil handling as Insert; both catch clauses rethrow the same
                    // exception object they caught.
                    objInsPermitDB.Delete(ref objDALUtil, PermitID);
                }
                catch (Belrinia.Global.Device.ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsPermitDB = null;
                    if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                    {
                        objDALUtil.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InsPermit Select(Int64 PermitID)
        {
            InsPermit objInsPermit = null;
            try
            {
                InsPermitDB objInsPermitDB = new InsPermitDB();
                try
                {
                    // Select reaches InsPermitDB without a DALUtil, so this method opens and
                    // closes nothing itself and passes the DB result straight back.
                    objInsPermit = objInsPermitDB.Select(PermitID);
                }
                catch (Belrinia.Global.Device.ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsPermitDB = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsPermit;
        }
		
		public InsPermit SelectPermitByIns(long PermitInsID)
        {
            InsPermit objInsPermit = null;
            try
            {
                InsPermitDB objInsPermitDB = new InsPermitDB();
                try
                {
                    // Same pass-through and rethrow as Select, but the lookup is keyed by the
                    // value given as PermitInsID rather than PermitID.
                    objInsPermit = objInsPermitDB.SelectPermitByIns(PermitInsID);
                }
                catch (Belrinia.Global.Device.ZENDATROException kpiex)
                {
                    throw kpiex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsPermitDB = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsPermit;
        }

        public InsPermitList DeviceSelect(Int64 RegID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsPermitDB objInsPermitDB = new InsPermitDB();

            try
            {
                // The return value is built before finally runs, so the helper is closed after the
                // list exists and the caller still receives it.
                return objInsPermitDB.DeviceSelect(ref objDALUtil, RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsPermitDB = null;
                if (objDALUtil != null && objDALUtil.UseGlobalConnection)
                {
                    objDALUtil.Close();
                }
            }

          
        }

        public String GetPermitApplicantEmail(Int64 PermitID)
        {
            InsPermitDB objInsPermitDB = new InsPermitDB();
          
            try
            {
                // No DALUtil is made here; the string from the DB call is returned exactly as
                // received.
                return objInsPermitDB.GetPermitApplicantEmail(PermitID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsPermitDB = null;
                
           }
        }

        public CodedList GetPermitEmailContacts(Int64 RegID, Int64 StreetID, String Premise, String AptNo)
        {
            InsPermitDB objInsPermitDB = new InsPermitDB();

            try
            {
                // Any exception from this call is swallowed and turned into null, so callers must
                // check for null before use. The constructor above sits outside the try, so its
                // failures still propagate.
                return objInsPermitDB.GetPermitEmailContacts(RegID, StreetID, Premise, AptNo);
                
            }
            catch
            {
                return null;
            }
            finally
            {
                objInsPermitDB = null;

            }
        }

    }

}
