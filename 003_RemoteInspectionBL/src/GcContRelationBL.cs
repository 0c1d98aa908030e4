/*
 * Forwards contact-relation inserts, updates, deletes and lookups to GcContRelationDB. Each
 * writing method creates its own DALUtil, passes it by reference to the DB call and closes it in a
 * finally block, so the connection is closed whether the call succeeds or throws. Exceptions are
 * caught only to be thrown again as the same object, so callers see the DB layer's
 * ZENDATROException or other exception unchanged in type.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
	public class GcContRelationBL
	{
		/// <summary>
		/// The DALUtil is created here and closed unconditionally at the end. GcContactsBL differs:
		/// there, Close depends on UseGlobalConnection.
		/// </summary>
		public void Insert(ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				try
				{
					objGcContRelationDB.Insert(ref objDAL, objGcContRelation);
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
					objDAL.Close();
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
		/// This method follows the same connection rule as Insert: it creates its own DALUtil and
		/// always closes it afterward.
		/// </summary>
		public void Update(ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				try
				{
					objGcContRelationDB.Update(ref objDAL, objGcContRelation);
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
					objDAL.Close();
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
		/// The delete is keyed only by GcContContRelationID, so the caller does not need to load
		/// the relation first.
		/// </summary>
		public void Delete(long GcContRelationID)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				try
				{
					objGcContRelationDB.Delete(ref objDAL, GcContRelationID);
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
					objDAL.Close();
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
		/// No DALUtil is created here, because GcContRelationDB.Select receives only the ID.
		/// Whatever that call returns, including null, is handed back unchanged.
		/// </summary>
		public ZENDATRO.Phoenix.Object.Inspection.GcContRelation Select(long GcContRelationID)
		{
			ZENDATRO.Phoenix.Object.Inspection.GcContRelation objGcContRelation = null;
			try
			{
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				objGcContRelation = objGcContRelationDB.Select(GcContRelationID);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return objGcContRelation;
		}

		/// <summary>
		/// Each relation is replaced by deleting its GcContRelationID and then inserting it, with
		/// every call on one shared DALUtil. An empty list makes no DB calls but still closes the
		/// connection. A null list throws at Count, inside the try.
		/// </summary>
		public void InsertByList(ZENDATRO.Phoenix.Object.Inspection.GcContRelationList objGcContRelationList)
		{
			try
			{
				DALUtil objDALUtil = new DALUtil();
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				try
				{
					for (int i = 0; i < objGcContRelationList.Count; i++)
					{
						// The delete runs before the insert, so a relation that already exists
						// under that ID is replaced instead of being added a second time.
						objGcContRelationDB.Delete(ref objDALUtil, objGcContRelationList[i].GcContRelationID);
						objGcContRelationDB.Insert(ref objDALUtil, objGcContRelationList[i]);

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
				finally
				{
					objGcContRelationDB = null;
					objDALUtil.Close();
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
		/// This mirrors Delete, but calls GcContRelationDB.DeviceDelete, and it also closes its
		/// DALUtil unconditionally.
		/// </summary>
		public void DeviceDelete(long GcContRelationID)
		{
			try
			{
				DALUtil objDAL = new DALUtil();
				GcContRelationDB objGcContRelationDB = new GcContRelationDB();
				try
				{
					objGcContRelationDB.DeviceDelete(ref objDAL, GcContRelationID);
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
					objDAL.Close();
					objGcContRelationDB = null;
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

		public ZENDATRO.Phoenix.Object.Inspection.GcContRelationList SelectByList(long GcContRelationID,
			int JurisID)
		{
			ZENDATRO.Phoenix.Object.Inspection.GcContRelationList objGcContRelationList = null;
			// The DALUtil and the DB object are created before the try. A failure while
			// constructing them therefore escapes without reaching the finally.
			DALUtil objDALUtil = new DALUtil();
			GcContRelationDB objGcContRelationDB = new GcContRelationDB();
			try
			{
				objGcContRelationList = objGcContRelationDB.SelectByList(ref objDALUtil, GcContRelationID, JurisID);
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
				objGcContRelationDB = null;
				objDALUtil.Close();
			}
			// The finally has already closed the DALUtil by the time the list is returned.
			return objGcContRelationList;
		}
	}
}
