/*
 * Business-layer wrapper that passes hydrant test records between callers and a HydrantTestDB
 * object, with no logic of its own beyond connection handling. Write methods create a fresh
 * DALUtil on each call, pass it by ref to the matching DB method, and close it in a finally block,
 * so no DALUtil outlives the call. Read methods create only a HydrantTestDB and pass the ID
 * through. Most methods nest two try layers whose catches rethrow, so every exception still
 * reaches the caller, after Close has run wherever a DALUtil exists.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.BL
{
    public class HydrantTestBL
    {
        public void Insert(HydrantTest objHydrantTest)
        {
            try
            {
                // Each call gets its own DALUtil. Because it is passed by ref, the DB method may
                // replace the instance, and the finally below closes whatever instance the
                // variable holds at that point.
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    // No Begin or Commit is called on this path, unlike Update, Delete and
                    // DeviceInsert; only Close follows in finally.
                    objHydrantTestDB.Insert(ref objDALUtil, objHydrantTest);
                   
                }
                catch (ZENDATROException objEx)
                {
                    // Both catch layers rethrow the caught object, so the caller receives the same
                    // exception instance whichever layer it passes through.
                    throw objEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs on success and on failure alike, so the DALUtil is closed even when the
                    // DB insert throws.
                    objDALUtil.Close();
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
        }

        public void Update(HydrantTest objHydrantTest)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrantTestDB.Update(ref objDALUtil, objHydrantTest);
                    // Commit is reached only if Update returns without throwing. On an exception,
                    // control goes to the catches and then finally, so Close runs without a
                    // Commit.
                    objDALUtil.Commit();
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

        public void Delete(long HydrantTestID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    // Same shape as Update: delete by ID, then Commit only if the delete returned
                    // normally.
                    objHydrantTestDB.Delete(ref objDALUtil, HydrantTestID);
                    objDALUtil.Commit();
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

        /// <summary>
        /// Read path: no DALUtil is created here and the DB Select receives only the ID. The method
        /// returns whatever that call yields, including null if the DB layer returns null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.HydrantTest Select(long HydrantTestID)
        {
            ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest = null;

            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrantTest = objHydrantTestDB.Select(HydrantTestID);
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

            return objHydrantTest;
        }

        public long DeviceInsert(HydrantTest objHydrantTest)
        {

            try
            {
                DALUtil objDALUtil = new DALUtil();
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    // Begin before the insert and Commit after it bracket the single DB call. If
                    // the insert or Commit throws, no ID is returned and finally still closes the
                    // DALUtil.
                    objDALUtil.Begin();
                    long HydrantTestID = objHydrantTestDB.DeviceInsert(ref objDALUtil, objHydrantTest);
                    objDALUtil.Commit();
                    // The return value is fixed here. The finally block then closes the DALUtil
                    // before control actually leaves the method.
                    return HydrantTestID;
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

        /// <summary>
        /// Device-side counterpart of Select, with the same pass-through and no DALUtil.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.HydrantTest DeviceSelect(long HydrantTestID)
        {
            ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest = null;

            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrantTest = objHydrantTestDB.DeviceSelect(HydrantTestID);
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

            return objHydrantTest;
        }


        /// <summary>
        /// Returns a Hydrant rather than a HydrantTest, looked up by the test ID.
        /// </summary>
        public Hydrant SelectHydrantInsHeader(long HydrantTestID)
        {
            Hydrant objHydrant = null;

            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrant = objHydrantTestDB.SelectHydrantInsHeader(HydrantTestID);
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

            return objHydrant;
        }


        /// <summary>
        /// Keyed by JurisID rather than by a test ID; the Hydrant returned by the DB layer is
        /// passed back unchanged.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.Hydrant SelectQAFormIDforHydrant(int JurisID)
        {
            ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant = null;
            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrant = objHydrantTestDB.SelectQAFormIDforHydrant(JurisID);
                }
                catch (ZENDATROException objEx)
                {
                    throw objEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objHydrantTestDB = null;
                }
            }
            catch (ZENDATROException objEx)
            {
                throw objEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                JurisID = int.MinValue;
            }
            return objHydrant;
        }


        /// <summary>
        /// Uses a single try with one general catch. The DB result, filtered by both arguments, is
        /// returned directly, and the finally runs after that value is taken.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList LoadHydrantActivityType(int iJurisID, bool IsRestrictFlowTest)
        {
            RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
            try
            {
                return objHydrantTestDB.LoadHydrantActivityType(iJurisID, IsRestrictFlowTest);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                iJurisID = int.MinValue;
                objHydrantTestDB = null;
            }
        }

        /// <summary>
        /// Takes no input and returns the DB layer's string as is; no date parsing or formatting
        /// happens in this layer.
        /// </summary>
        public string GetNextHydrantDueDttm()
        {
            string strNextHydrantDueDttm = null;
            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    strNextHydrantDueDttm = objHydrantTestDB.GetNextHydrantDueDttm();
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

            return strNextHydrantDueDttm;
        }

        /// <summary>
        /// Passes both IDs to the DB layer without creating a DALUtil, so this layer performs no
        /// Commit or Close for it.
        /// </summary>
        public void QuitHydrant(long HydrantTestID, long HydrantID)
        {
            try
            {
                RemoteInspection.DB.HydrantTestDB objHydrantTestDB = new RemoteInspection.DB.HydrantTestDB();
                try
                {
                    objHydrantTestDB.QuitHydrant(HydrantTestID, HydrantID);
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
        }
    }
}
