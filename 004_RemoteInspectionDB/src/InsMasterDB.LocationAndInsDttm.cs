/*
 * Reads and updates inspection register rows through the DALUtil data layer. SelectLoc builds a
 * filter from street, jurisdiction and optional premise and apartment values, reads the first
 * matching InsMaster row, and copies each non-null column into an InsMaster object by position.
 * The UpdateLastInsDttm overloads take the caller's DALUtil by ref, so their writes run on the
 * caller's connection. One stamps InsMaster dates, one stamps a system table chosen by a type
 * code, and one copies InsMaster.LastInsDttm into HydrantGPM. UpdateNextDueDttm opens its own
 * DALUtil instead, and every method passes exceptions back to its caller.
 */
using System;
using System.Data;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
	/// <summary>
	/// InsMaster Database methods.
	/// </summary>
	public partial class InsMasterDB
	{
		/// <summary>
		/// Select Address header
		/// </summary>
		/// <param name="StreetID"></param>
		/// <param name="JurisID"></param>
		/// <param name="Premise"></param>
		/// <param name="AptNo"></param>
		/// <returns></returns>
		public ZENDATRO.Phoenix.Object.Inspection.InsMaster SelectLoc(long StreetID, int JurisID, string Premise, string AptNo)
		{
			// The order of these column names fixes the reader ordinals used below: RangeID is the
			// 55th name, so it is read at index 54. Inserting a column anywhere but the end shifts
			// every later index, and a shifted index would make a typed getter read the wrong
			// column or fail.
			StringBuilder objSQL = new StringBuilder("RegID, JurisID, RegNo, RegNbr, BuildStatus, RegDttm, Location, StreetID, Premise, AptNo, NameID, InsZone, LastInsDttm, NextInsDttm, RegAmt, InsCycle, BaseMonth, LicenseNbr, StateRegNbr, LandUse, LHUCode, PropUse, Complex, MixedUse, FixPropUse, Const, ConstYear, RoofCover, Truss, Height, FootprintSize, TotalSqFeet, StoriesAbove, StoriesBelow, Exits, Comments, Stairwells, IsSkylights, Enclosed, IsApt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, IsEmailNotice, Dist, SubDist, TrussRoof, City, State, Zip, StoriesLocation,RangeID,IsZoneUpdate, SqFeet");
			IDataReader objDataReader					= null;
			InsMaster objInsMaster = null;
			DALUtil objDAL = new DALUtil();
			DALWhereList objWhere = new DALWhereList();
			try
			{
				// Street and jurisdiction are always exact-match filters; the remaining two are
				// added only when supplied.
				objWhere.Add("StreetID",Operator.EQ, StreetID);
				objWhere.Add("JurisID",Operator.EQ, JurisID);
				// The premise filter is left out when the value is null or empty. Otherwise it is
				// trimmed and wrapped in wildcards, so a Premise of " 12 " becomes "%12%" and also
				// matches "112" or "120A".
				if(Premise != string.Empty && Premise != null)
				{
					objWhere.Add("Premise",Operator.LIKE, "%" + Premise.Trim() + "%");
				}
				// The apartment number must match exactly and is not trimmed, so a trailing space
				// makes it a different value.
				if(AptNo != string.Empty && AptNo != null)
				{
					objWhere.Add("AptNo",Operator.EQ, AptNo);
				}

				objDataReader	= objDAL.GetCursor("InsMaster", objSQL.ToString(), objWhere);
				
				// Only the first row is read, and no ordering is requested, so when the LIKE
				// filter matches several rows the database decides which one is returned. When no
				// row matches, objInsMaster stays null and null is returned.
				if(objDataReader != null && objDataReader.Read())
				{
					objInsMaster = new InsMaster();
					// Each property is set only when its column is not DBNull, so a null column
					// leaves the property at its default. Each getter's type must match the
					// column's database type, for example Int16 for BaseMonth and Int64 for RegID.
					if(!objDataReader.IsDBNull(0)) objInsMaster.RegID = objDataReader.GetInt64(0);
					if(!objDataReader.IsDBNull(1)) objInsMaster.JurisID = objDataReader.GetInt32(1);
					if(!objDataReader.IsDBNull(2)) objInsMaster.RegNo = objDataReader.GetInt64(2);
					if(!objDataReader.IsDBNull(3)) objInsMaster.RegNbr = objDataReader.GetString(3);
					if(!objDataReader.IsDBNull(4)) objInsMaster.BuildStatus = objDataReader.GetString(4);
					if(!objDataReader.IsDBNull(5)) objInsMaster.RegDttm = objDataReader.GetDateTime(5);
					if(!objDataReader.IsDBNull(6)) objInsMaster.Location = objDataReader.GetString(6);
					if(!objDataReader.IsDBNull(7)) objInsMaster.StreetID = objDataReader.GetInt64(7);
					if(!objDataReader.IsDBNull(8)) objInsMaster.Premise = objDataReader.GetString(8);
					if(!objDataReader.IsDBNull(9)) objInsMaster.AptNo = objDataReader.GetString(9);
					if(!objDataReader.IsDBNull(10)) objInsMaster.NameID = objDataReader.GetInt64(10);
					if(!objDataReader.IsDBNull(11)) objInsMaster.InsZone = objDataReader.GetString(11);
					if(!objDataReader.IsDBNull(12)) objInsMaster.LastInsDttm = objDataReader.GetDateTime(12);
					if(!objDataReader.IsDBNull(13)) objInsMaster.NextInsDttm = objDataReader.GetDateTime(13);
					if(!objDataReader.IsDBNull(14)) objInsMaster.RegAmt = objDataReader.GetDecimal(14);
					if(!objDataReader.IsDBNull(15)) objInsMaster.InsCycle = objDataReader.GetString(15);
					if(!objDataReader.IsDBNull(16)) objInsMaster.BaseMonth = objDataReader.GetInt16(16);
					if(!objDataReader.IsDBNull(17)) objInsMaster.LicenseNbr = objDataReader.GetString(17);
					if(!objDataReader.IsDBNull(18)) objInsMaster.StateRegNbr = objDataReader.GetString(18);
					if(!objDataReader.IsDBNull(19)) objInsMaster.LandUse = objDataReader.GetString(19);
					if(!objDataReader.IsDBNull(20)) objInsMaster.LHUCode = objDataReader.GetString(20);
					if(!objDataReader.IsDBNull(21)) objInsMaster.PropUse = objDataReader.GetString(21);
					if(!objDataReader.IsDBNull(22)) objInsMaster.Complex = objDataReader.GetString(22);
					if(!objDataReader.IsDBNull(23)) objInsMaster.MixedUse = objDataReader.GetString(23);
					if(!objDataReader.IsDBNull(24)) objInsMaster.FixPropUse = objDataReader.GetString(24);
					if(!objDataReader.IsDBNull(25)) objInsMaster.Const = objDataReader.GetString(25);
					if(!objDataReader.IsDBNull(26)) objInsMaster.ConstYear = objDataReader.GetInt16(26);
					if(!objDataReader.IsDBNull(27)) objInsMaster.RoofCover = objDataReader.GetString(27);
					if(!objDataReader.IsDBNull(28)) objInsMaster.Truss = objDataReader.GetString(28);
					if(!objDataReader.IsDBNull(29)) objInsMaster.Height = objDataReader.GetInt32(29);
					if(!objDataReader.IsDBNull(30)) objInsMaster.FootprintSize = objDataReader.GetInt32(30);
					if(!objDataReader.IsDBNull(31)) objInsMaster.TotalSqFeet = objDataReader.GetInt32(31);
					if(!objDataReader.IsDBNull(32)) objInsMaster.StoriesAbove = objDataReader.GetInt32(32);
					if(!objDataReader.IsDBNull(33)) objInsMaster.StoriesBelow = objDataReader.GetInt32(33);
					if(!objDataReader.IsDBNull(34)) objInsMaster.Exits = objDataReader.GetString(34);
					if(!objDataReader.IsDBNull(35)) objInsMaster.Comments = objDataReader.GetString(35);
					if(!objDataReader.IsDBNull(36)) objInsMaster.Stairwells = objDataReader.GetInt16(36);
					if(!objDataReader.IsDBNull(37)) objInsMaster.IsSkylights = objDataReader.GetInt16(37);
					if(!objDataReader.IsDBNull(38)) objInsMaster.Enclosed = objDataReader.GetInt16(38);
					if(!objDataReader.IsDBNull(39)) objInsMaster.IsApt = objDataReader.GetInt16(39);
					if(!objDataReader.IsDBNull(40)) objInsMaster.CreatedPFID = objDataReader.GetInt64(40);
					if(!objDataReader.IsDBNull(41)) objInsMaster.CreatedDttm = objDataReader.GetDateTime(41);
					if(!objDataReader.IsDBNull(42)) objInsMaster.ModifiedPFID = objDataReader.GetInt64(42);
					if(!objDataReader.IsDBNull(43)) objInsMaster.ModifiedDttm = objDataReader.GetDateTime(43);
					if(!objDataReader.IsDBNull(44)) objInsMaster.Custom1 = objDataReader.GetString(44);
					if(!objDataReader.IsDBNull(45)) objInsMaster.Custom2 = objDataReader.GetString(45);
					if(!objDataReader.IsDBNull(46)) objInsMaster.IsEmailNotice = objDataReader.GetInt16(46);
					if(!objDataReader.IsDBNull(47)) objInsMaster.Dist = objDataReader.GetString(47);
					if(!objDataReader.IsDBNull(48)) objInsMaster.SubDist = objDataReader.GetString(48);
					if(!objDataReader.IsDBNull(49)) objInsMaster.TrussRoof = objDataReader.GetString(49);
					if(!objDataReader.IsDBNull(50)) objInsMaster.City = objDataReader.GetString(50);
					if(!objDataReader.IsDBNull(51)) objInsMaster.State = objDataReader.GetString(51);
					if(!objDataReader.IsDBNull(52)) objInsMaster.Zip = objDataReader.GetString(52);
					if(!objDataReader.IsDBNull(53)) objInsMaster.StoriesLocation = objDataReader.GetString(53);
					if(!objDataReader.IsDBNull(54)) objInsMaster.RangeID = objDataReader.GetInt64(54);
					if(!objDataReader.IsDBNull(55)) objInsMaster.IsZoneUpdate = objDataReader.GetInt16(55);
					if(!objDataReader.IsDBNull(56)) objInsMaster.SqFeet = objDataReader.GetInt32(56);
				}
				// The reader is closed here only when the DAL uses its global connection, because
				// an open reader would otherwise stay attached to that shared connection.
				if (objDAL.UseGlobalConnection && !objDataReader.IsClosed) 
				{
					objDataReader.Close();
				}
			}
			catch (ZENDATROException ex) 
			{ 
				throw ex; 
			} 
			catch (Exception ex) 
			{ 
				throw ex; 
			} 
			finally 
			{ 
				// Only local references are cleared here, so the object returned below is not
				// affected.
				objSQL = null; 
				objWhere = null;
			} 
			return objInsMaster;
		}

        /// <summary>
        /// InsMaster UpdateLastDttm
        /// This method is called during synchronization only. It is called in a transaction which must be
        /// rolled back if synch is not successful
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="InsDueDttm"></param>
        /// <param name="InsEndDttm"></param>
        /// <param name="RegID"></param>
        public void UpdateLastInsDttm(ref DALUtil objDAL, DateTime InsDueDttm, DateTime InsEndDttm, long RegID)
        {
            // Runs on the DALUtil the caller passes in, so this write joins whatever transaction
            // the caller holds, and this method neither commits nor rolls back.
            DALParamList objParams = new DALParamList();
            try
            {
            	// LastInsDttm gets the inspection due date, not the end time. The end time goes to
            	// InspectedDttm, and ModifiedDttm gets the local clock.
            	objParams.Add("LastInsDttm", InsDueDttm, DALDBType.DateTime, 0);
            	objParams.Add("InspectedDttm", InsEndDttm, DALDBType.DateTime, 0);
            	objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("RegID", Operator.EQ, RegID);
                // The filter is only RegID, so exactly the register rows with that ID are changed.
                objDAL.Update("InsMaster", objParams, objWhere);
                return; 
            } 
            catch (ZENDATROException ex) 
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

        public void UpdateLastInsDttm(ref DALUtil objDAL, DateTime InsDueDttm, DateTime InsEndDttm, long RegID, int iInsSysType)
        {
            // Also runs on the caller's DALUtil, but writes to a per-system inspection table
            // instead of InsMaster.
            DALParamList objParams = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {
            	// Both stamps use the current local time, read separately, so they can differ by a
            	// few ticks.
            	objParams.Add("LastInsDttm", DateTime.Now, DALDBType.DateTime, 0);
            	objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objWhere.Add("RegID", Operator.EQ, RegID);
                // Only rows with IsInsReq 1 and IsDeleted 0 for this RegID are updated, and both
                // flags are compared as SmallInt.
                objWhere.Add("IsInsReq", Operator.EQ, 1, DALDBType.SmallInt);
                objWhere.Add("IsDeleted", Operator.EQ, 0, DALDBType.SmallInt);
                // The type code selects the table: 1 alarm, 2 hood, 3 sprinkler, 4 fire pump, 5
                // standpipe, 6 other, 8 hydrant GPM. For example, code 3 with RegID 500 updates
                // the matching InsSprinkler rows. Code 7, or any other value with no case, updates
                // nothing and raises no error.
                switch (iInsSysType)
                {
                    case 1:
                        objDAL.Update("InsAlarm", objParams, objWhere);
                        break;
                    case 2:
                        objDAL.Update("InsHood", objParams, objWhere);
                        break;
                    case 3:
                        objDAL.Update("InsSprinkler", objParams, objWhere);
                        break;
                    case 4:
                        objDAL.Update("InsFirepump", objParams, objWhere);
                        break;
                    case 5:
                        objDAL.Update("InsStandpipe", objParams, objWhere);
                        break;
                    case 6:
                        objDAL.Update("InsOther", objParams, objWhere);
                        break;
                    case 8:
                        objDAL.Update("HydrantGPM", objParams, objWhere);
                        break;
                }
                return;
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objWhere = null;
            }
        }

        /// <summary>
        /// Creates its own DALUtil rather than taking one by ref, so this update does not take part
        /// in a caller's transaction.
        /// </summary>
        public void UpdateNextDueDttm(int JurisID, DateTime NextDueTime, long RegID)
        {
            DALUtil objDAL = new DALUtil();
            DALParamList objParams = new DALParamList();
            DALWhereList objWhere = new DALWhereList();
            try
            {
                // JurisID is written along with the next due date, which overwrites the row's
                // jurisdiction with the value passed in.
                objParams.Add("JurisID", JurisID);
            	objParams.Add("NextInsDttm", NextDueTime);
                // Only the register row with this RegID is changed.
                objWhere.Add("RegID", Operator.EQ, RegID);
                objDAL.Update("InsMaster", objParams, objWhere);
                return;
            }
            catch (ZENDATROException ex)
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
                objWhere = null;
            }
        }
        
        public void UpdateLastInsDttm(ref DALUtil objDAL,  long RegID)
        {
        	// Runs its SQL on the caller's DALUtil, so it can read InsMaster values written
        	// earlier on that same connection and transaction.
        	StringBuilder objSQL = null; 
        	
            try
            {
            	//Update LastTestDttm
      			objSQL = new StringBuilder("update HydrantGPM set LastTestDttm= (select LastInsDttm from InsMaster where RegID ="+RegID.ToString()+")"); 
        		// The UPDATE reads InsMaster.LastInsDttm when it executes and copies it into
        		// LastTestDttm for the hydrant whose Hydrant row has this RegID. For example, with
        		// RegID 500 it finds the HydrantID for register 500 and sets that hydrant's
        		// LastTestDttm. To carry a new date across, run this after the InsMaster date
        		// update on the same DALUtil.
        		objSQL.Append("where HydrantID = (select HydrantID from Hydrant where RegID ="+RegID.ToString()+")");
       			// The full UPDATE statement text is handed to GetUniq, which executes it on the
       			// caller's DALUtil.
       			objDAL.GetUniq(objSQL.ToString());
       		
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            	objSQL = null;
            }
        }
	}
}
