/*
 * Passes repository records between callers and RepositoryDB. Insert and Update each create a
 * DALUtil, pass it to the data layer by reference and close it in finally whether or not the call
 * failed. SelectAllRepositoryLists uses only a RepositoryDB and returns its list. Exceptions are
 * caught and rethrown as the same object at both nesting levels.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class RepositoryBL
    {

        public RepositoryBL()
        {
        }

        /// <summary>
        /// Inserts one repository. The DALUtil is closed without any null or UseGlobalConnection
        /// check, unlike the question and attachment wrappers, which close only under that flag.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.Repository objRepository)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RepositoryDB objRepositoryDB = new RepositoryDB();

                try
                {

                    objRepositoryDB.Insert(ref objDALUtil, objRepository);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    
                    // Runs after the data-layer Insert returns or throws, so the exception, if
                    // any, propagates after the close.
                    objDALUtil.Close();
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Same flow as Insert, calling RepositoryDB.Update; Close runs whatever the outcome.
        /// </summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.Repository objRepository)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RepositoryDB objRepositoryDB = new RepositoryDB();

                try
                {

                    objRepositoryDB.Update(ref objDALUtil, objRepository);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    
                        objDALUtil.Close();
                    
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Returns whatever RepositoryList the data layer builds, or null if it returns null; no
        /// DALUtil is created for this read.
        /// </summary>
        public RepositoryList SelectAllRepositoryLists()
        {
            RepositoryList objRepositoryList = null;

            try
            {
                RepositoryDB objRepositoryDB = new RepositoryDB();
                try
                {
                    objRepositoryList = objRepositoryDB.SelectAllRepositoryLists();
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx ;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }

            // Reached only when the data-layer call did not throw.
            return objRepositoryList;
        }

        public RepositoryList SelectAllRepositoryListsColor()
        {
            RepositoryList objRepositoryList = null;

            try
            {
                RepositoryDB objRepositoryDB = new RepositoryDB();
               
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }

            return objRepositoryList;
        }
    }
}
