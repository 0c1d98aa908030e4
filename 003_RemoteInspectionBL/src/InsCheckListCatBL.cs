/*
 * Business-layer wrapper over InsCheckListCatDB for checklist categories. Each method builds a DB
 * object and passes its arguments through; none opens a DALUtil or commits. Lookups are keyed by
 * category ID, RegID, or CheckListID with a jurisdiction ID. Results come back as single objects,
 * bools or list types, exactly as the DB layer returns them.
 */
using System;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    public class InsCheckListCatBL
    {
        public ZENDATRO.Phoenix.Object.Inspection.InsCheckListCat Select(long CheckListCatID)
        {
            ZENDATRO.Phoenix.Object.Inspection.InsCheckListCat objInsCheckListCat = null;

            try
            {
                RemoteInspection.DB.InsCheckListCatDB objInsCheckListCatDB = new RemoteInspection.DB.InsCheckListCatDB();
                try
                {
                    objInsCheckListCat = objInsCheckListCatDB.Select(CheckListCatID);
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

            return objInsCheckListCat;
        }

        /// <summary>
        /// Only a general catch is present here, and it rethrows whatever the DB call raises.
        /// </summary>
        public bool CheckingCategoriesForRegID(long RegID)
        {
            try
            {
                RemoteInspection.DB.InsCheckListCatDB objInsCheckListCatDB = new RemoteInspection.DB.InsCheckListCatDB();
                return objInsCheckListCatDB.CheckingCategoriesForRegID(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a category list by RegID; the local stays null only if the DB layer returns
        /// null.
        /// </summary>
        public InsCheckListCatList GetFloor(long RegID)
        {
            InsCheckListCatList objInsCheckListCatList = null;
            try
            {
                RemoteInspection.DB.InsCheckListCatDB objInsCheckListCatDB = new RemoteInspection.DB.InsCheckListCatDB();
                objInsCheckListCatList = objInsCheckListCatDB.GetFloor(RegID);
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsCheckListCatList;
        }


        /// <summary>
        /// Returns an InsCheckListMappingList, even though the local is named like a category list.
        /// </summary>
        public InsCheckListMappingList SelectCategoriesDesByRegID(long RegID)
        {
            InsCheckListMappingList objInsCheckListCatList = null;

            RemoteInspection.DB.InsCheckListCatDB objInsCheckListCatDB = new RemoteInspection.DB.InsCheckListCatDB();
            try
            {
                objInsCheckListCatList = objInsCheckListCatDB.SelectCategoriesDesByRegID(RegID);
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
                objInsCheckListCatDB = null;
            }

            return objInsCheckListCatList;
        }


        /// <summary>
        /// The result is returned from inside the try, and the finally runs after that value has
        /// been taken.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsCheckListCatList SelectCategoriesByCheckListID(long CheckListID, int iJurisID)
        {
            RemoteInspection.DB.InsCheckListCatDB objInsCheckListCatDB = new RemoteInspection.DB.InsCheckListCatDB();
            try
            {
                return objInsCheckListCatDB.SelectCategoriesByCheckListID(CheckListID, iJurisID);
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
                objInsCheckListCatDB = null;
            }
        }
    }
}
