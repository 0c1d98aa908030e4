/*
 * Business-layer wrapper for violation history records. Each data method creates an
 * InsViolationHistDB, forwards its arguments to the method of the same name, and rethrows any
 * exception. Insert, Update and Delete each build their own DALUtil. Select, GetViolationList and
 * GetViolationHistCount pass only keys. DeleteLatestIns works on the caller's DALUtil and, like
 * the write methods, closes it in its finally block when UseGlobalConnection is set.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
	public class InsViolationHistBL
	{
		public InsViolationHistBL()
		{
		}

		public void Insert(InsViolationHist objInsViolationHist)
		{
			// The outer handlers also cover failures in creating DALUtil or InsViolationHistDB.
			// Both layers rethrow the same exception object.
			try
			{
				DALUtil objDAL = new DALUtil();
				InsViolationHistDB objInsViolationHistDB = new InsViolationHistDB();
				try
				{
					objInsViolationHistDB.Insert(ref objDAL, objInsViolationHist);
				}
				catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
				{
					throw zendatroEx;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					objInsViolationHistDB = null;
					// Clearing the parameter leaves the caller's object untouched.
					objInsViolationHist = null;
					// Close runs only when UseGlobalConnection is true; the null check covers the
					// DB call having replaced the ref variable with null.
					if (objDAL != null && objDAL.UseGlobalConnection)
					{
						objDAL.Close();
					}
				}
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void Update(InsViolationHist objInsViolationHist)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				InsViolationHistDB objInsViolationHistDB = new InsViolationHistDB();
				try
				{
					objInsViolationHistDB.Update(ref objDAL, objInsViolationHist);
				}
				catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
				{
					throw zendatroEx;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					objInsViolationHistDB = null;
					objInsViolationHist = null;
					if (objDAL != null && objDAL.UseGlobalConnection)
					{
						objDAL.Close();
					}
				}
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes one history row by InsViolHistID on a fresh DALUtil; which rows match is decided
		/// by InsViolationHistDB.Delete.
		/// </summary>
		public void Delete(long InsViolHistID)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				InsViolationHistDB objInsViolationHistDB = new InsViolationHistDB();
				try
				{
					objInsViolationHistDB.Delete(ref objDAL, InsViolHistID);
				}
				catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
				{
					throw zendatroEx;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					objInsViolationHistDB = null;
					if (objDAL != null && objDAL.UseGlobalConnection)
					{
						objDAL.Close();
					}
				}
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}


		/// <summary>
		/// Reads without a DALUtil. Whatever InsViolationHistDB.Select returns for the id is
		/// returned as is.
		/// </summary>
		public InsViolationHist Select(long InsViolHistID)
		{

			InsViolationHist objInsViolationHist = null;
			try
			{
				InsViolationHistDB objInsViolationHistDB = new InsViolationHistDB();

				try
				{
					objInsViolationHist = objInsViolationHistDB.Select(InsViolHistID);
				}
				catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
				{
					throw zendatroEx;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					objInsViolationHistDB = null;
				}
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return objInsViolationHist;

		}

		/// <summary>
		/// Failures are rethrown here rather than turned into null as in
		/// InsViolationBL.GetViolationList, so callers get an exception instead of a null list.
		/// </summary>
		public InsViolationHistList GetViolationList(long RegID, long JurisID, long InsHistoryID)
		{

			InsViolationHistDB objInsViolationHistDB = new InsViolationHistDB();

			try
			{
				return objInsViolationHistDB.GetViolationList(RegID, JurisID, InsHistoryID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationHistDB = null;
			}
		}

        /// <summary>
        /// Returns the count from InsViolationHistDB.GetViolationHistCount unchanged; exceptions
        /// propagate to the caller.
        /// </summary>
        public Int32 GetViolationHistCount(long RegID, long HistoryID)
        {
            InsViolationHistDB objInsViolationHistoryDB = new InsViolationHistDB();

            try
            {
                return objInsViolationHistoryDB.GetViolationHistCount(RegID, HistoryID);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }


            finally
            {
                objInsViolationHistoryDB = null;
            }

        }

        /// <summary>
        /// Runs on the caller's DALUtil, which the finally block closes when UseGlobalConnection is
        /// set. A caller that shares objDAL across this and later calls must allow for that.
        /// </summary>
        public void DeleteLatestIns(ref DALUtil objDAL, Int32 JurisID, long InsHistoryID)
        {

            InsViolationHistDB objInsViolationHistoryDB = new InsViolationHistDB();

            try
            {
                objInsViolationHistoryDB.DeleteLatestIns(ref objDAL, JurisID, InsHistoryID);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsViolationHistoryDB = null;

                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }

        } 
	}
}
