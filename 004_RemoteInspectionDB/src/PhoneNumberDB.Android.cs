/*
 * Maps phone-number records to and from the PhoneNumber table through the DAL helper types.
 * Insert, Update, Delete and DeleteByAssociateID run on a DALUtil the caller passes in, so several
 * calls can share one connection. Select opens its own DALUtil and returns one record or null.
 * Insert stamps both the creation and modification times, while Update stamps only the
 * modification time. No handler here recovers from an error; each catch passes the exception back
 * to the caller.
 */
using System;
using System.Data ;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL ;

namespace RemoteInspection.DB
{
	public class PhoneNumberDB
    {

		public PhoneNumberDB()
		{
		}

        /// <summary>
        /// Inserts a row in the PhoneNumber table.
        /// </summary>
        /// <param name="objPhoneNumber">ZENDATRO.Phoenix.Object.Inspection.PhoneNumber to be inserted</param>
        /// <returns></returns>
        public void Insert(ref DALUtil objDAL , PhoneNumber objPhoneNumber)
        {
            try
            {
                // Each value goes in with its IsNull flag, so the DAL can store a database null in
                // place of the property's default value.
                DALParamList objParams = new DALParamList();
                objParams.Add("PhoneID", objPhoneNumber.PhoneID, objPhoneNumber.PhoneIDIsNull);
                objParams.Add("JurisID", objPhoneNumber.JurisID, objPhoneNumber.JurisIDIsNull);
                objParams.Add("AssocType", objPhoneNumber.AssocType, objPhoneNumber.AssocTypeIsNull);
                objParams.Add("AssocID", objPhoneNumber.AssocID, objPhoneNumber.AssocIDIsNull);
                objParams.Add("AssocSeq", objPhoneNumber.AssocSeq, objPhoneNumber.AssocSeqIsNull);
                objParams.Add("PhoneType", objPhoneNumber.PhoneType, objPhoneNumber.PhoneTypeIsNull);
                objParams.Add("PhoneNbr", objPhoneNumber.PhoneNbr, objPhoneNumber.PhoneNbrIsNull);
                // CreatedPFID and ModifiedPFID are added without a null flag, so their current
                // values are always written.
                objParams.Add("CreatedPFID", objPhoneNumber.CreatedPFID);
                // Both timestamps come from the local clock when the call runs, so a value set on
                // the object for CreatedDttm or ModifiedDttm is not used.
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Extension", objPhoneNumber.Extension, objPhoneNumber.ExtensionIsNull);
                objParams.Add("ProductID", objPhoneNumber.ProductID, objPhoneNumber.ProductIDIsNull);
                objParams.Add("OrderNo", objPhoneNumber.OrderNo, objPhoneNumber.OrderNoIsNull);
                objParams.Add("Carrier", objPhoneNumber.Carrier, objPhoneNumber.CarrierIsNull);
                objParams.Add("IsRcvTxt", objPhoneNumber.IsRcvTxt, objPhoneNumber.IsRcvTxtIsNull);
                objParams.Add("Notes", objPhoneNumber.Notes, objPhoneNumber.NotesIsNull);
                objParams.Add("IsActive", objPhoneNumber.IsActive, objPhoneNumber.IsActiveIsNull);
                objParams.Add("InActiveDttm", objPhoneNumber.InActiveDttm, objPhoneNumber.InActiveDttmIsNull, DALDBType.DateTime);
                objParams.Add("ModifiedPFID", objPhoneNumber.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // The DeviceDB column is written only on insert; Update leaves it as stored.
                objParams.Add("DeviceDB", objPhoneNumber.IsDeviceDB, objPhoneNumber.IsDeviceDBNull);
                // The column set above is the whole row: Select reads the same columns except
                // DeviceDB.
                objDAL.Insert("PhoneNumber", objParams);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Errors are not handled here; both catch blocks pass the exception on to the
                // caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates a row in the PhoneNumber table.
        /// </summary>
        /// <param name="objPhoneNumber">ZENDATRO.Phoenix.Object.Inspection.PhoneNumber to be updated</param>
        /// <returns></returns>
        public void Update(ref DALUtil objDAL , PhoneNumber objPhoneNumber)
        {
            try
            {
                DALParamList objParams = new DALParamList();
                // PhoneID is written back as well as used in the WHERE clause, so the update keeps
                // the key unchanged.
                objParams.Add("PhoneID", objPhoneNumber.PhoneID, objPhoneNumber.PhoneIDIsNull);
                objParams.Add("JurisID", objPhoneNumber.JurisID, objPhoneNumber.JurisIDIsNull);
                objParams.Add("AssocType", objPhoneNumber.AssocType, objPhoneNumber.AssocTypeIsNull);
                objParams.Add("AssocID", objPhoneNumber.AssocID, objPhoneNumber.AssocIDIsNull);
                objParams.Add("AssocSeq", objPhoneNumber.AssocSeq, objPhoneNumber.AssocSeqIsNull);
                objParams.Add("PhoneType", objPhoneNumber.PhoneType, objPhoneNumber.PhoneTypeIsNull);
                objParams.Add("PhoneNbr", objPhoneNumber.PhoneNbr, objPhoneNumber.PhoneNbrIsNull);
                objParams.Add("Extension", objPhoneNumber.Extension, objPhoneNumber.ExtensionIsNull);
                objParams.Add("ProductID", objPhoneNumber.ProductID, objPhoneNumber.ProductIDIsNull);
                objParams.Add("OrderNo", objPhoneNumber.OrderNo, objPhoneNumber.OrderNoIsNull);
                objParams.Add("Carrier", objPhoneNumber.Carrier, objPhoneNumber.CarrierIsNull);
                objParams.Add("IsRcvTxt", objPhoneNumber.IsRcvTxt, objPhoneNumber.IsRcvTxtIsNull);
                objParams.Add("Notes", objPhoneNumber.Notes, objPhoneNumber.NotesIsNull);
                objParams.Add("IsActive", objPhoneNumber.IsActive, objPhoneNumber.IsActiveIsNull);
                objParams.Add("InActiveDttm", objPhoneNumber.InActiveDttm, objPhoneNumber.InActiveDttmIsNull, DALDBType.DateTime);
                // CreatedPFID and CreatedDttm are left out, so an update keeps the row's original
                // creation stamp.
                objParams.Add("ModifiedPFID", objPhoneNumber.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                DALWhereList objWhere = new DALWhereList();
                // The match is on PhoneID alone, so at most the row with that key is changed; if
                // none matches, nothing is updated.
                objWhere.Add("PhoneID", Operator.EQ, objPhoneNumber.PhoneID);
                objDAL.Update("PhoneNumber", objParams, objWhere);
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
        /// Deletes a row from the PhoneNumber table.
        /// </summary>
        /// <param name="PhoneID">PhoneID of the row to be deleted</param>
        /// <returns></returns>
        public void Delete(ref DALUtil objDAL , long PhoneID)
        {
            try
            {
                DALWhereList objWhere = new DALWhereList();
                // Removes the row whose PhoneID equals the argument; an unknown ID deletes
                // nothing.
                objWhere.Add("PhoneID", Operator.EQ, PhoneID);
                objDAL.Delete("PhoneNumber", objWhere);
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
		/// Selects PhoneNumber by PhoneID
		/// </summary>
		/// <param name="PhoneID">PhoneID</param>
		/// <returns>ZENDATRO.Phoenix.Object.Inspection.PhoneNumber</returns>
		public ZENDATRO.Phoenix.Object.Inspection.PhoneNumber Select(long PhoneID)
		{
            // The reader's column ordinals below follow this list's order, so a column added or
            // moved here must be matched in the index reads.
            string strFields = "PhoneID, JurisID, AssocType, AssocID, AssocSeq, PhoneType, PhoneNbr, CreatedPFID, CreatedDttm, Extension, ProductID, OrderNo, Carrier, IsRcvTxt, Notes, IsActive, InActiveDttm, ModifiedPFID, ModifiedDttm";
			IDataReader objReader = null;
			ZENDATRO.Phoenix.Object.Inspection.PhoneNumber objPhoneNumber = null;
			try
			{
                // Unlike the other methods, Select makes its own DALUtil in place of a caller's
                // instance.
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("PhoneID", Operator.EQ, PhoneID);
                objReader = objDAL.GetCursor("PhoneNumber", strFields, objWhere);

				// Only the first row is read. With no match the method returns null, so callers
				// must check for it.
				if(objReader != null && objReader.Read())
				{
					objPhoneNumber = new ZENDATRO.Phoenix.Object.Inspection.PhoneNumber();
					// Each column is copied only when it is not null, so a null column leaves the
					// property at the value a new PhoneNumber starts with.
					if (!objReader.IsDBNull(0)) objPhoneNumber.PhoneID = objReader.GetInt64(0);
					if (!objReader.IsDBNull(1)) objPhoneNumber.JurisID = objReader.GetInt32(1);
					if (!objReader.IsDBNull(2)) objPhoneNumber.AssocType = objReader.GetString(2);
					if (!objReader.IsDBNull(3)) objPhoneNumber.AssocID = objReader.GetInt64(3);
					// AssocSeq, OrderNo, IsRcvTxt and IsActive are read as 16-bit integers, and
					// JurisID and ProductID as 32-bit ones; these typed reads must match the
					// column types.
					if (!objReader.IsDBNull(4)) objPhoneNumber.AssocSeq = objReader.GetInt16(4);
					if (!objReader.IsDBNull(5)) objPhoneNumber.PhoneType = objReader.GetString(5);
					if (!objReader.IsDBNull(6)) objPhoneNumber.PhoneNbr = objReader.GetString(6);
					if (!objReader.IsDBNull(7)) objPhoneNumber.CreatedPFID = objReader.GetInt64(7);
					if (!objReader.IsDBNull(8)) objPhoneNumber.CreatedDttm = objReader.GetDateTime(8);
					if (!objReader.IsDBNull(9)) objPhoneNumber.Extension = objReader.GetString(9);
					if (!objReader.IsDBNull(10)) objPhoneNumber.ProductID = objReader.GetInt32(10);
					if (!objReader.IsDBNull(11)) objPhoneNumber.OrderNo = objReader.GetInt16(11);
					if (!objReader.IsDBNull(12)) objPhoneNumber.Carrier = objReader.GetString(12);
					if (!objReader.IsDBNull(13)) objPhoneNumber.IsRcvTxt = objReader.GetInt16(13);
					if (!objReader.IsDBNull(14)) objPhoneNumber.Notes = objReader.GetString(14);
					if (!objReader.IsDBNull(15)) objPhoneNumber.IsActive = objReader.GetInt16(15);
					if (!objReader.IsDBNull(16)) objPhoneNumber.InActiveDttm = objReader.GetDateTime(16);
					if (!objReader.IsDBNull(17)) objPhoneNumber.ModifiedPFID = objReader.GetInt64(17);
					if (!objReader.IsDBNull(18)) objPhoneNumber.ModifiedDttm = objReader.GetDateTime(18);
				}
				// The reader is closed here only when the DAL uses its global connection.
				if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
			}
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
			
			return objPhoneNumber;
		}

        public void DeleteByAssociateID(ref DALUtil objDAL, string AssociateId)
        {
            try
            {
                // Builds the ID list from parsed numbers, never from the raw text, so only digits
                // and signs reach the SQL string.
                System.Collections.Generic.List<string> lstIDs = new System.Collections.Generic.List<string>();
                // A null argument becomes an empty string, whose split yields one empty entry that
                // fails to parse.
                foreach (string strID in (AssociateId ?? string.Empty).Split(','))
                {
                    long lngID;
                    // Entries that do not parse as long are dropped. For example, " 12, abc,7"
                    // keeps 12 and 7, and "abc" is skipped.
                    if (long.TryParse(strID.Trim(), out lngID)) lstIDs.Add(lngID.ToString());
                }
                // Returning early when nothing parsed avoids running the statement with an empty
                // IN list.
                if (lstIDs.Count == 0) return;
                // For the example above, the statement becomes "Delete From PhoneNumber where
                // AssocID in (12,7)", which removes every phone row tied to either associate.
                string strSQL = " Delete From PhoneNumber where AssocID in (" + string.Join(",", lstIDs) + ")";
                objDAL.Execute(strSQL);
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
	}
}
