/*
 * Loads inspection-due data for registrations. Each method builds SQL text, runs it through
 * DALUtil.GetCursor and copies each returned row into a new InsDue, which it adds to an
 * InsDueList. The five methods share no fields and need no call order: each creates its own
 * DALUtil and reader and depends only on its arguments and the database. Rows are mapped by column
 * position, so each loop's indexes must follow the select list of its own query. A list is created
 * only once GetCursor yields a reader, and any exception raised while querying or reading is
 * rethrown to the caller.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Linq;
using System.Text;


namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {

        /// <summary>
        /// Returns one page of up to 100 registrations with their due, latest-history and report
        /// data. Index is passed straight to OFFSET, so it counts rows, not pages: Index 200 skips
        /// 200 rows and returns rows 201 to 300 of the sorted result. OrderBy is turned into a sort
        /// clause by GetOrderByQuery before it reaches the SQL.
        /// </summary>
        public InsDueList SelectShowall16(long AssignedPFID, int JurisID, int Index, string OrderBy)
        {
            DALUtil _dalUtil = new DALUtil();
            InsDueList _insDueList = null;
            IDataReader _idr = null;
            StringBuilder _strSQL = null;
            InsDue _data = null;
            try
            {
                // Insdue joins only for rows with IsInspected not 0 and InsType other than 7 or 8.
                // All joins are outer, so the where clause keeps a registration only if it has
                // such a due row, a latest history row or any report row, and it drops
                // registrations with IsRegClosed above 0. There is no distinct, so a registration
                // appears once per combination of matching due and report rows; for example, one
                // matching due row and two reports give two rows. The code joins trim both sides,
                // so padded code values still match.
                _strSQL = new StringBuilder(@"select IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus, C1.Description,IR.InsHistoryID
 ,ID.InsDueDttm,IM.StreetID,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag from
                            InsMaster IM left outer join Insdue  ID on ID.RegID=iM.RegID and ID.IsInspected != 0 and ID.InsType !=7 and ID.InsType!=8
                         left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid
                            Left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid
                             Left outer Join Coded C2 On  trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and C2.JurisID =  Im.Jurisid
                            Left Outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1

                  Left Outer join InsReport IR On  IR.RegID = IM.RegID
                            where (ID.RegID=IM.RegID or IH.RegID = IM.RegID  or IR.RegID=IM.RegID) and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) ");

                string _queryString = "";
                // An empty or null result from GetOrderByQuery selects the default sort below. Any
                // other result is appended after "order by" exactly as returned, so it must
                // already be a valid SQL sort list.
                _queryString = GetOrderByQuery(OrderBy);


                if (!String.IsNullOrEmpty(_queryString))
                {
                    // LIMIT and OFFSET are appended after the sort so that pages are taken from a
                    // fixed order. Both branches use the same 100-row page size, so a caller
                    // stepping Index by 100 walks the result page by page.
                    _strSQL.Append(" order by " + _queryString + " Limit 100  OFFSET " + Index.ToString());
                }
                else
                {
                    // When no sort is given, rows are ordered by the no-entry flag from the latest
                    // history row, then by the registration.
                    _strSQL.Append(" order by isnoentry asc, IM.RegID asc Limit 100  OFFSET " + Index.ToString());
                }


                // When GetCursor returns null, no list is built and _insDueList stays null.
                _idr = _dalUtil.GetCursor(_strSQL.ToString());
                if (_idr != null)
                {
                    _insDueList = new InsDueList();
                    while (_idr.Read())
                    {
                        // A fresh InsDue is created for every row. Because fields are only set
                        // conditionally, reusing one object would carry the previous row's values
                        // into columns that this row does not set.
                        _data = new InsDue();
                        // Each field is copied only when DALUtil.IsValueNull returns true for that
                        // column's value; otherwise the InsDue keeps its default. The typed
                        // getters require the provider's column type to match, for example
                        // GetInt64 for RegID, GetInt16 for the flags and GetString for Latitude
                        // and Longitude. A mismatch throws, and the catch blocks pass that
                        // exception on.
                        if (DALUtil.IsValueNull(_idr.GetValue(0)))
                        {
                            _data.RegID = _idr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(1)))
                        {
                            _data.JurisID = _idr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(2)))
                        {
                            _data.InsType = _idr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(3)))
                        {
                            _data.Location = _idr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(4)))
                        {
                            _data.InsZone = _idr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(5)))
                        {
                            // Column 5 is the description that join C finds for ID.InsType, stored
                            // in InspctonTypeVal.
                            _data.InspctonTypeVal = _idr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(6)))
                        {
                            _data.Latitude = _idr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(7)))
                        {
                            _data.Longitude = _idr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(8)))
                        {
                            _data.BusinessName = _idr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(9)))
                        {
                            // IsNoEntry, IsManual and InsStatus come from the InsHistory row
                            // flagged Islatest = 1 for the same registration and jurisdiction.
                            _data.IsNoEntry = _idr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(10)))
                        {
                            _data.IsInspected = _idr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(11)))
                        {
                            _data.RegNo = _idr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(12)))
                        {
                            _data.IsManual = _idr.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(13)))
                        {
                            _data.InsStatus = _idr.GetString(13);
                        }

                        if (DALUtil.IsValueNull(_idr.GetValue(14)))
                        {
                            // Column 14 is C1.Description, the text matched to IM.InsZone, while
                            // column 4 holds the zone code itself.
                            _data.InsZoneDesc = _idr.GetString(14);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(15)))
                        {
                            // Column 15 is InsReport.InsHistoryID, which is stored as
                            // RptHistoryID.
                            _data.RptHistoryID = _idr.GetInt64(15);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(16)))
                        {
                            // Convert.ToDateTime is used instead of a typed getter, so any
                            // provider value that converts to a date is accepted.
                            _data.InsDueDttm = Convert.ToDateTime(_idr.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(17)))
                        {
                            _data.StreetID = _idr.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(18)))
                        {
                            _data.StateRegNo = _idr.GetString(18);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(19)))
                        {
                            _data.LicenseNo = _idr.GetString(19);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(20)))
                        {
                            // Column 20 is the description found through join C2 on IM.InsGroup.
                            _data.InsGroupDesc = _idr.GetString(20);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(21)))
                        {
                            _data.IsAddressFlag = _idr.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(22)))
                        {
                            _data.IsHazmatFlag = _idr.GetInt16(22);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(23)))
                        {
                            // IsCriticalFlag is read as Int32 while the two flags before it are
                            // read as Int16, so each getter must match its own column's type.
                            _data.IsCriticalFlag = _idr.GetInt32(23);
                        }

                        _insDueList.Add(_data);
                    }
                }

                // The reader is closed here only when this DALUtil reports UseGlobalConnection and
                // the reader is still open; otherwise it is left as GetCursor returned it.
                if (_dalUtil.UseGlobalConnection && !_idr.IsClosed)
                {
                    _idr.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Both catch blocks rethrow, so a failure anywhere in the query or the loop
                // reaches the caller and no partial list is returned.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing these locals does not affect _insDueList, which is returned after the
                // try.
                _strSQL = null;
                _data = null;
            }
            return _insDueList;
        }



        /// <summary>
        /// Returns every registration whose Insdue row has JurisID as its jurisdiction. The result
        /// is unpaged and ordered by the no-entry flag of the latest history row. The inner join
        /// drops registrations without a due row, and no closed-registration or IsInspected filter
        /// is applied, unlike SelectShowall16.
        /// </summary>
        public InsDueList SelectShowall(long AssignedPFID, int JurisID)
        {
            DALUtil _dalUtil = new DALUtil();
            InsDueList _insDueList = null;
            IDataReader _idr = null;
            StringBuilder _strSQL = null;
            InsDue _data = null;
            try
            {
                // Distinct covers all 15 selected columns, so it removes only rows that are
                // identical in every column. A registration with two due rows of different InsType
                // still yields two rows. JurisID is formatted as text into the where clause.
                _strSQL = new StringBuilder(@"select distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus, C1.Description  from
                            InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID 
                                left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and C1.JurisID =  Im.Jurisid
                            Left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and C.CodeID=2911 and C.JurisID =  Im.Jurisid
                            Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1
                            where ID.JurisID = " + JurisID.ToString() + @"  order by isnoentry asc ");
                _idr = _dalUtil.GetCursor(_strSQL.ToString());
                if (_idr != null)
                {
                    _insDueList = new InsDueList();
                    // Each Read moves to the next row; the loop ends when Read returns false,
                    // leaving an empty list if the query matched nothing.
                    while (_idr.Read())
                    {
                        _data = new InsDue();
                        // The same conditional copy as in SelectShowall16 applies: a field is set
                        // only when DALUtil.IsValueNull returns true, and each typed getter must
                        // match its column's provider type.
                        if (DALUtil.IsValueNull(_idr.GetValue(0)))
                        {
                            _data.RegID = _idr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(1)))
                        {
                            _data.JurisID = _idr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(2)))
                        {
                            _data.InsType = _idr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(3)))
                        {
                            _data.Location = _idr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(4)))
                        {
                            _data.InsZone = _idr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(5)))
                        {
                            _data.InspctonTypeVal = _idr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(6)))
                        {
                            _data.Latitude = _idr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(7)))
                        {
                            _data.Longitude = _idr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(8)))
                        {
                            _data.BusinessName = _idr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(9)))
                        {
                            _data.IsNoEntry = _idr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(10)))
                        {
                            _data.IsInspected = _idr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(11)))
                        {
                            _data.RegNo = _idr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(12)))
                        {
                            _data.IsManual = _idr.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(13)))
                        {
                            _data.InsStatus = _idr.GetString(13);
                        }
                        // Column 14 is the zone description from C1. This select has only 15
                        // columns, so fields that SelectShowall16 fills, such as InsDueDttm or
                        // StreetID, keep their defaults here.
                        if (DALUtil.IsValueNull(_idr.GetValue(14)))
                        {
                            _data.InsZoneDesc = _idr.GetString(14);
                        }


                        _insDueList.Add(_data);
                    }
                }

                // As in the other methods, the reader is closed only under UseGlobalConnection.
                if (_dalUtil.UseGlobalConnection && !_idr.IsClosed)
                {
                    _idr.Close();
                }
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
                _strSQL = null;
                _data = null;
            }
            return _insDueList;
        }


        /// <summary>
        /// Runs the show-all query without the zone description join. It returns the list of InsDue
        /// rows rather than a number, so any count is the size of the returned list.
        /// </summary>
        public InsDueList ShowAllCount(long AssignedPFID, int JurisID)
        {
            DALUtil _dalUtil = new DALUtil();
            InsDueList _insDueList = null;
            IDataReader _idr = null;
            StringBuilder _strSQL = null;
            InsDue _data = null;

            try
            {
                // Fourteen columns are selected, so InsZoneDesc is never set by this method.
                // Indexes 0 to 13 map to the same fields as in SelectShowall.
                _strSQL = new StringBuilder(@"select distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected,IM.RegNo, IH.IsManual, IH.InsStatus" + @" from 
                            InsMaster IM Inner join Insdue  ID on ID.RegID=iM.RegID 
                            Left outer Join Coded C On  trim(ID.InsType) = trim(C.CodeValue) and CodeID=2911 and C.JurisID =  Im.Jurisid
                            Left outer join InsHistory IH  on IH.RegID = IM.RegID and IH.JurisID = IM.JurisID and IH.Islatest = 1
                            where ID.JurisID = " + JurisID.ToString() + @"  order by isnoentry asc  ");
                _idr = _dalUtil.GetCursor(_strSQL.ToString());
                if (_idr != null)
                {
                    _insDueList = new InsDueList();
                    while (_idr.Read())
                    {
                        _data = new InsDue();
                        // Each column is copied under the same IsValueNull test and with the same
                        // typed getters as SelectShowall.
                        if (DALUtil.IsValueNull(_idr.GetValue(0)))
                        {
                            _data.RegID = _idr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(1)))
                        {
                            _data.JurisID = _idr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(2)))
                        {
                            _data.InsType = _idr.GetString(2);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(3)))
                        {
                            _data.Location = _idr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(4)))
                        {
                            _data.InsZone = _idr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(5)))
                        {
                            _data.InspctonTypeVal = _idr.GetString(5);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(6)))
                        {
                            _data.Latitude = _idr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(7)))
                        {
                            _data.Longitude = _idr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(8)))
                        {
                            _data.BusinessName = _idr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(9)))
                        {
                            _data.IsNoEntry = _idr.GetInt16(9);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(10)))
                        {
                            _data.IsInspected = _idr.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(11)))
                        {
                            _data.RegNo = _idr.GetInt64(11);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(12)))
                        {
                            _data.IsManual = _idr.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(13)))
                        {
                            _data.InsStatus = _idr.GetString(13);
                        }


                        _insDueList.Add(_data);
                    }
                }

                if (_dalUtil.UseGlobalConnection && !_idr.IsClosed)
                {
                    _idr.Close();
                }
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
                _strSQL = null;
                _data = null;
            }
            return _insDueList;
        }




        /// <summary>
        /// Returns due rows in JurisID that have a RefID and IsInsReq = 1, each with its
        /// registration, the name row with SeqNo 0 and code descriptions. The select list differs
        /// from the show-all queries, so the indexes in this loop are specific to it.
        /// </summary>
        public InsDueList SelectAllInsDueList(long AssignedPFID, int JurisID)
        {
            DALUtil _dalUtil = new DALUtil();
            InsDueList _insDueList = null;
            IDataReader _idr = null;
            InsDue _data = null;
            StringBuilder _strSQL = null;
            try
            {

                _insDueList = null;
                // DISTINCT applies to the whole select list despite the parentheses around
                // ID.RegID, so one RegID can appear once for each distinct combination of all
                // thirteen columns. Joins C1 and C2 have no JurisID condition, so every Coded row
                // with a matching value and CodeID joins. Join C3 is limited to the registration's
                // jurisdiction.
                _strSQL = new StringBuilder(@" Select Distinct( ID.RegID), ID.JurisID ,ID.InsType,c1.Description as InspectionTypeValue,IM.Location as Location,
                                 AN.FullName,IM.NameID,IM.InsZone,C2.Description as InspectionCycle,ID.AssignedPFID,IM.Latitude,IM.Longitude , C3.Description
                         From InsDue ID 
                             Inner Join InsMaster IM on ID.RegID = IM.RegID 
                             Left Outer Join AName AN On IM.NameID = AN.NameID And IM.JurisID = AN.JurisID And AN.SeqNo = 0 
                             left outer Join Coded C3 On  trim(IM.InsZone) = trim(C3.CodeValue) and C3.CodeID=3081 and C3.JurisID =  Im.Jurisid 
                             Left Outer Join Coded C1 On trim(ID.InsType) = trim(C1.CodeValue)  And C1.CodeID = 2911 
                             Left Outer Join Coded C2 On trim(IM.InsCycle) = trim(C2.CodeValue)  And C2.CodeID = 2911 
                         where ID.RefID is not null 
                         AND ID.IsInsReq = 1 And ID.JurisID=" + JurisID.ToString());


                _idr = _dalUtil.GetCursor(_strSQL.ToString());

                if (_idr != null)
                {
                    _insDueList = new InsDueList();
                    while (_idr.Read())
                    {
                        _data = new InsDue();
                        if (DALUtil.IsValueNull(_idr.GetValue(0)))
                        {
                            _data.RegID = _idr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(1)))
                        {
                            _data.JurisID = _idr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(2)))
                        {
                            _data.InsType = _idr.GetString(2);
                        }

                        if (DALUtil.IsValueNull(_idr.GetValue(3)))
                        {
                            // Column 3 is c1.Description, the text for ID.InsType.
                            _data.InspctonTypeVal = _idr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(4)))
                        {
                            _data.Location = _idr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(5)))
                        {
                            // Column 5 is AN.FullName from the name row with SeqNo 0, and it is
                            // stored in BusinessName.
                            _data.BusinessName = _idr.GetString(5);
                        }
                        // Indexes follow the select list positions: 7 is IM.InsZone, 9 is
                        // ID.AssignedPFID, and 10 and 11 are the coordinates.
                        if (DALUtil.IsValueNull(_idr.GetValue(7)))
                        {
                            _data.InsZone = _idr.GetString(7);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(9)))
                        {
                            _data.AssignedPFID = _idr.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(10)))
                        {
                            _data.Latitude = _idr.GetString(10);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(11)))
                        {
                            _data.Longitude = _idr.GetString(11);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(12)))
                        {
                            // Column 12 is C3.Description, the text matched to IM.InsZone.
                            _data.InsZoneDesc = _idr.GetString(12);
                        }

                        _insDueList.Add(_data);
                    }
                }


                if (_dalUtil.UseGlobalConnection && !_idr.IsClosed)
                {
                    _idr.Close();
                }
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
                _strSQL = null;
                _data = null;
            }
            return _insDueList;
        }

        /// <summary>
        /// Returns the InsDueTemp rows for one registration in JurisID that have no InsHistoryID
        /// and an IsInspected of 0, 2, 3 or 4. Both ids are formatted into the SQL as text.
        /// </summary>
        public InsDueList SelectAllDueByList(long RegID, int JurisID)
        {
            DALUtil _dalUtil = new DALUtil();
            IDataReader _idr = null;
            InsDue _data = null;
            StringBuilder _strSQL = null;
            InsDueList _insDueList = null;

            try
            {
                // The RegNo case returns Regnbr when RegNo is 0, and returns RegNo when Regnbr is
                // null. Otherwise it falls back to RegNo. For example, RegNo 0 with Regnbr 55 gives
                // 55, RegNo 12 with Regnbr null gives 12, and RegNo 12 with Regnbr 40 gives 12.
                _strSQL = new StringBuilder(@"Select Distinct IM.RegID, case when (IM.RegNo = 0 )then IM. Regnbr when (IM.Regnbr is null) then IM.RegNo else IM.RegNo end  as RegNo,ID.JurisID,ID.IsInspected,ID.RefID,
                                 ID.InsDueID ,ID.InsDueDttm , ID.InsType,C1.description ,ID.InsCycle,ID.AssignedPFID,C2.description ,
                                 ID.InsSysType ,C3.Description , ID.ReqComplaint
                         From InsMaster IM 
                             Inner Join InsDueTemp ID On IM.RegID = ID.RegID And IM.JurisID = ID.JurisID 
                             Left Outer Join Coded C1 On trim(ID.InsType) = trim(C1.CodeValue)  And C1.CodeID = 2911 And C1.JurisID = ID.JurisID  
                             Left Outer Join Coded C2 On trim(ID.InsCycle) = trim(C2.CodeValue)  And C2.CodeID = 2657 And C2.JurisID = ID.JurisID  
                             left outer Join Coded C3 On  trim(ID.InsSysType) = trim(C3.CodeValue) and C3.CodeID=2911 and C3.JurisID =  Im.Jurisid 
                         WHERE ID.RegID = " + RegID.ToString() + @" and (ID.IsInspected=0 or ID.IsInspected=2 or ID.IsInspected=3 or ID.IsInspected=4) and ID.InsHistoryID is null And IM.JurisID=" + JurisID.ToString());

                // InsDueTemp is matched to InsMaster on both RegID and JurisID. C1, C2 and C3
                // resolve InsType, InsCycle and InsSysType to descriptions. C1 and C2 use the due
                // row's jurisdiction and C3 uses the registration's, and the join makes these
                // equal.
                _idr = _dalUtil.GetCursor(_strSQL.ToString());
                _insDueList = null;
                // A list is created only when GetCursor returns a reader; with no matching rows it
                // stays empty.
                if (_idr != null)
                {
                    _insDueList = new InsDueList();
                    while (_idr.Read())
                    {
                        _data = new InsDue();
                        if (DALUtil.IsValueNull(_idr.GetValue(0)))
                        {
                            // These reads unbox with direct casts such as (long), which succeed
                            // only when the provider returns exactly an Int64; any other boxed
                            // type throws InvalidCastException. Column 1 is the RegNo chosen by
                            // the case expression.
                            _data.RegID = (long)_idr.GetValue(0);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(1)))
                        {
                            _data.RegNo = (long)_idr.GetValue(1);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(2)))
                        {
                            // JurisID passes through Convert.ToInt16 before widening to int, so a
                            // value above 32767 or below -32768 throws OverflowException instead
                            // of being stored.
                            _data.JurisID = (int)Convert.ToInt16(_idr.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(3)))
                        {
                            // IsInspected is converted rather than cast, so any numeric type in
                            // the Int16 range is accepted, and only 0, 2, 3 or 4 can arrive here
                            // because of the where clause.
                            _data.IsInspected = Convert.ToInt16(_idr.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(4)))
                        {
                            _data.RefID = (long)_idr.GetValue(4);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(5)))
                        {
                            _data.InsDueID = (long)_idr.GetValue(5);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(6)))
                        {
                            _data.InsDueDttm = Convert.ToDateTime(_idr.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(7)))
                        {
                            _data.InsType = _idr.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(8)))
                        {
                            // The three description columns go to different fields: column 8 (C1)
                            // to Description, column 11 (C2) to InsCycleDescription and column 13
                            // (C3) to Custom1.
                            _data.Description = _idr.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(9)))
                        {
                            _data.InsCycle = _idr.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(10)))
                        {
                            // AssignedPFID uses Convert.ToInt64, so unlike the casts above it
                            // accepts any numeric type whose value fits in a long.
                            _data.AssignedPFID = Convert.ToInt64(_idr.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(11)))
                        {
                            _data.InsCycleDescription = _idr.GetValue(11).ToString();
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(12)))
                        {
                            // The last three columns use GetString, so they must come back from
                            // the provider as strings.
                            _data.InsSysType = _idr.GetString(12);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(13)))
                        {
                            _data.Custom1 = _idr.GetString(13);
                        }
                        if (DALUtil.IsValueNull(_idr.GetValue(14)))
                        {
                            _data.ReqComplaint = _idr.GetString(14);
                        }

                        _insDueList.Add(_data);
                    }
                }

                if (_dalUtil.UseGlobalConnection && !_idr.IsClosed)
                {
                    _idr.Close();
                }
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

                _strSQL = null;
                if (_data != null)
                {
                    _data = null;
                }
            }

            // The list is returned only after the reader loop has finished, so callers never see a
            // partly filled list from a failed read.
            return _insDueList;
        }
    }


}
