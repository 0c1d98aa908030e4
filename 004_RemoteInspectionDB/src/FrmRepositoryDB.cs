/*
 * Maps rows of the FrmRepository table to and from FrmRepository objects through the DALUtil data
 * layer. Insert, Update and Delete work on a DALUtil the caller passes by reference. They build a
 * DALParamList of column values with their null flags and, for Update and Delete, a DALWhereList
 * keyed on the FormID and JurisID pair. Select and the two list overloads create their own
 * DALUtil, read through an IDataReader and copy columns into new objects by ordinal position. The
 * class keeps no state between calls, so one instance can serve any sequence of operations.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlTypes;


using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Stateless mapper between the FrmRepository table and its object; each method builds its own
    /// parameter and where lists, so calls do not affect each other.
    /// </summary>
    public class FrmRepositoryDB
    {
        public FrmRepositoryDB()
        {
        }
        /// <summary>
        /// Writes one new FrmRepository row from the object using the caller's DALUtil, so several
        /// writes can run on the same DALUtil instance; the method never reassigns the reference.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.FrmRepository objFrmRepository)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();

                // Each value is paired with its own IsNull flag from the object; when a column is
                // added, the value and its flag must be added together under the column's exact
                // name.
                objDALParamList.Add("FormID", objFrmRepository.FormID, objFrmRepository.FormIDIsNull);
                objDALParamList.Add("JurisID", objFrmRepository.JurisID, objFrmRepository.JurisIDIsNull);
                objDALParamList.Add("RepositoryID", objFrmRepository.RepositoryID, objFrmRepository.RepositoryIDIsNull);
                objDALParamList.Add("FormType", objFrmRepository.FormType, objFrmRepository.FormTypeIsNull);
                objDALParamList.Add("FormName", objFrmRepository.FormName, objFrmRepository.FormNameIsNull);
                objDALParamList.Add("FrmFileName", objFrmRepository.FrmFileName, objFrmRepository.FrmFileNameIsNull);
                objDALParamList.Add("FrmCat", objFrmRepository.FrmCat, objFrmRepository.FrmCatIsNull);
                objDALParamList.Add("IsSys", objFrmRepository.IsSys, objFrmRepository.IsSysIsNull);
                objDALParamList.Add("IsActive", objFrmRepository.IsActive, objFrmRepository.IsActiveIsNull);
                // InActiveDttm is the only object-supplied column given an explicit
                // DALDBType.DateTime; the audit timestamps below pass that type as well.
                objDALParamList.Add("InActiveDttm", objFrmRepository.InActiveDttm, objFrmRepository.InActiveDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("IsMenu", objFrmRepository.IsMenu, objFrmRepository.IsMenuIsNull);
                objDALParamList.Add("ReportID", objFrmRepository.ReportID, objFrmRepository.ReportIDIsNull);
                objDALParamList.Add("FrmTable", objFrmRepository.FrmTable, objFrmRepository.FrmTableIsNull);
                objDALParamList.Add("FrmSubCat", objFrmRepository.FrmSubCat, objFrmRepository.FrmSubCatIsNull);
                objDALParamList.Add("CustomName", objFrmRepository.CustomName, objFrmRepository.CustomNameIsNull);
                objDALParamList.Add("SortSeqNo", objFrmRepository.SortSeqNo, objFrmRepository.SortSeqNoIsNull);
                objDALParamList.Add("IsPrinter", objFrmRepository.IsPrinter, objFrmRepository.IsPrinterIsNull);
                objDALParamList.Add("Misc", objFrmRepository.Misc, objFrmRepository.MiscIsNull);
                objDALParamList.Add("Category", objFrmRepository.Category, objFrmRepository.CategoryIsNull);
                // CreatedPFID is added without a null flag, so it is sent as the object holds it.
                objDALParamList.Add("CreatedPFID", objFrmRepository.CreatedPFID);
                // Audit timestamps come from the local clock at call time, not from the object.
                // The two DateTime.Now calls are separate, so CreatedDttm and ModifiedDttm can
                // differ by a few ticks.
                objDALParamList.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                // A new row records its creator as the last modifier as well; the object's own
                // ModifiedPFID is not used on insert.
                objDALParamList.Add("ModifiedPFID", objFrmRepository.CreatedPFID);
                objDALParamList.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("IsMainDB", objFrmRepository.IsMainDB, objFrmRepository.IsMainDBIsNull);
                objDALParamList.Add("PrinterName", objFrmRepository.PrinterName, objFrmRepository.PrinterNameIsNull);
                objDALParamList.Add("IsAttachRpt", objFrmRepository.IsAttachRpt, objFrmRepository.IsAttachRptIsNull);
                objDALParamList.Add("State", objFrmRepository.State, objFrmRepository.StateIsNull);
                objDALParamList.Add("DefaultDesc", objFrmRepository.DefaultDesc, objFrmRepository.DefaultDescIsNull);
                objDALParamList.Add("CustomDesc", objFrmRepository.CustomDesc, objFrmRepository.CustomDescIsNull);
                objDALParamList.Add("Copy", objFrmRepository.Copy, objFrmRepository.CopyIsNull);
                objDALParamList.Add("PrintType", objFrmRepository.PrintType, objFrmRepository.PrintTypeIsNull);
                objDALParamList.Add("IsReasonReq", objFrmRepository.IsReasonReq, objFrmRepository.IsReasonReqIsNull);
                objDALParamList.Add("SaveCopy", objFrmRepository.SaveCopy, objFrmRepository.SaveCopyIsNull);
                objDALParamList.Add("VersionNo", objFrmRepository.VersionNo, objFrmRepository.VersionNoIsNull);
                objDALParamList.Add("ViewName", objFrmRepository.ViewName, objFrmRepository.ViewNameIsNull);
                objDALParamList.Add("KeyColumnName", objFrmRepository.KeyColumnName, objFrmRepository.KeyColumnNameIsNull);
                objDALParamList.Add("ScreenCat", objFrmRepository.ScreenCat, objFrmRepository.ScreenCatIsNull);
                objDALParamList.Add("EmailFormatID", objFrmRepository.EmailFormatID, objFrmRepository.EmailFormatIDIsNull);
                objDALParamList.Add("IsAddnlParam", objFrmRepository.IsAddnlParam, objFrmRepository.IsAddnlParamIsNull);
                objDALParamList.Add("IsPwdReq", objFrmRepository.IsPwdReq, objFrmRepository.IsPwdReqIsNull);
                objDALParamList.Add("SOPTxtID1", objFrmRepository.SOPTxtID1, objFrmRepository.SOPTxtID1IsNull);
                objDALParamList.Add("SOPTxtID2", objFrmRepository.SOPTxtID2, objFrmRepository.SOPTxtID2IsNull);

                // The table name is a literal; every parameter name above must match a column of
                // this table for the insert to succeed.
                objDAL.Insert("FrmRepository", objDALParamList);
            }
            catch (ZENDATROException objZENDATROEx) { throw objZENDATROEx; }
            catch (Exception objEx) { throw objEx; }
        }
        /// <summary>
        /// Rewrites the columns of the row matched by FormID and JurisID from the object, using the
        /// caller's DALUtil.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.FrmRepository objFrmRepository)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();

                // FormID and JurisID are sent again as SET values; the WHERE list below uses the
                // same two properties to pick the row.
                objDALParamList.Add("FormID", objFrmRepository.FormID, objFrmRepository.FormIDIsNull);
                objDALParamList.Add("JurisID", objFrmRepository.JurisID, objFrmRepository.JurisIDIsNull);
                objDALParamList.Add("RepositoryID", objFrmRepository.RepositoryID, objFrmRepository.RepositoryIDIsNull);
                objDALParamList.Add("FormType", objFrmRepository.FormType, objFrmRepository.FormTypeIsNull);
                objDALParamList.Add("FormName", objFrmRepository.FormName, objFrmRepository.FormNameIsNull);
                objDALParamList.Add("FrmFileName", objFrmRepository.FrmFileName, objFrmRepository.FrmFileNameIsNull);
                objDALParamList.Add("FrmCat", objFrmRepository.FrmCat, objFrmRepository.FrmCatIsNull);
                objDALParamList.Add("IsSys", objFrmRepository.IsSys, objFrmRepository.IsSysIsNull);
                objDALParamList.Add("IsActive", objFrmRepository.IsActive, objFrmRepository.IsActiveIsNull);
                objDALParamList.Add("InActiveDttm", objFrmRepository.InActiveDttm, objFrmRepository.InActiveDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("IsMenu", objFrmRepository.IsMenu, objFrmRepository.IsMenuIsNull);
                objDALParamList.Add("ReportID", objFrmRepository.ReportID, objFrmRepository.ReportIDIsNull);
                objDALParamList.Add("FrmTable", objFrmRepository.FrmTable, objFrmRepository.FrmTableIsNull);
                objDALParamList.Add("FrmSubCat", objFrmRepository.FrmSubCat, objFrmRepository.FrmSubCatIsNull);
                objDALParamList.Add("CustomName", objFrmRepository.CustomName, objFrmRepository.CustomNameIsNull);
                objDALParamList.Add("SortSeqNo", objFrmRepository.SortSeqNo, objFrmRepository.SortSeqNoIsNull);
                objDALParamList.Add("IsPrinter", objFrmRepository.IsPrinter, objFrmRepository.IsPrinterIsNull);
                objDALParamList.Add("Misc", objFrmRepository.Misc, objFrmRepository.MiscIsNull);
                objDALParamList.Add("Category", objFrmRepository.Category, objFrmRepository.CategoryIsNull);
                // CreatedPFID and CreatedDttm are left out, so an update keeps the stored creation
                // data. ModifiedPFID comes from the object here, unlike Insert, which copies
                // CreatedPFID.
                objDALParamList.Add("ModifiedPFID", objFrmRepository.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("IsMainDB", objFrmRepository.IsMainDB, objFrmRepository.IsMainDBIsNull);
                objDALParamList.Add("PrinterName", objFrmRepository.PrinterName, objFrmRepository.PrinterNameIsNull);
                objDALParamList.Add("IsAttachRpt", objFrmRepository.IsAttachRpt, objFrmRepository.IsAttachRptIsNull);
                objDALParamList.Add("State", objFrmRepository.State, objFrmRepository.StateIsNull);
                objDALParamList.Add("DefaultDesc", objFrmRepository.DefaultDesc, objFrmRepository.DefaultDescIsNull);
                objDALParamList.Add("CustomDesc", objFrmRepository.CustomDesc, objFrmRepository.CustomDescIsNull);
                objDALParamList.Add("Copy", objFrmRepository.Copy, objFrmRepository.CopyIsNull);
                objDALParamList.Add("PrintType", objFrmRepository.PrintType, objFrmRepository.PrintTypeIsNull);
                objDALParamList.Add("IsReasonReq", objFrmRepository.IsReasonReq, objFrmRepository.IsReasonReqIsNull);
                objDALParamList.Add("SaveCopy", objFrmRepository.SaveCopy, objFrmRepository.SaveCopyIsNull);
                objDALParamList.Add("VersionNo", objFrmRepository.VersionNo, objFrmRepository.VersionNoIsNull);
                objDALParamList.Add("ViewName", objFrmRepository.ViewName, objFrmRepository.ViewNameIsNull);
                objDALParamList.Add("KeyColumnName", objFrmRepository.KeyColumnName, objFrmRepository.KeyColumnNameIsNull);
                objDALParamList.Add("ScreenCat", objFrmRepository.ScreenCat, objFrmRepository.ScreenCatIsNull);
                objDALParamList.Add("EmailFormatID", objFrmRepository.EmailFormatID, objFrmRepository.EmailFormatIDIsNull);
                objDALParamList.Add("IsAddnlParam", objFrmRepository.IsAddnlParam, objFrmRepository.IsAddnlParamIsNull);
                objDALParamList.Add("IsPwdReq", objFrmRepository.IsPwdReq, objFrmRepository.IsPwdReqIsNull);
                objDALParamList.Add("SOPTxtID1", objFrmRepository.SOPTxtID1, objFrmRepository.SOPTxtID1IsNull);
                objDALParamList.Add("SOPTxtID2", objFrmRepository.SOPTxtID2, objFrmRepository.SOPTxtID2IsNull);

                // Both key parts are compared with equality and joined in one where list, so only
                // a row matching FormID and JurisID together is changed; the key values are passed
                // without IsNull flags.
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("FormID", Operator.EQ, objFrmRepository.FormID);
                objDALWhereList.Add("JurisID", Operator.EQ, objFrmRepository.JurisID);

                objDAL.Update("FrmRepository", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx) { throw objZENDATROEx; }
            catch (Exception objEx) { throw objEx; }
        }
        /// <summary>
        /// Removes the row whose FormID and JurisID both equal the arguments, through the caller's
        /// DALUtil.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long FormID, int JurisID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("FormID", Operator.EQ, FormID);
                objDALWhereList.Add("JurisID", Operator.EQ, JurisID);

                objDAL.Delete("FrmRepository", objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx) { throw objZENDATROEx; }
            catch (Exception objEx) { throw objEx; }
        }
        /// <summary>
        /// Loads one record by its FormID and JurisID pair; it returns null when the reader is null
        /// or no row matches.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.FrmRepository Select(long FormID, int JurisID)
        {
            // The order of this list fixes the ordinals read below, 0 for FormID through 41 for
            // SOPTxtID2. Inserting or reordering a name here means shifting every later index in
            // the reads.
            string selectColumns = "FormID, JurisID, RepositoryID, FormType, FormName, FrmFileName, FrmCat, IsSys, IsActive, InActiveDttm, IsMenu, ReportID, FrmTable, FrmSubCat, CustomName, SortSeqNo, IsPrinter, Misc, Category, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, IsMainDB, PrinterName, IsAttachRpt, State, DefaultDesc, CustomDesc, Copy, PrintType, IsReasonReq, SaveCopy, VersionNo, ViewName, KeyColumnName, ScreenCat, EmailFormatID, IsAddnlParam, IsPwdReq, SOPTxtID1, SOPTxtID2";

            IDataReader objIDR = null;
            ZENDATRO.Phoenix.Object.Inspection.FrmRepository objFrmRepository = null;

            try
            {
                // A fresh DALUtil is created here, so this read does not use any DALUtil a caller
                // passed to the write methods.
                DALUtil objDAL = new DALUtil();

                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("FormID", Operator.EQ, FormID);
                objDALWhereList.Add("JurisID", Operator.EQ, JurisID);

                objIDR = objDAL.GetCursor("FrmRepository", selectColumns, objDALWhereList);

                // Only the first row is read; the FormID and JurisID pair is treated as
                // identifying a single record.
                if (objIDR != null && objIDR.Read())
                {
                    objFrmRepository = new ZENDATRO.Phoenix.Object.Inspection.FrmRepository();

                    // A property is set only when its column is not DBNull, so null columns leave
                    // the new object's property at its initial value. Each typed getter must match
                    // the stored type, for example Int64 for FormID, Int32 for JurisID and Int16
                    // for FormType.
                    if (!objIDR.IsDBNull(0)) objFrmRepository.FormID = objIDR.GetInt64(0);
                    if (!objIDR.IsDBNull(1)) objFrmRepository.JurisID = objIDR.GetInt32(1);
                    if (!objIDR.IsDBNull(2)) objFrmRepository.RepositoryID = objIDR.GetInt32(2);
                    if (!objIDR.IsDBNull(3)) objFrmRepository.FormType = objIDR.GetInt16(3);
                    if (!objIDR.IsDBNull(4)) objFrmRepository.FormName = objIDR.GetString(4);
                    if (!objIDR.IsDBNull(5)) objFrmRepository.FrmFileName = objIDR.GetString(5);
                    if (!objIDR.IsDBNull(6)) objFrmRepository.FrmCat = objIDR.GetString(6);
                    if (!objIDR.IsDBNull(7)) objFrmRepository.IsSys = objIDR.GetInt16(7);
                    if (!objIDR.IsDBNull(8)) objFrmRepository.IsActive = objIDR.GetInt16(8);
                    if (!objIDR.IsDBNull(9)) objFrmRepository.InActiveDttm = objIDR.GetDateTime(9);
                    if (!objIDR.IsDBNull(10)) objFrmRepository.IsMenu = objIDR.GetInt16(10);
                    if (!objIDR.IsDBNull(11)) objFrmRepository.ReportID = objIDR.GetInt64(11);
                    if (!objIDR.IsDBNull(12)) objFrmRepository.FrmTable = objIDR.GetString(12);
                    if (!objIDR.IsDBNull(13)) objFrmRepository.FrmSubCat = objIDR.GetString(13);
                    if (!objIDR.IsDBNull(14)) objFrmRepository.CustomName = objIDR.GetString(14);
                    if (!objIDR.IsDBNull(15)) objFrmRepository.SortSeqNo = objIDR.GetInt16(15);
                    if (!objIDR.IsDBNull(16)) objFrmRepository.IsPrinter = objIDR.GetInt16(16);
                    if (!objIDR.IsDBNull(17)) objFrmRepository.Misc = objIDR.GetString(17);
                    if (!objIDR.IsDBNull(18)) objFrmRepository.Category = objIDR.GetString(18);
                    if (!objIDR.IsDBNull(19)) objFrmRepository.CreatedPFID = objIDR.GetInt64(19);
                    if (!objIDR.IsDBNull(20)) objFrmRepository.CreatedDttm = objIDR.GetDateTime(20);
                    if (!objIDR.IsDBNull(21)) objFrmRepository.ModifiedPFID = objIDR.GetInt64(21);
                    if (!objIDR.IsDBNull(22)) objFrmRepository.ModifiedDttm = objIDR.GetDateTime(22);
                    if (!objIDR.IsDBNull(23)) objFrmRepository.IsMainDB = objIDR.GetInt16(23);
                    if (!objIDR.IsDBNull(24)) objFrmRepository.PrinterName = objIDR.GetString(24);
                    if (!objIDR.IsDBNull(25)) objFrmRepository.IsAttachRpt = objIDR.GetInt16(25);
                    if (!objIDR.IsDBNull(26)) objFrmRepository.State = objIDR.GetString(26);
                    if (!objIDR.IsDBNull(27)) objFrmRepository.DefaultDesc = objIDR.GetString(27);
                    if (!objIDR.IsDBNull(28)) objFrmRepository.CustomDesc = objIDR.GetString(28);
                    if (!objIDR.IsDBNull(29)) objFrmRepository.Copy = objIDR.GetInt16(29);
                    if (!objIDR.IsDBNull(30)) objFrmRepository.PrintType = objIDR.GetString(30);
                    if (!objIDR.IsDBNull(31)) objFrmRepository.IsReasonReq = objIDR.GetInt16(31);
                    if (!objIDR.IsDBNull(32)) objFrmRepository.SaveCopy = objIDR.GetString(32);
                    if (!objIDR.IsDBNull(33)) objFrmRepository.VersionNo = objIDR.GetInt32(33);
                    if (!objIDR.IsDBNull(34)) objFrmRepository.ViewName = objIDR.GetString(34);
                    if (!objIDR.IsDBNull(35)) objFrmRepository.KeyColumnName = objIDR.GetString(35);
                    if (!objIDR.IsDBNull(36)) objFrmRepository.ScreenCat = objIDR.GetString(36);
                    if (!objIDR.IsDBNull(37)) objFrmRepository.EmailFormatID = objIDR.GetInt64(37);
                    if (!objIDR.IsDBNull(38)) objFrmRepository.IsAddnlParam = objIDR.GetInt16(38);
                    if (!objIDR.IsDBNull(39)) objFrmRepository.IsPwdReq = objIDR.GetInt16(39);
                    if (!objIDR.IsDBNull(40)) objFrmRepository.SOPTxtID1 = objIDR.GetInt64(40);
                    if (!objIDR.IsDBNull(41)) objFrmRepository.SOPTxtID2 = objIDR.GetInt64(41);
                }

                // The reader is closed here only when UseGlobalConnection is true; otherwise this
                // method leaves it open.
                if (objDAL.UseGlobalConnection && !objIDR.IsClosed)
                    objIDR.Close();
            }
            catch (ZENDATROException objZENDATROEx) { throw objZENDATROEx; }
            catch (Exception objEx) { throw objEx; }
            // Still null when no row was read, so callers must check before using the result.
            return objFrmRepository;
        }
        /// <summary>
        /// Lists active forms for one fixed reportID value, carrying only FormType, FormName,
        /// ScreenCat and FormID, ordered by screencat ascending.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.FrmRepositoryList SelectAllFrmRepositoryByList()
        {
            DALUtil objDAL = new DALUtil();
            FrmRepositoryList objFrmRepositoryList = null;
            IDataReader objIDR = null;
            string strSQL = "";
            ZENDATRO.Phoenix.Object.Inspection.FrmRepository objFrmReport = null;
            try
            {
                // The reader ordinals follow this column order: 0 FormType, 1 FormName, 2
                // screencat, 3 FormID.
                strSQL = "SELECT FormType,FormName,screencat, FormID from FrmRepository where IsActive = 1 and reportID = 7460 order by  screencat asc ";
                objIDR = objDAL.GetCursor(strSQL);

                // Starting from null means a null cursor makes the method return null rather than
                // an empty list.
                objFrmRepositoryList = null;

                if (objIDR != null)
                {
                    // A list is created as soon as a cursor exists, so a query with no matching
                    // rows returns an empty list, not null.
                    objFrmRepositoryList = new FrmRepositoryList();

                    while (objIDR.Read())
                    {
                        // A new object per row; only the four selected properties are ever set,
                        // and the rest stay at their initial values.
                        objFrmReport = new ZENDATRO.Phoenix.Object.Inspection.FrmRepository();

                        // FormType goes through Convert.ToInt16 rather than GetInt16, so the
                        // provider may return any numeric type that fits in a short.
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objFrmReport.FormType = System.Convert.ToInt16(objIDR.GetValue(0));

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objFrmReport.FormName = objIDR.GetString(1);

                        if (DALUtil.IsValueNull(objIDR.GetValue(2)))
                            objFrmReport.ScreenCat = objIDR.GetString(2);

                        if (DALUtil.IsValueNull(objIDR.GetValue(3)))
                            objFrmReport.FormID = objIDR.GetInt64(3);

                        // Rows are appended in reader order, so the list keeps the ORDER BY
                        // sequence.
                        objFrmRepositoryList.Add(objFrmReport);

                    }
                }

                // The reader is closed here only under UseGlobalConnection.
                if (objDAL.UseGlobalConnection && !objIDR.IsClosed)
                    objIDR.Close();
            }
            catch (ZENDATROException objZENDATROEx) { throw objZENDATROEx; }
            catch (Exception objEx) { throw objEx; }
            finally
            { objFrmReport = null; }
            return objFrmRepositoryList;
        }

        /// <summary>
        /// Same projection as the parameterless overload, but the argument is matched against the
        /// reportID column and the sort is three-level.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.FrmRepositoryList SelectAllFrmRepositoryByList(int RepositoryID)
        {
            DALUtil objDAL = new DALUtil();
            FrmRepositoryList objFrmRepositoryList = null;
            IDataReader objIDR = null;

            ZENDATRO.Phoenix.Object.Inspection.FrmRepository objFrmReport = null;
            StringBuilder strSQL = null;
            // The integer is turned into text and quoted, so reportID is compared with a string
            // literal. An int renders only digits and an optional minus sign. The CASE gives 0 to
            // rows whose screencat is non-empty or null and 1 to rows whose screencat is the empty
            // string. With 'Audit', NULL and '' the first two sort ahead and '' goes last; ties
            // then sort by screencat and formname.
            strSQL = new StringBuilder("SELECT Frm.FormType,FormName,screencat, FormID from FrmRepository frm where IsActive = 1 and reportID = '" +
            RepositoryID.ToString() + "' order by case when frm.screencat <>''  or frm.screencat is null then 0 else 1 end  ,frm.screencat asc,frm.formname  ");
            try
            {

                // The builder is turned into a string once and sent as the full query text.
                objIDR = objDAL.GetCursor(strSQL.ToString());

                // Null here again means a null cursor yields a null result instead of an empty
                // list.
                objFrmRepositoryList = null;

                if (objIDR != null)
                {
                    // With a cursor but no rows the caller gets an empty list.
                    objFrmRepositoryList = new FrmRepositoryList();

                    while (objIDR.Read())
                    {
                        // Each row gets its own object, filled with the four selected columns read
                        // by ordinal.
                        objFrmReport = new ZENDATRO.Phoenix.Object.Inspection.FrmRepository();

                        // Ordinals match the SELECT: 0 FormType, 1 FormName, 2 screencat, 3
                        // FormID; FormType is converted with Convert.ToInt16 to accept any numeric
                        // column type that fits in a short.
                        if (DALUtil.IsValueNull(objIDR.GetValue(0)))
                            objFrmReport.FormType = System.Convert.ToInt16(objIDR.GetValue(0));

                        if (DALUtil.IsValueNull(objIDR.GetValue(1)))
                            objFrmReport.FormName = objIDR.GetString(1);

                        if (DALUtil.IsValueNull(objIDR.GetValue(2)))
                            objFrmReport.ScreenCat = objIDR.GetString(2);

                        if (DALUtil.IsValueNull(objIDR.GetValue(3)))
                            objFrmReport.FormID = objIDR.GetInt64(3);

                        // Appending in read order keeps the CASE, screencat and formname ordering
                        // in the returned list.
                        objFrmRepositoryList.Add(objFrmReport);

                    }
                }

                // As in the other reads, the reader is closed here only when UseGlobalConnection
                // is true.
                if (objDAL.UseGlobalConnection && !objIDR.IsClosed)
                    objIDR.Close();
            }
            catch (ZENDATROException) { throw; }
            catch (Exception) { throw; }
            finally
            { strSQL = null; objFrmReport = null; }
            // Null only when GetCursor returned null; otherwise a list, possibly empty.
            return objFrmRepositoryList;
        }
    }
}
