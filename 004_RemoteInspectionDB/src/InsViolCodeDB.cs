/*
 * Reads and writes rows of the InsViolCode table through the DALUtil data-access layer and maps
 * each column onto a property of an InsViolCode object. Insert, Update and Delete take a DALUtil
 * from the caller by ref and pass values through DALParamList and DALWhereList. The read methods
 * open their own DALUtil, except IsChildAvailable, which reuses the one it is handed. They build
 * SQL text by concatenation and walk an IDataReader, checking each column with DALUtil.IsValueNull
 * before calling its typed getter. Several reads join the Coded table on the trimmed Priority
 * value, and GetFilterInsCodeBook with GetMaxIndexInsCodeBook page a violation book in blocks of
 * 25 rows.
 */
using System;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls. Each method stands alone,
	/// and the only link between methods is that GetViolationCodeList calls IsChildAvailable for
	/// every row it reads.
	/// </summary>
	public class InsViolCodeDB
	{
		public InsViolCodeDB()
		{
		}

		/// <summary>
		/// Doubles single quotes so a value can be placed inside an SQL string literal.
		/// </summary>
		private static string EscapeSql(string value)
		{
			// Makes a caller's text safe to place inside a quoted SQL literal by doubling each
			// single quote, so "Exit's" becomes "Exit''s". Null is returned as null, and C#
			// concatenation then adds nothing, so a null search term turns a pattern such as '%' +
			// x + '%' into '%%'. Percent and underscore characters pass through unchanged and act
			// as LIKE wildcards wherever the result is used in a LIKE pattern.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Creates a new object in DB.
		/// </summary>
		/// <param name="objDAL">DAL to use to talk to the database.</param>
		/// <param name="objInsViolCode">InsViolCode object with data to update.</param>
		public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsViolCode objInsViolCode)
		{
			// Any exception from building the list or from the DAL is caught and thrown again, so
			// the caller sees the failure and no row is written by this method.
			try
			{
				// Each Add passes the value together with its IsNull flag, so the DAL can write a
				// database null for properties the object marks as unset instead of the property's
				// default value.
				DALParamList objParamList = new DALParamList();

				// The key is inserted exactly as the object holds it. This method neither
				// generates nor returns an ID, so the caller has to fill ViolCodeID before calling
				// Insert.
				objParamList.Add("ViolCodeID", objInsViolCode.ViolCodeID, objInsViolCode.ViolCodeIDIsNull);
				objParamList.Add("JurisID", objInsViolCode.JurisID, objInsViolCode.JurisIDIsNull);
				objParamList.Add("ViolCode", objInsViolCode.ViolCode, objInsViolCode.ViolCodeIsNull);
				objParamList.Add("Descr", objInsViolCode.Descr, objInsViolCode.DescrIsNull);
				objParamList.Add("IsActive", objInsViolCode.IsActive, objInsViolCode.IsActiveIsNull);
				// The inactive date is the one column here, besides the two timestamps, that is
				// given an explicit DALDBType.DateTime, so it is sent as a date rather than left
				// for the DAL to infer.
				objParamList.Add("InActiveDttm", objInsViolCode.InActiveDttm, objInsViolCode.InActiveDttmIsNull, DALDBType.DateTime);
				// The creation and modification times are not taken from the object. Both are
				// stamped with the local clock at the moment of the insert, so a new row starts
				// with CreatedDttm equal to ModifiedDttm.
				objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParamList.Add("Custom1", objInsViolCode.Custom1, objInsViolCode.Custom1IsNull);
				objParamList.Add("PenaltyAmt", objInsViolCode.PenaltyAmt, objInsViolCode.PenaltyAmtIsNull);
				objParamList.Add("AddPenaltyAmt", objInsViolCode.AddPenaltyAmt, objInsViolCode.AddPenaltyAmtIsNull);
				objParamList.Add("IsDaily", objInsViolCode.IsDaily, objInsViolCode.IsDailyIsNull);
				objParamList.Add("AbateDays", objInsViolCode.AbateDays, objInsViolCode.AbateDaysIsNull);
				objParamList.Add("IsHydrant", objInsViolCode.IsHydrant, objInsViolCode.IsHydrantIsNull);
				objParamList.Add("State", objInsViolCode.State, objInsViolCode.StateIsNull);
				objParamList.Add("SectionCode", objInsViolCode.SectionCode, objInsViolCode.SectionCodeIsNull);
				objParamList.Add("SectionDescr", objInsViolCode.SectionDescr, objInsViolCode.SectionDescrIsNull);
				objParamList.Add("ActRequired", objInsViolCode.ActRequired, objInsViolCode.ActRequiredIsNull);
				objParamList.Add("NoticeTxt", objInsViolCode.NoticeTxt, objInsViolCode.NoticeTxtIsNull);
				objParamList.Add("Priority", objInsViolCode.Priority, objInsViolCode.PriorityIsNull);
				objParamList.Add("Article", objInsViolCode.Article, objInsViolCode.ArticleIsNull);
				objParamList.Add("Division", objInsViolCode.Division, objInsViolCode.DivisionIsNull);
				objParamList.Add("PageNo", objInsViolCode.PageNo, objInsViolCode.PageNoIsNull);
				// The property and column names differ on a few pairs: Level is stored in LevelNo,
				// SeqNo in OrderSeqNo and CodeDescription in CodeDescr. The read methods below
				// rely on the same pairs, so any rename has to be made in both places.
				objParamList.Add("LevelNo", objInsViolCode.Level, objInsViolCode.LevelIsNull);
				objParamList.Add("OrderSeqNo", objInsViolCode.SeqNo, objInsViolCode.SeqNoIsNull);
				objParamList.Add("ParentID", objInsViolCode.ParentID, objInsViolCode.ParentIDIsNull);
				objParamList.Add("CodeValue", objInsViolCode.CodeValue, objInsViolCode.CodeValueIsNull);
				objParamList.Add("CodeDescr", objInsViolCode.CodeDescription, objInsViolCode.CodeDescriptionIsNull);
				objParamList.Add("Custom2", objInsViolCode.Custom2, objInsViolCode.Custom2IsNull);
				objParamList.Add("Custom3", objInsViolCode.Custom3, objInsViolCode.Custom3IsNull);
				// The table name and the parameter names together form the insert. Every name in
				// the list must match a column of InsViolCode exactly.
				objDAL.Insert("InsViolCode", objParamList);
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
		/// Updates the current object in DB.
		/// </summary>
		/// <param name="objDAL">DAL to use to talk to the database.</param>
		/// <param name="objInsViolCode">InsViolCode object with data to update.</param>
		public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsViolCode objInsViolCode)
		{
			// Any failure is thrown again to the caller. Whether a failed update leaves partial
			// changes depends on the DAL and the caller's connection, not on this method.
			try
			{
				// The columns and IsNull flags are the same as in Insert, except that CreatedDttm
				// is left out. The original creation time is therefore not part of this update.
				DALParamList objParamList = new DALParamList();

				objParamList.Add("ViolCodeID", objInsViolCode.ViolCodeID, objInsViolCode.ViolCodeIDIsNull);
				objParamList.Add("JurisID", objInsViolCode.JurisID, objInsViolCode.JurisIDIsNull);
				objParamList.Add("ViolCode", objInsViolCode.ViolCode, objInsViolCode.ViolCodeIsNull);
				objParamList.Add("Descr", objInsViolCode.Descr, objInsViolCode.DescrIsNull);
				objParamList.Add("IsActive", objInsViolCode.IsActive, objInsViolCode.IsActiveIsNull);
				objParamList.Add("InActiveDttm", objInsViolCode.InActiveDttm, objInsViolCode.InActiveDttmIsNull, DALDBType.DateTime);
				// ModifiedDttm is restamped with the current local time on every update, whatever
				// value the object carries.
				objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParamList.Add("Custom1", objInsViolCode.Custom1, objInsViolCode.Custom1IsNull);
				objParamList.Add("PenaltyAmt", objInsViolCode.PenaltyAmt, objInsViolCode.PenaltyAmtIsNull);
				objParamList.Add("AddPenaltyAmt", objInsViolCode.AddPenaltyAmt, objInsViolCode.AddPenaltyAmtIsNull);
				objParamList.Add("IsDaily", objInsViolCode.IsDaily, objInsViolCode.IsDailyIsNull);
				objParamList.Add("AbateDays", objInsViolCode.AbateDays, objInsViolCode.AbateDaysIsNull);
				objParamList.Add("IsHydrant", objInsViolCode.IsHydrant, objInsViolCode.IsHydrantIsNull);
				objParamList.Add("State", objInsViolCode.State, objInsViolCode.StateIsNull);
				objParamList.Add("SectionCode", objInsViolCode.SectionCode, objInsViolCode.SectionCodeIsNull);
				objParamList.Add("SectionDescr", objInsViolCode.SectionDescr, objInsViolCode.SectionDescrIsNull);
				objParamList.Add("ActRequired", objInsViolCode.ActRequired, objInsViolCode.ActRequiredIsNull);
				objParamList.Add("NoticeTxt", objInsViolCode.NoticeTxt, objInsViolCode.NoticeTxtIsNull);
				objParamList.Add("Priority", objInsViolCode.Priority, objInsViolCode.PriorityIsNull);
				objParamList.Add("Article", objInsViolCode.Article, objInsViolCode.ArticleIsNull);
				objParamList.Add("Division", objInsViolCode.Division, objInsViolCode.DivisionIsNull);
				objParamList.Add("PageNo", objInsViolCode.PageNo, objInsViolCode.PageNoIsNull);
				objParamList.Add("LevelNo", objInsViolCode.Level, objInsViolCode.LevelIsNull);
				objParamList.Add("OrderSeqNo", objInsViolCode.SeqNo, objInsViolCode.SeqNoIsNull);
				objParamList.Add("ParentID", objInsViolCode.ParentID, objInsViolCode.ParentIDIsNull);
				objParamList.Add("CodeValue", objInsViolCode.CodeValue, objInsViolCode.CodeValueIsNull);
				objParamList.Add("CodeDescr", objInsViolCode.CodeDescription, objInsViolCode.CodeDescriptionIsNull);
				objParamList.Add("Custom2", objInsViolCode.Custom2, objInsViolCode.Custom2IsNull);
				objParamList.Add("Custom3", objInsViolCode.Custom3, objInsViolCode.Custom3IsNull);

				// The row is matched on ViolCodeID alone. If no row has that ID, the update
				// matches nothing.
				DALWhereList objWhere = new DALWhereList();
				objWhere.Add("ViolCodeID", Operator.EQ, objInsViolCode.ViolCodeID);

				// ViolCodeID is both in the value list and in the where clause, so the key is
				// written back with the same value it was matched on.
				objDAL.Update("InsViolCode", objParamList, objWhere);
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
		/// Deletes an InsViolCode object from the DB.
		/// </summary>
		/// <param name="objDAL">DAL to use to talk to the database.</param>
		/// <param name="ViolCodeID">Primary Key of the object to delete.</param>
		public void Delete(ref DALUtil objDAL, long ViolCodeID)
		{
			// Removes the one row whose primary key equals ViolCodeID. The row is matched only on
			// the key, and other rows with the same ParentID are not touched.
			try
			{
				// This uses the same DALWhereList form as Update, so the key is handed to the DAL
				// as a value instead of being concatenated into SQL text.
				DALWhereList objWhere = new DALWhereList();
				objWhere.Add("ViolCodeID", Operator.EQ, ViolCodeID);

				objDAL.Delete("InsViolCode", objWhere);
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
		/// Retrieves an InsViolCode object from the DB based on a primary key.
		/// </summary>
		/// <param name="ViolCodeID">Primary Key of the object to retrieve.</param>
		/// <returns>InsViolCode object.</returns>
		public InsViolCode Select(long ViolCodeID)
		{
			// Returns 32 columns: indexes 0 to 30 come from InsViolCode in the same order as
			// GetViolCodeList, and index 31 is C.Description from the Coded join. Because the join
			// is a left outer join, a code whose trimmed Priority has no Coded match still comes
			// back, with a null at index 31. The long key is appended with ToString, for example
			// "where ViolCodeID = 42".
			string strSQL = " select ViolCodeID, IVC.JurisID, IVC.ViolCode, IVC.Descr, IVC.IsActive, IVC.InActiveDttm, IVC.CreatedPFID, IVC.CreatedDttm, IVC.ModifiedPFID, IVC.ModifiedDttm, IVC.Custom1, PenaltyAmt, AddPenaltyAmt, IsDaily, AbateDays, IsHydrant, SectionCode, SectionDescr, ActRequired, NoticeTxt, Priority, Article, Division, PageNo,LevelNo,ParentID,OrderSeqNo,IVC.CodeValue,CodeDescr,IVC.Custom2,IVC.Custom3, C.Description"
								+ " from InsViolCode IVC Left Outer Join Coded C On "
								+ " trim(IVC.Priority)=trim(C.CodeValue) and C.CodeID=2664 where ViolCodeID = " + ViolCodeID.ToString();
			// The reader and the result start out null, so a query that returns no row leaves
			// objInsViolCode null for the return.
			IDataReader dr = null;
			InsViolCode objInsViolCode = null;

			try
			{
				// A fresh DALUtil is created for this call. The caller cannot supply a connection
				// or transaction for this read.
				DALUtil objDAL = new DALUtil();

				DALWhereList objWhere = new DALWhereList();
				objWhere.Add("ViolCodeID", Operator.EQ, ViolCodeID);

				// The SQL text above, not objWhere, decides which row is read, because only strSQL
				// is passed to GetCursor.
				dr = objDAL.GetCursor(strSQL);

				if (dr != null)
				{
					// Only the first row is read. If several Coded rows matched the trimmed
					// Priority, the join would return one row per match, and the others are
					// ignored here.
					if (dr.Read())
					{
						objInsViolCode = new InsViolCode();

						// Every column is checked with DALUtil.IsValueNull before its typed getter
						// runs, because getters such as GetInt64 and GetString cannot convert a
						// database null.
						if (DALUtil.IsValueNull(dr.GetValue(0)))
						{
							objInsViolCode.ViolCodeID = dr.GetInt64(0);
						}

						if (DALUtil.IsValueNull(dr.GetValue(1)))
						{
							objInsViolCode.JurisID = dr.GetInt32(1);
						}

						if (DALUtil.IsValueNull(dr.GetValue(2)))
						{
							objInsViolCode.ViolCode = dr.GetString(2);
						}

						if (DALUtil.IsValueNull(dr.GetValue(3)))
						{
							objInsViolCode.Descr = dr.GetString(3);
						}

						if (DALUtil.IsValueNull(dr.GetValue(4)))
						{
							// IsActive, IsDaily, AbateDays, IsHydrant, PageNo, LevelNo and
							// OrderSeqNo are read with GetInt16, so the provider must deliver
							// these columns as 16-bit integers or the getter throws.
							objInsViolCode.IsActive = dr.GetInt16(4);
						}

						if (DALUtil.IsValueNull(dr.GetValue(5)))
						{
							// The date columns go through Convert.ToDateTime on the raw value
							// rather than GetDateTime, so a provider that hands back text or
							// another convertible type is still accepted.
							objInsViolCode.InActiveDttm = Convert.ToDateTime(dr.GetValue(5));
						}

						if (DALUtil.IsValueNull(dr.GetValue(6)))
						{
							objInsViolCode.CreatedPFID = dr.GetInt64(6);
						}

						if (DALUtil.IsValueNull(dr.GetValue(7)))
						{
							objInsViolCode.CreatedDttm = Convert.ToDateTime(dr.GetValue(7));
						}

						if (DALUtil.IsValueNull(dr.GetValue(8)))
						{
							objInsViolCode.ModifiedPFID = dr.GetInt64(8);
						}

						if (DALUtil.IsValueNull(dr.GetValue(9)))
						{
							objInsViolCode.ModifiedDttm = Convert.ToDateTime(dr.GetValue(9));
						}

						if (DALUtil.IsValueNull(dr.GetValue(10)))
						{
							objInsViolCode.Custom1 = dr.GetString(10);
						}

						if (DALUtil.IsValueNull(dr.GetValue(11)))
						{
							// Both penalty amounts are read with GetDecimal, which keeps money
							// values exact instead of going through a floating-point type.
							objInsViolCode.PenaltyAmt = dr.GetDecimal(11);
						}

						if (DALUtil.IsValueNull(dr.GetValue(12)))
						{
							objInsViolCode.AddPenaltyAmt = dr.GetDecimal(12);
						}

						if (DALUtil.IsValueNull(dr.GetValue(13)))
						{
							objInsViolCode.IsDaily = dr.GetInt16(13);
						}

						if (DALUtil.IsValueNull(dr.GetValue(14)))
						{
							objInsViolCode.AbateDays = dr.GetInt16(14);
						}

						if (DALUtil.IsValueNull(dr.GetValue(15)))
						{
							objInsViolCode.IsHydrant = dr.GetInt16(15);
						}

						if (DALUtil.IsValueNull(dr.GetValue(16)))
						{
							objInsViolCode.SectionCode = dr.GetString(16);
						}

						if (DALUtil.IsValueNull(dr.GetValue(17)))
						{
							objInsViolCode.SectionDescr = dr.GetString(17);
						}

						if (DALUtil.IsValueNull(dr.GetValue(18)))
						{
							objInsViolCode.ActRequired = dr.GetString(18);
						}

						if (DALUtil.IsValueNull(dr.GetValue(19)))
						{
							objInsViolCode.NoticeTxt = dr.GetString(19);
						}

						if (DALUtil.IsValueNull(dr.GetValue(20)))
						{
							objInsViolCode.Priority = dr.GetString(20);
						}

						if (DALUtil.IsValueNull(dr.GetValue(21)))
						{
							objInsViolCode.Article = dr.GetString(21);
						}

						if (DALUtil.IsValueNull(dr.GetValue(22)))
						{
							objInsViolCode.Division = dr.GetString(22);
						}

						if (DALUtil.IsValueNull(dr.GetValue(23)))
						{
							objInsViolCode.PageNo = dr.GetInt16(23);
						}

                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                        {
                            objInsViolCode.Level = dr.GetInt16(24);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(25)))
                        {
                            objInsViolCode.ParentID = dr.GetInt64(25);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(26)))
                        {
                            objInsViolCode.SeqNo = dr.GetInt16(26);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(27)))
                        {
                            objInsViolCode.CodeValue = dr.GetString(27);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(28)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(28);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(29)))
                        {
                            objInsViolCode.Custom2 = dr.GetString(29);
                        }
                        // Column 30 (IVC.Custom3) is not read: Custom3 carries the Coded
                        // description of the Priority, which the violation screen shows as the
                        // severity.
                        if (DALUtil.IsValueNull(dr.GetValue(31)))
                        {
                            objInsViolCode.Custom3 = dr.GetString(31);
                        }
                    }
				}

				// The reader is closed here only when the DAL reports a global connection and the
				// reader is still open. In every other case it is left as GetCursor returned it.
				if(objDAL.UseGlobalConnection && !dr.IsClosed)
				{
					dr.Close();
				}
			}
			catch (ZENDATROException ex)
			{
				// Both catch blocks throw the exception again, so a query or conversion error
				// reaches the caller instead of producing a partly filled object.
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			// Returns null when no row has the given ID, and otherwise an object filled from the
			// first row.
			return objInsViolCode;
		}

		/// <summary>
		/// Check if a Violation code is exist
		/// </summary>
		/// <param name="ViolCode">Violation Code</param>
		/// <param name="JurisID">Jurisdiction Id</param>
		/// <param name="IsHydrant">Hydrant flag</param>
		/// <returns>True or False</returns>
		public bool IsViolCodeExist(string ViolCode, int JurisID, int IsHydrant)
		{
			// Checks whether a code already exists for one jurisdiction and hydrant flag, so the
			// same ViolCode can exist separately under a different JurisID or IsHydrant value.
			try
			{
				DALUtil objDal = new DALUtil();
				// For ViolCode "A'1", JurisID 3 and IsHydrant 0, the text becomes "WHERE ViolCode
				// = 'A''1' and JurisID = 3 and IsHydrant = 0". The match is exact, not a LIKE
				// pattern.
				string strQuery = "SELECT ViolCode, JurisID FROM InsViolCode WHERE ViolCode = '" + EscapeSql(ViolCode) + "' and JurisID = " + JurisID.ToString() + " and IsHydrant = " + IsHydrant.ToString();

				try
				{
					// The result depends only on whether GetUniq returns null. Duplicate matching
					// rows still give true, and none of the returned values are examined.
					if (objDal.GetUniq(strQuery) == null)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					// This DALUtil is closed in finally, so it is released both after a result and
					// after an exception, before the outer catch throws again.
					objDal.Close();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Get All Violation Code List
		/// </summary>
		/// <returns></returns>
		public InsViolCodeList GetViolCodeList()
		{
			// Lists every code in the table with no filter and no ORDER BY, so the row order is
			// whatever the database returns.
			DALUtil objDAL = new DALUtil();

			InsViolCodeList objInsViolCodeList = new InsViolCodeList();
			InsViolCode objInsViolCode = new InsViolCode();

			IDataReader dr = null;
			string strSQL = "";

			try
			{
				// Selects the same 31 InsViolCode columns in the same order as Select, without the
				// Coded join. Custom3 is therefore read from the table itself here, unlike in
				// Select.
				strSQL = "Select ViolCodeID, JurisID, ViolCode, Descr, IsActive, InActiveDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, PenaltyAmt, AddPenaltyAmt, IsDaily, AbateDays, IsHydrant, SectionCode, SectionDescr, ActRequired, NoticeTxt, Priority, Article, Division, PageNo,LevelNo,ParentID,OrderSeqNo,CodeValue,CodeDescr,Custom2,Custom3 from InsViolCode ";
				dr = objDAL.GetCursor(strSQL);

				if (dr != null)
				{
					// Reads until the cursor is exhausted. A table with no rows leaves the loop
					// body unrun and returns an empty list.
					while (dr.Read())
					{
						// A new object is created for each row before filling it. Reusing one
						// instance would add the same reference to the list over and over, and
						// every entry would show the last row.
						objInsViolCode = new InsViolCode();

						if (DALUtil.IsValueNull(dr.GetValue(0)))
						{
							objInsViolCode.ViolCodeID = dr.GetInt64(0);
						}

						if (DALUtil.IsValueNull(dr.GetValue(1)))
						{
							objInsViolCode.JurisID = dr.GetInt32(1);
						}

						if (DALUtil.IsValueNull(dr.GetValue(2)))
						{
							objInsViolCode.ViolCode = dr.GetString(2);
						}

						if (DALUtil.IsValueNull(dr.GetValue(3)))
						{
							objInsViolCode.Descr = dr.GetString(3);
						}

						if (DALUtil.IsValueNull(dr.GetValue(4)))
						{
							objInsViolCode.IsActive = dr.GetInt16(4);
						}

						if (DALUtil.IsValueNull(dr.GetValue(5)))
						{
							objInsViolCode.InActiveDttm = Convert.ToDateTime(dr.GetValue(5));
						}

						if (DALUtil.IsValueNull(dr.GetValue(6)))
						{
							objInsViolCode.CreatedPFID = dr.GetInt64(6);
						}

						if (DALUtil.IsValueNull(dr.GetValue(7)))
						{
							objInsViolCode.CreatedDttm = Convert.ToDateTime(dr.GetValue(7));
						}

						if (DALUtil.IsValueNull(dr.GetValue(8)))
						{
							objInsViolCode.ModifiedPFID = dr.GetInt64(8);
						}

						if (DALUtil.IsValueNull(dr.GetValue(9)))
						{
							objInsViolCode.ModifiedDttm = Convert.ToDateTime(dr.GetValue(9));
						}

						if (DALUtil.IsValueNull(dr.GetValue(10)))
						{
							objInsViolCode.Custom1 = dr.GetString(10);
						}

						if (DALUtil.IsValueNull(dr.GetValue(11)))
						{
							objInsViolCode.PenaltyAmt = dr.GetDecimal(11);
						}

						if (DALUtil.IsValueNull(dr.GetValue(12)))
						{
							objInsViolCode.AddPenaltyAmt = dr.GetDecimal(12);
						}

						if (DALUtil.IsValueNull(dr.GetValue(13)))
						{
							objInsViolCode.IsDaily = dr.GetInt16(13);
						}

						if (DALUtil.IsValueNull(dr.GetValue(14)))
						{
							objInsViolCode.AbateDays = dr.GetInt16(14);
						}

						if (DALUtil.IsValueNull(dr.GetValue(15)))
						{
							objInsViolCode.IsHydrant = dr.GetInt16(15);
						}

						if (DALUtil.IsValueNull(dr.GetValue(16)))
						{
							objInsViolCode.SectionCode = dr.GetString(16);
						}

						if (DALUtil.IsValueNull(dr.GetValue(17)))
						{
							objInsViolCode.SectionDescr = dr.GetString(17);
						}

						if (DALUtil.IsValueNull(dr.GetValue(18)))
						{
							objInsViolCode.ActRequired = dr.GetString(18);
						}

						if (DALUtil.IsValueNull(dr.GetValue(19)))
						{
							objInsViolCode.NoticeTxt = dr.GetString(19);
						}

						if (DALUtil.IsValueNull(dr.GetValue(20)))
						{
							objInsViolCode.Priority = dr.GetString(20);
						}

						if (DALUtil.IsValueNull(dr.GetValue(21)))
						{
							objInsViolCode.Article = dr.GetString(21);
						}

						if (DALUtil.IsValueNull(dr.GetValue(22)))
						{
							objInsViolCode.Division = dr.GetString(22);
						}

						if (DALUtil.IsValueNull(dr.GetValue(23)))
						{
							objInsViolCode.PageNo = dr.GetInt16(23);
						}
                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                        {
                            objInsViolCode.Level = dr.GetInt16(24);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(25)))
                        {
                            objInsViolCode.ParentID = dr.GetInt64(25);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(26)))
                        {
                            objInsViolCode.SeqNo = dr.GetInt16(26);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(27)))
                        {
                            objInsViolCode.CodeValue = dr.GetString(27);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(28)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(28);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(29)))
                        {
                            objInsViolCode.Custom2 = dr.GetString(29);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(30)))
                        {
                            objInsViolCode.Custom3 = dr.GetString(30);
                        }

						// Each row is added after all its columns are copied, so the list holds
						// fully populated objects in reader order.
						objInsViolCodeList.Add(objInsViolCode);
					}
				}

				if (objDAL.UseGlobalConnection && !dr.IsClosed)
				{
					dr.Close();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			// The list is created before the try, so the result is an empty list, not null, when
			// GetCursor returns null.
			return objInsViolCodeList;
		}

        /// <summary>
        /// Get InsViolCodeList (Child or parent list)
        /// </summary>
        /// <param name="ViolBookID">For which violation book list should be retrieved</param>
        /// <param name="ParentID">Get child list if parentcode id is provided o/w parent list</param>
        /// <returns>InsViolCodeList object.</returns>
        public InsViolCodeList GetViolationCodeList(long ViolBookID, long ParentID)
        {
            // Returns the codes of one book that sit directly under ParentID, ordered by
            // OrderSeqNo, and marks each with whether it has children of its own.
            DALUtil objDAL = new DALUtil();

            InsViolCodeList objInsViolCodeList = new InsViolCodeList();
            InsViolCode objInsViolCode = new InsViolCode();

            IDataReader dr = null;
            string strSQL = "";

            try
            {
                // The filter is plain equality on both IDs. For ViolBookID 7 and ParentID 0 the
                // tail reads "where violbookid = 7 and parentId = 0 order by orderseqno asc", so
                // which ParentID value selects top-level rows depends on what root rows store.
                strSQL = "Select ViolCodeID, JurisID, ViolCode, Descr, IsActive, InActiveDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, PenaltyAmt, AddPenaltyAmt, IsDaily, AbateDays, IsHydrant, SectionCode, SectionDescr, ActRequired, NoticeTxt, Priority, Article, Division, PageNo,LevelNo,ParentID,OrderSeqNo,CodeValue,CodeDescr,Custom2,Custom3 from InsViolCode "
                         + " where violbookid =  " + ViolBookID.ToString() + " and parentId = " + ParentID.ToString() + " order by orderseqno asc ";
              
                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    // Rows come back in ascending OrderSeqNo, and the list keeps that order, which
                    // is the order a caller would show the codes in.
                    while (dr.Read())
                    {
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.JurisID = dr.GetInt32(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.Descr = dr.GetString(3);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objInsViolCode.IsActive = dr.GetInt16(4);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objInsViolCode.InActiveDttm = Convert.ToDateTime(dr.GetValue(5));
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            objInsViolCode.CreatedPFID = dr.GetInt64(6);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                        {
                            objInsViolCode.CreatedDttm = Convert.ToDateTime(dr.GetValue(7));
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                        {
                            objInsViolCode.ModifiedPFID = dr.GetInt64(8);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                        {
                            objInsViolCode.ModifiedDttm = Convert.ToDateTime(dr.GetValue(9));
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                        {
                            objInsViolCode.Custom1 = dr.GetString(10);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                        {
                            objInsViolCode.PenaltyAmt = dr.GetDecimal(11);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                        {
                            objInsViolCode.AddPenaltyAmt = dr.GetDecimal(12);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                        {
                            objInsViolCode.IsDaily = dr.GetInt16(13);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                        {
                            objInsViolCode.AbateDays = dr.GetInt16(14);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                        {
                            objInsViolCode.IsHydrant = dr.GetInt16(15);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                        {
                            objInsViolCode.SectionCode = dr.GetString(16);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                        {
                            objInsViolCode.SectionDescr = dr.GetString(17);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                        {
                            objInsViolCode.ActRequired = dr.GetString(18);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(19)))
                        {
                            objInsViolCode.NoticeTxt = dr.GetString(19);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(20)))
                        {
                            objInsViolCode.Priority = dr.GetString(20);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(21)))
                        {
                            objInsViolCode.Article = dr.GetString(21);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(22)))
                        {
                            objInsViolCode.Division = dr.GetString(22);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(23)))
                        {
                            objInsViolCode.PageNo = dr.GetInt16(23);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(24)))
                        {
                            objInsViolCode.Level = dr.GetInt16(24);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(25)))
                        {
                            objInsViolCode.ParentID = dr.GetInt64(25);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(26)))
                        {
                            objInsViolCode.SeqNo = dr.GetInt16(26);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(27)))
                        {
                            objInsViolCode.CodeValue = dr.GetString(27);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(28)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(28);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(29)))
                        {
                            objInsViolCode.Custom2 = dr.GetString(29);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(30)))
                        {
                            objInsViolCode.Custom3 = dr.GetString(30);
                        }

                        // Runs one extra count query per row through the same DALUtil while this
                        // reader is still open. A list of 20 codes therefore makes 21 queries. A
                        // failure inside the child check shows up as false, not as an exception.
                        objInsViolCode.IsChildAvailable = IsChildAvailable(ref objDAL, objInsViolCode.ViolCodeID, ViolBookID);

                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                // The same close rule as in the other readers applies: the reader is closed only
                // under a global connection and only if it is still open.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns an empty list when nothing matches or when GetCursor returns null.
            return objInsViolCodeList;
        }

        /// <summary>
        /// Check If a Parent has a Child
        /// </summary>
        /// <param name="objDAL">DAL</param>
        /// <param name="ViolCodeID">Parent ID</param>
        /// <param name="ViolBookID">Violation Book</param>
        /// <returns></returns>
        public bool IsChildAvailable(ref DALUtil objDAL, long ViolCodeID, long ViolBookID)
        {
            // These locals are never filled. The method's result rests only on the count read
            // below.
            InsViolCodeList objInsViolCodeList = new InsViolCodeList();
            InsViolCode objInsViolCode = new InsViolCode();

            IDataReader dr = null;
            
            string strSQL = "";
            int strCount = 0;
            bool haveChild=false;
            try
            {
                // Counts the rows in the same book whose parentId equals the given ViolCodeID. The
                // ORDER BY has no effect on a single count row.
                strSQL = "Select count(violcodeID) from InsViolCode  " + 
                        " where parentId = " + ViolCodeID.ToString() + " and violbookid =  " + ViolBookID.ToString() +  " order by orderseqno asc  ";

                dr = objDAL.GetCursor(strSQL);
                // An aggregate count returns exactly one row. The check still guards against a
                // null reader or an empty result, which both leave strCount at 0.
                if (dr != null && dr.Read() )
                {
                    if (DALUtil.IsValueNull(dr.GetValue(0)))
                    {
                        // The count is read with GetInt32, so the provider must return it in a
                        // form that GetInt32 accepts. Otherwise an exception is raised, and the
                        // catch below turns it into false.
                        strCount = dr.GetInt32(0);
                    }
                }
               
                // Any count above zero means at least one child, so a parent with 3 children gives
                // true and a leaf gives false.
                if (strCount > 0)
                {
                    haveChild = true;
                }
            }
            catch (Exception Ex)
            {
            }

            return haveChild;
        }
        /// <summary>
        /// Retrieves the violation codes of a violation book.
        /// </summary>
        /// <param name="ViolBookID">Violation Book ID</param>
        /// <returns>InsViolCodeList object.</returns>
        public InsViolCodeList GetViolCodeList(long ViolBookID)
        {
            // Lists only four columns for every code in one book, which is enough for a picker:
            // ID, code, description and code description.
            DALUtil objDAL = new DALUtil();

            InsViolCodeList objInsViolCodeList = new InsViolCodeList();
            InsViolCode objInsViolCode = new InsViolCode();

            IDataReader dr = null;
            string strSQL = "";

            try
            {
                // The numeric ID is written inside quotes, for example ViolBookID='7', so the
                // match relies on the database comparing the quoted text with the stored value.
                strSQL = "select ViolCodeID, ViolCode ,Descr,CodeDescr from InsViolCode  where ViolBookID='" + ViolBookID.ToString() + "' ";
                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // Only ViolCodeID, ViolCode, Descr and CodeDescription are set on each
                        // object. Every other property keeps its default, so these objects are not
                        // suitable for Update.
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.Descr = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(3);
                        }

                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns an empty list, not null, when there are no rows or GetCursor returns null.
            return objInsViolCodeList;
            
        }

        /// <summary>
        /// To search Violation from the sqlite database
        /// </summary>
        /// <param name="ViolationCode">Violation Code</param>
        /// <param name="ViolationDesc">Violation Desc</param>
        /// <returns>list of violation</returns>
        public InsViolCodeList GetViolCodeListSearch(string ViolationCode, string ViolationDesc)
        {
            // Searches all codes, in every book, by substring on the code and/or on the two
            // description columns. If both filters are empty, it returns every row.
            DALUtil objDAL = new DALUtil();

            var objCodedList = new CodedList();
            InsViolCode objInsViolCode = new InsViolCode();
            IDataReader dr = null;
            InsViolCodeList objInsViolCodeList = new InsViolCodeList();
            string strSQL = "";
            
            try
            {
                strSQL = "select ViolCodeID, ViolCode ,Descr,CodeDescr from InsViolCode ";
                // Tracks whether a condition has been written yet, so the first condition follows
                // "where" directly and any later one is prefixed with "And".
                var BIsFirstCondition = true;
                /* Filter condition starts*/
                if ((!string.IsNullOrEmpty(ViolationCode) && ViolationCode != "") || (!string.IsNullOrEmpty(ViolationDesc) && ViolationDesc != ""))
                {
                    strSQL = strSQL + " where ";
                    // The code filter is always the first condition written when it is given, so
                    // in practice it takes the branch without "And".
                    if (!string.IsNullOrEmpty(ViolationCode) && ViolationCode != "")
                    {
                        if (BIsFirstCondition)
                        {
                            strSQL = strSQL + " ViolCode Like '%" + EscapeSql(ViolationCode) + "%'";
                            BIsFirstCondition = false;
                        }
                        else
                        {
                            strSQL = strSQL + " And ViolCode Like '%" + EscapeSql(ViolationCode) + "%'";
                        }
                    }
                    // When only a description is given, the OR pair stands alone after "where" and
                    // needs no parentheses. When a code was given as well, the pair is wrapped in
                    // parentheses so the AND binds to the whole OR. For code "12" and description
                    // "exit" the result is "ViolCode Like '%12%' And (Descr Like '%exit%' or
                    // CodeDescr Like '%exit%')".
                    if (!string.IsNullOrEmpty(ViolationDesc) && ViolationDesc != "")
                    {
                        if (BIsFirstCondition)
                        {
                            strSQL = strSQL + " Descr Like '%" + EscapeSql(ViolationDesc) + "%' or CodeDescr Like '%" + EscapeSql(ViolationDesc) + "%' ";
                            BIsFirstCondition = false;
                        }
                        else
                        {
                            strSQL = strSQL + " And (Descr Like '%" + EscapeSql(ViolationDesc) + "%' or CodeDescr Like '%" + EscapeSql(ViolationDesc) + "%') ";
                        }
                    }
                }
                /* Filter condition ends*/
                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // The Coded object and the CodedList above are created but never filled or
                        // returned. Only the InsViolCode fields below reach the result.
                        var objCoded = new Coded();
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.Descr = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(3);
                        }

                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns an empty list when no row matches, because the list is created before the
            // query runs.
            return objInsViolCodeList;
       
        }

        /// <summary>
        /// Returns one page of at most 25 codes from a book, ordered by ViolCodeID, with the Coded
        /// join supplying the priority value and its description. Index is a row offset, not a page
        /// number: Index 50 returns the 51st to 75th rows.
        /// </summary>
        public InsViolCodeList GetFilterInsCodeBook(long ViolBookID, int Index)
        {
            
            DALUtil objDAL = new DALUtil();

            InsViolCode objInsViolCode = null;

            IDataReader dr = null;

            InsViolCodeList objInsViolCodeList = null;

            // The StringBuilder and the row object are nulled in finally. This affects only these
            // locals and does not change what is returned.
            System.Text.StringBuilder Sb = null;

            try
            {
                Sb = new System.Text.StringBuilder("Select ViolCodeID, ViolCode ,Descr,CodeDescr,C.Codevalue, Description, ParentID " +
                    " from InsViolCode IVC Left Outer Join Coded C On");
                // Ordering by the unique ViolCodeID keeps pages stable across calls, so
                // consecutive offsets 0, 25, 50 neither skip nor repeat rows while the table is
                // unchanged. The page size of 25 is fixed here and in the search overload below.
                Sb.Append(" trim(IVC.Priority)=trim(C.CodeValue) and C.CodeID=2664 where ViolBookID='" + ViolBookID.ToString() + "' order by ViolCodeID asc LIMIT 25 OFFSET " + Index);

                dr = objDAL.GetCursor(Sb.ToString());

                if (dr != null)
                {
                    // The list is created only after GetCursor returns a reader, so a null reader
                    // makes this method return null rather than an empty list.
                    objInsViolCodeList = new InsViolCodeList();
                    while (dr.Read())
                    {
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.Descr = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(3);
                        }
                        // Priority is taken from the joined Coded row, not from IVC.Priority, so
                        // codes without a Coded match come back with no Priority.
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objInsViolCode.Priority = dr.GetString(4); //CodeValue in Coded table
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objInsViolCode.Custom1 = dr.GetString(5); //Description in Coded Table
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            // ParentID is read here so that a caller paging through a book can
                            // tell child codes from top-level ones.
                            objInsViolCode.ParentID = dr.GetInt64(6);
                        }

                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Sb = null;
                objInsViolCode = null;
            }
            return objInsViolCodeList;
            
        }
        /// <summary>
        /// Searches one book for codes whose ViolCode or CodeDescr contains SearchText and returns
        /// at most 25 matches, with no ORDER BY and no offset. Unlike the paged overload, it does
        /// not return ParentID.
        /// </summary>
        public InsViolCodeList GetFilterInsCodeBook(long ViolBookID, String SearchText)
        {

            DALUtil objDAL = new DALUtil();

            InsViolCode objInsViolCode = null;

            IDataReader dr = null;

            InsViolCodeList objInsViolCodeList = null;

            System.Text.StringBuilder Sb = null;

            try
            {
                Sb = new System.Text.StringBuilder("Select ViolCodeID, ViolCode ,Descr,CodeDescr,C.Codevalue, Description from InsViolCode IVC Left Outer Join Coded C On");
                Sb.Append(" trim(IVC.Priority)=trim(C.CodeValue) and C.CodeID=2664 where ViolBookID='" + ViolBookID.ToString() + "'");
                // A null or empty SearchText gives '%%', which matches every non-null ViolCode.
                // The result is then simply the first 25 rows of the book, plus any whose code
                // description is non-null.
                Sb.Append("and (ViolCode Like '%" + EscapeSql(SearchText) + "%' or CodeDescr Like '%" + EscapeSql(SearchText) + "%' ) LIMIT 25");

                dr = objDAL.GetCursor(Sb.ToString());

                if (dr != null)
                {
                    // As in the paged overload, a null reader leaves the list null, so callers
                    // have to handle a null return.
                    objInsViolCodeList = new InsViolCodeList();
                    while (dr.Read())
                    {
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.Descr = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objInsViolCode.Priority = dr.GetString(4); //CodeValue in Coded table
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objInsViolCode.Custom1 = dr.GetString(5); //Description in Coded Table
                        }
                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Sb = null;
                objInsViolCode = null;
            }
            // Returns null when GetCursor returns null, and otherwise a list of up to 25 codes.
            return objInsViolCodeList;

        }
        /// <summary>
        /// Fetch max number of inspection code book list
        /// </summary>
        /// <param name="ViolBookID"></param>
        /// <returns></returns>
        public int GetMaxIndexInsCodeBook(long ViolBookID)
        {

            // Returns the number of distinct codes in a book, which a pager can use to bound Index
            // for GetFilterInsCodeBook.
            DALUtil objDAL = new DALUtil();
            int MaxIndex=0;

            IDataReader dr = null;

            System.Text.StringBuilder Sb = null;

            try
            {
                // For a book with 60 codes the count is 60. Offsets 0, 25 and 50 then cover it,
                // and the last page holds 10 rows. A book with no codes gives 0.
                Sb = new System.Text.StringBuilder("select count( distinct ViolCodeID) from InsViolCode  where ViolBookID='" + ViolBookID.ToString() + "'");
                dr = objDAL.GetCursor(Sb.ToString());

                if (dr != null && dr.Read())
                {
                    // This object is created and never used. The result comes only from column 0.
                    InsViolCode objInsViolCode = new InsViolCode();

                    // A count comes back as one non-null row. MaxIndex stays 0 if the reader is
                    // null, has no row, or the guard skips the value.
                    if (DALUtil.IsValueNull(dr.GetValue(0)))
                    {
                        MaxIndex = dr.GetInt32(0);
                    }                  
                    
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Sb = null;
               
            }
            // Returns the count as read, or 0 when no count was read. An exception from GetInt32
            // is thrown to the caller, not mapped to 0.
            return MaxIndex;

        }
        /// <summary>
        /// Get the list of violation based on search keyword(Code and Description)
        /// </summary>
        /// <param name="ViolBookID">Violation Book ID</param>
        /// <param name="SearchTxt">Search Keyword</param>
        /// <returns>List of Violation</returns>
        public InsViolCodeList GetViolCodeListByGivenTxt(long ViolBookID, string SearchTxt)
        {
            // Searches one book by substring on ViolCode or CodeDescr, with no row limit, and also
            // returns NoticeTxt, CodeValue, LevelNo and ParentID, so the hierarchy position of
            // each hit is known.
            DALUtil objDAL = new DALUtil();

            InsViolCodeList objInsViolCodeList = null;
            InsViolCode objInsViolCode = null;
            IDataReader dr = null;
            string strSQL = null;

            try
            {
                // The OR pair is in parentheses, so the book filter applies to both alternatives.
                // For "fire" in book 7 the clause is "(ViolCode Like '%fire%' Or CodeDescr Like
                // '%fire%') And ViolBookID = 7".
                strSQL = "select ViolCodeID, ViolCode ,Descr,CodeDescr,NoticeTxt , CodeValue , LevelNo,ParentID from InsViolCode " +
                     "  where (ViolCode Like '%" + EscapeSql(SearchTxt) + "%' Or CodeDescr Like '%" + EscapeSql(SearchTxt) + "%') And ViolBookID = " + ViolBookID.ToString();

                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    // The list exists only when GetCursor returns a reader. Otherwise the method
                    // returns null.
                    objInsViolCodeList = new InsViolCodeList();
                    while (dr.Read())
                    {
                        objInsViolCode = new InsViolCode();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objInsViolCode.ViolCodeID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objInsViolCode.ViolCode = dr.GetString(1);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objInsViolCode.Descr = dr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objInsViolCode.CodeDescription = dr.GetString(3);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objInsViolCode.NoticeTxt = dr.GetString(4);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objInsViolCode.CodeValue = dr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            // LevelNo is read with GetInt16 and stored in Level, the same mapping
                            // the full readers use.
                            objInsViolCode.Level = dr.GetInt16(6);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                        {
                            objInsViolCode.ParentID = dr.GetInt64(7);
                        }
                        objInsViolCodeList.Add(objInsViolCode);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns null when GetCursor gave no reader, and otherwise a list that may be empty.
            return objInsViolCodeList;
        }
        /// <summary>
        /// get the Violation based on violation id
        /// </summary>
        /// <param name="ViolCodeID">Violcode ID</param>
        /// <returns>Violation object</returns>
        public InsViolCode GetViolCodeListByGivenTxt(long ViolCodeID)
        {
            // Despite the overload's name, this looks up one code by its ViolCodeID and returns
            // the same eight columns as the search overload.
            DALUtil objDAL = new DALUtil();

            InsViolCode objInsViolCode = null;
            IDataReader dr = null;
            string strSQL = null;

            try
            {
                // The key is quoted, for example ViolCodeID='42', so the match relies on the
                // database comparing the quoted text with the stored number.
                strSQL = "select ViolCodeID, ViolCode ,Descr,CodeDescr,NoticeTxt , CodeValue,LevelNo,ParentID from InsViolCode " +
                     "  where ViolCodeID='" + ViolCodeID.ToString() + "' ";

                dr = objDAL.GetCursor(strSQL);

                // Only the first row is used. With no match, the reader's Read returns false and
                // the method returns null.
                if (dr != null && dr.Read() )
                {
                    objInsViolCode = new InsViolCode();

                    if (DALUtil.IsValueNull(dr.GetValue(0)))
                    {
                        objInsViolCode.ViolCodeID = dr.GetInt64(0);
                    }

                    if (DALUtil.IsValueNull(dr.GetValue(1)))
                    {
                        objInsViolCode.ViolCode = dr.GetString(1);
                    }

                    if (DALUtil.IsValueNull(dr.GetValue(2)))
                    {
                        objInsViolCode.Descr = dr.GetString(2);
                    }

                    if (DALUtil.IsValueNull(dr.GetValue(3)))
                    {
                        objInsViolCode.CodeDescription = dr.GetString(3);
                    }

                    if (DALUtil.IsValueNull(dr.GetValue(4)))
                    {
                        objInsViolCode.NoticeTxt = dr.GetString(4);
                    }

                    if (DALUtil.IsValueNull(dr.GetValue(5)))
                    {
                        objInsViolCode.CodeValue = dr.GetString(5);
                    }
                    if (DALUtil.IsValueNull(dr.GetValue(6)))
                    {
                        objInsViolCode.Level = dr.GetInt16(6);
                    }
                    if (DALUtil.IsValueNull(dr.GetValue(7)))
                    {
                        objInsViolCode.ParentID = dr.GetInt64(7);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns null when the ID is not found, and otherwise an object with only the eight
            // selected properties filled.
            return objInsViolCode;
        }
	}
}
