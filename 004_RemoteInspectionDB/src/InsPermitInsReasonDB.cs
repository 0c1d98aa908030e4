/*
 * Stores and reads rows of the InsPermitInsReason table, where each row links a reason code and
 * notes to a permit inspection. The write methods take a DALUtil from the caller by ref, so the
 * caller controls the connection those statements run on. The read methods each create their own
 * DALUtil. Insert gets a new PermitInsReasonID from ZENDATROCounter using the object's JurisID, so
 * JurisID must be set first. Select returns one row by reason ID. The two list methods return
 * every row for one inspection, and SelectByList also pulls a description from the Coded table.
 */
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
	/// <summary>
	/// Holds no state; each method builds its own parameter and where lists, so one instance can be
	/// reused across calls.
	/// </summary>
	public class InsPermitInsReasonDB
	{
		public InsPermitInsReasonDB()
		{
		}


		#region Methods

        /// <summary>
        /// Writes a new row. The generated ID is stored back on objInsPermitInsReason, so after the
        /// call the caller's object carries the key of the row just written.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsPermitInsReason objInsPermitInsReason)
		{
			try
			{
				DALParamList paramList = new DALParamList();

				// This has to run before the PermitInsReasonID parameter is added, because that
				// parameter reads the property this line sets.
				objInsPermitInsReason.PermitInsReasonID = ZENDATROCounter.GetCounterID(objInsPermitInsReason.JurisID, ref objDAL);
				paramList.Add("PermitInsReasonID", objInsPermitInsReason.PermitInsReasonID, objInsPermitInsReason.PermitInsReasonIDIsNull);
				paramList.Add("PermitInspectionID", objInsPermitInsReason.PermitInspectionID, objInsPermitInsReason.PermitInspectionIDIsNull);
				paramList.Add("JurisID", objInsPermitInsReason.JurisID, objInsPermitInsReason.JurisIDIsNull);
				paramList.Add("Reason", objInsPermitInsReason.Reason, objInsPermitInsReason.ReasonIsNull);
				paramList.Add("Notes", objInsPermitInsReason.Notes, objInsPermitInsReason.NotesIsNull);
				paramList.Add("CreatedPFID", objInsPermitInsReason.CreatedPFID, objInsPermitInsReason.CreatedPFIDIsNull);
                // The created and modified stamps come from DateTime.Now on this machine, not from
                // the object, so any CreatedDttm or ModifiedDttm the caller set is ignored.
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				paramList.Add("ModifiedPFID", objInsPermitInsReason.ModifiedPFID, objInsPermitInsReason.ModifiedPFIDIsNull);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // DeviceDB is written only here. Update does not change it and neither Select nor
                // the list methods read it back.
                paramList.Add("DeviceDB", objInsPermitInsReason.IsDeviceDB, objInsPermitInsReason.IsDeviceDBIsNull);

                objDAL.Insert("InsPermitInsReason", paramList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}

        /// <summary>
        /// Rewrites one row matched by PermitInsReasonID. CreatedPFID and CreatedDttm are left out,
        /// so the creation stamp stays as Insert wrote it, and ModifiedDttm is reset to the current
        /// time. Custom1 is written here although Insert does not write it.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsPermitInsReason objInsPermitInsReason)
		{
			try
			{
				DALParamList paramList = new DALParamList();
				paramList.Add("PermitInsReasonID", objInsPermitInsReason.PermitInsReasonID, objInsPermitInsReason.PermitInsReasonIDIsNull);
				paramList.Add("PermitInspectionID", objInsPermitInsReason.PermitInspectionID, objInsPermitInsReason.PermitInspectionIDIsNull);
				paramList.Add("JurisID", objInsPermitInsReason.JurisID, objInsPermitInsReason.JurisIDIsNull);
				paramList.Add("Reason", objInsPermitInsReason.Reason, objInsPermitInsReason.ReasonIsNull);
				paramList.Add("Notes", objInsPermitInsReason.Notes, objInsPermitInsReason.NotesIsNull);
				paramList.Add("ModifiedPFID", objInsPermitInsReason.ModifiedPFID, objInsPermitInsReason.ModifiedPFIDIsNull);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0); 
				paramList.Add("Custom1", objInsPermitInsReason.Custom1, objInsPermitInsReason.Custom1IsNull);			
				DALWhereList whereList = new DALWhereList();
				// The match uses the ID value even when PermitInsReasonIDIsNull is set, so the
				// object should come from Insert or Select.
				whereList.Add("PermitInsReasonID", Operator.EQ, objInsPermitInsReason.PermitInsReasonID);
				
                objDAL.Update("InsPermitInsReason", paramList, whereList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}

        /// <summary>
        /// Removes every reason row for one inspection, not a single reason; see DeleteByReasonID
        /// for the single-row case.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long PermitInspectionID)
		{
			try
			{
				DALWhereList whereList = new DALWhereList();
				whereList.Add("PermitInspectionID", Operator.EQ, PermitInspectionID);
			    objDAL.Delete("InsPermitInsReason", whereList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}

        /// <summary>
        /// Removes the one reason whose ID is PermitInsReasonID.
        /// </summary>
        public void DeleteByReasonID(ref DALUtil objDAL, long PermitInsReasonID)
		{
			try
			{
				DALWhereList whereList = new DALWhereList();
				whereList.Add("PermitInsReasonID", Operator.EQ, PermitInsReasonID);
			    objDAL.Delete("InsPermitInsReason", whereList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}
		
        /// <summary>
        /// Uses its own DALUtil and reads only the first row returned. If nothing matches it
        /// returns null.
        /// </summary>
        public InsPermitInsReason Select (long PermitInsReasonID)
		{
			// Each column is read below by its position in this list, so reordering or adding
			// columns here means changing the ordinals too. Custom1 is at position 9, and only
			// this method reads it.
			string selectCls = "PermitInsReasonID, PermitInspectionID, JurisID, Reason, Notes, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1";
			IDataReader dr = null;
			InsPermitInsReason  insPermitInsReason = null;

			try
			{
				DALUtil objDAL = new DALUtil();
				DALWhereList whereList = new DALWhereList();
				whereList.Add("PermitInsReasonID", Operator.EQ, PermitInsReasonID); 
				dr = objDAL.GetCursor("InsPermitInsReason", selectCls, whereList);
				
				if (dr != null && dr.Read())
				{ 
				   insPermitInsReason = new InsPermitInsReason();				
				   // A NULL column leaves that property at its default instead of throwing from
				   // the typed getter.
				   if (!dr.IsDBNull(0))
				   {
				    insPermitInsReason.PermitInsReasonID = dr.GetInt64(0);
				   }
					   
				   if (!dr.IsDBNull(1))
				   {
				    insPermitInsReason.PermitInspectionID = dr.GetInt64(1);
				   }
					   
				   if (!dr.IsDBNull(2))
				   {
				    // JurisID is read as a 32-bit integer while the other IDs are read as 64-bit,
				    // so the column has to match what GetInt32 accepts.
				    insPermitInsReason.JurisID = dr.GetInt32(2);
				   }
					   
				   if (!dr.IsDBNull(3))
				   {
				    insPermitInsReason.Reason = dr.GetString(3);
				   }
					   
				   if (!dr.IsDBNull(4))
				   {
				    insPermitInsReason.Notes = dr.GetString(4);
				   }
					   
				   if (!dr.IsDBNull(5))
				   {
				    insPermitInsReason.CreatedPFID = dr.GetInt64(5);
				   }
					   
				   if (!dr.IsDBNull(6))
				   {
				    insPermitInsReason.CreatedDttm = dr.GetDateTime(6);
				   }
					   
				   if (!dr.IsDBNull(7))
				   {
				    insPermitInsReason.ModifiedPFID = dr.GetInt64(7);
				   }
					   
				   if (!dr.IsDBNull(8))
				   {
				    insPermitInsReason.ModifiedDttm = dr.GetDateTime(8);
				   }
					   
				   if (!dr.IsDBNull(9))
				   {
				    insPermitInsReason.Custom1 = dr.GetString(9);
				   }
				   
				}

				//close connection
				if(objDAL.UseGlobalConnection && !dr.IsClosed)
				{
				  dr.Close();
				}
			}
			catch (ZENDATROException kEx)
			{
				 throw kEx;
			}
			catch (System.Exception ex)
			{
				 throw ex;
			}
			
			return insPermitInsReason;
		}

        /// <summary>
        /// Returns all reason rows for one inspection; the only filter is PermitInspectionID. It
        /// returns null when the cursor is null and an empty list when no rows match. Custom1 is
        /// not selected, so it stays at its default on each entry.
        /// </summary>
        public InsPermitInsReasonList GetCompletedPermitInsReasonList(long PermitInspectionID)
        {
            // Nine columns, read below by ordinals 0 to 8.
            string selectCls = "PermitInsReasonID, PermitInspectionID, JurisID, Reason, Notes, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm ";
            IDataReader dr = null;
            InsPermitInsReason insPermitInsReason = null;
            InsPermitInsReasonList  insPermitInsReasonList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList whereList = new DALWhereList();
                whereList.Add("PermitInspectionID", Operator.EQ, PermitInspectionID); 
                dr = objDAL.GetCursor("InsPermitInsReason", selectCls, whereList); 
                if (dr != null) 
                {
                    insPermitInsReasonList = new  InsPermitInsReasonList();
                    while (dr.Read()) 
                    {
                        // A new object is made for each row, so each list entry is a separate
                        // instance.
                        insPermitInsReason = new InsPermitInsReason();                      
                        // Each property is set only when DALUtil.IsValueNull returns true for that
                        // column's value.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                             insPermitInsReason.PermitInsReasonID = dr.GetInt64(0);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                             insPermitInsReason.PermitInspectionID = dr.GetInt64(1);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                             insPermitInsReason.JurisID = dr.GetInt32(2);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                             insPermitInsReason.Reason = dr.GetString(3);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                             insPermitInsReason.Notes = dr.GetString(4);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                             insPermitInsReason.CreatedPFID = dr.GetInt64(5);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                             // The dates go through Convert.ToDateTime on the raw value instead of
                             // GetDateTime, so any value that Convert can turn into a DateTime is
                             // accepted.
                             insPermitInsReason.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                        {
                             insPermitInsReason.ModifiedPFID = dr.GetInt64(7);                        } 
 
 
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                        {
                             insPermitInsReason.ModifiedDttm = Convert.ToDateTime(dr.GetValue(8));                        } 
 
                        insPermitInsReasonList.Add( insPermitInsReason ); 
                    } 
                } 
                //close connection
                if(objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                  dr.Close();
                }
            } 
            catch (ZENDATROException kEx) 
            {
                throw kEx; 
            } 
            catch (System.Exception ex) 
            {
                throw ex; 
            } 
            return insPermitInsReasonList; 
        } 		
		
        /// <summary>
        /// Same result as GetCompletedPermitInsReasonList, plus ReasonDesc. The SQL is built by
        /// hand: the long is appended with ToString, so PermitInspectionID 1234 gives "where
        /// IR.PermitInspectionID = 1234". Because of the left outer join, a reason with no matching
        /// Coded row is still returned with a NULL description. If several Coded rows match, the
        /// same reason appears once per match.
        /// </summary>
        public InsPermitInsReasonList SelectByList(long PermitInspectionID)
        {
            string strSQL = " select IR.PermitInsReasonID, IR.PermitInspectionID, IR.JurisID, IR.Reason, IR.Notes, " +
                            " IR.CreatedPFID, IR.CreatedDttm,  IR.ModifiedPFID, IR.ModifiedDttm , C.Description " +
                            " from InsPermitInsReason IR " +
                            " left outer join Coded c on c.jurisid = IR.JurisID and C.CodeID = '4523' and C.CodeValue = IR.Reason " +
                            " where IR.PermitInspectionID = " + PermitInspectionID.ToString();

            IDataReader dr = null;
            InsPermitInsReason insPermitInsReason = null;
            InsPermitInsReasonList insPermitInsReasonList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                // This GetCursor overload takes a complete SQL statement, not a table name with a
                // where list.
                dr = objDAL.GetCursor(strSQL);
                if (dr != null)
                {
                    insPermitInsReasonList = new InsPermitInsReasonList();
                    while (dr.Read())
                    {
                        insPermitInsReason = new InsPermitInsReason();
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            insPermitInsReason.PermitInsReasonID = dr.GetInt64(0);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            insPermitInsReason.PermitInspectionID = dr.GetInt64(1);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            insPermitInsReason.JurisID = dr.GetInt32(2);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            insPermitInsReason.Reason = dr.GetString(3);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            insPermitInsReason.Notes = dr.GetString(4);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            insPermitInsReason.CreatedPFID = dr.GetInt64(5);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            insPermitInsReason.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                        {
                            insPermitInsReason.ModifiedPFID = dr.GetInt64(7);
                        }


                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                        {
                            insPermitInsReason.ModifiedDttm = Convert.ToDateTime(dr.GetValue(8));
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                        {
                            // Column 9 is C.Description from the join; it is the only column here
                            // not taken from InsPermitInsReason.
                            insPermitInsReason.ReasonDesc = dr.GetString(9);
                        }

                        insPermitInsReasonList.Add(insPermitInsReason);
                    }
                }
                //close connection
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (ZENDATROException kEx)
            {
                throw kEx;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            // Null when the cursor was null, otherwise a list, which may be empty.
            return insPermitInsReasonList;
        } 		
		#endregion methods
	}
}
