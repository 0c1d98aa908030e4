/*
 * Passes floor records for an inspection between callers and InsFloorDB, adding no rules of its
 * own beyond connection handling. Insert, DeviceInsert, Update, DeviceUpdate, Delete and
 * InsertFloorList each build a fresh DALUtil and InsFloorDB per call. Each hands the DALUtil by
 * ref to the matching InsFloorDB method and closes it in a finally block, so no connection state
 * is shared between calls. The other methods, UpdateExp included, build only an InsFloorDB and
 * return its result as is. Exceptions are caught and thrown again with their type unchanged, and
 * three lookups first write the message to ZENDATROTrace.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.BL
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls; every method works only on
	/// the objects it creates itself.
	/// </summary>
	public class InsFloorBL
	{

		public void Insert(InsFloor objInsFloor)
		{
			try
			{
				// These constructions sit before the inner try, so the Close in its finally runs
				// only once both objects exist, and then runs whether the insert succeeds or
				// throws.
				DALUtil objDALUtil = new DALUtil();
				InsFloorDB objInsFloorDB = new InsFloorDB();
				try
				{
					// DALUtil goes by ref, so InsFloorDB may replace the instance, and the Close
					// below then acts on whatever the variable holds after the call.
					objInsFloorDB.Insert(ref objDALUtil, objInsFloor);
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
				// The outer catches receive both what the inner catches rethrow and any failure
				// while constructing DALUtil or InsFloorDB; in each case the caller gets the same
				// exception object.
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Same shape as Insert but routed to InsFloorDB.DeviceInsert; the finally clears the DB
		/// reference and then closes the DALUtil.
		/// </summary>
		public void DeviceInsert(InsFloor objInsFloor) 
		{
			try 
			{
				DALUtil objDALUtil = new DALUtil();
				InsFloorDB objInsFloorDB = new InsFloorDB();
				try 
				{
					objInsFloorDB.DeviceInsert(ref objDALUtil,objInsFloor);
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
					objInsFloorDB = null;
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
		/// Unlike the other writes, both objects are built outside any try, so an exception from
		/// their constructors reaches the caller directly, and only the general Exception catch is
		/// used.
		/// </summary>
		public void DeviceUpdate(InsFloor objInsFloor)
        {
            InsFloorDB objInsFloorDB = new InsFloorDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInsFloorDB.DeviceUpdate(ref objDALUtil, objInsFloor);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
                objInsFloorDB = null;
            }
        }

		/// <summary>
		/// Same per-call pattern as Insert, routed to InsFloorDB.Update, with Close in the finally.
		/// </summary>
		public void Update(InsFloor objInsFloor)
		{
			try
			{
                DALUtil objDALUtil = new DALUtil();
                InsFloorDB objInsFloorDB = new InsFloorDB();
				try
				{
					objInsFloorDB.Update(ref objDALUtil, objInsFloor);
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
		/// Only the FloorID key is passed on, and the outcome for an ID with no matching row is
		/// decided by InsFloorDB.Delete.
		/// </summary>
		public void Delete(long FloorID)
		{
			try
			{
				DALUtil objDALUtil = new DALUtil();
				InsFloorDB objInsFloorDB = new InsFloorDB();
				try
				{
					objInsFloorDB.Delete(ref objDALUtil, FloorID);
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
		/// This read builds no DALUtil; whatever InsFloorDB.Select returns, null included, is
		/// handed back unchanged.
		/// </summary>
		public InsFloor Select(long FloorID)
		{
			InsFloor objInsFloor = null;

			try
			{
				InsFloorDB objInsFloorDB = new InsFloorDB();
				try
				{
					objInsFloor = objInsFloorDB.Select(FloorID);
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

			return objInsFloor;
		}

        /// <summary>
        /// The whole list goes to InsFloorDB.InsertFloorList in one call on one DALUtil, which is
        /// closed once afterwards, so any per-item handling happens inside InsFloorDB.
        /// </summary>
        public void InsertFloorList(InsFloorList objInsFloorList)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsFloorDB objInsFloorDB = new InsFloorDB();
                try
                {
                    objInsFloorDB.InsertFloorList(ref objDALUtil, objInsFloorList);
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
        /// Builds only an InsFloorDB and returns its list for RegID; the null start value is
        /// replaced by whatever the DB layer returns.
        /// </summary>
        public InsFloorList SelectFloorList(long RegID)
        {
            InsFloorList objInsFloorList = null;

            try
            {
                InsFloorDB objInsFloorDB = new InsFloorDB();
                try
                {
                    objInsFloorList = objInsFloorDB.SelectFloorList(RegID);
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
                    objInsFloorDB = null;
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

            return objInsFloorList;
        }

       
		/// <summary>
		/// Returns InsFloorDB.GetSquenceNo for RegID as is, so the start value and range of the
		/// number come from the DB layer.
		/// </summary>
		public int GetSeqNo(long RegID, int JurisID)
		{
            InsFloorDB objInsFloor = new InsFloorDB();
            try
            {
                return objInsFloor.GetSquenceNo(RegID);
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
		/// Both RegID and JurisID are forwarded to InsFloorDB.GetCount and its count is returned
		/// unchanged.
		/// </summary>
		public int GetCount(long RegID, int JurisID)
		{
            InsFloorDB objInsFloor = new InsFloorDB();
            try
            {
                return objInsFloor.GetCount(RegID, JurisID);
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


      

        public string RetriveFloorCodeValue(long FloorID)
        {
            try
            {
                InsFloorDB insFloorService = new InsFloorDB();
                return insFloorService.RetriveFloorCodeValue(FloorID);
            }
            catch (Exception ex)
            {
                // Logs ex.Message at TraceWeight.High before rethrowing, so a failure is traced
                // here even if a caller later swallows the exception.
                ZENDATROTrace.Debug(TraceWeight.High, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a short, not an int as GetSeqNo does, and forwards both IDs; on failure the
        /// message is traced before the rethrow.
        /// </summary>
        public short GetNextSeqNo(long RegID, int JurisID)
        {
            try
            {
                InsFloorDB insFloorService = new InsFloorDB();
                return insFloorService.GetNextSeqNo(RegID, JurisID);
            }
            catch (Exception ex)
            {
                ZENDATROTrace.Debug(TraceWeight.High, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// FloorDesc and RegID reach InsFloorDB.IsExistFloorCode unchanged, with no trimming or
        /// case handling here, so any matching rule lives in the DB layer.
        /// </summary>
        public bool IsExistFloorCode(String FloorDesc, long RegID)
        {
            try
            {
                InsFloorDB objInsFloorDB = new InsFloorDB();
                return objInsFloorDB.IsExistFloorCode(FloorDesc,RegID);
            }
            catch (Exception ex)
            {
                ZENDATROTrace.Debug(TraceWeight.High, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Takes no DALUtil, unlike InsGeneratorBL.SelectAll, which builds one for its list query;
        /// the finally runs after the return value has been computed.
        /// </summary>
        public InsFloorList SelectRegInsFloorList(long RegID, int JurisID)
        {
            InsFloorDB objInsFloor = new InsFloorDB();
            try
            {
                return objInsFloor.SelectRegInsFloorList(RegID,JurisID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsFloor = null;
            }           
        }

        /// <summary>
        /// A write that builds no DALUtil in this layer, so nothing is closed here after
        /// InsFloorDB.UpdateExp returns or throws.
        /// </summary>
        public void UpdateExp(InsFloor objInsFloor)
        {
            InsFloorDB objInsFloorDB = new InsFloorDB();
            try
            {
                objInsFloorDB.UpdateExp(objInsFloor);             
 
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsFloorDB = null;
            }
        }
	}
}
