/*
 * Reads and updates rows of the Coded lookup table and of a few related tables (Repository,
 * InsViolCode, Vehicle, InsChecklist, GcContacts, GCContRelation, CONTACTGROUP and
 * BelriniaQAQnPrompt), and turns the rows into Coded items in a CodedList or into single strings.
 * Each public method creates its own DALUtil, builds SQL text in which string literals are passed
 * through EscapeSql or EscapeSqlList, opens a cursor and copies columns into CodeValue,
 * Description, Miscellaneous or Custom1. Most of them then close the reader only when DALUtil
 * reports UseGlobalConnection. SelectCodedCursor and Search instead return the open reader to the
 * caller. The only instance state is the active filter and the two flags set by the constructors,
 * and only SelectCodedValue reads it. GetDescripMax and GetCodeValueMax depend on the two switch
 * maps, GetTableNDescrColumn and GetTableNCodeValue, to find the table and column they measure.
 */
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using System.Text;
using Belrinia.Global.DeviceDB;

namespace RemoteInspection.DB
{
	public class CodedDB
	{
        /// <summary>
        /// Defaults to active-only codes. sActive stays empty, and SelectCodedValue reads an empty
        /// sActive as "active only".
        /// </summary>
        public CodedDB()
        {
            this._objIsActive = ActiveCoded.OnlyIsActive;
            this.sActive = "";
        }

        public CodedDB(ActiveCoded objIsActive)
        {
            // Every ActiveCoded value other than OnlyIsActive stores "1" in sActive.
            // SelectCodedValue checks only whether sActive is empty, so any non-empty value means
            // "do not filter on IsActive" and "use the Both variant of TableDB".
            this.sActive = (objIsActive == ActiveCoded.OnlyIsActive) ? "" : "1";
            this._objIsActive = objIsActive;
        }

        public CodedDB(ActiveCoded objIsActive, bool IncidentUnits, bool FireCFS)
        {
            this.sActive = (objIsActive == ActiveCoded.OnlyIsActive) ? "" : "1";
            this._objIsActive = objIsActive;
            // The two flags matter only when SelectCodedValue handles a CodeID below 1000. There
            // they decide which TableDB constructor is used; the Coded-table path ignores them.
            this._IncidentUnits = IncidentUnits;
            this._FireCFS = FireCFS;
        }

        #region PropertyDefintion
        /// <summary>
        /// This property will set whether to get only IsActive "1" coded values or all.
        /// </summary>
        private ActiveCoded _objIsActive = ActiveCoded.OnlyIsActive;
        /// <summary>
        /// _IncidentUnits and _FireCFS are set only by the three-argument constructor and stay
        /// false otherwise. That sends SelectCodedValue to the plain TableDB constructors.
        /// </summary>
        private bool _IncidentUnits;
        private bool _FireCFS;
        /// <summary>
        /// An empty sActive means active-only. SelectCodedValue then adds IsActive = "1" to the
        /// Coded filter and passes OnlyIsActive to TableDB. A non-empty value drops that filter.
        /// </summary>
        private string sActive = "";

        #endregion

        /// <summary>
        /// The method set the IsActive flag to 1 or 0 for the given jurisdiction, codeid, codevalue.
        /// </summary>
        /// <param name="JurisID">Jurisdiction ID</param>
        /// <param name="CodeID">required</param>
        /// <param name="CodeValue">required</param>
        /// <param name="blnIsActive">value to update as 0 or 1</param>
        public void SetCodedActive(int JurisID, int CodeID, string CodeValue, bool blnIsActive)
        {
            DALUtil objDAL = new DALUtil();

            // IsActive is written as the number 1 or 0, not as a quoted string, so the UPDATE
            // compares and stores a numeric literal.
            int iFlag = blnIsActive ? 1 : 0;

            // For example, JurisID 3, CodeID 1200, CodeValue "A'B" and blnIsActive true give:
            // Update Coded set IsActive = 1 Where JurisID = 3 And CodeID = 1200 And CodeValue =
            // 'A''B'. Only CodeValue is quoted, and EscapeSql doubles its apostrophe.
            StringBuilder sSQL = new StringBuilder(" Update Coded set IsActive = " + iFlag.ToString()
                + " Where JurisID = " + JurisID.ToString() + " And CodeID = " + CodeID.ToString() + " And CodeValue = '" + EscapeSql(CodeValue) + "'");
            try
            {
                // Every Coded row that matches all three keys is updated. No row count is
                // returned, so a key that matches nothing passes silently.
                objDAL.Update(sSQL.ToString());
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                sSQL = null;
                JurisID = int.MinValue;
                CodeID = int.MinValue;
                CodeValue = null;
            }
        }

