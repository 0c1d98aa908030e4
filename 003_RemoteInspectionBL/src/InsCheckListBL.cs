/*
 * Business-layer wrapper over InsCheckListDB for checklists. Reads pass an ID to the DB object.
 * Only the name check builds a DALUtil, which it passes without ref and closes in finally. Results
 * are returned exactly as the DB layer gives them, and exceptions are rethrown.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.BL
{
    public class InsCheckListBL
    {
 
        public ZENDATRO.Phoenix.Object.Inspection.InsCheckList Select(long CheckListID)
        {
            ZENDATRO.Phoenix.Object.Inspection.InsCheckList objInsCheckList = null;

            try
            {
                RemoteInspection.DB.InsCheckListDB objInsCheckListDB = new RemoteInspection.DB.InsCheckListDB();
                try
                {
                    objInsCheckList = objInsCheckListDB.Select(CheckListID);
                }
                catch (ZENDATROException objEx)
                {
                    throw objEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsCheckList;
        }

        public bool IscheckListNameAvailable(ZENDATRO.Phoenix.Object.Inspection.InsCheckList objInsCheckList)
        {
            bool IscheckListNameAvailable = false;

            DALUtil objDALUtil = new DALUtil();
            RemoteInspection.DB.InsCheckListDB objInsCheckListDB = new RemoteInspection.DB.InsCheckListDB();
            
            try
            {
                // Reads CheckListName and JurisID from the passed object, so a null argument
                // throws a NullReferenceException inside the try, and finally still closes the
                // DALUtil. Unlike the other classes, the DALUtil is passed here without ref.
                IscheckListNameAvailable = objInsCheckListDB.IscheckListNameAvailable(objDALUtil, objInsCheckList.CheckListName, objInsCheckList.JurisID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
            }

            return IscheckListNameAvailable;
        }

        /// <summary>
        /// The false initial value is replaced on every path that does not throw, so the result is
        /// always the DB layer's answer.
        /// </summary>
        public bool CheckIsAvailable(long CheckListID)
        {
            bool blnResult = false;

            RemoteInspection.DB.InsCheckListDB objInsCheckListDB = new RemoteInspection.DB.InsCheckListDB();

            try
            {
                blnResult = objInsCheckListDB.CheckIsAvailable(CheckListID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return blnResult;
        }

        /// <summary>
        /// Despite the method name, it returns a whole InsCheckList object from the DB lookup
        /// rather than a string.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsCheckList GetCheckListName(long CheckListID)
        {

            ZENDATRO.Phoenix.Object.Inspection.InsCheckList objInsCheckList = null;

            RemoteInspection.DB.InsCheckListDB objInsCheckListDB = new RemoteInspection.DB.InsCheckListDB();
           
            try
            {
                objInsCheckList = objInsCheckListDB.GetCheckListName(CheckListID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsCheckListDB = null;
                CheckListID = Int64.MinValue;
            }

            return objInsCheckList;
        }
    }
}
