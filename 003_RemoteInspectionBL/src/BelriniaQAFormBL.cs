/*
 * Business-layer wrapper for QA form records, with insert, update, delete and a read that takes no
 * id. Each write creates a DALUtil and a BelriniaQAFormDB, passes the DALUtil by reference and
 * closes it in a finally block whether or not the call throws. SelectForm calls the DB object
 * without a DALUtil. Both try levels rethrow caught exceptions unchanged.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields, so no state is shared between calls.
    /// </summary>
    public class BelriniaQAFormBL
    {
        /// <summary>
        /// Inserts the form as given; no id is returned to the caller.
        /// </summary>
        public void Insert(BelriniaQAForm objBelriniaQAForm) 
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAFormDB objBelriniaQAFormDB = new BelriniaQAFormDB();

                try
                {
                    objBelriniaQAFormDB.Insert(ref objDal, objBelriniaQAForm);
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
        /// Updates the form as given, with the same open, call and close order as Insert.
        /// </summary>
        public void Update(BelriniaQAForm objBelriniaQAForm)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAFormDB objBelriniaQAFormDB = new BelriniaQAFormDB();

                try
                {
                    objBelriniaQAFormDB.Update(ref objDal, objBelriniaQAForm);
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
        /// Only the form id is sent; any handling of dependent rows is left to
        /// BelriniaQAFormDB.Delete.
        /// </summary>
        public void Delete(long QAFormID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAFormDB objBelriniaQAFormDB = new BelriniaQAFormDB();

                try
                {
                    objBelriniaQAFormDB.Delete(ref objDal, QAFormID);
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
        /// Takes no form id and returns a single form chosen by BelriniaQAFormDB.SelectForm; it may be
        /// null if that call returns null.
        /// </summary>
        public BelriniaQAForm SelectForm()
        {
            BelriniaQAForm objBelriniaQAForm = null;

            try
            {
                BelriniaQAFormDB objBelriniaQAFormDB = new BelriniaQAFormDB();

                try
                {
                    // No DALUtil is passed, so this read has no finally or Close step.
                    objBelriniaQAForm = objBelriniaQAFormDB.SelectForm();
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

            return objBelriniaQAForm;

        }

    }
}
