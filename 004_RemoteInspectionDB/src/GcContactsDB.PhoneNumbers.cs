/*
 * Reads phone-number and contact rows from the database through DALUtil cursors and maps them into
 * the object model. Each method builds a SQL select string by concatenating its arguments, runs it
 * with GetCursor and reads the returned IDataReader. For the list methods, each row's columns are
 * copied by ordinal into a new object, so the select list and the getter indices must stay in
 * step. The phone queries differ mainly in which DeviceDB value they exclude, whether they filter
 * by jurisdiction, how they join the code description and whose DALUtil they use. Every method
 * rethrows any exception to its caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
	public partial class GcContactsDB
	{
		/// <summary>
		/// Returns the phone numbers whose AssocID and JurisID match, skipping rows with DeviceDB
		/// 3, in ascending OrderNo. The list comes back empty when nothing matches or GetCursor
		/// returns null.
		/// </summary>
		public List<GCPhoneNumber> GetContactsPhoneNbr(ref DALUtil objDAL, long AssocID, int JurisID)
		{
			List<GCPhoneNumber> PhoneNBr = new List<GCPhoneNumber>();
			IDataReader objSqlDataReader = null;
			try
			{
				string strSelect = string.Empty;
				string strSelect1 = string.Empty;

				strSelect = string.Empty;
				strSelect1 = string.Empty;
				// The select list fixes the ordinals read below. Positions 0 to 18 come from
				// PhoneNumber, 19 is the coded description and 20 is DeviceDB. Inserting or
				// reordering a column shifts every later index.
				strSelect1 = " PH.PhoneID     , PH.JurisID     , PH.AssocType   , PH.AssocID     ,  PH.PhoneType   , PH.PhoneNbr    , PH.CreatedPFID , PH.CreatedDttm , PH.ModifiedPFID , PH.ModifiedDttm, "
							 + " PH.Extension   , PH.ProductID   , PH.OrderNo     , PH.Carrier     , PH.IsRcvTxt    , PH.Notes       , PH.IsActive    ,PH.InActiveDttm, PH.AssocSeq   ,c.Description , PH.DeviceDB";
				// The LEFT OUTER JOIN keeps phone rows that have no coded entry with CodeID 1082
				// in the same jurisdiction. For those rows the Description column comes back null.
				strSelect = " Select " + strSelect1 + " From PhoneNumber PH LEFT OUTER JOIN coded c on c.codevalue = PH.PhoneType"
							 + @" and c.CodeID = 1082 and c.JurisID = PH.JurisID "
							 + " where PH.AssocID = " + AssocID.ToString() + " And PH.DeviceDB != 3 "
							 + " and PH.JurisID = " + JurisID.ToString()
							 + " Order by OrderNo asc";

				// Because objDAL is passed by ref, this assignment replaces the caller's variable
				// with the new DALUtil. Whatever the caller passed in is not used for this query.
				objDAL = new DALUtil();
				objSqlDataReader = objDAL.GetCursor(strSelect);

				if (objSqlDataReader != null)
				{
					while (objSqlDataReader.Read())
					{
						GCPhoneNumber objPhoneNbr = new GCPhoneNumber();

						// Each column is copied only when DALUtil.IsValueNull returns true for its
						// raw value. Otherwise the property keeps whatever a new GCPhoneNumber
						// starts with.
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(0)))
						{
							objPhoneNbr.PhoneID = objSqlDataReader.GetInt64(0);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(1)))
						{
							objPhoneNbr.JurisID = objSqlDataReader.GetInt32(1);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(2)))
						{
							objPhoneNbr.AssocType = objSqlDataReader.GetString(2);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(3)))
						{
							objPhoneNbr.AssocID = objSqlDataReader.GetInt64(3);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(4)))
						{
							objPhoneNbr.PhoneType = objSqlDataReader.GetString(4);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(5)))
						{
							objPhoneNbr.PhoneNbr = objSqlDataReader.GetString(5);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(6)))
						{
							objPhoneNbr.CreatedPFID = objSqlDataReader.GetInt64(6);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(7)))
						{
							// Date columns go through Convert.ToDateTime on the raw value instead
							// of a typed getter.
							objPhoneNbr.CreatedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(7));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(8)))
						{
							objPhoneNbr.ModifiedPFID = objSqlDataReader.GetInt64(8);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(9)))
						{
							objPhoneNbr.ModifiedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(9));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(10)))
						{
							objPhoneNbr.Extension = objSqlDataReader.GetString(10);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(11)))
						{
							objPhoneNbr.ProductID = objSqlDataReader.GetInt32(11);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(12)))
						{
							objPhoneNbr.OrderNo = objSqlDataReader.GetInt16(12);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(13)))
						{
							objPhoneNbr.Carrier = objSqlDataReader.GetString(13);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(14)))
						{
							objPhoneNbr.IsRcvTxt = objSqlDataReader.GetInt16(14);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(15)))
						{
							objPhoneNbr.Notes = objSqlDataReader.GetString(15);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(16)))
						{
							objPhoneNbr.IsActive = objSqlDataReader.GetInt16(16);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(17)))
						{
							objPhoneNbr.InActiveDttm = Convert.ToDateTime(objSqlDataReader.GetValue(17));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(18)))
						{
							objPhoneNbr.AssocSeq = objSqlDataReader.GetInt16(18);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(19)))
						{
							objPhoneNbr.PhoneTypeDesc = objSqlDataReader.GetString(19);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(20)))
						{
							objPhoneNbr.IsDeviceDB = objSqlDataReader.GetInt16(20);
						}
						// Rows are appended in reader order, which the ORDER BY makes ascending
						// OrderNo.
						PhoneNBr.Add(objPhoneNbr);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return PhoneNBr;
		}


		/// <summary>
		/// Uses the same mapping as GetContactsPhoneNbr, but excludes DeviceDB 4 instead of 3. It
		/// runs on the DALUtil the caller passed, so objDAL must already be set up; a null objDAL
		/// makes the GetCursor call throw, and the catch rethrows it.
		/// </summary>
		public List<GCPhoneNumber> GetPhoneNbrToUpload(ref DALUtil objDAL, long AssocID, int JurisID)
		{
			List<GCPhoneNumber> PhoneNBr = new List<GCPhoneNumber>();
			IDataReader objSqlDataReader = null;
			try
			{
				string strSelect = string.Empty;
				string strSelect1 = string.Empty;

				strSelect = string.Empty;
				strSelect1 = string.Empty;
				strSelect1 = " PH.PhoneID     , PH.JurisID     , PH.AssocType   , PH.AssocID     ,  PH.PhoneType   , PH.PhoneNbr    , PH.CreatedPFID , PH.CreatedDttm , PH.ModifiedPFID , PH.ModifiedDttm, "
							 + " PH.Extension   , PH.ProductID   , PH.OrderNo     , PH.Carrier     , PH.IsRcvTxt    , PH.Notes       , PH.IsActive    ,PH.InActiveDttm, PH.AssocSeq   ,c.Description , PH.DeviceDB";
				// Only the DeviceDB exclusion differs from the query above. A row with DeviceDB 3
				// is returned here but not there, and a row with DeviceDB 4 the other way round.
				strSelect = " Select " + strSelect1 + " From PhoneNumber PH LEFT OUTER JOIN coded c on c.codevalue = PH.PhoneType"
							 + @" and c.CodeID = 1082 and c.JurisID = PH.JurisID "
							 + " where PH.AssocID = " + AssocID.ToString() + " And PH.DeviceDB != 4 "
							 + "and PH.JurisID = " + JurisID.ToString()
							 + " Order by OrderNo asc";

				objSqlDataReader = objDAL.GetCursor(strSelect);

				if (objSqlDataReader != null)
				{
					while (objSqlDataReader.Read())
					{
						GCPhoneNumber objPhoneNbr = new GCPhoneNumber();

						// Same ordinal mapping and IsValueNull guard as in GetContactsPhoneNbr, so
						// both methods must change together if the select list changes.
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(0)))
						{
							objPhoneNbr.PhoneID = objSqlDataReader.GetInt64(0);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(1)))
						{
							objPhoneNbr.JurisID = objSqlDataReader.GetInt32(1);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(2)))
						{
							objPhoneNbr.AssocType = objSqlDataReader.GetString(2);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(3)))
						{
							objPhoneNbr.AssocID = objSqlDataReader.GetInt64(3);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(4)))
						{
							objPhoneNbr.PhoneType = objSqlDataReader.GetString(4);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(5)))
						{
							objPhoneNbr.PhoneNbr = objSqlDataReader.GetString(5);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(6)))
						{
							objPhoneNbr.CreatedPFID = objSqlDataReader.GetInt64(6);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(7)))
						{
							objPhoneNbr.CreatedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(7));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(8)))
						{
							objPhoneNbr.ModifiedPFID = objSqlDataReader.GetInt64(8);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(9)))
						{
							objPhoneNbr.ModifiedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(9));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(10)))
						{
							objPhoneNbr.Extension = objSqlDataReader.GetString(10);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(11)))
						{
							objPhoneNbr.ProductID = objSqlDataReader.GetInt32(11);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(12)))
						{
							objPhoneNbr.OrderNo = objSqlDataReader.GetInt16(12);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(13)))
						{
							objPhoneNbr.Carrier = objSqlDataReader.GetString(13);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(14)))
						{
							objPhoneNbr.IsRcvTxt = objSqlDataReader.GetInt16(14);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(15)))
						{
							objPhoneNbr.Notes = objSqlDataReader.GetString(15);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(16)))
						{
							objPhoneNbr.IsActive = objSqlDataReader.GetInt16(16);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(17)))
						{
							objPhoneNbr.InActiveDttm = Convert.ToDateTime(objSqlDataReader.GetValue(17));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(18)))
						{
							objPhoneNbr.AssocSeq = objSqlDataReader.GetInt16(18);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(19)))
						{
							objPhoneNbr.PhoneTypeDesc = objSqlDataReader.GetString(19);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(20)))
						{
							objPhoneNbr.IsDeviceDB = objSqlDataReader.GetInt16(20);
						}
						PhoneNBr.Add(objPhoneNbr);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// Empty when no rows match or GetCursor returns null.
			return PhoneNBr;
		}




		/// <summary>
		/// This method is used to get the Contact Name Relation 
		/// </summary>
		/// <param name="objDAL">Object to the DALUtil</param>
		/// <param name="GcContactID">Contact Id</param>
		/// <returns>ContReationList</returns>
		public GcContRelationList GetContactNameRelation(ref DALUtil objDAL, long GcContactID)
		{
			// Starts empty and is returned empty when no rows match or GetCursor returns null.
			GcContRelationList objContRelationList = new GcContRelationList(); ;
			IDataReader objSqlDataReader = null;

			try
			{
				// Only GCContactID filters the rows and there is no ORDER BY, so entries follow
				// whatever order the reader returns.
				string strSelect =
						 "select GcContRelationID, JurisID, GCContactID, Relation, RelationDescr, CreatedPFID, CreatedDttm from GcContRelation "
						  + "where GCContactID = "
						  + GcContactID.ToString();
				GcContRelation ObjRelation = null;

				try
				{
					objSqlDataReader = objDAL.GetCursor(strSelect);
					if (objSqlDataReader != null)
					{
						while (objSqlDataReader.Read())
						{
							ObjRelation = new GcContRelation();
							// Ordinals 0 to 6 follow the select list: ID, JurisID, contact ID,
							// Relation, RelationDescr, CreatedPFID, CreatedDttm.
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(0)))
							{
								ObjRelation.GcContRelationID = objSqlDataReader.GetInt64(0);
							}
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(1)))
							{
								ObjRelation.JurisID = objSqlDataReader.GetInt32(1);
							}
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(2)))
							{
								ObjRelation.GCContactID = objSqlDataReader.GetInt64(2);
							}
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(3)))
							{
								ObjRelation.Relation = objSqlDataReader.GetString(3);
							}

							//Added to Get Relation Decsription
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(4)))
							{
								ObjRelation.RelationDescr = objSqlDataReader.GetString(4);
							}

							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(5)))
							{
								ObjRelation.CreatedPFID = objSqlDataReader.GetInt64(5);
							}
							if (DALUtil.IsValueNull(objSqlDataReader.GetValue(6)))
							{
								ObjRelation.CreatedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(6));
							}
							//To Added logic To check dupliccate values and assign a new GC Contact Data onject for each relation

							//If exsits then Duplicate
							if (objContRelationList != null && objContRelationList.Count > 0)
							{
								IsConExist = false;
								// A row counts as already present when GcContRelationID,
								// GCContactID, Relation and RelationDescr all equal those of an
								// entry in the list; JurisID and the created fields are not
								// compared. For example, two rows with ID 10, contact 5, Relation
								// "SP" and the same description add a single entry.
								for (int i = 0; i < objContRelationList.Count; i++)
								{
									if (objContRelationList[i].GcContRelationID == ObjRelation.GcContRelationID
										 && objContRelationList[i].GCContactID == ObjRelation.GCContactID
										 && objContRelationList[i].Relation == ObjRelation.Relation
										 && objContRelationList[i].RelationDescr == ObjRelation.RelationDescr)
									{
										IsConExist = true;
									}
								}

								// IsConExist is not declared inside this method. It is reset
								// before each row is compared.
								if (!IsConExist)
								{
									objContRelationList.Add(ObjRelation);
								}
							}
							else
							{
								// The first row always goes in, since there is nothing yet to
								// compare it with.
								objContRelationList.Add(ObjRelation);
							}
						}
					}
				}
				catch (Belrinia.Global.Device.ZENDATROException ex)
				{
					// Both inner handlers rethrow and the outer catch rethrows again, so any
					// failure reaches the caller and no partial list is returned.
					throw ex;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			catch (Exception)
			{
				throw;
			}
			return objContRelationList;
		}


		/// <summary>
		///  This method is used to select Registered Contacts
		/// </summary>
		/// <param name="objDAL">DALUtil Object</param>
		/// <param name="StreetID">Street Id</param>
		/// <param name="Premise">Premise</param>
		/// <param name="AptNo">Apartment Number</param>
		/// <returns>RegisteredContacts</returns>
		public long SelectRegisteredContacts(ref DALUtil objDAL, long StreetID, string Premise, string AptNo, long RegID, int JurisID)
		{
			// Stays 0 when no row matches, when GetCursor returns null, or when the first row's
			// GCContactID fails the IsValueNull guard. Callers get no other signal for a missing
			// contact.
			long RegisteredContacts = 0;
			IDataReader objSqlDataReader = null;

			try
			{
				string strSelect = string.Empty;
				// StreetID is always compared with RefID. When it is positive it is also compared
				// with the StreetID column, so with StreetID 0 only the RefID condition applies.
				strSelect = " Select GCContactID From GcContacts Where JurisID = " + JurisID.ToString() + " and RefID = " + StreetID.ToString() + " ";
				if (StreetID > 0)
				{
					strSelect = strSelect + " and StreetID = " + StreetID.ToString();
				}
				if (!string.IsNullOrEmpty(Premise))
				{
					// Doubling apostrophes keeps the value inside the quoted SQL literal, e.g. St.
					// John's becomes 'St. John''s'.
					strSelect = strSelect + " and Premise = '" + Premise.Replace("'", "''") + "' ";
				}
				if (!string.IsNullOrEmpty(AptNo))
				{
					strSelect = strSelect + " and AptNo  = '" + AptNo.Replace("'", "''") + "' ";
				}
				else
				{
					// With no apartment number, only rows whose AptNo is null or empty match. A
					// blank AptNo therefore never matches a unit that has one.
					strSelect = strSelect + " and (AptNo IS NUll or AptNo = '') ";
				}
				// A contact matches when its RegID equals the given one, or when RegID is null or
				// negative. The AptNo clause always ends with a space, which separates it from
				// this fragment.
				strSelect = strSelect + "and (RegID = " + RegID.ToString() + " or RegID is null or RegID < 0)";

				objSqlDataReader = objDAL.GetCursor(strSelect);
				if (objSqlDataReader != null)
				{
					// Only the first row is read. If several contacts match, the one returned
					// depends on reader order, since the query has no ORDER BY.
					if (objSqlDataReader.Read())
					{
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(0)))
						{
							RegisteredContacts = objSqlDataReader.GetInt64(0);
						}
					}
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			return RegisteredContacts;
		}

		/// <summary>
		/// This method is used to select the phone number based on GCContactID
		/// </summary>
		/// <param name="objDAL">Object to the DALUtil</param>
		/// <param name="GcContactID">PrimaryKey of the table</param>
		/// <returns>PhoneNumberList</returns>
		public PhoneNumberList SelectPhoneNoByList(ref DALUtil objDAL, long GcContactID)
		{
			// Stays null when GetCursor returns null. Otherwise a list is created before reading,
			// so a query with no rows yields an empty list rather than null, and callers must
			// handle both.
			PhoneNumberList PhoneNBr = null;
			IDataReader objSqlDataReader = null;
			PhoneNumber objPhoneNbr = null;

			try
			{
				string strSelect = string.Empty;
				string strSelect1 = string.Empty;

				strSelect1 = "PH.PhoneID,PH.JurisID,PH.AssocType,PH.AssocID,PH.PhoneType, PH.PhoneNbr,PH.CreatedPFID,PH.CreatedDttm,PH.ModifiedPFID,PH.ModifiedDttm, "
								 + "PH.Extension,PH.ProductID,PH.OrderNo, PH.Carrier, PH.IsRcvTxt, PH.Notes, PH.IsActive,PH.InActiveDttm,PH.AssocSeq,c.Description,PH.DeviceDB";
				// Unlike the GCPhoneNumber queries, the join trims both code values and compares
				// CodeID with the string '1082', with no JurisID condition. Rows are filtered only
				// by AssocID and the DeviceDB 3 exclusion, not by jurisdiction.
				strSelect = " Select " + strSelect1 + " From PhoneNumber PH LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(PH.PhoneType)"
								 + " and trim(c.CodeID) = '1082'"
								 + " where PH.AssocID = " + GcContactID.ToString() + " And PH.DeviceDB != 3  Order by OrderNo";
				// Runs on the caller's DALUtil without replacing it, so objDAL must be initialised
				// before the call.
				objSqlDataReader = objDAL.GetCursor(strSelect);

				if (objSqlDataReader != null)
				{
					PhoneNBr = new PhoneNumberList();
					while (objSqlDataReader.Read())
					{
						// Fills a PhoneNumber rather than a GCPhoneNumber, using the same ordinals
						// 0 to 20 as the select list above.
						objPhoneNbr = new PhoneNumber();

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(0)))
						{
							objPhoneNbr.PhoneID = objSqlDataReader.GetInt64(0);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(1)))
						{
							objPhoneNbr.JurisID = objSqlDataReader.GetInt32(1);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(2)))
						{
							objPhoneNbr.AssocType = objSqlDataReader.GetString(2);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(3)))
						{
							objPhoneNbr.AssocID = objSqlDataReader.GetInt64(3);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(4)))
						{
							objPhoneNbr.PhoneType = objSqlDataReader.GetString(4);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(5)))
						{
							objPhoneNbr.PhoneNbr = objSqlDataReader.GetString(5);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(6)))
						{
							objPhoneNbr.CreatedPFID = objSqlDataReader.GetInt64(6);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(7)))
						{
							objPhoneNbr.CreatedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(7));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(8)))
						{
							objPhoneNbr.ModifiedPFID = objSqlDataReader.GetInt64(8);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(9)))
						{
							objPhoneNbr.ModifiedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(9));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(10)))
						{
							objPhoneNbr.Extension = objSqlDataReader.GetString(10);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(11)))
						{
							objPhoneNbr.ProductID = objSqlDataReader.GetInt32(11);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(12)))
						{
							objPhoneNbr.OrderNo = objSqlDataReader.GetInt16(12);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(13)))
						{
							objPhoneNbr.Carrier = objSqlDataReader.GetString(13);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(14)))
						{
							objPhoneNbr.IsRcvTxt = objSqlDataReader.GetInt16(14);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(15)))
						{
							objPhoneNbr.Notes = objSqlDataReader.GetString(15);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(16)))
						{
							objPhoneNbr.IsActive = objSqlDataReader.GetInt16(16);
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(17)))
						{
							objPhoneNbr.InActiveDttm = Convert.ToDateTime(objSqlDataReader.GetValue(17));
						}

						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(18)))
						{
							objPhoneNbr.AssocSeq = objSqlDataReader.GetInt16(18);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(19)))
						{
							objPhoneNbr.PhoneTypeDesc = objSqlDataReader.GetString(19);
						}
						if (DALUtil.IsValueNull(objSqlDataReader.GetValue(20)))
						{
							objPhoneNbr.IsDeviceDB = objSqlDataReader.GetInt16(20);
						}
						PhoneNBr.Add(objPhoneNbr);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// Null only in the case where GetCursor itself returned null.
			return PhoneNBr;
		}


		/// <summary>
		/// Opens its own DALUtil instead of taking one from the caller. Returns the PhoneNumber
		/// rows whose AssocID equals the StreetID argument and whose JurisID matches, with no
		/// description join and no DeviceDB filter.
		/// </summary>
		public List<GCPhoneNumber> SelectPhoneNumber(long StreetID, int JurisID)
		{
			List<GCPhoneNumber> objPhoneList = new List<GCPhoneNumber>();
			DALUtil objDbClient = new DALUtil();

			try
			{
				string strSelect = string.Empty;
				string strSelect1 = string.Empty;

				strSelect = string.Empty;
				strSelect1 = string.Empty;
				// The select list stops at AssocSeq (ordinal 18), so PhoneTypeDesc and IsDeviceDB
				// are never set on these objects.
				strSelect1 = " PhoneID     , JurisID     , AssocType   , AssocID     ,  PhoneType   , PhoneNbr    , CreatedPFID , CreatedDttm , ModifiedPFID , ModifiedDttm, "
								 + " Extension   , ProductID   , OrderNo     , Carrier     , IsRcvTxt    , Notes       , IsActive    ,InActiveDttm, AssocSeq   ";
				strSelect = " Select " + strSelect1 + " From PhoneNumber where AssocID = " + StreetID.ToString() + " and JurisID = " + JurisID.ToString() + " Order By OrderNo";
				IDataReader objCursor = objDbClient.GetCursor(strSelect);

				if (objCursor != null)
				{
					while (objCursor.Read())
					{
						GCPhoneNumber objPhone = new GCPhoneNumber();

						// IDataReader.IsDBNull is true for a database null, so each property is
						// set only when its column holds a value.
						if (!objCursor.IsDBNull(0))
							objPhone.PhoneID = objCursor.GetInt64(0);

						if (!objCursor.IsDBNull(1))
							objPhone.JurisID = objCursor.GetInt32(1);

						if (!objCursor.IsDBNull(2))
							objPhone.AssocType = objCursor.GetString(2);

						if (!objCursor.IsDBNull(3))
							objPhone.AssocID = objCursor.GetInt64(3);

						if (!objCursor.IsDBNull(4))
							objPhone.PhoneType = objCursor.GetString(4);

						if (!objCursor.IsDBNull(5))
							objPhone.PhoneNbr = objCursor.GetString(5);

						if (!objCursor.IsDBNull(6))
							objPhone.CreatedPFID = objCursor.GetInt64(6);

						if (!objCursor.IsDBNull(7))
							objPhone.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(7));

						if (!objCursor.IsDBNull(8))
							objPhone.ModifiedPFID = objCursor.GetInt64(8);

						if (!objCursor.IsDBNull(9))
							objPhone.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(9));

						if (!objCursor.IsDBNull(10))
							objPhone.Extension = objCursor.GetString(10);

						if (!objCursor.IsDBNull(11))
							objPhone.ProductID = objCursor.GetInt32(11);

						if (!objCursor.IsDBNull(12))
							objPhone.OrderNo = objCursor.GetInt16(12);

						if (!objCursor.IsDBNull(13))
							objPhone.Carrier = objCursor.GetString(13);

						if (!objCursor.IsDBNull(14))
							objPhone.IsRcvTxt = objCursor.GetInt16(14);

						if (!objCursor.IsDBNull(15))
							objPhone.Notes = objCursor.GetString(15);

						if (!objCursor.IsDBNull(16))
							objPhone.IsActive = objCursor.GetInt16(16);

						if (!objCursor.IsDBNull(17))
							objPhone.InActiveDttm = Convert.ToDateTime(objCursor.GetValue(17));

						if (!objCursor.IsDBNull(18))
							objPhone.AssocSeq = objCursor.GetInt16(18);

						objPhoneList.Add(objPhone);
					}
				}
				// The cursor is closed here only when the DALUtil uses the global connection and
				// GetCursor returned a cursor.
				if (objDbClient.UseGlobalConnection && objCursor != null && (!objCursor.IsClosed))
					objCursor.Close();
			}
			catch (Exception e)
			{
				throw e;
			}
			// Empty when no row matches or GetCursor returns null.
			return objPhoneList;
		}
	}
}