        /// <summary>
        /// Gets the ONLY matching Coded value. No blank row.
        /// </summary>
		public CodedList SelectCodedValue(int JurisID, string CodeID, string CodeValue, string Desc, string Flag, string CallingScreenMode)
		{

            ZENDATROTrace.Debug(TraceWeight.Medium, "Inside the SelectCodedValue method for coded Search");
			DALWhereList objDALWhereList;
			int iCodeID = 0;
            CodedList objCodedList = null;
			IDataReader objDataReader = null;
            DALUtil objDAL = new DALUtil();

			try
			{
				// Base-10 parsing throws a FormatException for non-numeric text such as "A1" and
				// an OverflowException for values beyond Int32. A null CodeID converts to 0, which
				// then takes the TableDB path below.
				iCodeID = Convert.ToInt32(CodeID, 10);
				
				// if codeId >= 1000, we need to get the data from Coded table
				if (iCodeID >= 1000)
				{
					// A CodeID of 1000 or more is read from the Coded table through a
					// DALWhereList. Anything lower is handed to TableDB further down. For example,
					// "1200" stays here and "530" goes to TableDB.
					objDALWhereList = new DALWhereList();
					objCodedList = new CodedList();

					// start building the where clause
					objDALWhereList.Add("JurisID", Operator.EQ, JurisID);
					// The where list gets the original CodeID string, not iCodeID. The parsed
					// integer is used only for the 1000 threshold and for the TableDB call.
					objDALWhereList.Add("CodeID", Operator.EQ, CodeID);
					// Filters on IsActive = "1" only for active-only codes (empty sActive).
					if (String.IsNullOrEmpty(sActive))
						objDALWhereList.Add("IsActive", Operator.EQ, "1");

					if (!string.IsNullOrEmpty(CodeValue))
					{
						// CodeValue is a prefix match. "AB" becomes the LIKE pattern "AB%", which
						// matches "AB", "ABC" and "AB12". An empty or null CodeValue adds no
						// condition.
						objDALWhereList.Add("CodeValue", Operator.LIKE, CodeValue + "%");
					}

					if (!string.IsNullOrEmpty(Desc))
					{
						// Desc matches anywhere in Description. "fire" becomes "%fire%". Null or
						// empty adds no condition.
						objDALWhereList.Add("Description", Operator.LIKE, "%" + Desc + "%");
					}

					if (!string.IsNullOrEmpty(Flag))
					{
						// Flag is compared for equality against Miscellaneous, not with LIKE, so
						// it must match the stored value exactly.
						objDALWhereList.Add("Miscellaneous", Operator.EQ, Flag);
					}

					// If we don't have anything in the where clause, we will copy null to the object
					if (objDALWhereList.Count == -1)
					{
						objDALWhereList = null;
					}
                    ZENDATROTrace.Debug(TraceWeight.Medium, "calling GetCursor for Coded Search");
					// The columns are selected in a fixed order that the reads below depend on:
					// index 0 CodeID, 1 CodeValue, 2 Description, 3 IsActive, 4 Miscellaneous.
					// IsActive is selected but not copied into Coded. Rows come back by SortSeqNo,
					// then CodeValue, then Description.
					objDataReader = objDAL.GetCursor("Coded", "CodeID, CodeValue, Description, IsActive , Miscellaneous ", objDALWhereList, "SortSeqNo, CodeValue, Description");

					// only follow if there is at readable data
					if (objDataReader != null)
					{
						// This second CodedList replaces the one created above. If GetCursor
						// returns null, the first, empty list is returned instead, so callers get
						// an empty list rather than null on this path.
						objCodedList = new CodedList();

						// loop through all the record, to put into the collection object
						while (objDataReader.Read())
						{
							Coded objCoded = new Coded();

							// A column is copied only when DALUtil.IsValueNull returns true for
							// it. A column that fails the check leaves the matching Coded property
							// at its default.
							if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
							{
                                // The CodeID value goes through Convert.ToInt32 before being
                                // widened to long. A stored value outside the Int32 range would
                                // throw an OverflowException here.
                                objCoded.CodeID = (long)Convert.ToInt32(objDataReader.GetValue(0));
							}

							if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
							{
								objCoded.CodeValue = Convert.ToString(objDataReader.GetValue(1));
							}

							if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
							{
								objCoded.Description = Convert.ToString(objDataReader.GetValue(2));
							}

							if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
							{
								objCoded.Miscellaneous = Convert.ToString(objDataReader.GetValue(4));
							}

                            // For CodeID "4502" only rows whose CodeValue has three or more
                            // characters are kept. "123" is added, while "12" and "7" are dropped.
                            // Every other CodeID keeps every row read.
                            if (CodeID == "4502")
                            {
                                if (((objCoded)) != null && objCoded.CodeValue.Length >= 3)
                                {
                                    objCodedList.Add(objCoded);
                                }
                            }
                            else
                            {
                                objCodedList.Add(objCoded);
                            }
						}//while (objDataReader.Read())

					}//if(objIDataReader != null)

                    // The Coded-table path returns from inside the try block. The finally block
                    // still runs and closes the reader when the global connection is in use.
                    return objCodedList;
				}
                // Codes below 1000 are read through TableDB. Its constructor is chosen from
                // sActive and the two flags, then TableWhere does the lookup with the parsed
                // iCodeID.
                TableDB objcodeTableDB = null;

                // The branches are tried in order. With a non-empty sActive, IncidentUnits alone
                // gives TableDB(Both, true, false), FireCFS alone gives TableDB(Both, false,
                // true), and both or neither flag give TableDB(Both). With an empty sActive,
                // either flag gives the OnlyIsActive constructor with both flags, and no flag
                // gives TableDB().
                if ((!String.IsNullOrEmpty(sActive)) && _IncidentUnits && !_FireCFS)
                {
                    objcodeTableDB = new TableDB(ActiveCoded.Both, _IncidentUnits, this._FireCFS);
                }
                else if (!String.IsNullOrEmpty(sActive) && !_IncidentUnits && _FireCFS)
                {
                    objcodeTableDB = new TableDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                }
                else if (!String.IsNullOrEmpty(sActive))
                {
                    objcodeTableDB = new TableDB(ActiveCoded.Both);
                }
                else if (_IncidentUnits)
                {
                    // This branch is reached only when sActive is empty, because any non-empty
                    // sActive was caught by the branch before it. So the OnlyIsActive constructor
                    // is the one that runs here, and the same holds for the FireCFS branch below.
                    if (!String.IsNullOrEmpty(sActive))
                        objcodeTableDB = new TableDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                    else
                        objcodeTableDB = new TableDB(ActiveCoded.OnlyIsActive, _IncidentUnits, _FireCFS);
                }
                else if (_FireCFS)
                {
                    if (!String.IsNullOrEmpty(sActive))
                        objcodeTableDB = new TableDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                    else
                        objcodeTableDB = new TableDB(ActiveCoded.OnlyIsActive, _IncidentUnits, _FireCFS);
                }
                else
                    objcodeTableDB = new TableDB();

                ZENDATROTrace.Debug(TraceWeight.Medium, "Calling TableWhere for non coded tables");

                // TableWhere gets the same JurisID, CodeValue, Desc and Flag as the Coded path,
                // but with the integer code. Its list is returned unchanged, with none of the 4502
                // length filtering.
                return objCodedList = objcodeTableDB.TableWhere(JurisID, iCodeID, CodeValue, Desc, Flag);
			}
			catch (ZENDATROException)
			{
				throw;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// close the cursor if we use the global database connection
				if (objDAL.UseGlobalConnection && objDataReader != null && !objDataReader.IsClosed)
				{
					// The reader is closed here only when the DALUtil uses its global connection
					// and the reader is still open. Otherwise it is left as GetCursor returned it.
					// On the TableDB path objDataReader is still null, so nothing is closed.
					objDataReader.Close();
				}

				CodeID = null;
				CodeValue = null;
				Desc = null;
				Flag = null;
				CallingScreenMode = null;
			}
		}

