/*
 * Maps InsOther objects to and from the InsOther table through the DALUtil data layer. The write
 * methods build a DALParamList of named column values, most paired with the object's matching null
 * flag, and pass it to DALUtil Insert or Update; updates and single deletes match rows on OtherID.
 * DeviceInsert differs from Insert in that it first draws a new OtherID from the jurisdiction
 * counter, and DeviceUpdate rewrites only a subset of the columns. The read methods build SQL text
 * with the numeric keys inlined, open a reader, and copy each column by ordinal position into a
 * new InsOther, so each SELECT's column order and the index used for each field must stay in step.
 * Methods that take a ref DALUtil run on the caller's DAL object, while Select, GetSquenceNo and
 * the RegID-only list each create their own.
 */
using System;
using ZENDATRO.Global.Helper;
using System.Text;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{


	/// <summary>
	/// Stateless data-access class: it declares no fields, and every call works only with the
	/// DALUtil and InsOther it receives or creates.
	/// </summary>
	public class InsOtherDB
	{
		public InsOtherDB()
		{
		}

		/// <summary>
		/// Insert the information in InsOther.
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="objInsOther">Object of class InsOther</param>
		/// <returns>None</returns>
		public void Insert(ref DALUtil objDAL, InsOther objInsOther)
		{
			
			try
			{
				// Each Add names the column, gives the object's value and passes that value's
				// IsNull flag from the object; the DateTime columns also name DALDBType.DateTime
				// explicitly.
				DALParamList objParamList = new DALParamList();
				// OtherID is taken as already set on the object; unlike DeviceInsert, nothing here
				// assigns it, so the caller must supply the key.
				objParamList.Add("OtherID",objInsOther.OtherID,objInsOther.OtherIDIsNull);
				objParamList.Add("RegID",objInsOther.RegID,objInsOther.RegIDIsNull);
				objParamList.Add("JurisID",objInsOther.JurisID,objInsOther.JurisIDIsNull);
				objParamList.Add("SeqNo",objInsOther.SeqNo,objInsOther.SeqNoIsNull);
				objParamList.Add("OtherType",objInsOther.OtherType,objInsOther.OtherTypeIsNull); 
				objParamList.Add("TestDttm",objInsOther.TestDttm,objInsOther.TestDttmIsNull,DALDBType.DateTime);
				objParamList.Add("OtherLocation",objInsOther.OtherLocation,objInsOther.OtherLocationIsNull); 
				objParamList.Add("TestCompanyID",objInsOther.TestCompanyID,objInsOther.TestCompanyIDIsNull);
				objParamList.Add("MaintCompanyID",objInsOther.MaintCompanyID,objInsOther.MaintCompanyIDIsNull);
				objParamList.Add("Comments",objInsOther.Comments,objInsOther.CommentsIsNull); 
				objParamList.Add("InsCycle",objInsOther.InsCycle,objInsOther.InsCycleIsNull); 
				// CreatedPFID and ModifiedPFID are added without a null flag, so whatever value
				// the object holds is always sent.
				objParamList.Add("CreatedPFID",objInsOther.CreatedPFID);
                // Created and modified stamps come from DateTime.Now on the machine running this
                // code, not from the object, so any timestamps set on objInsOther are ignored; the
                // two DateTime.Now calls are separate and can differ slightly.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParamList.Add("ModifiedPFID",objInsOther.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOther.Custom1, objInsOther.Custom1IsNull);
				objParamList.Add("Custom2",objInsOther.Custom2,objInsOther.Custom2IsNull);
				objParamList.Add("LastInsDttm",objInsOther.LastInsDttm,objInsOther.LastInsDttmIsNull,DALDBType.DateTime);
				objParamList.Add("NextInsDttm",objInsOther.NextInsDttm,objInsOther.NextInsDttmIsNull,DALDBType.DateTime);
				objParamList.Add("IsInsReq",objInsOther.IsInsReq,objInsOther.IsInsReqIsNull);
				objParamList.Add("BaseMonth",objInsOther.BaseMonth,objInsOther.BaseMonthIsNull); 
				objParamList.Add("IsDeleted",objInsOther.IsDeleted,objInsOther.IsDeletedIsNull);
				// Column and property names differ here: the CompanyIDDesc column is filled from
				// CompanyDescr, and InsType on the next line from InspectionType.
				objParamList.Add("CompanyIDDesc",objInsOther.CompanyDescr,objInsOther.CompanyDescrIsNull);  
				objParamList.Add("InsType",objInsOther.InspectionType,objInsOther.InspectionTypeIsNull);  
                objParamList.Add("IsCookProtTestRec", objInsOther.IsCookProtTestRec, objInsOther.IsCookProtTestRecIsNull);
                objParamList.Add("IsTestRecords", objInsOther.IsTestRecords, objInsOther.IsTestRecordsIsNull);
                objParamList.Add("IsCookingProtected", objInsOther.IsCookingProtected, objInsOther.IsCookingProtectedIsNull);
                objParamList.Add("DeviceDB",objInsOther.IsDeviceDB,objInsOther.IsDeviceDBIsNull);
				// The table name and the full parameter list go to DALUtil.Insert as one call.
				objDAL.Insert("InsOther",objParamList);
			}
			catch(Exception ex)
			{ 
				throw ex; 
			}
		}

		/// <summary>
		/// ZENDATRO Counter creation required for DeviceApp .
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="objInsOther">Object of class InsOther</param>
		/// <returns>None</returns>
        public void DeviceInsert(ref DALUtil objDAL, InsOther objInsOther)
		{
			
			try
			{
				DALParamList objParamList = new DALParamList();
				// A new OtherID is drawn from ZENDATROCounter for the record's JurisID on the same
				// DAL object and written into objInsOther.OtherID before it is added below, so any
				// OtherID the caller set is replaced and JurisID must be set before this call.
				objInsOther.OtherID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsOther.JurisID, ref objDAL);

				// Apart from the generated key, the columns written are the same as in Insert,
				// listed in a different order.
				objParamList.Add("OtherID",objInsOther.OtherID,objInsOther.OtherIDIsNull);
				objParamList.Add("RegID",objInsOther.RegID,objInsOther.RegIDIsNull);
				objParamList.Add("JurisID",objInsOther.JurisID,objInsOther.JurisIDIsNull);
				objParamList.Add("SeqNo",objInsOther.SeqNo,objInsOther.SeqNoIsNull);
				objParamList.Add("OtherType",objInsOther.OtherType,objInsOther.OtherTypeIsNull); 
				objParamList.Add("TestDttm",objInsOther.TestDttm,objInsOther.TestDttmIsNull,DALDBType.DateTime);
				objParamList.Add("OtherLocation",objInsOther.OtherLocation,objInsOther.OtherLocationIsNull); 
				objParamList.Add("TestCompanyID",objInsOther.TestCompanyID,objInsOther.TestCompanyIDIsNull);
				objParamList.Add("MaintCompanyID",objInsOther.MaintCompanyID,objInsOther.MaintCompanyIDIsNull);
				objParamList.Add("Comments",objInsOther.Comments,objInsOther.CommentsIsNull); 
				objParamList.Add("InsCycle",objInsOther.InsCycle,objInsOther.InsCycleIsNull); 
				objParamList.Add("CreatedPFID",objInsOther.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParamList.Add("ModifiedPFID",objInsOther.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOther.Custom1, objInsOther.Custom1IsNull);
				objParamList.Add("Custom2",objInsOther.Custom2,objInsOther.Custom2IsNull);
				objParamList.Add("LastInsDttm",objInsOther.LastInsDttm,objInsOther.LastInsDttmIsNull,DALDBType.DateTime);
				objParamList.Add("NextInsDttm",objInsOther.NextInsDttm,objInsOther.NextInsDttmIsNull,DALDBType.DateTime);
				objParamList.Add("IsInsReq",objInsOther.IsInsReq,objInsOther.IsInsReqIsNull);  
				objParamList.Add("IsDeleted",objInsOther.IsDeleted,objInsOther.IsDeletedIsNull);
				objParamList.Add("CompanyIDDesc",objInsOther.CompanyDescr,objInsOther.CompanyDescrIsNull);  
				objParamList.Add("InsType",objInsOther.InspectionType,objInsOther.InspectionTypeIsNull);  
				objParamList.Add("DeviceDB",objInsOther.IsDeviceDB,objInsOther.IsDeviceDBIsNull);
				objParamList.Add("BaseMonth",objInsOther.BaseMonth,objInsOther.BaseMonthIsNull); 
                objParamList.Add("IsCookProtTestRec", objInsOther.IsCookProtTestRec, objInsOther.IsCookProtTestRecIsNull);
                objParamList.Add("IsTestRecords", objInsOther.IsTestRecords, objInsOther.IsTestRecordsIsNull);
                objParamList.Add("IsCookingProtected", objInsOther.IsCookingProtected, objInsOther.IsCookingProtectedIsNull);
                // Same table and call as Insert; only the way OtherID is obtained differs.
                objDAL.Insert("InsOther", objParamList);
			}
			catch(Exception ex)
			{ 
				throw ex; 
			}
		}

		/// <summary>
		/// Update the information in InsOther.
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="objInsOther">Object of class InsOther</param>
		/// <returns>None</returns>
		public void Update(ref DALUtil objDAL, InsOther objInsOther)
		{
			
			try
			{
				// Unlike Insert, the created columns are not sent, so CreatedPFID and CreatedDttm
				// keep their stored values; the other columns listed are overwritten with the
				// values and null flags the object carries. CompanyIDDesc is not in this list, so
				// an update leaves it as stored.
				DALParamList objParamList = new DALParamList();
				// OtherID appears both in the value list and as the WHERE key below, so it is
				// written with the same value it is matched on.
				objParamList.Add("OtherID",objInsOther.OtherID,objInsOther.OtherIDIsNull);
				objParamList.Add("RegID",objInsOther.RegID,objInsOther.RegIDIsNull);
				objParamList.Add("JurisID",objInsOther.JurisID,objInsOther.JurisIDIsNull);
				objParamList.Add("SeqNo",objInsOther.SeqNo,objInsOther.SeqNoIsNull);
				objParamList.Add("OtherType",objInsOther.OtherType,objInsOther.OtherTypeIsNull); 
				objParamList.Add("TestDttm",objInsOther.TestDttm,objInsOther.TestDttmIsNull,DALDBType.DateTime);
				objParamList.Add("OtherLocation",objInsOther.OtherLocation,objInsOther.OtherLocationIsNull); 
				objParamList.Add("TestCompanyID",objInsOther.TestCompanyID,objInsOther.TestCompanyIDIsNull);
				objParamList.Add("MaintCompanyID",objInsOther.MaintCompanyID,objInsOther.MaintCompanyIDIsNull);
				objParamList.Add("Comments",objInsOther.Comments,objInsOther.CommentsIsNull); 
				objParamList.Add("ModifiedPFID",objInsOther.ModifiedPFID);
				// ModifiedDttm is restamped with the current local time on every update, whatever
				// the object holds.
				objParamList.Add("ModifiedDttm",DateTime.Now,DALDBType.DateTime, 0);
				objParamList.Add("Custom1",objInsOther.Custom1,objInsOther.Custom1IsNull);
				objParamList.Add("Custom2",objInsOther.Custom2,objInsOther.Custom2IsNull);
				objParamList.Add("LastInsDttm",objInsOther.LastInsDttm,objInsOther.LastInsDttmIsNull,DALDBType.DateTime);  
				objParamList.Add("NextInsDttm",objInsOther.NextInsDttm,objInsOther.NextInsDttmIsNull,DALDBType.DateTime);  
				objParamList.Add("IsInsReq",objInsOther.IsInsReq,objInsOther.IsInsReqIsNull);  
				objParamList.Add("IsDeleted",objInsOther.IsDeleted,objInsOther.IsDeletedIsNull);
				objParamList.Add("DeviceDB",objInsOther.IsDeviceDB,objInsOther.IsDeviceDBIsNull);
				objParamList.Add("InsType",objInsOther.InspectionType,objInsOther.InspectionTypeIsNull);  
				objParamList.Add("InsCycle",objInsOther.InsCycle,objInsOther.InsCycleIsNull);  
				objParamList.Add("BaseMonth",objInsOther.BaseMonth,objInsOther.BaseMonthIsNull); 
				objParamList.Add("IsDeleted",objInsOther.IsDeleted,objInsOther.IsDeletedIsNull);
                objParamList.Add("IsCookProtTestRec", objInsOther.IsCookProtTestRec, objInsOther.IsCookProtTestRecIsNull);
                objParamList.Add("IsTestRecords", objInsOther.IsTestRecords, objInsOther.IsTestRecordsIsNull);
                objParamList.Add("IsCookingProtected", objInsOther.IsCookingProtected, objInsOther.IsCookingProtectedIsNull);
                DALWhereList objWhereList = new DALWhereList();
				// Only rows whose OtherID equals the object's OtherID are changed; the method does
				// not check how many rows were affected.
				objWhereList.Add("OtherID",Operator.EQ,objInsOther.OtherID);
				objDAL.Update("InsOther",objParamList,objWhereList);
			}
			catch(Exception ex)
			{ 
				throw ex; 
			}
		}

		/// <summary>
		/// Update the information in InsOther For Device DB.
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="objInsOther">Object of class InsOther</param>
		/// <returns>None</returns>
        public void DeviceUpdate(ref DALUtil objDAL, InsOther objInsOther)
		{
			
			try
			{
				// Writes a narrower set than Update: OtherID, RegID, JurisID, SeqNo, InsCycle,
				// BaseMonth, InsType, NextInsDttm, IsInsReq and CompanyIDDesc are not in the list,
				// so their stored values stay as they were, while ModifiedPFID, ModifiedDttm and
				// the device and flag columns are refreshed.
				DALParamList objParamList = new DALParamList();
				objParamList.Add("OtherType",objInsOther.OtherType,objInsOther.OtherTypeIsNull); 
				objParamList.Add("TestDttm",objInsOther.TestDttm,objInsOther.TestDttmIsNull,DALDBType.DateTime);
				objParamList.Add("OtherLocation",objInsOther.OtherLocation,objInsOther.OtherLocationIsNull); 
				objParamList.Add("TestCompanyID",objInsOther.TestCompanyID,objInsOther.TestCompanyIDIsNull);
				objParamList.Add("MaintCompanyID",objInsOther.MaintCompanyID,objInsOther.MaintCompanyIDIsNull);
				objParamList.Add("Comments",objInsOther.Comments,objInsOther.CommentsIsNull); 
				objParamList.Add("ModifiedPFID",objInsOther.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOther.Custom1, objInsOther.Custom1IsNull);
				objParamList.Add("Custom2",objInsOther.Custom2,objInsOther.Custom2IsNull);
				objParamList.Add("LastInsDttm",objInsOther.LastInsDttm,objInsOther.LastInsDttmIsNull,DALDBType.DateTime);  
				objParamList.Add("IsDeleted",objInsOther.IsDeleted,objInsOther.IsDeletedIsNull);
                objParamList.Add("IsCookProtTestRec", objInsOther.IsCookProtTestRec, objInsOther.IsCookProtTestRecIsNull);
                objParamList.Add("IsTestRecords", objInsOther.IsTestRecords, objInsOther.IsTestRecordsIsNull);
                objParamList.Add("IsCookingProtected", objInsOther.IsCookingProtected, objInsOther.IsCookingProtectedIsNull);
                objParamList.Add("DeviceDB",objInsOther.IsDeviceDB,objInsOther.IsDeviceDBIsNull);
				DALWhereList objWhereList = new DALWhereList();
				// Matched on OtherID alone, as in Update.
				objWhereList.Add("OtherID",Operator.EQ,objInsOther.OtherID);
				objDAL.Update("InsOther",objParamList,objWhereList);
			}
			catch(Exception ex)
			{ 
				throw ex; 
			}
		}


		/// <summary>
		/// Delete the information from InsOther based on OtherID.
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="OtherID">Id for OtherID.</param>
		/// <returns>None</returns>
		public void Delete(ref DALUtil objDAL, long OtherID)
		{
			
			try
			{
				// Removes rows whose OtherID equals the argument; the method does not check the
				// affected row count.
				DALWhereList objWhereList = new DALWhereList();
				objWhereList.Add("OtherID",Operator.EQ, OtherID);
				objDAL.Delete("InsOther",objWhereList);
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}

		/// <summary>
		/// Delete all InsOther Records
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <returns>None</returns>
		public void DeleteAll(ref DALUtil objDAL)
		{
			
			try
			{
				// Passes a complete SQL statement instead of a table name and where list, and the
				// statement has no condition, so every InsOther row is removed across all RegID
				// and JurisID values.
				objDAL.Delete("Delete from InsOther");
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}

		/// <summary>
		/// Select the information from InsOther based on OtherID.
		/// </summary>
		/// <param name="OtherID">Id for OtherID.</param>
		/// <returns>InsOther object</returns>
		public InsOther Select(Int64 OtherID)
		{
			System.Text.StringBuilder strBuild = null;
			InsOther op = null;
			System.Data.IDataReader reader = null;
			try
			{
				// The query joins Coded four times, once for each coded column (OtherType,
				// InsCycle, BaseMonth, InsType), each matched on the trimmed code value, a fixed
				// CodeID and the same JurisID; Namevendor and AName supply the maintenance
				// company's BusinessID and FullName, with AName limited to SeqNo 0. All joins are
				// outer, so a row with no matching code or vendor is still returned, with its
				// description columns null. OtherID is inlined as its decimal text.
				strBuild = new StringBuilder("SELECT OtherID KPIID, RegID, IOTH.JurisID, IOTH.SeqNo, OtherType Type, TestDttm, OtherLocation Location, MaintCompanyID CompID, Comments, c.Description TypeDesc, AN.FullName CompanyIDDesc,NV.BusinessID CompanyIDCode,IsInsReq,InsCycle ,C2.Description InsCycleDesc, BaseMonth ,C3.Description BaseCycledesc , IOTH.DeviceDB ,  IOTH.InsType , C4.Description InspectionTypedesc , IOTH.LastInsDttm , IOTH.NextInsDttm  ,IOTH.IsCookingProtected,IOTH.IsTestRecords,IOTH.IsCookProtTestRec,IOTH.Custom1,IOTH.Custom2 FROM InsOther IOTH LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IOTH.OtherType) and c.CodeID = 4904 and c.JurisID = IOTH.JurisID LEFT OUTER JOIN Namevendor NV on IOTH.MaintCompanyID = NV.NameID and IOTH.JurisID = NV.JurisID LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 LEFT OUTER JOIN Coded C2 on trim(C2.CodeID=2657) and trim(C2.CodeValue)=trim(IOTH.InsCycle) and IOTH.JurisID =C2.JurisID  LEFT OUTER JOIN Coded C3 on trim(C3.CodeID=2510) and trim(C3.CodeValue)=trim(IOTH.BaseMonth) and IOTH.JurisID =C3.JurisID  LEFT OUTER JOIN Coded C4 on trim(C4.CodeID=2911) and trim(C4.CodeValue)=trim(IOTH.InsType) and IOTH.JurisID =C4.JurisID  WHERE OtherID =  " + OtherID.ToString() + " ");
				
				// Unlike the ref overload of the list method, this builds its own DALUtil, so a
				// caller cannot pass in its DAL object.
				DALUtil objDAL = new DALUtil();
				reader = objDAL.GetCursor(strBuild.ToString());
				// A null reader leaves op null, and so does a result with no rows, so callers must
				// test the return value for null.
				if(reader != null)
				{
					if(reader.Read())
					{
						// Fields are read by ordinal position, so each index must match the
						// column's place in the SELECT, and aliases such as KPIID or CompID play
						// no part. For example, index 10 is AN.FullName and goes to CompanyDescr,
						// and index 11 is NV.BusinessID and goes to CompanyCode.
						op = new InsOther();
						// Each field is assigned only when DALUtil.IsValueNull returns true for
						// its value; otherwise the property keeps whatever a new InsOther starts
						// with.
						if(DALUtil.IsValueNull(reader.GetValue(0))) op.OtherID = System.Convert.ToInt64(reader.GetValue(0));
						if(DALUtil.IsValueNull(reader.GetValue(1))) op.RegID = System.Convert.ToInt64(reader.GetValue(1));
						if(DALUtil.IsValueNull(reader.GetValue(2))) op.JurisID = System.Convert.ToInt32(reader.GetValue(2));
						// SeqNo, IsInsReq, BaseMonth and DeviceDB are narrowed to Int16 with
						// Convert, which throws OverflowException for values outside -32768 to
						// 32767.
						if(DALUtil.IsValueNull(reader.GetValue(3))) op.SeqNo = System.Convert.ToInt16(reader.GetValue(3));
						if(DALUtil.IsValueNull(reader.GetValue(4))) op.OtherType = reader.GetValue(4).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(5))) op.TestDttm = System.Convert.ToDateTime(reader.GetValue(5));
						if(DALUtil.IsValueNull(reader.GetValue(6))) op.OtherLocation = reader.GetValue(6).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(7))) op.MaintCompanyID = System.Convert.ToInt64(reader.GetValue(7));
						if(DALUtil.IsValueNull(reader.GetValue(8))) op.Comments = reader.GetValue(8).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(9))) op.TypeDescr = reader.GetValue(9).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(10))) op.CompanyDescr = reader.GetValue(10).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(11))) op.CompanyCode = reader.GetValue(11).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(12))) op.IsInsReq = System.Convert.ToInt16(reader.GetValue(12));
						if(DALUtil.IsValueNull(reader.GetValue(13))) op.InsCycle = reader.GetValue(13).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(14))) op.InsCycleDesc = reader.GetValue(14).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(15))) op.BaseMonth = System.Convert.ToInt16(reader.GetValue(15));
						if(DALUtil.IsValueNull(reader.GetValue(16))) op.BaseMonthDesc = reader.GetValue(16).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(17))) op.IsDeviceDB = System.Convert.ToInt16(reader.GetValue(17));
						if(DALUtil.IsValueNull(reader.GetValue(18))) op.InspectionType = reader.GetValue(18).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(19))) op.InspectionTypeDesc = reader.GetValue(19).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(20))) op.LastInsDttm = System.Convert.ToDateTime(reader.GetValue(20));
						if(DALUtil.IsValueNull(reader.GetValue(21))) op.NextInsDttm = System.Convert.ToDateTime(reader.GetValue(21));
                        // From index 22 the code uses typed getters; GetInt16 and GetString do not
                        // convert, so the provider must already return that type for the column or
                        // the reader throws.
                        if (DALUtil.IsValueNull(reader.GetValue(22))) op.IsCookingProtected = reader.GetInt16(22);
                        if (DALUtil.IsValueNull(reader.GetValue(23))) op.IsTestRecords = reader.GetInt16(23);
                        if (DALUtil.IsValueNull(reader.GetValue(24))) op.IsCookProtTestRec = reader.GetInt16(24);
                        if (DALUtil.IsValueNull(reader.GetValue(25))) op.Custom1 = reader.GetString(25);
                        if (DALUtil.IsValueNull(reader.GetValue(26))) op.Custom2 = reader.GetString(26);
                    }
				}
				// The reader is closed here only when the DAL reports UseGlobalConnection;
				// otherwise this method does not close it.
				if(objDAL.UseGlobalConnection && !reader.IsClosed) reader.Close();
			}
			catch(Exception sqlEx)
			{
				throw sqlEx; 
			}
			finally
			{
				strBuild = null;
			}
			// Only the first row read is returned; any further rows for the same OtherID are not
			// read.
			return op;
		}

		/// <summary>
		/// Select all other equipment based on the outer join on RegID.
		/// </summary>
		/// <param name="objDAL">DAL object for Database connection</param>
		/// <param name="RegID">Registration id for InsOther.</param>
		/// <param name="JurisID">JurisdictionID for InsOther.</param>
		/// <returns>InsOtherList</returns>
		public InsOtherList SelectAllOtherByList(ref DALUtil objDAL, long RegID, int JurisID)
		{
			System.Text.StringBuilder strBuild = null;
			InsOtherList collOtherList = null;
			System.Data.IDataReader reader = null;
			try
			{
				// Same column list and joins as Select, so the ordinals below match it, but
				// filtered on RegID and JurisID, sorted by SeqNo and made DISTINCT, which removes
				// rows that are identical in every selected column.
				strBuild = new StringBuilder("SELECT distinct OtherID KPIID, RegID, IOTH.JurisID, IOTH.SeqNo, OtherType Type, TestDttm, OtherLocation Location, MaintCompanyID CompID, Comments, c.Description TypeDesc, AN.FullName CompanyIDDesc,NV.BusinessID CompanyIDCode,IsInsReq,InsCycle ,C2.Description InsCycleDesc, BaseMonth ,C3.Description BaseCycledesc , IOTH.DeviceDB ,  IOTH.InsType , C4.Description InspectionTypedesc , IOTH.LastInsDttm , IOTH.NextInsDttm  ,IOTH.IsCookingProtected,IOTH.IsTestRecords,IOTH.IsCookProtTestRec,IOTH.Custom1,IOTH.Custom2 from InsOther IOTH LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(IOTH.OtherType) and c.CodeID = 4904 and c.JurisID = IOTH.JurisID LEFT OUTER JOIN Namevendor NV on IOTH.MaintCompanyID = NV.NameID and IOTH.JurisID = NV.JurisID LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 LEFT OUTER JOIN Coded C2 on trim(C2.CodeID=2657) and trim(C2.CodeValue)=trim(IOTH.InsCycle) and IOTH.JurisID =C2.JurisID  LEFT OUTER JOIN Coded C3 on trim(C3.CodeID=2510) and trim(C3.CodeValue)=trim(IOTH.BaseMonth) and IOTH.JurisID =C3.JurisID  LEFT OUTER JOIN Coded C4 on trim(C4.CodeID=2911) and trim(C4.CodeValue)=trim(IOTH.InsType) and IOTH.JurisID =C4.JurisID  WHERE RegID =" + RegID.ToString() + " AND IOTH.JurisID=" + JurisID.ToString() + "  ORDER BY IOTH.SeqNo");

				// Uses the caller's DALUtil, so the query runs through whatever DAL object the
				// caller set up.
				reader = objDAL.GetCursor(strBuild.ToString());
				collOtherList = null;
				if(reader != null)
				{
					// The list is created only when a reader came back: a null reader gives a null
					// return, while a reader with no rows gives an empty list.
					collOtherList = new InsOtherList();
					while(reader.Read())
					{
						// A new InsOther is created for each row, so a field left unassigned keeps
						// a new object's starting value rather than the previous row's.
						InsOther op = new InsOther();
						if(DALUtil.IsValueNull(reader.GetValue(0))) op.OtherID = System.Convert.ToInt64(reader.GetValue(0));
						if(DALUtil.IsValueNull(reader.GetValue(1))) op.RegID = System.Convert.ToInt64(reader.GetValue(1));
						if(DALUtil.IsValueNull(reader.GetValue(2))) op.JurisID = System.Convert.ToInt32(reader.GetValue(2));
						if(DALUtil.IsValueNull(reader.GetValue(3))) op.SeqNo = System.Convert.ToInt16(reader.GetValue(3));
						if(DALUtil.IsValueNull(reader.GetValue(4))) op.OtherType = reader.GetValue(4).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(5))) op.TestDttm = System.Convert.ToDateTime(reader.GetValue(5));
						if(DALUtil.IsValueNull(reader.GetValue(6))) op.OtherLocation = reader.GetValue(6).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(7))) op.MaintCompanyID = System.Convert.ToInt64(reader.GetValue(7));
						if(DALUtil.IsValueNull(reader.GetValue(8))) op.Comments = reader.GetValue(8).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(9))) op.TypeDescr = reader.GetValue(9).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(10))) op.CompanyDescr = reader.GetValue(10).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(11))) op.CompanyCode = reader.GetValue(11).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(12))) op.IsInsReq = System.Convert.ToInt16(reader.GetValue(12));
						if(DALUtil.IsValueNull(reader.GetValue(13))) op.InsCycle = reader.GetValue(13).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(14))) op.InsCycleDesc = reader.GetValue(14).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(15))) op.BaseMonth = System.Convert.ToInt16(reader.GetValue(15));
						if(DALUtil.IsValueNull(reader.GetValue(16))) op.BaseMonthDesc = reader.GetValue(16).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(17))) op.IsDeviceDB = System.Convert.ToInt16(reader.GetValue(17));
						if(DALUtil.IsValueNull(reader.GetValue(18))) op.InspectionType = reader.GetValue(18).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(19))) op.InspectionTypeDesc = reader.GetValue(19).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(20))) op.LastInsDttm = System.Convert.ToDateTime(reader.GetValue(20));
						if(DALUtil.IsValueNull(reader.GetValue(21))) op.NextInsDttm = System.Convert.ToDateTime(reader.GetValue(21));
                        if (DALUtil.IsValueNull(reader.GetValue(22))) op.IsCookingProtected = reader.GetInt16(22);
                        if (DALUtil.IsValueNull(reader.GetValue(23))) op.IsTestRecords = reader.GetInt16(23);
                        if (DALUtil.IsValueNull(reader.GetValue(24))) op.IsCookProtTestRec = reader.GetInt16(24);
                        if (DALUtil.IsValueNull(reader.GetValue(25))) op.Custom1 = reader.GetString(25);
                        if (DALUtil.IsValueNull(reader.GetValue(26))) op.Custom2 = reader.GetString(26);
						collOtherList.Add(op);
					}
				}
				// The reader is closed only under UseGlobalConnection, as in Select.
				if(objDAL.UseGlobalConnection && !reader.IsClosed) reader.Close();
			}
			catch(Exception sqlEx)
			{
				throw sqlEx; 
			}
			finally
			{
				strBuild = null;
			}
			return collOtherList;
		}

		/// <summary>
		/// Return the maximum InsOther sequenceNo.
		/// </summary>
		/// <param name="RegID">Registration id for InsOther.</param>
		/// <returns>Integer value</returns>
		public int GetSquenceNo(long RegID)
		{
			System.Text.StringBuilder strBuild = null;
			DALUtil objDAL = new DALUtil();
			// ret starts at 0 and is replaced only when the aggregate's value passes
			// DALUtil.IsValueNull; for example, stored SeqNo values 1, 2 and 5 for the RegID give
			// 5.
			int ret = 0;
			System.Data.IDataReader reader = null;

			try
			{
				// Takes the highest SeqNo for the RegID across every JurisID, because the WHERE
				// clause has no JurisID term.
				strBuild = new StringBuilder("SELECT	Max(SeqNo) FROM InsOther WHERE RegID =" + RegID.ToString());
				reader = objDAL.GetCursor(strBuild.ToString());
				if(reader != null)
				{
					if(reader.Read())
					{
						InsUtility op = new InsUtility();
						// Convert.ToInt32 turns the aggregate into an int whichever numeric type
						// the provider returns for MAX.
						if(DALUtil.IsValueNull(reader.GetValue(0))) 
							ret = Convert.ToInt32(reader.GetValue(0));

					}
				}
				if(objDAL.UseGlobalConnection && !reader.IsClosed) reader.Close();
			}
			catch(Exception sqlEx)
			{
				throw sqlEx; 
			}
			finally
			{
				strBuild = null;
			}
			return ret;
		}

		/// <summary>
		/// Selects all records for DeviceDBUploads.
		/// </summary>
		/// <param name="RegID"></param>
		/// <returns>List of InsOther</returns>
		public List<InsOther> SelectAllOtherByList(long RegID)
		{
			System.Text.StringBuilder strBuild = null;
			// Builds its own DALUtil, like Select and GetSquenceNo, so the caller's DAL object is
			// not used.
			DALUtil objDAL = new DALUtil();
			List<InsOther> collOtherList = null;
			System.Data.IDataReader reader = null;
			try
			{
				// Reads straight from InsOther with no joins and only rows whose DeviceDB is above
				// 0, so TypeDescr, CompanyDescr, CompanyCode, InsCycleDesc, BaseMonthDesc,
				// InspectionTypeDesc and NextInsDttm are never filled on these objects. There is
				// no JurisID filter and no ORDER BY, so rows arrive in whatever order the database
				// returns.
				strBuild = new StringBuilder(" SELECT	OtherID , RegID, JurisID, SeqNo, OtherType , TestDttm, OtherLocation , MaintCompanyID , Comments, IsInsReq,InsCycle , DeviceDB,BaseMonth , InsType,LastInsDttm,IsCookingProtected,IsTestRecords,IsCookProtTestRec  ,Custom1,Custom2 FROM InsOther  WHERE RegID =" + RegID.ToString() + " AND DeviceDB > 0 ");

				reader = objDAL.GetCursor(strBuild.ToString());
				collOtherList = null;
				if(reader != null)
				{
					// As in the other list method, a null reader gives a null return and a result
					// with no rows gives an empty list.
					collOtherList = new List<InsOther>();
					while(reader.Read())
					{
						InsOther op = new InsOther();
						// The ordinals here follow this shorter SELECT, not the joined one: for
						// instance DeviceDB is index 11 here but 17 in the joined queries, so
						// indices cannot be copied between the read methods.
						if(DALUtil.IsValueNull(reader.GetValue(0))) op.OtherID = System.Convert.ToInt64(reader.GetValue(0));
						if(DALUtil.IsValueNull(reader.GetValue(1))) op.RegID = System.Convert.ToInt64(reader.GetValue(1));
						if(DALUtil.IsValueNull(reader.GetValue(2))) op.JurisID = System.Convert.ToInt32(reader.GetValue(2));
						if(DALUtil.IsValueNull(reader.GetValue(3))) op.SeqNo = System.Convert.ToInt16(reader.GetValue(3));
						if(DALUtil.IsValueNull(reader.GetValue(4))) op.OtherType = reader.GetValue(4).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(5))) op.TestDttm = System.Convert.ToDateTime(reader.GetValue(5));
						if(DALUtil.IsValueNull(reader.GetValue(6))) op.OtherLocation = reader.GetValue(6).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(7))) op.MaintCompanyID = System.Convert.ToInt64(reader.GetValue(7));
						if(DALUtil.IsValueNull(reader.GetValue(8))) op.Comments = reader.GetValue(8).ToString();
                        // IsInsReq, DeviceDB and BaseMonth use GetInt16 directly here, which needs
                        // the provider to return a 16-bit integer, whereas the joined queries
                        // convert these three with Convert.ToInt16.
                        if (DALUtil.IsValueNull(reader.GetValue(9))) op.IsInsReq = reader.GetInt16(9);
                        if (DALUtil.IsValueNull(reader.GetValue(10))) op.InsCycle = reader.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(11))) op.IsDeviceDB = reader.GetInt16(11);
						if(DALUtil.IsValueNull(reader.GetValue(12))) op.BaseMonth = reader.GetInt16(12);
						if(DALUtil.IsValueNull(reader.GetValue(13))) op.InspectionType = reader.GetValue(13).ToString();
						if(DALUtil.IsValueNull(reader.GetValue(14))) op.LastInsDttm = System.Convert.ToDateTime(reader.GetValue(14));
						if(DALUtil.IsValueNull(reader.GetValue(15))) op.IsCookingProtected = reader.GetInt16(15);
						if(DALUtil.IsValueNull(reader.GetValue(16))) op.IsTestRecords = reader.GetInt16(16);
						if(DALUtil.IsValueNull(reader.GetValue(17))) op.IsCookProtTestRec = reader.GetInt16(17);
						if(DALUtil.IsValueNull(reader.GetValue(18))) op.Custom1 = reader.GetString(18);
						if(DALUtil.IsValueNull(reader.GetValue(19))) op.Custom2 = reader.GetString(19);
						collOtherList.Add(op);
					}
				}
				// The reader is closed only under UseGlobalConnection, as in the other read
				// methods.
				if(objDAL.UseGlobalConnection && !reader.IsClosed) reader.Close();
			}
			catch(Exception sqlEx)
			{
				throw sqlEx; 
			}
			finally
			{
				strBuild = null;
			}
			// Callers get a List<InsOther> rather than an InsOtherList, unlike the other overload
			// of this name.
			return collOtherList;
		}
	}
}
