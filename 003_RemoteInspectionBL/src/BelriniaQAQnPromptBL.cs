/*
 * Business-layer wrapper for question prompts, following the same pattern as the other BL classes:
 * create a DB object, make the call, rethrow on failure. Insert, Update and Delete open a DALUtil,
 * pass it by reference to BelriniaQAQnPromptDB and close it in a finally block after success or
 * failure. Select and SelectAllPrompt read without a DALUtil and return the DB result, which may
 * be null.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields; each call creates its own BelriniaQAQnPromptDB.
    /// </summary>
    public class BelriniaQAQnPromptBL
    {
        /// <summary>
        /// Inserts one prompt. The DALUtil is closed in the finally even if the insert throws.
        /// </summary>
        public void Insert(BelriniaQAQnPrompt objBelriniaQAQnPrompt) 
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptDB objBelriniaQAQnPromptDB = new BelriniaQAQnPromptDB();

                try
                {
                    objBelriniaQAQnPromptDB.Insert(ref objDal, objBelriniaQAQnPrompt);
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
        /// Updates one prompt, with the same open, call and close order as Insert.
        /// </summary>
        public void Update(BelriniaQAQnPrompt objBelriniaQAQnPrompt)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptDB objBelriniaQAQnPromptDB = new BelriniaQAQnPromptDB();

                try
                {
                    objBelriniaQAQnPromptDB.Update(ref objDal, objBelriniaQAQnPrompt);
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
        /// Deletes one prompt by QnPromptID. Its controls are handled separately by
        /// BelriniaQAQnPromptCtrlBL.
        /// </summary>
        public void Delete(long QnPromptID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptDB objBelriniaQAQnPromptDB = new BelriniaQAQnPromptDB();

                try
                {
                    objBelriniaQAQnPromptDB.Delete(ref objDal, QnPromptID);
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
        /// Returns null when the DB call returns null for the id.
        /// </summary>
        public BelriniaQAQnPrompt Select(long QnPromptID)
        {
            BelriniaQAQnPrompt objBelriniaQAQnPrompt = null;
            try
            {
             BelriniaQAQnPromptDB objBelriniaQAQnPromptDB = new BelriniaQAQnPromptDB();

                try
                {
                    // A read without a DALUtil, so there is no connection to close afterwards.
                    objBelriniaQAQnPrompt = objBelriniaQAQnPromptDB.Select(QnPromptID);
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

            return objBelriniaQAQnPrompt;
        }

        /// <summary>
        /// Returns every prompt in one list, exactly as BelriniaQAQnPromptDB.SelectAllPrompt builds it.
        /// </summary>
        public BelriniaQAQnPromptList SelectAllPrompt() 
        {
            BelriniaQAQnPromptList objBelriniaQAQnPromptList = null;
            try
            {
                BelriniaQAQnPromptDB objBelriniaQAQnPromptDB = new BelriniaQAQnPromptDB();
                try
                {
                    objBelriniaQAQnPromptList = objBelriniaQAQnPromptDB.SelectAllPrompt();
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

            return objBelriniaQAQnPromptList;
        }
    }
}
