/*
 * Reads and writes rows of the InsLockbox table and maps them to and from InsLockbox objects
 * through the DALUtil layer. Insert, DeviceInsert, DeviceUpdate, Update, Delete and DeleteAll take
 * the caller's DALUtil by reference. The readers and sequence lookups create their own DALUtil and
 * close the reader only when UseGlobalConnection is set. A short Is2018 flag equal to exactly 1
 * adds Manufacturer, IsAlarmed, InstalledDttm, SerialNbr and LockBoxType to inserts and updates,
 * while Select and the ...16 readers leave those columns out. Some statements use parameter and
 * where lists, others are SQL text with the IDs concatenated in, and every method rethrows what it
 * catches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Globalization;
using ZENDATRO.Phoenix.Object.Inspection;

using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no state of its own, so one instance can serve any number of calls; all work goes
    /// through the DALUtil passed in or created per call.
    /// </summary>
    public class InsLockboxDB
	{
		/// <summary>
		/// Business logic for 	InsLockboxDB
		/// </summary>
		public InsLockboxDB()
		{
		
		}

		/// <summary>
		/// Adds one InsLockbox row built from objInsLockbox through the caller's objDAL. The two
		/// timestamps come from the local clock at call time, not from the object, so any
		/// CreatedDttm or ModifiedDttm set on it is ignored.
		/// </summary>
		public void Insert(ref DALUtil objDAL, InsLockbox objInsLockbox,short Is2018)
		{
			DALParamList objParams=null;
			try
			{
				objParams=new DALParamList();
				// Each optional property is passed with its IsNull flag, which tells the DAL
				// whether to store NULL instead of the value.
				objParams.Add("InsLockboxID",objInsLockbox.InsLockboxID,objInsLockbox.InsLockboxIDIsNull);
				objParams.Add("RegID",objInsLockbox.RegID,objInsLockbox.RegIDIsNull);
				objParams.Add("JurisID",objInsLockbox.JurisID,objInsLockbox.JurisIDIsNull);
				objParams.Add("SeqNo",objInsLockbox.SeqNo,objInsLockbox.SeqNoIsNull);
				objParams.Add("LockBox",objInsLockbox.LockBox,objInsLockbox.LockBoxIsNull);
				// The PFID fields carry no null flag and are always sent as values.
				objParams.Add("CreatedPFID",objInsLockbox.CreatedPFID);
				// CreatedDttm and ModifiedDttm come from two separate DateTime.Now reads, so they
				// can differ by a few ticks.
				objParams.Add("CreatedDttm",DateTime.Now,DALDBType.DateTime, 0);
				objParams.Add("ModifiedPFID",objInsLockbox.ModifiedPFID);
				objParams.Add("ModifiedDttm",DateTime.Now,DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsLockbox.Custom1, objInsLockbox.Custom1IsNull);
                objParams.Add("Custom2", objInsLockbox.Custom2, objInsLockbox.Custom2IsNull);
                // Only a value of exactly 1 adds the five extra columns; with 0 or any other value
                // they are not named in the insert at all.
                if (Is2018 == 1)
                {
                    objParams.Add("Manufacturer", objInsLockbox.Manufacturer, objInsLockbox.ManufacturerIsNull);
                    objParams.Add("IsAlarmed", objInsLockbox.IsAlarmed, objInsLockbox.IsAlarmedIsNull);
                    // InstalledDttm is the one optional field that also passes an explicit
                    // DateTime type with its null flag.
                    objParams.Add("InstalledDttm", objInsLockbox.InstalledDttm, objInsLockbox.InstalledDttmIsNull, DALDBType.DateTime);
                    objParams.Add("SerialNbr", objInsLockbox.SerialNbr, objInsLockbox.SerialNbrIsNull);
                    objParams.Add("LockBoxType", objInsLockbox.LockBoxType, objInsLockbox.LockBoxTypeIsNull);
                }
                // DeviceDB is written in both branches, taken from IsDeviceDB.
                objParams.Add("DeviceDB", objInsLockbox.IsDeviceDB, objInsLockbox.IsDeviceDBIsNull);
				objDAL.Insert("InsLockbox",objParams);
			}
			catch (Belrinia.Global.Device.ZENDATROException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objParams=null;
			}
		}

        /// <summary>
        /// Builds the same parameter list as Insert, column for column including the Is2018 branch,
        /// and inserts into the same table, so a column added to one needs adding to the other to
        /// keep the two paths storing the same data.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsLockbox objInsLockbox, short Is2018)
        {
            DALParamList objParams = null;
            try
            {
                objParams = new DALParamList();
                objParams.Add("InsLockboxID", objInsLockbox.InsLockboxID, objInsLockbox.InsLockboxIDIsNull);
                objParams.Add("RegID", objInsLockbox.RegID, objInsLockbox.RegIDIsNull);
                objParams.Add("JurisID", objInsLockbox.JurisID, objInsLockbox.JurisIDIsNull);
                objParams.Add("SeqNo", objInsLockbox.SeqNo, objInsLockbox.SeqNoIsNull);
                objParams.Add("LockBox", objInsLockbox.LockBox, objInsLockbox.LockBoxIsNull);
                objParams.Add("CreatedPFID", objInsLockbox.CreatedPFID);
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsLockbox.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsLockbox.Custom1, objInsLockbox.Custom1IsNull);
                objParams.Add("Custom2", objInsLockbox.Custom2, objInsLockbox.Custom2IsNull);
                if (Is2018 == 1)
                {
                    objParams.Add("Manufacturer", objInsLockbox.Manufacturer, objInsLockbox.ManufacturerIsNull);
                    objParams.Add("IsAlarmed", objInsLockbox.IsAlarmed, objInsLockbox.IsAlarmedIsNull);
                    objParams.Add("InstalledDttm", objInsLockbox.InstalledDttm, objInsLockbox.InstalledDttmIsNull, DALDBType.DateTime);
                    objParams.Add("SerialNbr", objInsLockbox.SerialNbr, objInsLockbox.SerialNbrIsNull);
                    objParams.Add("LockBoxType", objInsLockbox.LockBoxType, objInsLockbox.LockBoxTypeIsNull);
                }
                objParams.Add("DeviceDB", objInsLockbox.IsDeviceDB, objInsLockbox.IsDeviceDBIsNull);
                objDAL.Insert("InsLockbox", objParams);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objParams = null;
            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. Null stays null, and string concatenation then turns it into an empty
        /// literal '' rather than SQL NULL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Updates the row by building an inline SQL string instead of using parameters. Text
        /// fields go through EscapeSql. Numbers are put in with ToString(), so their text follows
        /// the current culture. InstalledDttm goes in as invariant text in the form the
        /// parameterised insert stores (yyyy-MM-dd HH:mm:ss), or NULL when unset. ModifiedPFID
        /// and ModifiedDttm are not touched here.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsLockbox objInsLockbox, short Is2018)
        {
            string sSQLQuery = null;
            try
            {
                // With Is2018 equal to 1 the statement also sets Manufacturer, LockBoxType,
                // SerialNbr, InstalledDttm and IsAlarmed; with any other value only LockBox and
                // DeviceDB change.
                if (Is2018 == 1)
                {
                    // The FFFFFFF part prints up to seven fraction digits and drops trailing
                    // zeros, so a time of 08:30:00.2500000 is written as 08:30:00.25.
                    // InstalledDttm is the only field that can be written as SQL NULL here; a null
                    // text field becomes ''.
                    sSQLQuery = "Update InsLockbox set LockBox ='" + EscapeSql(objInsLockbox.LockBox)
                             + "' , DeviceDB = '" + objInsLockbox.IsDeviceDB.ToString()
                             + "' , Manufacturer = '" + EscapeSql(objInsLockbox.Manufacturer)
                             + "' , LockBoxType= '" + EscapeSql(objInsLockbox.LockBoxType)
                             + "' , SerialNbr  = '" + EscapeSql(objInsLockbox.SerialNbr)
                             + "' , InstalledDttm = " + (objInsLockbox.InstalledDttmIsNull ? "NULL" : "'" + objInsLockbox.InstalledDttm.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'")
            + " , IsAlarmed= '" + objInsLockbox.IsAlarmed.ToString()
                             + "' where InsLockboxID = '" + objInsLockbox.InsLockboxID.ToString() + "' ";
                }
                else
                {
                    // The Is2018 columns are not in this statement, so their stored values stay as
                    // they are.
                    sSQLQuery = "Update InsLockbox set LockBox ='" + EscapeSql(objInsLockbox.LockBox)
                            + "' , DeviceDB = '" + objInsLockbox.IsDeviceDB.ToString()
                            + "' where InsLockboxID = '" + objInsLockbox.InsLockboxID.ToString() + "' ";
                }
                // The statement runs on the caller's objDAL, not on a new DALUtil as the read
                // methods do.
                objDAL.Execute(sSQLQuery);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the next SeqNo for a registration across all of its jurisdictions, with 1 as the
        /// fallback when nothing is read.
        /// </summary>
        public int GetSquenceNo(Int64 RegID)
        {
            DALUtil DALUtil = new DALUtil();
            // retValue stays 1 unless a row is read and DALUtil.IsValueNull returns true for its
            // value.
            int retValue = 1;
            IDataReader objReader = null;
            StringBuilder objStr = null;
            try
            {
                objStr = new StringBuilder();
                // The database computes Max(SeqNo)+1 over every row of the RegID whatever its
                // JurisID, which is NULL when there are none; SeqNo 1, 2 and 4 give 5. GetSeqNo
                // differs by filtering on JurisID and returning the maximum itself.
                objStr.Append("SELECT	Max(SeqNo)+1 FROM InsLockBox WHERE RegID =" + RegID.ToString());
                objReader = DALUtil.GetCursor(objStr.ToString());
                if ((objReader != null) && (objReader.Read()))
                {
                    InsUtility objInsUtil = new InsUtility();
                    if (DALUtil.IsValueNull(objReader.GetValue(0)))
                    {
                        retValue = Convert.ToInt32(objReader.GetValue(0));
                    }
                }
                // The reader is closed only when UseGlobalConnection is set; otherwise this method
                // leaves it open. The read methods below follow the same rule.
                if (DALUtil.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                return retValue;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objStr = null;
            }

        }
		/// <summary>
		/// Rewrites the row whose InsLockboxID matches objInsLockbox.InsLockboxID. CreatedPFID and
		/// CreatedDttm are not in the parameter list, so this call does not set them, and
		/// ModifiedDttm gets the local clock at call time.
		/// </summary>
		public void Update(ref DALUtil objDAL, InsLockbox objInsLockbox,short Is2018)
		{	
			DALParamList objParams=null;
			DALWhereList objWhere=null;
			
			try
			{
				objParams=new DALParamList();
				objWhere=new DALWhereList();
				objParams.Add("InsLockboxID", objInsLockbox.InsLockboxID,objInsLockbox.InsLockboxIDIsNull);
				objParams.Add("RegID",objInsLockbox.RegID,objInsLockbox.RegIDIsNull);
				objParams.Add("JurisID",objInsLockbox.JurisID,objInsLockbox.JurisIDIsNull);
				objParams.Add("SeqNo",objInsLockbox.SeqNo,objInsLockbox.SeqNoIsNull);
				objParams.Add("LockBox",objInsLockbox.LockBox,objInsLockbox.LockBoxIsNull);
				objParams.Add("ModifiedPFID",objInsLockbox.ModifiedPFID);
				objParams.Add("ModifiedDttm",DateTime.Now,DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsLockbox.Custom1, objInsLockbox.Custom1IsNull);
                objParams.Add("Custom2", objInsLockbox.Custom2, objInsLockbox.Custom2IsNull);
                // As in Insert, only Is2018 equal to 1 puts the five extra columns in the
                // parameter list.
                if (Is2018 == 1)
                {
                    objParams.Add("Manufacturer", objInsLockbox.Manufacturer, objInsLockbox.ManufacturerIsNull);
                    objParams.Add("IsAlarmed", objInsLockbox.IsAlarmed, objInsLockbox.IsAlarmedIsNull);
                    objParams.Add("InstalledDttm", objInsLockbox.InstalledDttm, objInsLockbox.InstalledDttmIsNull, DALDBType.DateTime);
                    objParams.Add("SerialNbr", objInsLockbox.SerialNbr, objInsLockbox.SerialNbrIsNull);
                    objParams.Add("LockBoxType", objInsLockbox.LockBoxType, objInsLockbox.LockBoxTypeIsNull);
                }
                objParams.Add("DeviceDB", objInsLockbox.IsDeviceDB, objInsLockbox.IsDeviceDBIsNull);
				// The where clause uses the same InsLockboxID that is also passed as a set value,
				// so the key is written back with itself.
				objWhere.Add("InsLockboxID",Operator.EQ,objInsLockbox.InsLockboxID);
				objDAL.Update("InsLockbox",objParams,objWhere);
			}
			
			catch (Belrinia.Global.Device.ZENDATROException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objParams=null;
				objWhere=null;
			}
		}




        /// <summary>
        /// Removes the single row with the given InsLockboxID through the caller's objDAL.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 InsLockboxID)
		{
			DALWhereList objWhere=null;
			
			try
			{
				objWhere=new DALWhereList();
				objWhere.Add("InsLockboxID",Operator.EQ,InsLockboxID);
				objDAL.Delete("InsLockbox",objWhere);
			}
			catch (Belrinia.Global.Device.ZENDATROException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objWhere=null;
			}
		}


		/// <summary>
		/// The statement has no where clause, so every InsLockbox row goes, for all registrations
		/// and jurisdictions.
		/// </summary>
		public void DeleteAll(ref DALUtil objDAL)
		{
	    
			try
			{
				objDAL.Delete("Delete from InsLockbox");
			}
			catch (Belrinia.Global.Device.ZENDATROException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Loads one lockbox by InsLockboxID with its own DALUtil and returns null when the reader
		/// is null or no row matches. Only the eleven base columns are read, so IsDeviceDB, the
		/// Is2018 fields and the two descriptions keep the defaults of a new InsLockbox.
		/// </summary>
		public InsLockbox Select(Int64 InsLockboxID)
		{
			DALUtil DALUtil=new DALUtil();			
			DALWhereList objWhere=new DALWhereList();
            StringBuilder strCols = new StringBuilder("InsLockboxID, RegID, JurisID, SeqNo, LockBox, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2");
			IDataReader oReader=null;
			InsLockbox objInsLockbox = null;
		
			try
			{
				objWhere.Add("InsLockboxID",Operator.EQ,InsLockboxID);
				oReader=DALUtil.GetCursor("InsLockbox",strCols.ToString(),objWhere);
				if (oReader != null)
				{
					if (oReader.Read())
					{
						objInsLockbox = new InsLockbox();
                        // Unlike the list readers, this method checks IsDBNull and uses typed
                        // getters, which need the stored types to match: InsLockboxID, RegID and
                        // the PFIDs as 64-bit, JurisID as 32-bit and SeqNo as 16-bit integers.
                        if (!(oReader.IsDBNull(0))) 
						{
							objInsLockbox.InsLockboxID =  oReader.GetInt64(0);
						}
                        if (!(oReader.IsDBNull(1)))
						{
                            objInsLockbox.RegID = oReader.GetInt64(1);
						}
					    if (!(oReader.IsDBNull(2)))
						{
					        objInsLockbox.JurisID = oReader.GetInt32(2);
						}
					    if (!(oReader.IsDBNull(3)))
						{
					        objInsLockbox.SeqNo = oReader.GetInt16(3);
						}
					    if (!(oReader.IsDBNull(4)))
						{
					        objInsLockbox.LockBox = oReader.GetString(4);
						}
					    if (!(oReader.IsDBNull(5)))
						{
					        objInsLockbox.CreatedPFID = oReader.GetInt64(5);
						}
					    if (!(oReader.IsDBNull(6)))
						{
					        objInsLockbox.CreatedDttm = oReader.GetDateTime(6);
						}
					    if (!(oReader.IsDBNull(7)))
						{
					        objInsLockbox.ModifiedPFID = oReader.GetInt64(7);
						}
					    if (!(oReader.IsDBNull(8)))
						{
					        objInsLockbox.ModifiedDttm = oReader.GetDateTime(8);
						}
					    if (!(oReader.IsDBNull(9)))
						{
					        objInsLockbox.Custom1 = oReader.GetString(9);
						}
					    if (!(oReader.IsDBNull(10)))
						{
					        objInsLockbox.Custom2 = oReader.GetString(10);
						}
						
					}
                    if (DALUtil.UseGlobalConnection)
					{
						if(!oReader.IsClosed)
						{
							oReader.Close();
						}
					}
                    // objInsLockbox is still null here when Read found no row.
                    return objInsLockbox;
				}

				return null;
			}
			catch (Belrinia.Global.Device.ZENDATROException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
           

        /// <summary>
        /// Lists the lockboxes of one registration in one jurisdiction, ordered by SeqNo, with the
        /// Is2018 fields and descriptions for Manufacturer and LockBoxType looked up in Coded.
        /// </summary>
        public InsLockboxList SelectAllLockboxByList(Int64 RegID,  int JurisID)
        {
            DALUtil DALUtil = new DALUtil();
            InsLockboxList objInsLockboxList = null;
            IDataReader objReader = null;
            string strQry = "";
            strQry = "SELECT IL.InsLockboxID, IL.RegID, IL.JurisID, IL.SeqNo, IL.LockBox ,Il.DeviceDB, IL.Manufacturer,IL.LockBoxType,IL.SerialNbr,IL.InstalledDttm,IL.IsAlarmed" ;
            strQry=strQry+ ",C1.Description,C2.Description";
            // Both joins are left outer joins on trimmed code values, the row's own JurisID and a
            // fixed CodeID. A lockbox with no matching code still appears with its description
            // unset, and one with several matching Coded rows appears once per match.
            strQry = strQry + " FROM InsLockbox IL left outer join Coded C1 on trim(Il.Manufacturer)=trim(c1.CodeValue) and c1.CodeID=2676 and c1.JurisID=Il.JurisID left outer join Coded C2 on trim(Il.LockBoxType)=trim(c2.CodeValue) and c2.CodeID=2677 and c2.JurisID=Il.JurisID ";
            // RegID and JurisID are concatenated into the text as numbers.
            strQry = strQry + " WHERE IL.RegID = " + RegID.ToString() + " And IL.JurisID="+ JurisID.ToString();
            strQry += " Order by SeqNo ";
            try
            {
                objReader = DALUtil.GetCursor(strQry);
              
                // The list is created before the null check, so a null reader gives an empty list
                // rather than null.
                objInsLockboxList = new InsLockboxList();
                if (objReader != null)
                {
                    while (objReader.Read())
                    {
                        InsLockbox objInsLockbox = new InsLockbox();
                        // Each column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the property keeps the default of a new InsLockbox. Every
                        // column below and in the other list readers follows this pattern.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objInsLockbox.InsLockboxID = Convert.ToInt64(objReader.GetValue(0));
                        }
                       
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objInsLockbox.RegID = Convert.ToInt64(objReader.GetValue(1));
                        }
                       
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objInsLockbox.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objInsLockbox.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objInsLockbox.LockBox = objReader.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objInsLockbox.IsDeviceDB =Convert.ToInt16(objReader.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objInsLockbox.Manufacturer = objReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objInsLockbox.LockBoxType= objReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                     objInsLockbox.SerialNbr = objReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                       objInsLockbox.InstalledDttm = Convert.ToDateTime(objReader.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                         objInsLockbox.IsAlarmed = Convert.ToInt16(objReader.GetValue(10));
                        }
                        // Columns 11 and 12 are the Coded descriptions from C1 and C2, in that
                        // order.
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        {
                            objInsLockbox.ManufacturerDesc = objReader.GetValue(11).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        {
                        objInsLockbox.TypeDesc= objReader.GetValue(12).ToString();
                        }
                        

                                 objInsLockboxList.Add(objInsLockbox);
                    }

                }
                if (DALUtil.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                return objInsLockboxList;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQry = null;
            }
        }
        /// <summary>
        /// Uses the same RegID and JurisID filter and SeqNo order as SelectAllLockboxByList, but
        /// reads only the six base columns without the Coded joins, so the Is2018 fields and
        /// descriptions stay unset.
        /// </summary>
        public InsLockboxList SelectAllLockboxByList16(Int64 RegID, int JurisID)
        {
            DALUtil DALUtil = new DALUtil();
            InsLockboxList objInsLockboxList = null;
            IDataReader objReader = null;
            StringBuilder strStr = null;
            // The variable is shared across iterations, but each row gets a new instance, so the
            // list entries are distinct objects.
            InsLockbox objInsLockbox = null;
            try
            {
                strStr = new StringBuilder("SELECT InsLockboxID, RegID, JurisID, SeqNo, LockBox , DeviceDB FROM InsLockbox WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString() + " Order by SeqNo ");
                objReader = DALUtil.GetCursor(strStr.ToString());

                // As in the joined reader, a null reader still yields an empty list.
                objInsLockboxList = new InsLockboxList();
                if (objReader != null)
                {
                    while (objReader.Read())
                    {
                        objInsLockbox = new InsLockbox();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objInsLockbox.InsLockboxID =Convert.ToInt64(objReader.GetValue(0));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objInsLockbox.RegID =Convert.ToInt64( objReader.GetValue(1));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objInsLockbox.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objInsLockbox.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objInsLockbox.LockBox = objReader.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objInsLockbox.IsDeviceDB = Convert.ToInt16(objReader.GetValue(5));
                        }

                        objInsLockboxList.Add(objInsLockbox);
                    }

                }
                if (DALUtil.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                return objInsLockboxList;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strStr = null;
            }
        }


        /// <summary>
        /// Returns the highest SeqNo for a registration within one jurisdiction, not the next one:
        /// 0 when no row matches, the maximum when it is above 0, and -1 otherwise. For example,
        /// SeqNo 1, 2 and 4 give 4, while a single row with SeqNo 0 gives -1.
        /// </summary>
        public int GetSeqNo(long RegID,int JurisID)
        {
            DALUtil DALUtil = new DALUtil();
            StringBuilder strStr = null;
            // -1 is the result kept when the maximum read is 0 or negative.
            int iSqId = -1;
            try
            {
                strStr = new StringBuilder();
                strStr.Append("SELECT MAX(SeqNo) FROM InsLockbox WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString());
              

                object o = DALUtil.GetUniq(strStr.ToString());
                // MAX over no rows comes back as DBNull, which is the case that returns 0; any
                // other value is converted through its string form.
                if (!o.Equals(System.DBNull.Value))
                {
                   iSqId = Convert.ToInt32(o.ToString());
                    if(iSqId>0)
                    {
                        return iSqId;
                    }
                }
                else
                    return 0;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strStr = null;
            }
            // Reached only when the maximum was not above 0.
            return -1;
        }

        /// <summary>
        /// Lists the lockboxes of a registration whose DeviceDB is above 0, across every
        /// jurisdiction and with no ORDER BY, including the Is2018 fields but no Coded
        /// descriptions.
        /// </summary>
        public List<InsLockbox> SelectAllLockboxByList(Int64 RegID)
        {
            Belrinia.Global.Device.DAL.DALUtil DALUtil = new DALUtil();
            List<InsLockbox> objInsLockboxList = null;
            IDataReader objReader = null;
            string strQry = "";
            strQry = "SELECT InsLockboxID, RegID, JurisID, SeqNo, LockBox , DeviceDB,Manufacturer,LockBoxType,SerialNbr,InstalledDttm,IsAlarmed" ;
            strQry = strQry+" FROM InsLockbox WHERE RegID = " + RegID.ToString() + " And DeviceDB >0 ";
         
            try
            {
                objReader = DALUtil.GetCursor(strQry);

                if (objReader != null)
                {
                    // Here the list is made only after the reader check, so a null reader returns
                    // null instead of an empty list.
                    objInsLockboxList = new List<InsLockbox>();
                    while (objReader.Read())
                    {
                        InsLockbox objInsLockbox = new InsLockbox();
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objInsLockbox.InsLockboxID = Convert.ToInt64(objReader.GetValue(0));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objInsLockbox.RegID = Convert.ToInt64(objReader.GetValue(1));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objInsLockbox.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objInsLockbox.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objInsLockbox.LockBox = objReader.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            // DeviceDB is read with GetInt16 instead of Convert, so the column
                            // must come back as a 16-bit integer.
                            objInsLockbox.IsDeviceDB = objReader.GetInt16(5);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objInsLockbox.Manufacturer = objReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objInsLockbox.LockBoxType = objReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                            objInsLockbox.SerialNbr = objReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                            objInsLockbox.InstalledDttm = Convert.ToDateTime(objReader.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                            objInsLockbox.IsAlarmed = Convert.ToInt16(objReader.GetValue(10));
                        }
                        objInsLockboxList.Add(objInsLockbox);
                    }

                }
                if (DALUtil.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                return objInsLockboxList;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQry = null;
            }
        }

        /// <summary>
        /// Applies the same DeviceDB above 0 filter as the List overload above with no jurisdiction
        /// filter or order, but reads only the six base columns.
        /// </summary>
        public List<InsLockbox> SelectAllLockboxByList16(Int64 RegID)
        {
            DALUtil DALUtil = new DALUtil();
            List<InsLockbox> objInsLockboxList = null;
            IDataReader objReader = null;
            StringBuilder strStr = null;
            InsLockbox objInsLockbox = null;
            try
            {
                strStr = new StringBuilder("SELECT InsLockboxID, RegID, JurisID, SeqNo, LockBox , DeviceDB  FROM InsLockbox WHERE RegID = " + RegID.ToString() + " And DeviceDB >0 ");
                 objReader = DALUtil.GetCursor(strStr.ToString());

                if (objReader != null)
                {
                    // As in the other List overload, a null reader leaves the result null.
                    objInsLockboxList = new List<InsLockbox>();
                    while (objReader.Read())
                    {
                        objInsLockbox = new InsLockbox();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objInsLockbox.InsLockboxID = Convert.ToInt64(objReader.GetValue(0));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objInsLockbox.RegID = Convert.ToInt64(objReader.GetValue(1));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objInsLockbox.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objInsLockbox.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objInsLockbox.LockBox = objReader.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objInsLockbox.IsDeviceDB = objReader.GetInt16(5);
                        }

                        objInsLockboxList.Add(objInsLockbox);
                    }

                }
                if (DALUtil.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                    {
                        objReader.Close();
                    }
                }
                return objInsLockboxList;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strStr = null;
            }
        }
    }
}
