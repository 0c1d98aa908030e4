/*
 * Looks up code, value and description triples from several tables and returns them as a
 * CodedList. TableWhere switches on CodeID to pick a table or query and to add filters: CodeValue
 * is matched as a prefix and Desc mostly as a substring. Each branch fills one of three shapes:
 * full SQL in strQuery, a table plus column list, or full SQL in strColumns with no table. The
 * method then makes the DAL call that fits that shape and copies rows into Coded objects by column
 * position. The constructors only record an active setting and two flags in fields.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class TableDB
    {
        #region Variables
        private ActiveCoded _objIsActive = ActiveCoded.OnlyIsActive;
        /// <summary>
        /// Holds "" when the instance was built with OnlyIsActive and "1" for any other ActiveCoded
        /// value.
        /// </summary>
        private string sActive = "";
        /// <summary>
        /// Receives the Flag string at the start of every TableWhere call.
        /// </summary>
        private string CaseNo = "";
        private bool _IncidentUnits;
        private bool _FireCFS;

        #endregion
        #region Constructors
        public TableDB()
        {
            _objIsActive = ActiveCoded.OnlyIsActive;
            this.sActive = "";
        }

        /// <summary>
        /// An ActiveCoded other than OnlyIsActive sets sActive to "1". Both flags keep their
        /// default of false.
        /// </summary>
        public TableDB(ActiveCoded objIsActive)
        {
            if (objIsActive == ActiveCoded.OnlyIsActive)
            {
                sActive = "";
            }
            else
            {
                sActive = "1";
            }
            _objIsActive = objIsActive;
        }

        /// <summary>
        /// Same sActive mapping as the one-argument constructor, plus the IncidentUnits and FireCFS
        /// flags.
        /// </summary>
        public TableDB(ActiveCoded objIsActive, bool IncidentUnits, bool FireCFS)
        {
            if (objIsActive == ActiveCoded.OnlyIsActive)
            {
                sActive = "";
            }
            else
            {
                sActive = "1";
            }
            _objIsActive = objIsActive;
            _IncidentUnits = IncidentUnits;
            _FireCFS = FireCFS;
        }
        #endregion
        #region Public Methods
        ///<summary>
        /// Method to return any Coded table that has a value and description
        ///</summary>
        public CodedList TableWhere(int JurisID, int CodeID, string CodeValue, string Desc, string Flag)
        {
            // CodeValue and Desc add a filter only when they differ from String.Empty. A null
            // counts as non-empty, so a null CodeValue becomes the pattern "%", which matches
            // every row.
            ZENDATROTrace.Debug(TraceWeight.DebugClass, "Inside TableWhere method.");

            DALWhereList objWhereList = null;
            string strTable = "";
            string strColumns = "";
            string strQuery = "";
            IDataReader objReader = null;

            // Flag must not be null, because calling ToString on a null string throws
            // NullReferenceException before any query runs. Its meaning depends on the branch: an
            // AssocID for NameID, a RegID for ElevatorRoom, a ViolCode for ViolationSection and a
            // hydrant switch for Violations.
            CaseNo = Flag.ToString();

            CodedList objCodedList = null;
            try
            {
                DALUtil objDAL = new DALUtil();

                // Created empty on each call. Branches that call GetCursor add column conditions
                // to it, while branches with hand-written SQL add values for their @ placeholders.
                objWhereList = new DALWhereList();

                switch (CodeID)
                {
                    case (Int32)CodedIDs.Juris:
                        strTable = TableID.Juris.ToString();
                        strColumns = "JurisAlias, JurisID, JurisName, IsActive";

                        // CodeValue "AB" becomes the prefix pattern "AB%", and Desc "Main" becomes
                        // the substring pattern "%Main%".
                        if (CodeValue != String.Empty)
                        {
                            objWhereList.Add("JurisAlias", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            objWhereList.Add("JurisName", Operator.LIKE, "%" + Desc + "%");
                        }
                        break;

                    case (Int32)CodedIDs.RepositoryID:
                        strTable = TableID.Repository.ToString();
                        // This branch also sets strTable, but strQuery is tested first below, so
                        // this hand-written SELECT is the one that runs.
                        strQuery = "select RepositoryID as ID, RepositoryID, DefaultName, 1 IsActive from Repository ";
                        if (CodeValue != String.Empty)
                        {
                            strQuery = strQuery + " Where RepositoryID like @RepositoryID ";
                            objWhereList.Add("@RepositoryID", Operator.LIKE, CodeValue + "%");
                        }
                        // Whichever filter comes first writes WHERE. With only Desc, Desc starts
                        // the clause; with both, Desc is joined by AND. Desc is a prefix match
                        // here, unlike the substring match in the other branches.
                        if (Desc != String.Empty)
                        {
                            if (CodeValue != String.Empty)
                            {
                                strQuery = strQuery + " and DefaultName like @DefaultName ";
                                objWhereList.Add("@DefaultName", Operator.LIKE, Desc + "%");
                            }
                            else
                            {
                                strQuery = strQuery + " Where DefaultName like @DefaultName ";
                                objWhereList.Add("@DefaultName", Operator.LIKE, Desc + "%");
                            }
                        }
                        strQuery = strQuery + " Order By RepositoryID";
                        break;

                    case (Int32)CodedIDs.NameID:
                        strTable = TableID.NameRef.ToString();
                        strColumns = " Select distinct a.NameID, a.NameID, a.FullName From AName a, NameRef b ";
                        strColumns = strColumns + " Where a.NameID = b.NameID and a.SeqNo = 0 and ";
                        // Flag must parse as a 64-bit integer. An empty or non-numeric Flag makes
                        // Convert.ToInt64 throw FormatException, which the catch below rethrows.
                        strColumns = strColumns + " b.AssocType in('C', 'I') and b.AssocID = " + Convert.ToInt64(Flag).ToString();
                        break;

                    case (Int32)CodedIDs.ElevatorRoom:
                        strQuery = "SELECT ER.ElevRoomID ID, ER.SeqNo CodeValue, ";
                        // The fixed ElevRoomID IS NOT NULL test opens the WHERE clause, so every
                        // later filter can simply append AND. JurisID goes into the text directly:
                        // 12 gives ER.JurisID=12.
                        strQuery = strQuery + " ER.RoomLocation Description, 1 IsActive from InsElevRoom ER  Where ER.ElevRoomID is not null and ER.JurisID=" + JurisID.ToString();
                        if (Flag != string.Empty)
                        {
                            // A non-empty Flag is placed into the SQL as written, so "15" gives "
                            // AND ER.RegID = 15" and must be a numeric RegID.
                            strQuery = strQuery + " AND ER.RegID = " + Flag;
                        }
                        if (CodeValue != String.Empty)
                        {
                            strQuery = strQuery + " AND ER.SeqNo LIKE @CodeValue ";
                            objWhereList.Add("@CodeValue", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            strQuery = strQuery + " AND ER.RoomLocation LIKE @Desc ";
                            objWhereList.Add("@Desc", Operator.LIKE, "%" + Desc + "%");
                        }
                        strQuery = strQuery + " Order By ER.SeqNo ";
                        break;

                    case (Int32)CodedIDs.UserID:
                        strTable = TableID.Personnel.ToString();
                        // The || operators join last name, a comma and space, and first name into
                        // one Description column. This branch filters only by JurisID; CodeValue
                        // and Desc are not applied.
                        strColumns = " PFID AS ID, PFCode AS Value, LastName ||', '|| FirstName  AS Description";

                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        break;

                    case (Int32)CodedIDs.PermitType:
                        strTable = TableID.InsPermitType.ToString();
                        strColumns = " PermitTypeID As ID, PermitType as CodeValue, ";
                        strColumns = strColumns + " Descr AS Description, 1 IsActive ";

                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        if (CodeValue != String.Empty)
                        {
                            objWhereList.Add("PermitType", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            objWhereList.Add("Descr", Operator.LIKE, "%" + Desc + "%");
                        }

                        break;

                    // Violations and ViolationCode share this branch. Only rows with IsActive "1"
                    // are returned, and a non-empty Flag narrows the result to rows with IsHydrant
                    // equal to 1.
                    case (Int32)CodedIDs.Violations:
                    case (Int32)CodedIDs.ViolationCode:
                        strTable = TableID.InsViolCode.ToString();
                        strColumns = "ViolCodeID ID, ViolCode Value, Descr Description, IsActive";

                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        if (CodeValue != String.Empty)
                        {
                            objWhereList.Add("ViolCode", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            objWhereList.Add("Descr", Operator.LIKE, "%" + Desc + "%");
                        }
                        objWhereList.Add("IsActive", Operator.EQ, "1");
                        if (Flag != string.Empty)
                        {
                            objWhereList.Add("IsHydrant", Operator.EQ, 1);
                        }
                        else
                        {
                            objWhereList.Add("IsHydrant", Operator.EQ, default(DataRowVersion));
                        }

                        break;

                    case (Int32)CodedIDs.ViolationSection:
                        strQuery = "Select VS.ViolSectID ID,VS.SectionCode Section,C.Description Description,1 IsActive ";
                        strQuery = strQuery + " From InsViolSect VS ";
                        // The joins are outer, so a section with no matching Coded entry still
                        // appears, with a null Description.
                        strQuery = strQuery + " Left Outer join Coded C On VS.SectionCode = C.CodeValue And VS.JurisID = C.JurisID And C.CodeID= 8001 ";
                        strQuery = strQuery + " Left Outer join InsViolCode VC On VS.ViolCodeID = VC.ViolCodeID And VC.JurisID = C.JurisID ";

                        // A Flag such as "V10" is quoted into the text as WHERE VC.ViolCode =
                        // 'V10'. With no Flag, a ViolSectID IS NOT NULL test opens the clause
                        // instead, so the AND filters below attach in either case.
                        if (Flag != string.Empty)
                        {
                            strQuery = strQuery + " WHERE VC.ViolCode = '" + Flag + "'";
                        }
                        else
                        {
                            strQuery = strQuery + " WHERE VS.ViolSectID IS NOT NULL ";
                        }
                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        if (Desc != String.Empty)
                        {
                            strQuery = strQuery + " AND C.Description LIKE @Desc";
                            objWhereList.Add("@Desc", Operator.LIKE, "%" + Desc + "%");
                        }
                        if (CodeValue != String.Empty)
                        {
                            strQuery = strQuery + " AND VS.SectionCode LIKE @CodeValue ";
                            objWhereList.Add("@CodeValue", Operator.LIKE, CodeValue + "%");
                        }
                        strQuery = strQuery + " ORDER BY VS.SectionCode ";

                        break;

                    // ExMiscViolations and InMiscViolations read the same CodeID group and split
                    // it by Miscellaneous. This branch takes rows whose value is not "1"; the next
                    // branch takes only those equal to "1".
                    case (Int32)CodedIDs.ExMiscViolations:
                        strTable = TableID.Coded.ToString();
                        strColumns = "Miscellaneous , CodeValue, Description, IsActive";
                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        objWhereList.Add("Miscellaneous", Operator.NE, "1");
                        objWhereList.Add("CodeID", Operator.EQ, 2911);
                        if (CodeValue != String.Empty)
                        {
                            objWhereList.Add("CodeValue", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            objWhereList.Add("Description", Operator.LIKE, "%" + Desc + "%");
                        }
                        break;

                    case (Int32)CodedIDs.InMiscViolations:
                        strTable = TableID.Coded.ToString();
                        strColumns = "Miscellaneous , CodeValue, Description, IsActive";

                        objWhereList.Add("JurisID", Operator.EQ, JurisID);
                        objWhereList.Add("Miscellaneous", Operator.EQ, "1");
                        objWhereList.Add("CodeID", Operator.EQ, 2911);
                        if (CodeValue != String.Empty)
                        {
                            objWhereList.Add("CodeValue", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != String.Empty)
                        {
                            objWhereList.Add("Description", Operator.LIKE, "%" + Desc + "%");
                        }
                        break;

                    case (Int32)CodedIDs.CheckList:
                        // This branch sets no strTable, so this complete statement in strColumns
                        // runs through the last GetCursorEx call. It returns only the
                        // jurisdiction's active checklists, sorted by name.
                        strColumns = " Select CL.CheckListID As ID, CL.CheckListID As CodeValue, CL.CheckListName As Description, IsActive ";
                        strColumns = strColumns + " From InsChecklist CL ";
                        strColumns = strColumns + " Where CL.IsActive = 1 AND CL.JurisID = " + JurisID.ToString();

                        if (CodeValue != string.Empty)
                        {
                            strColumns = strColumns + " And CL.CheckListID Like @CodeValue";
                            objWhereList.Add("@CodeValue", Operator.LIKE, CodeValue + "%");
                        }
                        if (Desc != string.Empty)
                        {
                            strColumns = strColumns + " AND CL.CheckListName LIKE @Desc";
                            objWhereList.Add("@Desc", Operator.LIKE, "%" + Desc + "%");
                        }
                        strColumns = strColumns + " Order By CL.CheckListName ";
                        break;
                }
                if (objWhereList.Count == -1)
                {
                    objWhereList = null;
                }

                ZENDATROTrace.Debug(TraceWeight.DebugClass, "Calling GetCursor for Non coded tables.");
                // strQuery is checked before strTable. Hand-written SQL with @ placeholders goes
                // to GetCursorEx, and a table name with a column list goes to GetCursor together
                // with the condition list.
                if (strQuery != "")
                {
                    objReader = objDAL.GetCursorEx(strQuery, objWhereList);
                }
                else if (strTable != "")
                {
                    objReader = objDAL.GetCursor(strTable, strColumns, objWhereList);
                }
                else
                {
                    objReader = objDAL.GetCursorEx(strColumns, objWhereList);
                }
                // If GetCursor gives no reader, the result stays null; an empty result set gives
                // an empty CodedList.
                if (objReader != null)
                {
                    objCodedList = new CodedList();
                    while (objReader.Read())
                    {
                        Coded objCoded = new Coded();
                        // Columns are copied by position: 0 into CodeID through Convert.ToInt64,
                        // then 1 and 2 into CodeValue and Description as strings. Each branch's
                        // column order therefore decides which value lands in which field, and a
                        // non-numeric value in column 0 throws during conversion.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objCoded.CodeID = Convert.ToInt64(objReader.GetValue(0));
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objCoded.CodeValue = Convert.ToString(objReader.GetValue(1));
                        }
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objCoded.Description = Convert.ToString(objReader.GetValue(2));
                        }

                        objCodedList.Add(objCoded);
                    }
                }
            }
            catch (ZENDATROException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return objCodedList;
        }

        #endregion
    }
}