        /// <summary>
        /// Get Is manually response type given by Mode. Mode=3 for Inspection Notice
        /// </summary>
        public CodedList GetIsManualInsType(string CodeID, int JurisID, short SysType)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            string _strSQL = "";
            try
            {
                
                // CodeID is quoted as a string while issystem and jurisid are written as bare
                // numbers. For example, CodeID "2911", SysType 0 and JurisID 3 give: select
                // codevalue from coded where codeid='2911' and issystem=0 and jurisid=3.
                _strSQL = "select codevalue from coded where codeid='" + EscapeSql(CodeID) + "' and issystem=" + SysType + " and jurisid=" + JurisID;
                _objCursor = _objDAL.GetCursor(_strSQL);
                if (_objCursor != null)
                {
                    // A fresh list replaces the one created at declaration. Both are empty, so the
                    // method returns an empty list, not null, when GetCursor gives no reader or no
                    // rows.
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        // Only CodeValue is filled in. Each row still adds a Coded item, so a row
                        // that fails the IsValueNull check adds an item with no CodeValue.
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _objCoded.CodeValue = _objCursor.GetString(0);

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Gets inspection type(s) to be displayed on List Manual No Response.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <param name="CodeID">use 5127.</param>
        /// <param name="FilterInsTypeString">e.g.: '4','6',30  </param>
        public CodedList GetManualInsptnType(int JurisID, string CodeID,string FilterInsTypeString)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            // The filter list is placed between the fixed '7','8' entries and the closing quote.
            // For example, FilterInsTypeString "4','6" yields CodeValue Not in ('7','8','4','6').
            // The SQL Replace strips the text "Systems-" from Description before it reaches the
            // code below.
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Replace(Description,'Systems-','') description from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID=" + JurisID + " and CodeValue Not in ('7','8','"+EscapeSqlList(FilterInsTypeString)+"') order by sortseqno asc");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _objCoded.CodeValue = _objCursor.GetString(0).Trim();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                            // After the SQL removed "Systems-", any remaining "Systems" is cut out
                            // and the text is kept as it is. Otherwise, unless CodeValue is "17",
                            // TrimEnd('s') strips every trailing lowercase s. For example,
                            // "Inspections" becomes "Inspection", and "Class" becomes "Cla".
                            if (_objCoded.Description.Contains("Systems"))
                            {
                                _objCoded.Description = _objCoded.Description.Replace("Systems", "");
                            }
                            else if (_objCoded.CodeValue != "17") // description for insptn table 17 has extra 's'
                                _objCoded.Description = _objCoded.Description.TrimEnd('s'); // remove the extra 's'
                        }

                        _objCodedList.Add(_objCoded);

                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _objCoded = null;
            }
        }
        public CodedList GetOtherInsCycle(int JurisID, string CodeID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            // The filter is the number 1, so rows whose Miscellaneous equals 1 are left out. Rows
            // are returned in database order because the query has no ORDER BY.
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Description from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID=" + JurisID + " and Miscellaneous !=1 ");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _objCoded.CodeValue = _objCursor.GetString(0).Trim();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);

                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _objCoded = null;
                _strSQL = null;
                JurisID = int.MinValue;
                CodeID = null;
            }
        }

        public String GetApprovalStatus(int JurisID,string CodeValue,string Miscellaneous)
        {
            string _ApprovalStatus = null;
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string strCodeValue = CodeValue;
            // CodeID 5126 is fixed in the text. The caller supplies JurisID, the code value and
            // the Miscellaneous key, and the quoted values are escaped. Only the first matching
            // row is read below.
            StringBuilder _strSQL = new StringBuilder("select Miscellaneous2 from Coded where codeID=5126 and JurisID=" + JurisID
                                                     + " and codevalue='" + EscapeSql(strCodeValue) + "' and Miscellaneous= '" + EscapeSql(Miscellaneous) + "'");
           
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    // There are three distinct results. A row that passes IsValueNull yields its
                    // Miscellaneous2 text, a row that fails it yields null, and no matching row
                    // yields string.Empty. A null cursor leaves the initial null.
                    if (_objCursor.Read())
                    {
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _ApprovalStatus = _objCursor.GetString(0);
                        else
                            _ApprovalStatus = null;
                    }
                    else
                        _ApprovalStatus = string.Empty;

                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _ApprovalStatus;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        /// <summary>
        /// Gets inspection type(s) to be displayed on List Manual No Response.
        /// </summary>
        /// <param name="CodeID">use 5127.</param>
        /// <param name="InsTypeString">e.g.: '4','6',30  </param>
        public CodedList GetSelectedInsType(int JurisID, string CodeID, string InsTypeString)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            // This is the inverse of GetManualInsptnType's filter: only the listed codes are
            // returned. InsTypeString "4','6" becomes CodeValue in ('4','6'). Rows come back by
            // sortseqno.
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Replace(Description,'Systems-','') Description from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID="+ JurisID + " and CodeValue in ('"+ EscapeSqlList(InsTypeString)  + "') order by sortseqno asc");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _objCoded.CodeValue = _objCursor.GetString(0).Trim();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                            // Here "Systems" is removed but no trailing 's' is trimmed. So
                            // "Inspections" stays "Inspections" in this list, while
                            // GetManualInsptnType would shorten it to "Inspection".
                            if (_objCoded.Description.Contains("Systems"))
                            { _objCoded.Description = _objCoded.Description.Replace("Systems", ""); }
                        }
                        
                         _objCodedList.Add(_objCoded);
                        
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _objCoded = null;
                JurisID = int.MinValue;
                CodeID = null;
                InsTypeString = null;
            }
        }
        /// <summary>
        /// Gets description for the given CodeValue
        /// </summary>
        /// <param name="JurisID">Jurisdiction</param>
        /// <param name="CodeID">CodeID</param>
        /// <param name="CodeValue">CodeValue</param>
        public string GetDescription(int JurisID, string CodeID, string CodeValue)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string _codeDescr = null;
            string strCodeValue = null;
            // Both sides of the CodeValue test are trimmed in SQL, so "17" also matches a stored "
            // 17 ". The second column has no alias and is read by position.
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Replace(Description,'Systems-','') from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID=" + JurisID + " and trim(CodeValue) =  trim('" + EscapeSql(CodeValue) + "')");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                // Only the first matching row is read. With no match the method returns null. A
                // null cursor from GetCursor would throw a NullReferenceException here, because
                // there is no null check.
                if (_objCursor.Read())
                {
                    if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        strCodeValue = _objCursor.GetString(0);

                    if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                    {
                        _codeDescr = _objCursor.GetString(1);
                        // Unlike the list methods, the trailing-s trim is not an else branch. Text
                        // that had "Systems" removed is also trimmed. For example, "Pump Systems"
                        // becomes "Pump " and then stays as it is, while "Hydrants" becomes
                        // "Hydrant". Only CodeValue "17" skips the trim.
                        if (_codeDescr.Contains("Systems"))
                        {
                            _codeDescr = _codeDescr.Replace("Systems", "");
                        }
                        if (strCodeValue != "17") // description for insptn table 17 has extra 's'
                            _codeDescr = _codeDescr.TrimEnd('s'); // remove the extra 's'
                    }

                }
                if (_objDAL.UseGlobalConnection && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _codeDescr;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                JurisID = int.MinValue;
                CodeID = null;
                CodeValue = null;
            }
        }
        public CodedList GetManualInsptnType(int JurisID, string CodeID, bool ExcludeSytemType)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            StringBuilder _strSQL = new StringBuilder();

            try
            {
                // The excluded set covers codes 1 through 8. CodeValue is trimmed in SQL, so the
                // comparisons with "9" and "17" below see bare values.
                _strSQL.Append("select trim(CodeValue),Replace(Description,'Systems-','') Description from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID=" + JurisID + " and  CodeValue Not in ('1','2','3','4','5','6','7','8') ");
                // as for Ext 1 - always exclude system types. The Ext 1 Engh code goes thru the entire lists both Manual list (call this method) and 
                // System type list so the system types are duplicated.

                if (ExcludeSytemType)
                    // Insptntype=9 Defect, isSystem=1. Insptntype=17,isSystem=1. Only Insptntype=9/17 will be allowed for Ext 1 test
                    _strSQL.Append("and IsSystem = 0 ");

                // The ORDER BY must be appended last. The optional IsSystem condition has to land
                // before it, which is why the query is built in three Append steps.
                _strSQL.Append("order by sortseqno asc");

                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)

                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                            // There are three description rules. Text that contained "Systems" has
                            // it removed and every trailing lowercase s trimmed. Code "9" is kept
                            // unchanged. Any other code except "17" also loses its trailing s
                            // characters. So "Inspections" for code "12" becomes "Inspection",
                            // while code "9" keeps "Inspections".
                            if (_objCoded.Description.Contains("Systems"))
                            {
                                _objCoded.Description = _objCoded.Description.Replace("Systems", "");
                                _objCoded.Description = _objCoded.Description.TrimEnd('s');
                            }
                            else if (_objCoded.CodeValue == "9")
                            {
                                _objCoded.Description = _objCoded.Description;
                            }
                            else if (_objCoded.CodeValue != "17") // description for insptn table 17 has extra 's'
                                _objCoded.Description = _objCoded.Description.TrimEnd('s'); // remove the extra 'S' only if that is system type
                        }
                        _objCodedList.Add(_objCoded);

                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _objCoded = null;
                JurisID = int.MinValue;
                CodeID = null;
            }
        }

        /// <summary>
        /// Gets inspection type(s)
        /// </summary>
        public CodedList GetInspectionType(int JurisID, string CodeID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            StringBuilder _strSQL = new StringBuilder();
            try
            {
                // Codes 1 through 6 and 8 are excluded, so code 7 and everything above 8 remain.
                // Descriptions are copied raw, without the Systems or trailing-s cleanup.
                _strSQL.Append("select CodeValue,Description from Coded where CodeID='" + EscapeSql(CodeID)
                                                     + "' and JurisID=" + JurisID + " and  CodeValue Not in ('1','2','3','4','5','6','8') order by sortseqno asc");
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }
                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _objCoded = null;
                JurisID = int.MinValue;
                CodeID = null;
            }
        }


        public string GetCustomInsptnType(int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string _strCustomInsptnType = null;
            CodedList _objCodedList = new CodedList();
            StringBuilder _strSQL = new StringBuilder();
            try
            {
                // CodeID '2911' and IsSystem = 0 are fixed in the text. Only JurisID varies. The
                // IsActive state is not filtered, unlike GetOtherInspectionType.
                _strSQL.Append("select trim(CodeValue),Description from Coded where CodeID= '2911' and IsSystem = 0 and jurisID = " + JurisID);
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {

                            // Values are joined with "','" so the result can sit inside a quoted
                            // IN list. Rows "10", "12" and "15" give "10','12','15". A single row
                            // gives just "10", and no rows return null.
                            if (_strCustomInsptnType != null)
                            {
                                _strCustomInsptnType = _strCustomInsptnType + "','" + _objCursor.GetString(0);
                            }
                            else
                            {
                                _strCustomInsptnType = _objCursor.GetString(0);
                            }
                        }
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _strCustomInsptnType;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _strCustomInsptnType = null;
                JurisID = int.MinValue;
            }
        }

		/// <summary>
        /// Description: This method returns the cursor of all the records of Coded.
		/// </summary>
        public IDataReader SelectCodedCursor(ref DALUtil objDAL, int JurisID, int CodeID)
        {
            IDataReader objDataReader = null;
            DALWhereList objDALWhereList;
            // This StringBuilder holds the select list of column names, not a full statement.
            // GetCursor receives it along with the table name, the where list and the sort column.
            StringBuilder strSQL = new StringBuilder("JurisID, CodeID, CodeValue, Description, IsActive, SortSeqNo, Miscellaneous, Custom1,Miscellaneous2, XRef1,IsSystem,Custom2, XRef2 ");

            try
            {
                // int.MinValue acts as "no code". Then no query runs and null is returned. Any
                // other CodeID, including 0 or a negative value, is queried.
                if (CodeID != int.MinValue)
                {
                    objDALWhereList = new DALWhereList();
                    objDALWhereList.Add("CodeID", Operator.EQ, CodeID);
                    objDALWhereList.Add("JurisID", Operator.EQ, JurisID);

                    // The reader is returned open on the caller's DALUtil, which is passed by ref.
                    // Nothing here closes it, so reading and closing are the caller's job. Rows
                    // come back by SortSeqNo.
                    objDataReader = objDAL.GetCursor("Coded", strSQL.ToString(), objDALWhereList, "SortSeqNo");
                }

                return objDataReader;
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                strSQL = null;
                objDALWhereList = null;
                JurisID = int.MinValue;
                CodeID = int.MinValue;
            }
        }
        /// <summary>
        /// Gets the custom name to be used in the screens.
        /// </summary>
        public string GetCustomName( int JurisID, int RepositoryID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string _Customname = null;
            StringBuilder _strSQL = new StringBuilder();
            try
            {
                // RepositoryID is written inside quotes, so the database compares it as a string
                // literal. JurisID plays no part in the query.
                _strSQL.Append(" Select CustomName,DefaultName from Repository where RepositoryID= '" + RepositoryID + "' ");
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if ((_objCursor != null) && (_objCursor.Read()))
                {
                    // CustomName wins when it passes IsValueNull. Otherwise DefaultName is tried.
                    // If neither passes, or no row exists, null is returned. Only the first row is
                    // read.
                    if ((DALUtil.IsValueNull(_objCursor.GetValue(0))))
                    {
                       _Customname =  _objCursor.GetString(0) ;
                    }
                    else
                        if ((DALUtil.IsValueNull(_objCursor.GetValue(1))))
                        {
                            _Customname =  _objCursor.GetString(1);
                        }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _Customname;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                _Customname = null;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// To get Other Insperction Type.
        /// </summary>
        public CodedList GetOtherInspectionType(int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = new CodedList();
            // CodeID 2911, IsSystem=0 and IsActive=1 are fixed. This gives the active subset of
            // the codes GetCustomInsptnType joins, returned here as trimmed Coded items.
            StringBuilder _strSQL = new StringBuilder("Select CodeValue,Description From Coded Where CodeID=2911 And IsSystem=0 And IsActive=1 "
                                 + " And JurisID=" + JurisID);
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                            _objCoded.CodeValue = _objCursor.GetString(0).Trim();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _objCoded = null;
                _strSQL = null;
                JurisID = int.MinValue;
            }
        }


        /// <summary>
        /// Search Coded list according to the 
        /// </summary>
        public IDataReader Search(int JurisID, int CodeID, string CodeValue, string Description)
        {
           
            StringBuilder _sbQuery = new StringBuilder();
            _sbQuery.Append("SELECT JurisID, CodeID, CodeValue, Description, IsActive ");
            _sbQuery.Append(" FROM Coded ");
            _sbQuery.Append("where JurisID = " + JurisID.ToString());

            DALUtil dalUtil = new DALUtil();

            try
            {
                // A positive CodeID is an exact match. Zero or a negative value switches to the
                // fixed range 2080 to 2084 inclusive, so Search(3, 0, null, null) returns every
                // row of those five codes for jurisdiction 3.
                if (CodeID > 0)
                {
                    _sbQuery.Append(" AND CodeID = " + CodeID.ToString());
                }
                else
                {
                    _sbQuery.Append(" AND ( CodeID >= 2080 and CodeID <= 2084) ");
                }

                if (!string.IsNullOrEmpty(CodeValue))
                {
                    // CodeValue must match exactly, while Description below is a prefix match.
                    // Description "Eng" becomes like 'Eng%'.
                    _sbQuery.Append(" AND CodeValue = '" + EscapeSql(CodeValue) + "'");
                }
                if (!string.IsNullOrEmpty(Description))
                {
                    _sbQuery.Append(" AND Description like '" + EscapeSql(Description) + "%'");
                }

                // The reader is returned open from a DALUtil local to this method. The caller must
                // read and close it. The finally block only clears locals.
                return dalUtil.GetCursor(_sbQuery.ToString());
            }
            catch (ZENDATROException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _sbQuery = null;
                JurisID = int.MinValue;
                CodeID = int.MinValue;
                CodeValue = null;
                Description = null;
            }
        }

        public int GetDescripMax(int CodeID, int iJurisID)
        {

            int iCodeValMax = 0;
            string Table = "";
            string Column = "";

            // The map string is split at ';' into table and column. CodeID 530 gives
            // "Charge;ShortDesc", so Table is Charge and Column is ShortDesc. An unmapped CodeID
            // gets "", which splits into one element, so reading index 1 throws an
            // IndexOutOfRangeException before any query runs.
            string[] arrGetTableNDescrColumn = GetTableNDescrColumn(CodeID).Split(';');
            Table = arrGetTableNDescrColumn[0];
            Column = arrGetTableNDescrColumn[1];

            // For CodeID 500 and JurisID 3 this builds: Select max(len(ltrim(rtrim(ShortDesc))))
            // from CFSCode Where JurisID =3. That is the length of the longest trimmed value in
            // that column.
            StringBuilder sb = new StringBuilder("Select max(len(ltrim(rtrim(" + Column + ")))) from " + Table + " Where JurisID =" + iJurisID);
            object obj;

            try
            {
                obj = new DALUtil().GetUniq(sb.ToString());
                // GetUniq's result is checked for both DBNull and null. That covers an empty
                // table, where MAX yields NULL, and both leave the result at 0.
                if ((obj != DBNull.Value) && (obj != null))
                    iCodeValMax = Convert.ToInt32(obj);

                return iCodeValMax;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                sb = null;
                CodeID = int.MinValue;
                iJurisID = int.MinValue;
                Table = null;
                Column = null;
                obj = null;
            }

        }

        public int GetCodeValueMax(int CodeID, int iJurisID)
        {
            int iCodeValMax = 0;
            string Table = "";
            string Column = "";

            // This follows the same pattern as GetDescripMax but uses the code-value map. For
            // example, CodeID 570 gives "Nibrs;Nibrs", so it measures the Nibrs column of the
            // Nibrs table.
            string[] arrGetTableNCodeValue = GetTableNCodeValue(CodeID).Split(';');
            Table = arrGetTableNCodeValue[0];
            Column = arrGetTableNCodeValue[1];

            StringBuilder sb = new StringBuilder("Select max(len(ltrim(rtrim(" + Column + ")))) from " + Table + " Where JurisID =" + iJurisID);

            try
            {
                object obj = new DALUtil().GetUniq(sb.ToString());
                if ((obj != DBNull.Value) && (obj != null))
                    iCodeValMax = Convert.ToInt32(obj);

                return iCodeValMax;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                sb = null;
                CodeID = int.MinValue;
                iJurisID = int.MinValue;
                Table = null;
                Column = null;
            }
        }

        public string GetTableNDescrColumn(int CodeID)
        {
            string TableNDescrColumn = "";
            try
            {

                // The switch has no default case. Any CodeID not listed returns "", which the
                // callers cannot split into two parts.
                switch (CodeID)
                {
                    case 530:
                        TableNDescrColumn = "Charge;ShortDesc";
                        break;

                    case 500:
                        TableNDescrColumn = "CFSCode;ShortDesc";
                        break;

                    case 570:
                        TableNDescrColumn = "Nibrs;Description";
                        break;

                    case 502:
                        TableNDescrColumn = "CFSCode;ShortDesc";
                        break;

                    case 504:
                        TableNDescrColumn = "CFSCode;ShortDesc";
                        break;

                    case 506:
                        TableNDescrColumn = "CFSCode;ShortDesc";
                        break;

                    case 508:
                        TableNDescrColumn = "CFSCode;ShortDesc";
                        break;
                    case 571:
                        TableNDescrColumn = "Nibrs;Description";
                        break;
                    case 647:
                        TableNDescrColumn = "Charge;ShortDesc";
                        break;
                    case 646:
                        TableNDescrColumn = "Charge;ShortDesc";
                        break;
                }


                return TableNDescrColumn;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CodeID = int.MinValue;
            }
        }

        public string GetTableNCodeValue(int CodeID)
        {
            string TableNCodeValueColumn = "";

            try
            {
                // Each mapped entry is "table;column", and the column is the one measured by
                // GetCodeValueMax. It covers the same ten CodeIDs as GetTableNDescrColumn.
                switch (CodeID)
                {
                    case 530:
                        TableNCodeValueColumn = "Charge;Charge";
                        break;

                    case 500:
                        TableNCodeValueColumn = "CFSCode;CFSCode";
                        break;

                    case 570:
                        TableNCodeValueColumn = "Nibrs;Nibrs";
                        break;

                    case 502:
                        TableNCodeValueColumn = "CFSCode;CFSCode";
                        break;

                    case 504:
                        TableNCodeValueColumn = "CFSCode;CFSCode";
                        break;

                    case 506:
                        TableNCodeValueColumn = "CFSCode;CFSCode";
                        break;

                    case 508:
                        TableNCodeValueColumn = "CFSCode;ShortDesc";
                        break;
                    case 571:
                        TableNCodeValueColumn = "Nibrs;Nibrs";
                        break;

                    case 647:
                        TableNCodeValueColumn = "Charge;Charge";
                        break;
                    case 646:
                        TableNCodeValueColumn = "Charge;Charge";
                        break; 
                }

                return TableNCodeValueColumn;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CodeID = int.MinValue;
            }
        }
        public CodedList GetActivityLogActivityTypeDesc(string MiscellaneousCode)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            // This query has no JurisID condition. Rows of CodeID 5126 from every jurisdiction
            // whose trimmed Miscellaneous equals the trimmed argument are returned, limited to
            // IsActive=1 and ordered by SortSeqNo.
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Description from Coded where CodeID=5126"
                                                     + " and trim(Miscellaneous) = trim('" + EscapeSql(MiscellaneousCode) + "') and IsActive=1 order by SortSeqNo asc");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    // The list is created only once a cursor exists. This method and the ones
                    // after it return null, not an empty list, when GetCursor gives no reader.
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public CodedList GetActivityLogCategoryDesc(int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            StringBuilder _strSQL = new StringBuilder("select CodeValue,Description from Coded where CodeID=5124 and JurisID=" +JurisID
                                                    + " and CodeValue not in ('01') and IsActive=1 order by isactive desc,sortseqNo,description");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }
        public CodedList GetActivityLogFleet(int JurisID) 
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            // Every Vehicle row is read. VehID becomes CodeValue and FleetNbr becomes Description.
            StringBuilder _strSQL = new StringBuilder("select VehID,FleetNbr from Vehicle ");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            // GetInt64 needs the provider to return VehID as a 64-bit integer. The
                            // number is then turned into text so it fits CodeValue.
                            _objCoded.CodeValue = Convert.ToString(_objCursor.GetInt64(0));
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }
        public CodedList GetInspectionCheckList(int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            // JurisID is converted and wrapped in quotes, so it is compared as a string literal.
            StringBuilder _strSQL = new StringBuilder("select CheckListID,CheckListName from "
                                                  + "InsChecklist where JurisID =" + "'" + JurisID.ToString() + "' ");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = Convert.ToString(_objCursor.GetInt64(0));
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public CodedList GetEmailAddrContacts(long RegID, long StreetID, string Premise, string AptNo)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            // The || operator joins first name, a comma and last name into one Name column.
            // DISTINCT removes duplicate email and name pairs. Contacts tied to the given RegID,
            // to no RegID, or to a negative RegID are included, and only those with a non-empty
            // email and isactive=1.
            StringBuilder _strSQL = new StringBuilder("select distinct Email,Firstname||','||lastname as Name,lastname from " + "GcContacts"
                                                + " where (RegID = " + RegID + " or RegID is null or  RegID < 0) and " 
                                                + "Email is not null and Email!='' and isactive=1");

            string _strAddr = null;
            // The text of a long is never empty, so only StreetID > 0 decides here. A StreetID of
            // 0 or less adds no street condition.
            if (!string.IsNullOrEmpty(StreetID.ToString()) && StreetID > 0)
            {

              _strAddr = _strAddr    + " and StreetID = " + StreetID;
            }

            if (!string.IsNullOrEmpty(Premise))
            {
                _strAddr = _strAddr + " and Premise = '" + EscapeSql(Premise) + "' ";
            }

            if (!string.IsNullOrEmpty(AptNo))
            {

                _strAddr = _strAddr + " and AptNo  = '" + EscapeSql(AptNo) + "' ";

            }
            else
            {
                // A missing AptNo does not mean "any apartment". It restricts the result to
                // contacts whose AptNo is NULL or empty.
                _strAddr = _strAddr + " and ( AptNo IS NUll or AptNo = ''  ) ";

            }

            _strSQL.Append(_strAddr);

           
          try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            // The fields are used the other way round from the other lists: the
                            // email address goes into Description and the combined name goes into
                            // CodeValue.
                            _objCoded.Description = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.CodeValue = _objCursor.GetString(1);
                        }
                        // When the Name column is not copied, the third column, lastname, is used
                        // as CodeValue instead.
                        if (_objCoded.CodeValue == null)
                            if (DALUtil.IsValueNull(_objCursor.GetValue(2)))
                            {
                                _objCoded.CodeValue = _objCursor.GetString(2);
                            }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public CodedList GetPromptLookupList(long QnID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;

            // QnID is quoted as a string literal. ChoiceFlag is read with GetInt64 below, so it
            // must come back from the provider as a 64-bit integer.
            StringBuilder _strSQL = new StringBuilder("select ChoiceFlag,ChoicePrompt,QnPromptID from BelriniaQAQnPrompt"
                                                + " where QnID = '" + QnID +"'");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = Convert.ToString(_objCursor.GetInt64(0));
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(2)))
                        {
                            // QnPromptID goes into Custom1 as text, so each item carries the
                            // prompt's own ID next to the flag in CodeValue and the prompt text in
                            // Description.
                            _objCoded.Custom1 = Convert.ToString(_objCursor.GetInt64(2));
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public CodedList GetNoticeMailToLists(Coded SelfOccupancyName, Coded ParentOccupancyName ,bool IsParent, long RegID, long StreetID, string Premise, string AptNo, string ProductID, int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor;
            CodedList _objCodedList = null;
            string _strRelation = null;
            Coded _objCoded = null;
            string _nameFields = string.Empty;
            string _strSQL = string.Empty;
            string _strAddr = string.Empty;
            
            // The column order is fixed, and the reads below depend on it: 0 LastName, 1
            // FirstName, 2 MiddleName, 4 GCcontactID, 5 RefID, 6 DeviceDB. Index 3 Namesuffix and
            // index 7 productID are selected but not read.
            _nameFields = " GC.LastName , GC.FirstName ,GC.MiddleName , GC.Namesuffix , GC.GCcontactID,GC.RefID,GC.DeviceDB,GC.productID";


            // The text of a long is never empty, so the StreetID condition is always added,
            // including for 0, unlike GetEmailAddrContacts.
            if (!string.IsNullOrEmpty(StreetID.ToString()))
            {

                _strAddr = _strAddr + " and StreetID = " + StreetID;
            }

            if (!string.IsNullOrEmpty(Premise))
            {
                _strAddr = _strAddr + " and Premise = '" + EscapeSql(Premise) + "' ";
            }
            if (!string.IsNullOrEmpty(AptNo))
            {

                _strAddr = _strAddr + " and AptNo  = '" + EscapeSql(AptNo) + "' ";

            }
            else
            {
                _strAddr = _strAddr + " and ( AptNo IS NUll or AptNo = ''  ) ";

            }

            // As in GetEmailAddrContacts, contacts tied to the given RegID, to no RegID or to a
            // negative RegID all match.
            _strAddr = _strAddr + " and (RegID = " + RegID + " or RegID is null or RegID < 0)";
        
            // JurisID and ProductID limit the search. Rows with DeviceDB 3, inactive rows and rows
            // whose RefID equals StreetID are excluded. The address and RegID conditions follow,
            // and rows are ordered by GcContactID.
            _strSQL = " Select " + _nameFields + " From GcContacts GC Where JurisID = " + JurisID + " And Gc.DeviceDB != 3  and Gc.IsActive = 1 and GC.productID='" + EscapeSql(ProductID)
                                       + "' and  GC.RefID    != GC.StreetID   " + _strAddr + " Order by GcContactID asc";

            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
               string _strSql =Convert.ToString(_strSQL);
                 _objCodedList = new CodedList();
                // The two caller-supplied items always come first. The self item comes first,
                // followed by the parent item only when IsParent is true. Neither is checked for
                // null or filtered like the rows below.
                if (!IsParent)
                {
                    _objCodedList.Add(SelfOccupancyName);
                }
                else
                {
                    _objCodedList.Add(SelfOccupancyName);
                    _objCodedList.Add(ParentOccupancyName);
                }
                
                if (_objCursor != null)
                {
                   
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();
                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.Description = _objCursor.GetString(0);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            // The display name is built as last name, then ",first", then "
                            // middle". "Ray", "Ann" and "B" give "Ray,Ann B". A missing last name
                            // gives "Ann B", and a missing middle name leaves "Ray,Ann".
                            _objCoded.Description = _objCoded.Description == null ? _objCursor.GetString(1) : _objCoded.Description + "," + _objCursor.GetString(1);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(2)))
                        {
                            _objCoded.Description = _objCoded.Description + " " + _objCursor.GetString(2);
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(4)))
                        {
                            // The relation lookup runs on the same DALUtil while this outer cursor
                            // is still being read. A contact with relations "Owner" and "Tenant"
                            // gets " (Owner,Tenant)". With IsParent true, "
                            // (Owner,Tenant)(Parent)" is added to every contact. No relation
                            // leaves the name unchanged.
                            _strRelation = GetContactRelation(ref _objDAL, _objCursor.GetInt64(4));
                            if (!IsParent)
                                _objCoded.Description = _strRelation == null ? _objCoded.Description : _objCoded.Description + " (" + _strRelation + ")";
                            else
                                _objCoded.Description = _strRelation == null ? _objCoded.Description : _objCoded.Description + " (" + _strRelation + ")(Parent)";
                        }
                        // RefID becomes CodeValue and DeviceDB, read as a 16-bit integer, becomes
                        // Custom1.
                        if (DALUtil.IsValueNull(_objCursor.GetValue(5)))
                        {
                            _objCoded.CodeValue = Convert.ToString(_objCursor.GetInt64(5));
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(6)))
                        {
                            _objCoded.Custom1 = Convert.ToString(_objCursor.GetInt16(6));
                        }
                        // A contact row is kept only when it has both a CodeValue (RefID) and a
                        // non-empty Description. A row missing RefID is dropped even if it has a
                        // name.
                        if (!string.IsNullOrEmpty(_objCoded.CodeValue) && !string.IsNullOrEmpty(_objCoded.Description))
                            _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
            
              return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public string GetContactRelation(ref DALUtil objDAL, long GcContctID)
        {
            IDataReader objDataReader;
            string strRelations = null;


            // GcContctID is numeric, so it is placed in the SQL without quotes or escaping.
            StringBuilder sbQuery = new StringBuilder("SELECT RelationDescr From GCContRelation where GCContactID =  " + GcContctID);

            try
            {
                objDataReader = objDAL.GetCursor(sbQuery.ToString());
                if (objDataReader != null)
                {
                    while (objDataReader.Read())
                    {
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            // All relation descriptions of the contact are joined with commas in
                            // reader order. "Owner" and "Tenant" give "Owner,Tenant". No rows, or
                            // none passing IsValueNull, give null.
                            strRelations = strRelations == null ? objDataReader.GetString(0) : strRelations + "," + objDataReader.GetString(0);
                        }
                    }
                }
                return strRelations;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                sbQuery = null;
            }
        }

        public CodedList GetContactGroupList(int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            Coded _objCoded = null;
            CodedList _objCodedList = null;
            // JurisID is quoted, so it is compared as a string literal. ContactGroupID is read
            // with GetInt64 and stored as text in CodeValue.
            StringBuilder _strSQL = new StringBuilder("select ContactGroupID,GroupName from CONTACTGROUP"
                                                + " where JurisID = '" + JurisID + "'");
            try
            {
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if (_objCursor != null)
                {
                    _objCodedList = new CodedList();
                    while (_objCursor.Read())
                    {
                        _objCoded = new Coded();

                        if (DALUtil.IsValueNull(_objCursor.GetValue(0)))
                        {
                            _objCoded.CodeValue = Convert.ToString(_objCursor.GetInt64(0));
                        }
                        if (DALUtil.IsValueNull(_objCursor.GetValue(1)))
                        {
                            _objCoded.Description = _objCursor.GetString(1);
                        }

                        _objCodedList.Add(_objCoded);
                    }
                }
                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return _objCodedList;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                _strSQL = null;
            }
        }

        public string GetCodedDescriptiom(string CodeID, string CodeValue, int JurisID)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string strDescription = null;
            StringBuilder _strSQL = new StringBuilder();

            try
            {
                // All three keys are quoted, JurisID as well. Only the first matching row is read,
                // and no match returns null.
                _strSQL.Append(" Select Description from coded where CodeID= '" + EscapeSql(CodeID) + "' and Codevalue ='" + EscapeSql(CodeValue) + "' and JurisID ='" + JurisID + "'");
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if ((_objCursor != null) && (_objCursor.Read()))
                {
                    if ((DALUtil.IsValueNull(_objCursor.GetValue(0))))
                    {
                        strDescription = _objCursor.GetString(0);
                    }

                }

                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return strDescription;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                strDescription = null;
                JurisID = int.MinValue;
            }
        }

        public string GetViolCodeDescriptiom(long ViolCodeID, string CodeValue)
        {
            DALUtil _objDAL = new DALUtil();
            IDataReader _objCursor = null;
            string strDescription = null;
            StringBuilder _strSQL = new StringBuilder();

            try
            {
                // The lookup uses only ViolCodeID, quoted as a literal. The first matching row's
                // CodeDescr is returned, or null when there is none.
                _strSQL.Append(" Select CodeDescr from InsViolCode where ViolCodeID= '" + ViolCodeID + "'");
                _objCursor = _objDAL.GetCursor(_strSQL.ToString());
                if ((_objCursor != null) && (_objCursor.Read()))
                {
                    if ((DALUtil.IsValueNull(_objCursor.GetValue(0))))
                    {
                        strDescription = _objCursor.GetString(0);
                    }

                }

                if (_objDAL.UseGlobalConnection && _objCursor != null && !_objCursor.IsClosed)
                {
                    _objCursor.Close();
                }
                return strDescription;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _strSQL = null;
                strDescription = null;
            }
        }

        private static string EscapeSql(string value)
        {
            // Each apostrophe is doubled so the value stays inside a single-quoted SQL literal.
            // "O'Hara" becomes "O''Hara". Null is passed through as null, which then concatenates
            // into the SQL as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string EscapeSqlList(string value)
        {
            if (value == null)
                return null;
            // The value is split on the "','" separator, each item is escaped, and the items are
            // joined again. "4','6" stays "4','6", while "A'B','C" becomes "A''B','C". So quotes
            // inside items are doubled, but the list separators are kept.
            string[] items = value.Split(new string[] { "','" }, StringSplitOptions.None);
            return string.Join("','", Array.ConvertAll(items, EscapeSql));
        }
	}

	
}
