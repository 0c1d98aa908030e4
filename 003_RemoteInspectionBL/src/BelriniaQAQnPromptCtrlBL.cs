/*
 * Business-layer wrapper for prompt controls, adding a replace-all operation to the usual
 * single-row calls. Insert, Update and Delete each open and close their own DALUtil around one
 * BelriniaQAQnPromptCtrlDB call. Manage begins a transaction on one DALUtil, deletes a prompt's
 * controls, inserts the new list and commits; on any exception it aborts and rethrows. The other
 * reads return the DB result without a DALUtil, and SrcCtrlQnDepend and GetIsHideQuest do so with
 * no exception handlers at all.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Holds no fields; Manage keeps its transaction in a local DALUtil, not in the instance.
    /// </summary>
    public class BelriniaQAQnPromptCtrlBL
    {
        /// <summary>
        /// Inserts one control outside any transaction begun here.
        /// </summary>
        public void Insert(BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl) 
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

                try
                {
                    objBelriniaQAQnPromptCtrlDB.Insert(ref objDal, objBelriniaQAQnPromptCtrl);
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
        /// Updates one control, closing its DALUtil in the finally whether or not the update
        /// throws.
        /// </summary>
        public void Update(BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

                try
                {
                    objBelriniaQAQnPromptCtrlDB.Update(ref objDal, objBelriniaQAQnPromptCtrl);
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
        /// Deletes a single control by id; Manage removes all of a prompt's controls at once
        /// instead.
        /// </summary>
        public void Delete(long QnPromptCtrlID)
        {
            try
            {
                DALUtil objDal = new DALUtil();
                BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

                try
                {
                    objBelriniaQAQnPromptCtrlDB.Delete(ref objDal, QnPromptCtrlID);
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
        public BelriniaQAQnPromptCtrl Select(long QnPromptCtrlID)
        {
            BelriniaQAQnPromptCtrl objBelriniaQAQnPrompt = null;
            try
            {
                BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

                try
                {
                    // No DALUtil is passed, so nothing is closed after this read.
                    objBelriniaQAQnPrompt = objBelriniaQAQnPromptCtrlDB.Select(QnPromptCtrlID);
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
        /// Returns the prompt controls exactly as BelriniaQAQnPromptCtrlDB.SelectPromptCtrlIsHide builds
        /// them.
        /// </summary>
        public BelriniaQAQnPromptCtrlList SelectPromptCtrlIsHide() 
        {
            BelriniaQAQnPromptCtrlList objBelriniaQAQnPromptCtrlList = null;

            try
            {
                BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

                try
                {
                    objBelriniaQAQnPromptCtrlList = objBelriniaQAQnPromptCtrlDB.SelectPromptCtrlIsHide();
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

            return objBelriniaQAQnPromptCtrlList;
        }
                

       /// <summary>
       /// Replaces the controls of PromptID with the given list. A null list does nothing and
       /// leaves the existing controls as they are. An empty list deletes all controls, inserts
       /// none and commits.
       /// </summary>
       public void Manage(BelriniaQAQnPromptCtrlList objBelriniaQAQnPromptCtrlList, long PromptID) 
       {
           BelriniaQAQnPromptCtrlDB objBelriniaQAQnPromptCtrlDB = new BelriniaQAQnPromptCtrlDB();

           if (objBelriniaQAQnPromptCtrlList != null)
           {
               // The delete and the inserts run in one transaction (every DALUtil shares it), so a
               // failed insert rolls the delete back and the prompt keeps the controls it had.
               DALUtil objTransDal = new DALUtil();
               objTransDal.Begin();
               try
               {
                   // Clears by PromptID before any insert. The list items are inserted as given,
                   // since nothing here sets their PromptID.
                   objBelriniaQAQnPromptCtrlDB.DelPromptCtrl(PromptID);

                   for (int i = 0; i < objBelriniaQAQnPromptCtrlList.Count; i++) {
                       BelriniaQAQnPromptCtrl BelriniaQAQnPromptCtrl = objBelriniaQAQnPromptCtrlList[i];
                       // Each item gets a new DALUtil for its Insert; objTransDal itself is never
                       // passed to the DB calls.
                       DALUtil objDal = new DALUtil();
                       objBelriniaQAQnPromptCtrlDB.Insert(ref objDal, BelriniaQAQnPromptCtrl);
                   }
                   // Reached only when the delete and every insert have returned without throwing.
                   objTransDal.Commit();
               }
               catch (Exception)
               {
                   // Abort runs before the rethrow, and throw; re-raises the same exception object
                   // to the caller.
                   objTransDal.Abort();
                   throw;
               }
           
           }
       
      }

       /// <summary>
       /// Passes the question id to BelriniaQAQnPromptCtrlDB.SrcCtrlQnDepend and returns its string
       /// unchanged.
       /// </summary>
       public string SrcCtrlQnDepend(long QnID) 
       {
           // No try/catch or DALUtil here; any exception from the DB call reaches the caller
           // directly.
           return new BelriniaQAQnPromptCtrlDB().SrcCtrlQnDepend(QnID);
       }

       /// <summary>
       /// Returns the hide setting for a prompt as the string given by
       /// BelriniaQAQnPromptCtrlDB.GetIsHideQuest.
       /// </summary>
       public string GetIsHideQuest(long PromptID) 
       {
           // Like SrcCtrlQnDepend, this has no handlers and creates no DALUtil, so exceptions
           // propagate unchanged.
           return new BelriniaQAQnPromptCtrlDB().GetIsHideQuest(PromptID);
       }
    }
}
