/*
 * Loads the open inspection violations for one registration from the Insviolation table and turns
 * each row into an InsViolation, collected in an InsViolationList. Both public methods build one
 * SQL string by concatenation: a fixed column list, three left outer joins to the coded table for
 * description text, a filter on RegID and on non-abated rows, and an inspection-type filter chosen
 * from the SelectedInsType text. The finished string goes to DALUtil.GetCursor, and each row is
 * mapped by column position. ToQuotedTypeList and the GetInsTypesToLoad call supply the text
 * spliced into the exclusion filters. GetViolationList16 reads two fewer columns and adds no ORDER
 * BY.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {
        /// <summary>
        /// Returns the violations for RegID, filtered by inspection type, newest InsDueID first.
        /// SelectedInsType is a semicolon-separated list of type codes. The single code "11", or
        /// any text containing "11", switches from an inclusion filter to an exclusion filter.
        /// CustomInspectionTypes is only used by the exclusion filters. If GetCursor returns null,
        /// the result is null rather than an empty list. A query that matches nothing returns an
        /// empty list.
        /// </summary>
        public InsViolationList GetViolationList(long RegID, string SelectedInsType,string CustomInspectionTypes)
        {
            // The position of each selected column is the index the reader uses below, so
            // inserting, removing or reordering a column shifts every later GetXxx(n) call. The
            // three joins all target the coded table and differ only in codeid and in the
            // violation column they match. Because they are left outer joins, a violation with no
            // matching code row is still returned, with null in that description column. Both
            // sides are trimmed, so padded codes still match, and jurisid must match as well. A
            // row whose isAbated is NULL is dropped, because NULL NOT IN ('1') is not true in SQL.
            // RegID is a long, so only digits are appended.
            string query = "Select" +
          "  IV.ViolationID," +
          "    IV.RegID," +
          "    IV.JurisID," +
          "    IV.SeqNo," +
          "    IV.ViolLocation," +
          "    IV.Floor, " +
          "    IV.ViolSectID," +
          "    IV.ActRequired, " +
          "    IV.IsAbated," +
          "    IV.AbateDttm," +
          "    IV.PenaltyAmt," +
          "    IV.AddPenaltyAmt," +
          "    IV.RecAmt," +
          "    IV.Reason," +
          "    IV.IsDaily," +
          "    IV.AbateDays," +
          "    IV.IsInspected," +
          "    IV.InsPFID," +
          "    IV.InsDttm," +
          "    IV.IsAppReq," +
          "    IV.IsApproved," +
          "    IV.AppPFID," +
          "    IV.AppDttm," +
          "    IV.CreatedPFID," +
          "    IV.CreatedDttm," +
          "    IV.ModifiedPFID," +
          "    IV.ModifiedDttm," +
          "    cd.description , " +
          "    cd1.Description , " +
          "    IV.InsNo," +
          "    IV.InsType, " +
          "    IV.RefID," +
          "    IV.InsDueID," +
          "    IV.ViolCodeID," +
          "    IV.InsPFID1," +
          "    IV.InsSysType," +
          "    IV.CheckListID," +
          "    IV.ActionID," +
          "    IV.Category," +
          "    IV.ActionPrint," +
          "    IV.FloorID," +
          "    IV.ViolCode," +
          "    IV.ViolLocationDescr," +
          "    IV.IsVoid," +
          "    IV.IsPrintViolDescr," +
          "    IV.IsRecurring," +
          "    IV.ViolDescr , " +
          "    IV.DeviceDB , " +
          "    Cd2.description,"+
          "    IV.IsTimeExt,"+
          "    IV.TimeExtDttm," +
          "    IV.ViolSeqNo," +
          "    IV.IsManual " +
          "  from Insviolation IV left outer join coded cd" +
          "  on trim(iv.Floor) = trim(cd.codevalue) and iv.jurisid = cd.jurisid and cd.codeid = 5712 " +
          " left outer join coded cd2 " +
          " on trim(iv.ViolLocation) = trim(cd2.codevalue) and iv.jurisid = cd2.jurisid and cd2.codeid = 4522 "+
          " left outer join coded cd1 on trim(iv.category) = trim(cd1.CodeValue) and iv.JurisID = cd1.JurisID and cd1.codeid = 5123 " +
          " where iv.isAbated Not in('1') " +
          " and iv.RegID = " + RegID.ToString() + " ";
          // Quotes are doubled first so the value can sit inside a SQL string literal. This has to
          // happen before the semicolon step; otherwise the quotes that step adds would be doubled
          // too.
          SelectedInsType = SelectedInsType.Replace("'", "''");
          // Turns the list separator into a literal boundary. For example, A;B becomes A','B, and
          // the surrounding '...' added below then gives 'A','B', a two-item IN list. A single
          // code with no semicolon is left as is.
          if(SelectedInsType.Contains(";"))
          {
                SelectedInsType = SelectedInsType.Replace(";", "','");
          }
          // The test is on the substring "11" and runs after the conversion above. So "211" or
          // "11;A" (now "11','A") does not take this branch; both fall through to the third
          // branch. Any list without "11" becomes a plain inclusion filter. For example, "A;B"
          // gives trim(IV.InsType) in ( 'A','B' ).
          if(!SelectedInsType.Contains("11"))
          { 
                query = query + " and trim(IV.InsType) in ( '" + SelectedInsType + "' )";
          }
          else if(SelectedInsType == "11")
          {
                // Only the exact value "11" reaches this branch. Here the selected list itself is
                // not used: the types in CustomInspectionTypes are quoted the same way and
                // excluded.
                query = query + " and trim(IV.InsType) Not In ( '" + ToQuotedTypeList(CustomInspectionTypes) + "' )";
          }
          else
          {
                // "11" appears in the value alongside other text, so the exclusion list comes from
                // GetInsTypesToLoad. It receives the already quoted and converted SelectedInsType
                // together with the raw CustomInspectionTypes.
                query = query + " and trim(IV.InsType) Not In ( '" + GetInsTypesToLoad(SelectedInsType, CustomInspectionTypes) + "' )";
          }

          // Appended last because ORDER BY must follow every WHERE condition. Rows come back with
          // the highest InsDueID first.
          query += " order by IV.InsDueID desc";
          // These are declared outside the try so the reader and the list are still in scope at
          // the close step and at the return.
          IDataReader dr = null;
          InsViolation objInsViolation = null;
          InsViolationList objInsViolationList = null;
          try
          {
              DALUtil objDB = new DALUtil();
              // Runs the concatenated query. The reader's columns follow the SELECT order above,
              // index 0 through 52.
              dr = objDB.GetCursor(query);
              // When no reader comes back, the list is never created, so the method returns null
              // instead of an empty list.
              if (dr != null)
              {
                  objInsViolationList = new InsViolationList();
                  // Each row becomes a new InsViolation. Every property is set only when
                  // DALUtil.IsValueNull returns true for that column's value; otherwise it keeps
                  // its default from the InsViolation constructor.
                  while (dr.Read())
                  {
                      objInsViolation = new InsViolation();
                      // The typed getters must fit the type the provider returns for each column.
                      // Changing a column's type in the database means changing the getter used
                      // for it here.
                      if (DALUtil.IsValueNull(dr.GetValue(0)) == true)
                      {
                          objInsViolation.ViolationID = dr.GetInt64(0);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(0)) == true)
                      {
                          objInsViolation.ViolationID = dr.GetInt64(0);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(1)) == true)
                      {
                          objInsViolation.RegID = dr.GetInt64(1);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(2)) == true)
                      {
                          objInsViolation.JurisID = dr.GetInt32(2);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(3)) == true)
                      {
                          objInsViolation.SeqNo = dr.GetInt16(3);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(4)) == true)
                      {
                          objInsViolation.ViolLocation = dr.GetString(4);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(5)) == true)
                      {
                          objInsViolation.Floor = dr.GetString(5);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(6)) == true)
                      {
                          objInsViolation.ViolSectID = dr.GetInt64(6);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(7)) == true)
                      {
                          objInsViolation.ActRequired = dr.GetString(7);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(8)) == true)
                      {
                          objInsViolation.IsAbated = dr.GetInt16(8);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(9)) == true)
                      {
                          // Date columns go through Convert.ToDateTime on the boxed value rather
                          // than GetDateTime, so any provider value that Convert can turn into a
                          // DateTime is accepted.
                          objInsViolation.AbateDttm = Convert.ToDateTime(dr.GetValue(9));
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(10)) == true)
                      {
                          objInsViolation.PenaltyAmt = dr.GetDecimal(10);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(11)) == true)
                      {
                          objInsViolation.AddPenaltyAmt = dr.GetDecimal(11);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(12)) == true)
                      {
                          objInsViolation.RecAmt = dr.GetDecimal(12);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(13)) == true)
                      {
                          objInsViolation.Reason = dr.GetString(13);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(14)) == true)
                      {
                          objInsViolation.IsDaily = dr.GetInt16(14);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(15)) == true)
                      {
                          objInsViolation.AbateDays = dr.GetInt16(15);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(16)) == true)
                      {
                          objInsViolation.IsInspected = dr.GetInt16(16);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(17)) == true)
                      {
                          objInsViolation.InsPFID = dr.GetInt64(17);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(18)) == true)
                      {
                          objInsViolation.InsDttm = Convert.ToDateTime(dr.GetValue(18));
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(19)) == true)
                      {
                          objInsViolation.IsAppReq = dr.GetInt16(19);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(20)) == true)
                      {
                          objInsViolation.IsApproved = dr.GetInt16(20);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(21)) == true)
                      {
                          objInsViolation.AppPFID = dr.GetInt64(21);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(22)) == true)
                      {
                          objInsViolation.AppDttm = Convert.ToDateTime(dr.GetValue(22));
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(23)) == true)
                      {
                          objInsViolation.CreatedPFID = dr.GetInt64(23);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(24)) == true)
                      {
                          objInsViolation.CreatedDttm = Convert.ToDateTime(dr.GetValue(24));
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(25)) == true)
                      {
                          objInsViolation.ModifiedPFID = dr.GetInt64(25);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(26)) == true)
                      {
                          objInsViolation.ModifiedDttm = Convert.ToDateTime(dr.GetValue(26));
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(27)) == true)
                      {
                          // Index 27 is cd.description, the text joined through the Floor code,
                          // not a column of Insviolation itself.
                          objInsViolation.FloorDescr = dr.GetString(27);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(28)) == true)
                      {
                          // Index 28 is cd1.Description, joined through the category code.
                          objInsViolation.CategoryDescr = dr.GetString(28);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(29)) == true)
                      {
                          objInsViolation.InsNo = dr.GetInt64(29);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(30)) == true)
                      {
                          objInsViolation.InsType = dr.GetString(30);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(31)) == true)
                      {
                          objInsViolation.RefID = dr.GetInt64(31);
                      }

                      // Unlike the other columns, InsDueID is guarded directly: it is read only
                      // when the value is neither DBNull nor null, and otherwise left at its
                      // default. This is the same column the query sorts on.
                      if (dr[32] != DBNull.Value && dr[32] != null)
                      {
                          objInsViolation.InsDueID = dr.GetInt64(32);
                      }

                      if (DALUtil.IsValueNull(dr.GetValue(33)) == true)
                      {
                          objInsViolation.ViolCodeID = dr.GetInt64(33);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(34)) == true)
                      {
                          objInsViolation.InsPFID1 = dr.GetInt64(34);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(35)) == true)
                      {
                          objInsViolation.InsSysType = dr.GetInt32(35);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(36)) == true)
                      {
                          objInsViolation.CheckListID = dr.GetInt64(36);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(37)) == true)
                      {
                          objInsViolation.ActionID = dr.GetInt64(37);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(38)) == true)
                      {
                          objInsViolation.Category = dr.GetString(38);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(39)) == true)
                      {
                          objInsViolation.ActionPrint = dr.GetString(39);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(40)) == true)
                      {
                          objInsViolation.FloorID = dr.GetInt64(40);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(41)) == true)
                      {
                          objInsViolation.ViolCode = dr.GetString(41);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(42)) == true)
                      {
                          objInsViolation.ViolLocationDescr = dr.GetString(42);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(43)) == true)
                      {
                          objInsViolation.IsVoid = dr.GetInt16(43);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(44)) == true)
                      {
                          objInsViolation.IsPrintViolDescr = dr.GetInt16(44);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(45)) == true)
                      {
                          objInsViolation.IsRecurring = dr.GetInt16(45);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(46)) == true)
                      {
                          objInsViolation.ViolDescr = dr.GetString(46);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(47)) == true)
                      {
                          objInsViolation.IsDeviceDB = dr.GetInt16(47);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(48)) == true)
                      {
                          // Index 48 is cd2.description, the text joined through ViolLocation. It
                          // is stored in Custom1, not in a location property.
                          objInsViolation.Custom1 = dr.GetString(48);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(49)) == true)
                      {
                          objInsViolation.IsTimeExt = dr.GetInt16(49);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(50)) == true)
                      {
                          // The converted DateTime is boxed into a nullable DateTime, so
                          // TimeExtDttm stays unset when the column fails the check.
                          objInsViolation.TimeExtDttm = Convert.ToDateTime(dr.GetValue(50)) as DateTime?;
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(51)) == true)
                      {
                          // Indexes 51 and 52 are the last two selected columns.
                          // GetViolationList16 does not select them, which is why its mapping
                          // stops at index 50.
                          objInsViolation.ViolSeqNo = dr.GetInt16(51);
                      }
                      if (DALUtil.IsValueNull(dr.GetValue(52)) == true)
                      {
                          objInsViolation.IsManual = dr.GetInt16(52);
                      }
                      // The object is added only after every column has been mapped, so a failure
                      // partway through a row leaves that row out of the list.
                      objInsViolationList.Add(objInsViolation);
                  }
              }
              // The reader is closed here only when DALUtil reports UseGlobalConnection and the
              // reader is still open. In the other case nothing in this method closes it.
              if ((objDB.UseGlobalConnection) && (!dr.IsClosed))
                  dr.Close();
          }
          catch (ZENDATROException knpEx)
          {
              // The ZENDATROException clause comes first so that exception type is matched before
              // the general Exception clause. Both clauses pass the exception on to the caller, so
              // no error is swallowed.
              throw knpEx;
          }
          catch (Exception ex)
          {
              throw ex;
          }
          // Returns null when no reader came back, an empty list when no rows matched, and
          // otherwise one InsViolation per row in InsDueID descending order.
          return objInsViolationList;
        }

    /// <summary>
    /// Same filtering as GetViolationList, but it reads columns 0 through 50 only: ViolSeqNo and
    /// IsManual are neither selected nor set. With no ORDER BY, row order is whatever the database
    /// returns. It returns null when no reader comes back.
    /// </summary>
    public InsViolationList GetViolationList16(long RegID, string SelectedInsType, string CustomInspectionTypes)
    {
      // The column list matches GetViolationList up to TimeExtDttm, which ends the SELECT with no
      // trailing comma. The joins and the RegID and non-abated filters are the same, so a join or
      // filter change must be made in both methods.
      string query = "Select" +
    "  IV.ViolationID," +
    "    IV.RegID," +
    "    IV.JurisID," +
    "    IV.SeqNo," +
    "    IV.ViolLocation," +
    "    IV.Floor, " +
    "    IV.ViolSectID," +
    "    IV.ActRequired, " +
    "    IV.IsAbated," +
    "    IV.AbateDttm," +
    "    IV.PenaltyAmt," +
    "    IV.AddPenaltyAmt," +
    "    IV.RecAmt," +
    "    IV.Reason," +
    "    IV.IsDaily," +
    "    IV.AbateDays," +
    "    IV.IsInspected," +
    "    IV.InsPFID," +
    "    IV.InsDttm," +
    "    IV.IsAppReq," +
    "    IV.IsApproved," +
    "    IV.AppPFID," +
    "    IV.AppDttm," +
    "    IV.CreatedPFID," +
    "    IV.CreatedDttm," +
    "    IV.ModifiedPFID," +
    "    IV.ModifiedDttm," +
    "    cd.description , " +
    "    cd1.Description , " +
    "    IV.InsNo," +
    "    IV.InsType, " +
    "    IV.RefID," +
    "    IV.InsDueID," +
    "    IV.ViolCodeID," +
    "    IV.InsPFID1," +
    "    IV.InsSysType," +
    "    IV.CheckListID," +
    "    IV.ActionID," +
    "    IV.Category," +
    "    IV.ActionPrint," +
    "    IV.FloorID," +
    "    IV.ViolCode," +
    "    IV.ViolLocationDescr," +
    "    IV.IsVoid," +
    "    IV.IsPrintViolDescr," +
    "    IV.IsRecurring," +
    "    IV.ViolDescr , " +
    "    IV.DeviceDB , " +
    "    Cd2.description,"+
    "    IV.IsTimeExt,"+
    "    IV.TimeExtDttm" +
    "  from Insviolation IV left outer join coded cd" +
    "  on trim(iv.Floor) = trim(cd.codevalue) and iv.jurisid = cd.jurisid and cd.codeid = 5712 " +
    " left outer join coded cd2 " +
    " on trim(iv.ViolLocation) = trim(cd2.codevalue) and iv.jurisid = cd2.jurisid and cd2.codeid = 4522 "+
    " left outer join coded cd1 on trim(iv.category) = trim(cd1.CodeValue) and iv.JurisID = cd1.JurisID and cd1.codeid = 5123 " +
    " where iv.isAbated Not in('1') " +
    " and iv.RegID = " + RegID.ToString() + " ";
    // Same quote doubling and semicolon conversion as in GetViolationList. The order matters for
    // the same reason. A null SelectedInsType throws here, before any query runs.
    SelectedInsType = SelectedInsType.Replace("'", "''");
    if(SelectedInsType.Contains(";"))
    {
            SelectedInsType = SelectedInsType.Replace(";", "','");
    }
    // Same three-way choice on the converted value: no "11" gives an IN list, exactly "11"
    // excludes CustomInspectionTypes, and any other value containing "11" excludes the
    // GetInsTypesToLoad result.
    if(!SelectedInsType.Contains("11"))
    { 
          query = query + " and trim(IV.InsType) in ( '" + SelectedInsType + "' )";
    }
    else if(SelectedInsType == "11")
    {
          query = query + " and trim(IV.InsType) Not In ( '" + ToQuotedTypeList(CustomInspectionTypes) + "' )";
    }
    else
    {
          query = query + " and trim(IV.InsType) Not In ( '" + GetInsTypesToLoad(SelectedInsType, CustomInspectionTypes) + "' )";
    }

    // The reader and list are declared outside the try so the close step and the return can reach
    // them.
    IDataReader dr = null;
    InsViolation objInsViolation = null;
    InsViolationList objInsViolationList = null;
    try
    {
        DALUtil objDB = new DALUtil();
        // The reader's columns are indexed 0 through 50 in SELECT order, ending with TimeExtDttm.
        dr = objDB.GetCursor(query);
        if (dr != null)
        {
            objInsViolationList = new InsViolationList();
            while (dr.Read())
            {
                objInsViolation = new InsViolation();
                // The mapping of indexes 0 through 50 matches GetViolationList. Each property is
                // assigned only when DALUtil.IsValueNull returns true for its column.
                if (DALUtil.IsValueNull(dr.GetValue(0)) == true)
                {
                    objInsViolation.ViolationID = dr.GetInt64(0);
                }
                if (DALUtil.IsValueNull(dr.GetValue(0)) == true)
                {
                    objInsViolation.ViolationID = dr.GetInt64(0);
                }
                if (DALUtil.IsValueNull(dr.GetValue(1)) == true)
                {
                    objInsViolation.RegID = dr.GetInt64(1);
                }
                if (DALUtil.IsValueNull(dr.GetValue(2)) == true)
                {
                    objInsViolation.JurisID = dr.GetInt32(2);
                }
                if (DALUtil.IsValueNull(dr.GetValue(3)) == true)
                {
                    objInsViolation.SeqNo = dr.GetInt16(3);
                }
                if (DALUtil.IsValueNull(dr.GetValue(4)) == true)
                {
                    objInsViolation.ViolLocation = dr.GetString(4);
                }
                if (DALUtil.IsValueNull(dr.GetValue(5)) == true)
                {
                    objInsViolation.Floor = dr.GetString(5);
                }
                if (DALUtil.IsValueNull(dr.GetValue(6)) == true)
                {
                    objInsViolation.ViolSectID = dr.GetInt64(6);
                }
                if (DALUtil.IsValueNull(dr.GetValue(7)) == true)
                {
                    objInsViolation.ActRequired = dr.GetString(7);
                }
                if (DALUtil.IsValueNull(dr.GetValue(8)) == true)
                {
                    objInsViolation.IsAbated = dr.GetInt16(8);
                }
                if (DALUtil.IsValueNull(dr.GetValue(9)) == true)
                {
                    objInsViolation.AbateDttm = Convert.ToDateTime(dr.GetValue(9));
                }
                if (DALUtil.IsValueNull(dr.GetValue(10)) == true)
                {
                    objInsViolation.PenaltyAmt = dr.GetDecimal(10);
                }
                if (DALUtil.IsValueNull(dr.GetValue(11)) == true)
                {
                    objInsViolation.AddPenaltyAmt = dr.GetDecimal(11);
                }
                if (DALUtil.IsValueNull(dr.GetValue(12)) == true)
                {
                    objInsViolation.RecAmt = dr.GetDecimal(12);
                }
                if (DALUtil.IsValueNull(dr.GetValue(13)) == true)
                {
                    objInsViolation.Reason = dr.GetString(13);
                }
                if (DALUtil.IsValueNull(dr.GetValue(14)) == true)
                {
                    objInsViolation.IsDaily = dr.GetInt16(14);
                }
                if (DALUtil.IsValueNull(dr.GetValue(15)) == true)
                {
                    objInsViolation.AbateDays = dr.GetInt16(15);
                }
                if (DALUtil.IsValueNull(dr.GetValue(16)) == true)
                {
                    objInsViolation.IsInspected = dr.GetInt16(16);
                }
                if (DALUtil.IsValueNull(dr.GetValue(17)) == true)
                {
                    objInsViolation.InsPFID = dr.GetInt64(17);
                }
                if (DALUtil.IsValueNull(dr.GetValue(18)) == true)
                {
                    objInsViolation.InsDttm = Convert.ToDateTime(dr.GetValue(18));
                }
                if (DALUtil.IsValueNull(dr.GetValue(19)) == true)
                {
                    objInsViolation.IsAppReq = dr.GetInt16(19);
                }
                if (DALUtil.IsValueNull(dr.GetValue(20)) == true)
                {
                    objInsViolation.IsApproved = dr.GetInt16(20);
                }
                if (DALUtil.IsValueNull(dr.GetValue(21)) == true)
                {
                    objInsViolation.AppPFID = dr.GetInt64(21);
                }
                if (DALUtil.IsValueNull(dr.GetValue(22)) == true)
                {
                    objInsViolation.AppDttm = Convert.ToDateTime(dr.GetValue(22));
                }
                if (DALUtil.IsValueNull(dr.GetValue(23)) == true)
                {
                    objInsViolation.CreatedPFID = dr.GetInt64(23);
                }
                if (DALUtil.IsValueNull(dr.GetValue(24)) == true)
                {
                    objInsViolation.CreatedDttm = Convert.ToDateTime(dr.GetValue(24));
                }
                if (DALUtil.IsValueNull(dr.GetValue(25)) == true)
                {
                    objInsViolation.ModifiedPFID = dr.GetInt64(25);
                }
                if (DALUtil.IsValueNull(dr.GetValue(26)) == true)
                {
                    objInsViolation.ModifiedDttm = Convert.ToDateTime(dr.GetValue(26));
                }
                if (DALUtil.IsValueNull(dr.GetValue(27)) == true)
                {
                    objInsViolation.FloorDescr = dr.GetString(27);
                }
                if (DALUtil.IsValueNull(dr.GetValue(28)) == true)
                {
                    objInsViolation.CategoryDescr = dr.GetString(28);
                }
                if (DALUtil.IsValueNull(dr.GetValue(29)) == true)
                {
                    objInsViolation.InsNo = dr.GetInt64(29);
                }
                if (DALUtil.IsValueNull(dr.GetValue(30)) == true)
                {
                    objInsViolation.InsType = dr.GetString(30);
                }
                if (DALUtil.IsValueNull(dr.GetValue(31)) == true)
                {
                    objInsViolation.RefID = dr.GetInt64(31);
                }

                // InsDueID is again read only when the value is neither DBNull nor null, and
                // otherwise left at its default.
                if (dr[32] != DBNull.Value && dr[32] != null)
                {
                    objInsViolation.InsDueID = dr.GetInt64(32);
                }

                if (DALUtil.IsValueNull(dr.GetValue(33)) == true)
                {
                    objInsViolation.ViolCodeID = dr.GetInt64(33);
                }
                if (DALUtil.IsValueNull(dr.GetValue(34)) == true)
                {
                    objInsViolation.InsPFID1 = dr.GetInt64(34);
                }
                if (DALUtil.IsValueNull(dr.GetValue(35)) == true)
                {
                    objInsViolation.InsSysType = dr.GetInt32(35);
                }
                if (DALUtil.IsValueNull(dr.GetValue(36)) == true)
                {
                    objInsViolation.CheckListID = dr.GetInt64(36);
                }
                if (DALUtil.IsValueNull(dr.GetValue(37)) == true)
                {
                    objInsViolation.ActionID = dr.GetInt64(37);
                }
                if (DALUtil.IsValueNull(dr.GetValue(38)) == true)
                {
                    objInsViolation.Category = dr.GetString(38);
                }
                if (DALUtil.IsValueNull(dr.GetValue(39)) == true)
                {
                    objInsViolation.ActionPrint = dr.GetString(39);
                }
                if (DALUtil.IsValueNull(dr.GetValue(40)) == true)
                {
                    objInsViolation.FloorID = dr.GetInt64(40);
                }
                if (DALUtil.IsValueNull(dr.GetValue(41)) == true)
                {
                    objInsViolation.ViolCode = dr.GetString(41);
                }
                if (DALUtil.IsValueNull(dr.GetValue(42)) == true)
                {
                    objInsViolation.ViolLocationDescr = dr.GetString(42);
                }
                if (DALUtil.IsValueNull(dr.GetValue(43)) == true)
                {
                    objInsViolation.IsVoid = dr.GetInt16(43);
                }
                if (DALUtil.IsValueNull(dr.GetValue(44)) == true)
                {
                    objInsViolation.IsPrintViolDescr = dr.GetInt16(44);
                }
                if (DALUtil.IsValueNull(dr.GetValue(45)) == true)
                {
                    objInsViolation.IsRecurring = dr.GetInt16(45);
                }
                if (DALUtil.IsValueNull(dr.GetValue(46)) == true)
                {
                    objInsViolation.ViolDescr = dr.GetString(46);
                }
                if (DALUtil.IsValueNull(dr.GetValue(47)) == true)
                {
                    objInsViolation.IsDeviceDB = dr.GetInt16(47);
                }
                if (DALUtil.IsValueNull(dr.GetValue(48)) == true)
                {
                    // Index 48 is the cd2 description joined through ViolLocation, stored in
                    // Custom1.
                    objInsViolation.Custom1 = dr.GetString(48);
                }
                if (DALUtil.IsValueNull(dr.GetValue(49)) == true)
                {
                    objInsViolation.IsTimeExt = dr.GetInt16(49);
                }
                if (DALUtil.IsValueNull(dr.GetValue(50)) == true)
                {
                    // TimeExtDttm is the last column this query selects, so no later index may be
                    // read here without first extending the SELECT.
                    objInsViolation.TimeExtDttm = Convert.ToDateTime(dr.GetValue(50)) as DateTime?;
                }
                objInsViolationList.Add(objInsViolation);
            }
        }
        // The reader is closed only under UseGlobalConnection, as in GetViolationList.
        if ((objDB.UseGlobalConnection) && (!dr.IsClosed))
            dr.Close();
    }
    catch (ZENDATROException knpEx)
    {
        throw knpEx;
    }
    catch (Exception ex)
    {
        throw ex;
    }
    // Returns null when no reader came back, otherwise the mapped rows in the order the database
    // returned them.
    return objInsViolationList;
    }

    /// <summary>
    /// Produces the text that goes between the outer quotes of a NOT IN list. It uses the same two
    /// steps as the SelectedInsType handling: quotes are doubled first, then each semicolon becomes
    /// ','. For example, X;Y'Z becomes X','Y''Z, which the caller wraps into 'X','Y''Z'.
    /// </summary>
    private static string ToQuotedTypeList(string types)
    {
        // A null list yields an empty string rather than throwing, so the caller's clause becomes
        // Not In ( '' ).
        if (types == null)
            return string.Empty;
        // Doubling quotes before inserting the ',' separators keeps those separators from being
        // doubled too.
        return types.Replace("'", "''").Replace(";", "','");
    }
                    
    }
}
