/*
 * Passes generator records between callers and InsGeneratorDB, following the same per-call pattern
 * as the floor layer: each write builds a new DALUtil and InsGeneratorDB, passes the DALUtil by
 * ref and closes it in a finally block. The list Insert is the one method with logic of its own,
 * walking the list and pairing a Delete with an Insert for each item over a single DALUtil. Select
 * and GetSquenceNo build only an InsGeneratorDB, while SelectAll also builds a DALUtil for its
 * query. Exceptions reach the caller with their type unchanged, and nothing is logged.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Stateless like InsFloorBL; the two Insert overloads, one per item and one per list, are
    /// chosen by argument type at compile time.
    /// </summary>
    public class InsGeneratorBL
    {
        /// <summary>
        /// Insert the List of Generators in Bulk Format
        /// </summary>
        /// <param name="objInsGeneratorList">Generator List</param>
        public void Insert(InsGeneratorList objInsGeneratorList)
        {
            try
            {
                // One DALUtil serves every Delete and Insert in the loop below and is closed once,
                // after the last item or the first failure.
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    // objInsGeneratorList is the list field of the wrapper; if it is null, the
                    // foreach throws NullReferenceException, which the general catch rethrows
                    // after Close. An empty list makes no DB calls and only closes the DALUtil.
                    foreach (InsGenerator objInsGenerator in objInsGeneratorList.objInsGeneratorList)
                    {
                        // Delete by GeneratorID runs before Insert for each item. For generators
                        // A, B and C the calls go Delete A, Insert A, Delete B, Insert B, Delete
                        // C, Insert C; if Insert B throws, the loop stops there, C is never
                        // reached and the exception propagates after Close.
                        objInsGeneratorDB.Delete(ref objDALUtil, objInsGenerator.GeneratorID);
                        objInsGeneratorDB.Insert(ref objDALUtil, objInsGenerator);
                    }
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insert the generator detail
        /// </summary>
        /// <param name="objInsGenerator">Generator Detail</param>
        public void Insert(InsGenerator objInsGenerator)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    // Unlike the list overload, no Delete runs first, so the record goes to
                    // InsGeneratorDB.Insert exactly as given.
                    objInsGeneratorDB.Insert(ref objDALUtil, objInsGenerator);
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same per-call pattern as the single Insert, routed to InsGeneratorDB.DeviceInsert, with
        /// no Delete beforehand.
        /// </summary>
        public void DeviceInsert(InsGenerator objInsGenerator)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    objInsGeneratorDB.DeviceInsert(ref objDALUtil, objInsGenerator);
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update the Generator detail
        /// </summary>
        /// <param name="objInsGenerator">Generator Detail</param>
        public void Update(InsGenerator objInsGenerator)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    // DALUtil goes by ref, so the Close in the finally acts on whatever instance
                    // the variable holds after InsGeneratorDB.Update returns or throws.
                    objInsGeneratorDB.Update(ref objDALUtil, objInsGenerator);
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Routed to InsGeneratorDB.DeviceUpdate; unlike InsFloorBL.DeviceUpdate, it constructs
        /// inside the outer try and catches ZENDATROException separately.
        /// </summary>
        public void DeviceUpdate(InsGenerator objInsGenerator)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    objInsGeneratorDB.DeviceUpdate(ref objDALUtil, objInsGenerator);
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Delete the Generator for the respective GeneratorID
        /// </summary>
        /// <param name="GeneratorID">unique GeneratorID</param>
        public void Delete(long GeneratorID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                try
                {
                    // Only the GeneratorID key is passed on, and the result for an ID with no
                    // matching record is left to InsGeneratorDB.Delete.
                    objInsGeneratorDB.Delete(ref objDALUtil, GeneratorID);
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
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
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Select the Generator detail for the respective GeneratorID
        /// </summary>
        /// <param name="GeneratorID">unique GeneratorID</param>
        /// <returns>Generator Detail</returns>
        public InsGenerator Select(long GeneratorID)
        {
           
                // Starts as null and is returned as InsGeneratorDB.Select leaves it; no DALUtil is
                // built for this read.
                InsGenerator objInsGenerator = null;
                try
                {
                    InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
                    try
                    {
                        objInsGenerator = objInsGeneratorDB.Select(GeneratorID);                       
                    }
                    catch (ZENDATROException zendatroEx)
                    {
                        throw zendatroEx;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                catch (ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return objInsGenerator;
        }

        /// <summary>
        /// Select all Generator List
        /// </summary>
        /// <param name="RegID">Registration ID</param>
        /// <param name="JurisID">Jurisdiction ID</param>
        public InsGeneratorList SelectAll(long RegID, int JurisID)
        {
            // This read builds a DALUtil because SelectRegInsGeneratorList takes one by ref; the
            // finally closes it only after the list to return has been computed.
            DALUtil objDALUtil = new DALUtil();
            InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
            try
            {
                return objInsGeneratorDB.SelectRegInsGeneratorList(ref objDALUtil, RegID, JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsGeneratorDB = null;
                objDALUtil.Close();
            }
        }
        /// <summary>
        /// Get the Generator sequence number
        /// </summary>
        /// <param name="RegID">Registration ID</param>
        public int GetSquenceNo(long RegID)
        {
            InsGeneratorDB objInsGeneratorDB = new InsGeneratorDB();
            try
            {
                // Takes only RegID and returns the DB layer's value unchanged, so the start value
                // and range of the number come from InsGeneratorDB.
                return objInsGeneratorDB.GetSquenceNo(RegID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsGeneratorDB = null;
            }
        }
    }
}
