/*
 * Reads and writes rows of the Personnel table, and phone numbers from PersonnelMore, turning them
 * into Personnel, Coded/CodedList and LogOnResponse objects. Methods that take a ref DALUtil run
 * on the caller's connection and leave it open, so the caller owns that connection and any work
 * grouped around it. The other methods build their own DALUtil, and only some of them close it in
 * a finally block. The login data flows through here: Insert, UpdatePersonel, UpdateUser and
 * UpdatePwdDttm store the user name, password, password timestamp and session, AuthenticateUser
 * checks them, and ClearLocalSession blanks them again. Several methods splice caller text into
 * SQL strings after passing it through EscapeSqlText, while the others hand values to DALParamList
 * and DALWhereList.
 */
using System;
using System.Text;
using System.Data;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{

    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each method gets its
    /// connection either from the caller's ref DALUtil or from a DALUtil it creates itself.
    /// </summary>
    public class PersonnelDB
    {

        public PersonnelDB()
        {

        }

        /// <summary>
        /// Writes a new Personnel row with eleven columns: the identity, name and login columns
        /// plus the session and terminal ids. No other column is set, so the rest take whatever the
        /// table gives a new row. Each value goes in together with its IsNull flag. The method
        /// returns true whenever it returns at all, because a failure leaves through the rethrown
        /// exception; callers will never see false.
        /// </summary>
        public bool Insert(ref DALUtil objDAL, Personnel objPersonnel)
        {
            bool blnInserted = false;
            try
            {
                DALParamList objParams = new DALParamList();

                // PFID is taken from the object, so the caller chooses the key, and nothing is
                // read back after the insert.
                objParams.Add("PFID", objPersonnel.PFID, objPersonnel.PFIDIsNull);
                objParams.Add("ProductID", objPersonnel.ProductID, objPersonnel.ProductIDIsNull);
                objParams.Add("JurisID", objPersonnel.JurisID, objPersonnel.JurisIDIsNull);
                objParams.Add("PFCode", objPersonnel.PFCode, objPersonnel.PFCodeIsNull);
                objParams.Add("FirstName", objPersonnel.FirstName, objPersonnel.FirstNameIsNull);
                objParams.Add("LastName", objPersonnel.LastName, objPersonnel.LastNameIsNull);
                objParams.Add("UserName", objPersonnel.UserName, objPersonnel.UserNameIsNull);
                objParams.Add("Password", objPersonnel.Password, objPersonnel.PasswordIsNull);
                // PasswordDttm is the only parameter here with an explicit DALDBType, marking it
                // as a DateTime column; Update and UpdatePersonel pass it the same way.
                objParams.Add("PasswordDttm", objPersonnel.PasswordDttm, objPersonnel.PasswordDttmIsNull, DALDBType.DateTime);
                // The column is named BelriniaSessionID while the property is SessionID;
                // UpdatePersonel, UpdateUser, UpdateSessionID, LogOnResponse and ClearLocalSession
                // all use this same column name.
                objParams.Add("BelriniaSessionID", objPersonnel.SessionID, objPersonnel.SessionIDIsNull);
                objParams.Add("TerminalID", objPersonnel.TerminalID, objPersonnel.TerminalIDIsNull);

                objDAL.Insert("Personnel", objParams);
                blnInserted = true;

            }
            catch (ZENDATROException zendatroEx)
            {
                blnInserted = false;
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                blnInserted = false;
                throw ex;
            }

            return blnInserted;
        }

        /// <summary>
        /// Overwrites the profile columns of the row whose PFID equals objPersonnel.PFID: identity,
        /// name, address, organisation, UserName and PasswordDttm. The session and terminal columns
        /// are not passed, so this method never changes them; UpdatePersonel and UpdateUser cover
        /// those.
        /// </summary>
        public void Update(ref DALUtil objDAL, Personnel objPersonnel)
        {

            try
            {
                DALParamList objParams = new DALParamList();

                // PFID appears both in the SET parameters and in the WHERE list, and both come
                // from the same property, so the key is written back with its own value.
                objParams.Add("PFID", objPersonnel.PFID, objPersonnel.PFIDIsNull);
                objParams.Add("ProductID", objPersonnel.ProductID, objPersonnel.ProductIDIsNull);
                objParams.Add("JurisID", objPersonnel.JurisID, objPersonnel.JurisIDIsNull);
                objParams.Add("PFCode", objPersonnel.PFCode, objPersonnel.PFCodeIsNull);
                objParams.Add("EmployeeNo", objPersonnel.EmployeeNo, objPersonnel.EmployeeNoIsNull);
                objParams.Add("IsActive", objPersonnel.IsActive, objPersonnel.IsActiveIsNull);
                objParams.Add("NameTitle", objPersonnel.NameTitle, objPersonnel.NameTitleIsNull);
                objParams.Add("FirstName", objPersonnel.FirstName, objPersonnel.FirstNameIsNull);
                objParams.Add("MiddleName", objPersonnel.MiddleName, objPersonnel.MiddleNameIsNull);
                objParams.Add("LastName", objPersonnel.LastName, objPersonnel.LastNameIsNull);
                objParams.Add("NameSuffix", objPersonnel.NameSuffix, objPersonnel.NameSuffixIsNull);
                objParams.Add("FullName", objPersonnel.FullName, objPersonnel.FullNameIsNull);
                objParams.Add("Address1", objPersonnel.Address1, objPersonnel.Address1IsNull);
                objParams.Add("Address2", objPersonnel.Address2, objPersonnel.Address2IsNull);
                objParams.Add("City", objPersonnel.City, objPersonnel.CityIsNull);
                objParams.Add("State", objPersonnel.State, objPersonnel.StateIsNull);
                objParams.Add("Zip", objPersonnel.Zip, objPersonnel.ZipIsNull);
                objParams.Add("PFType", objPersonnel.PFType, objPersonnel.PFTypeIsNull);
                objParams.Add("Rank", objPersonnel.Rank, objPersonnel.RankIsNull);
                objParams.Add("Division", objPersonnel.Division, objPersonnel.DivisionIsNull);
                objParams.Add("Sections", objPersonnel.Sections, objPersonnel.SectionsIsNull);
                objParams.Add("Grade", objPersonnel.Grade, objPersonnel.GradeIsNull);
                objParams.Add("Shift", objPersonnel.Shift, objPersonnel.ShiftIsNull);
                objParams.Add("Team", objPersonnel.Team, objPersonnel.TeamIsNull);
                objParams.Add("Squad", objPersonnel.Squad, objPersonnel.SquadIsNull);
                objParams.Add("UserName", objPersonnel.UserName, objPersonnel.UserNameIsNull);

                // Password is passed only when PasswordIsNull is false. An update from an object
                // with no password therefore leaves that column out rather than writing null into
                // it. PasswordDttm below has no such guard.
                if (!objPersonnel.PasswordIsNull)
                {
                    objParams.Add("Password", objPersonnel.Password, objPersonnel.PasswordIsNull);
                }

                objParams.Add("PasswordDttm", objPersonnel.PasswordDttm, objPersonnel.PasswordDttmIsNull, DALDBType.DateTime);

                DALWhereList objWheres = new DALWhereList();
                // The row is chosen by PFID alone; ProductID and JurisID are written, not used for
                // matching.
                objWheres.Add("PFID", Operator.EQ, objPersonnel.PFID);

                objDAL.Update("Personnel", objParams, objWheres);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the login side of an existing row: JurisID, PFCode, UserName, TerminalID,
        /// PasswordDttm and the session id, with Password handled by the same null guard as Update.
        /// UpdateUser writes a similar set of columns through literal SQL instead of parameter
        /// lists.
        /// </summary>
        public void UpdatePersonel(ref DALUtil objDAL, Personnel objPersonnel)
        {

            try
            {
                DALParamList objParams = new DALParamList();

                objParams.Add("PFID", objPersonnel.PFID, objPersonnel.PFIDIsNull);
                objParams.Add("JurisID", objPersonnel.JurisID, objPersonnel.JurisIDIsNull);
                objParams.Add("PFCode", objPersonnel.PFCode, objPersonnel.PFCodeIsNull);
                objParams.Add("UserName", objPersonnel.UserName, objPersonnel.UserNameIsNull);
                objParams.Add("TerminalID", objPersonnel.TerminalID, objPersonnel.TerminalIDIsNull);

                if (!objPersonnel.PasswordIsNull)
                {
                    objParams.Add("Password", objPersonnel.Password, objPersonnel.PasswordIsNull);
                }

                objParams.Add("PasswordDttm", objPersonnel.PasswordDttm, objPersonnel.PasswordDttmIsNull, DALDBType.DateTime);
                objParams.Add("BelriniaSessionID", objPersonnel.SessionID, objPersonnel.SessionIDIsNull);

                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, objPersonnel.PFID);

                objDAL.Update("Personnel", objParams, objWheres);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the Personnel rows whose PFID matches, on the caller's connection; rows in
        /// PersonnelMore for the same PFID are not touched here.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 PFID)
        {
            try
            {
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, PFID);
                objDAL.Delete("Personnel", objWheres);

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a light Personnel with six columns for one PFID on a DALUtil of its own. Reader
        /// positions 0 to 5 follow the order of names in sFields, so the list and the indexes must
        /// change together. Each column is copied only when DALUtil.IsValueNull accepts it. The
        /// result is null when no row is read.
        /// </summary>
        public Personnel Select(Int64 PFID)
        {
            string sFields = "PFID, ProductID, JurisID, PFCode,  FirstName,  LastName ";
            IDataReader objCursor = null;
            Personnel objPersonnel = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, PFID);

                objCursor = objDAL.GetCursor("Personnel", sFields, objWheres);
                // Only the first row is read; if several rows shared the PFID, the rest would be
                // ignored.
                if (objCursor != null && objCursor.Read())
                {
                    objPersonnel = new Personnel();
                    if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                    {
                        objPersonnel.PFID = objCursor.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(objCursor.GetValue(1)))
                    {
                        objPersonnel.ProductID = objCursor.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(objCursor.GetValue(2)))
                    {
                        objPersonnel.JurisID = objCursor.GetInt32(2);
                    }
                    if (DALUtil.IsValueNull(objCursor.GetValue(3)))
                    {
                        objPersonnel.PFCode = objCursor.GetString(3);
                    }
                    if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                    {
                        objPersonnel.FirstName = objCursor.GetString(4);
                    }
                    if (DALUtil.IsValueNull(objCursor.GetValue(5)))
                    {
                        objPersonnel.LastName = objCursor.GetString(5);
                    }
                }

                // The reader is closed here only when UseGlobalConnection is true; when it is
                // false, this method leaves the reader as it is.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objPersonnel;
        }

        /// <summary>
        /// Loads the full Personnel record for one PFID and ProductID pair, 82 columns in all. Each
        /// reader index from 0 to 81 is tied to the position of its name in sFields, so adding or
        /// moving a column means changing the list and every index after it. A DBNull column is
        /// skipped and keeps whatever value new Personnel() gave it. The result is null when no row
        /// matches.
        /// </summary>
        public Personnel Select(Int64 PFID, Int32 ProductID)
        {
            // Positions in this list: PFID 0, EmployeeNo 4, FirstName 7, LastName 9, SSNo 25,
            // UserName 66, Password 67, PasswordDttm 68, PFUnitID 79, EMSCertLevel 81. The reads
            // below depend on exactly this order.
            string sFields = "PFID, ProductID, JurisID, PFCode, EmployeeNo, IsActive, NameTitle, FirstName, MiddleName, LastName, NameSuffix, FullName, Address1, Address2, City, State, Zip, PFType, Rank, Division, Sections, Grade, Shift, Team, Squad, SSNo, DLNo, HiredDttm, ProbationDttm, LastAppointedDttm, TerminatedDttm, BadgeNo, BirthDttm, BirthPlace, Married, Sex, Race, Hispanic, Height, Weight, EyeColor, HairColor, PersonalEmail, Email1, Email2, Supervisor, Seniority, SpouseName, SpouseEmployer, SpouseWorkPhone, FatherName, MakesContactName, MakesContactPhone, EmergContactName, EmergContactPhone, MedicalAlert, HospitalPreference, DoctorPreference, InsurancePlan, BloodType, Contacts, Dentures, Religion, ReligiousLeader, IsSystem, TimeZone, UserName, Password, PasswordDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, Custom3, Custom4, Custom5, IsInterface, PFUnitID,EMSLicenseNbr,EMSCertLevel ";
            IDataReader objCursor = null;
            Personnel objPersonnel = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, PFID);
                // Both conditions must hold, so a PFID that is stored under a different ProductID
                // gives null.
                objWheres.Add("ProductID", Operator.EQ, ProductID);

                objCursor = objDAL.GetCursor("Personnel", sFields, objWheres);
                if (objCursor != null && objCursor.Read())
                {
                    objPersonnel = new Personnel();
                    if (!objCursor.IsDBNull(0))
                    {
                        objPersonnel.PFID = objCursor.GetInt64(0);
                    }
                    if (!objCursor.IsDBNull(1))
                    {
                        objPersonnel.ProductID = objCursor.GetInt32(1);
                    }
                    if (!objCursor.IsDBNull(2))
                    {
                        objPersonnel.JurisID = objCursor.GetInt32(2);
                    }
                    if (!objCursor.IsDBNull(3))
                    {
                        objPersonnel.PFCode = objCursor.GetString(3);
                    }
                    if (!objCursor.IsDBNull(4))
                    {
                        objPersonnel.EmployeeNo = objCursor.GetString(4);
                    }
                    if (!objCursor.IsDBNull(5))
                    {
                        // IsActive here, IsSystem at 64 and IsInterface at 78 are read with
                        // GetInt16, so those columns have to come back from the provider as 16-bit
                        // integers.
                        objPersonnel.IsActive = objCursor.GetInt16(5);
                    }
                    if (!objCursor.IsDBNull(6))
                    {
                        objPersonnel.NameTitle = objCursor.GetString(6);
                    }
                    if (!objCursor.IsDBNull(7))
                    {
                        objPersonnel.FirstName = objCursor.GetString(7);
                    }
                    if (!objCursor.IsDBNull(8))
                    {
                        objPersonnel.MiddleName = objCursor.GetString(8);
                    }
                    if (!objCursor.IsDBNull(9))
                    {
                        objPersonnel.LastName = objCursor.GetString(9);
                    }
                    if (!objCursor.IsDBNull(10))
                    {
                        objPersonnel.NameSuffix = objCursor.GetString(10);
                    }
                    if (!objCursor.IsDBNull(11))
                    {
                        objPersonnel.FullName = objCursor.GetString(11);
                    }
                    if (!objCursor.IsDBNull(12))
                    {
                        objPersonnel.Address1 = objCursor.GetString(12);
                    }
                    if (!objCursor.IsDBNull(13))
                    {
                        objPersonnel.Address2 = objCursor.GetString(13);
                    }
                    if (!objCursor.IsDBNull(14))
                    {
                        objPersonnel.City = objCursor.GetString(14);
                    }
                    if (!objCursor.IsDBNull(15))
                    {
                        objPersonnel.State = objCursor.GetString(15);
                    }
                    if (!objCursor.IsDBNull(16))
                    {
                        objPersonnel.Zip = objCursor.GetString(16);
                    }
                    if (!objCursor.IsDBNull(17))
                    {
                        objPersonnel.PFType = objCursor.GetString(17);
                    }
                    if (!objCursor.IsDBNull(18))
                    {
                        objPersonnel.Rank = objCursor.GetString(18);
                    }
                    if (!objCursor.IsDBNull(19))
                    {
                        objPersonnel.Division = objCursor.GetString(19);
                    }
                    if (!objCursor.IsDBNull(20))
                    {
                        objPersonnel.Sections = objCursor.GetString(20);
                    }
                    if (!objCursor.IsDBNull(21))
                    {
                        objPersonnel.Grade = objCursor.GetString(21);
                    }
                    if (!objCursor.IsDBNull(22))
                    {
                        objPersonnel.Shift = objCursor.GetString(22);
                    }
                    if (!objCursor.IsDBNull(23))
                    {
                        objPersonnel.Team = objCursor.GetString(23);
                    }
                    if (!objCursor.IsDBNull(24))
                    {
                        objPersonnel.Squad = objCursor.GetString(24);
                    }
                    if (!objCursor.IsDBNull(25))
                    {
                        objPersonnel.SSNo = objCursor.GetString(25);
                    }
                    if (!objCursor.IsDBNull(26))
                    {
                        objPersonnel.DLNo = objCursor.GetString(26);
                    }
                    if (!objCursor.IsDBNull(27))
                    {
                        // The date columns 27 to 30 and BirthDttm at 32 use GetDateTime. After
                        // JurisID, the only Int32 reads are Height, Weight and Supervisor at 38,
                        // 39 and 45, and the Int64 reads are CreatedPFID, ModifiedPFID and
                        // PFUnitID.
                        objPersonnel.HiredDttm = objCursor.GetDateTime(27);
                    }
                    if (!objCursor.IsDBNull(28))
                    {
                        objPersonnel.ProbationDttm = objCursor.GetDateTime(28);
                    }
                    if (!objCursor.IsDBNull(29))
                    {
                        objPersonnel.LastAppointedDttm = objCursor.GetDateTime(29);
                    }
                    if (!objCursor.IsDBNull(30))
                    {
                        objPersonnel.TerminatedDttm = objCursor.GetDateTime(30);
                    }
                    if (!objCursor.IsDBNull(31))
                    {
                        objPersonnel.BadgeNo = objCursor.GetString(31);
                    }
                    if (!objCursor.IsDBNull(32))
                    {
                        objPersonnel.BirthDttm = objCursor.GetDateTime(32);
                    }
                    if (!objCursor.IsDBNull(33))
                    {
                        objPersonnel.BirthPlace = objCursor.GetString(33);
                    }
                    if (!objCursor.IsDBNull(34))
                    {
                        objPersonnel.Married = objCursor.GetString(34);
                    }
                    if (!objCursor.IsDBNull(35))
                    {
                        objPersonnel.Sex = objCursor.GetString(35);
                    }
                    if (!objCursor.IsDBNull(36))
                    {
                        objPersonnel.Race = objCursor.GetString(36);
                    }
                    if (!objCursor.IsDBNull(37))
                    {
                        objPersonnel.Hispanic = objCursor.GetString(37);
                    }
                    if (!objCursor.IsDBNull(38))
                    {
                        objPersonnel.Height = objCursor.GetInt32(38);
                    }
                    if (!objCursor.IsDBNull(39))
                    {
                        objPersonnel.Weight = objCursor.GetInt32(39);
                    }
                    if (!objCursor.IsDBNull(40))
                    {
                        objPersonnel.EyeColor = objCursor.GetString(40);
                    }
                    if (!objCursor.IsDBNull(41))
                    {
                        objPersonnel.HairColor = objCursor.GetString(41);
                    }
                    if (!objCursor.IsDBNull(42))
                    {
                        objPersonnel.PersonalEmail = objCursor.GetString(42);
                    }
                    if (!objCursor.IsDBNull(43))
                    {
                        objPersonnel.Email1 = objCursor.GetString(43);
                    }
                    if (!objCursor.IsDBNull(44))
                    {
                        objPersonnel.Email2 = objCursor.GetString(44);
                    }
                    if (!objCursor.IsDBNull(45))
                    {
                        objPersonnel.Supervisor = objCursor.GetInt32(45);
                    }
                    if (!objCursor.IsDBNull(46))
                    {
                        objPersonnel.Seniority = objCursor.GetString(46);
                    }
                    if (!objCursor.IsDBNull(47))
                    {
                        objPersonnel.SpouseName = objCursor.GetString(47);
                    }
                    if (!objCursor.IsDBNull(48))
                    {
                        objPersonnel.SpouseEmployer = objCursor.GetString(48);
                    }
                    if (!objCursor.IsDBNull(49))
                    {
                        objPersonnel.SpouseWorkPhone = objCursor.GetString(49);
                    }
                    if (!objCursor.IsDBNull(50))
                    {
                        objPersonnel.FatherName = objCursor.GetString(50);
                    }
                    if (!objCursor.IsDBNull(51))
                    {
                        objPersonnel.MakesContactName = objCursor.GetString(51);
                    }
                    if (!objCursor.IsDBNull(52))
                    {
                        objPersonnel.MakesContactPhone = objCursor.GetString(52);
                    }
                    if (!objCursor.IsDBNull(53))
                    {
                        objPersonnel.EmergContactName = objCursor.GetString(53);
                    }
                    if (!objCursor.IsDBNull(54))
                    {
                        objPersonnel.EmergContactPhone = objCursor.GetString(54);
                    }
                    if (!objCursor.IsDBNull(55))
                    {
                        objPersonnel.MedicalAlert = objCursor.GetString(55);
                    }
                    if (!objCursor.IsDBNull(56))
                    {
                        objPersonnel.HospitalPreference = objCursor.GetString(56);
                    }
                    if (!objCursor.IsDBNull(57))
                    {
                        objPersonnel.DoctorPreference = objCursor.GetString(57);
                    }
                    if (!objCursor.IsDBNull(58))
                    {
                        objPersonnel.InsurancePlan = objCursor.GetString(58);
                    }
                    if (!objCursor.IsDBNull(59))
                    {
                        objPersonnel.BloodType = objCursor.GetString(59);
                    }
                    if (!objCursor.IsDBNull(60))
                    {
                        objPersonnel.Contacts = objCursor.GetString(60);
                    }
                    if (!objCursor.IsDBNull(61))
                    {
                        objPersonnel.Dentures = objCursor.GetString(61);
                    }
                    if (!objCursor.IsDBNull(62))
                    {
                        objPersonnel.Religion = objCursor.GetString(62);
                    }
                    if (!objCursor.IsDBNull(63))
                    {
                        objPersonnel.ReligiousLeader = objCursor.GetString(63);
                    }
                    if (!objCursor.IsDBNull(64))
                    {
                        objPersonnel.IsSystem = objCursor.GetInt16(64);
                    }
                    if (!objCursor.IsDBNull(65))
                    {
                        objPersonnel.TimeZone = objCursor.GetString(65);
                    }
                    if (!objCursor.IsDBNull(66))
                    {
                        objPersonnel.UserName = objCursor.GetString(66);
                    }
                    if (!objCursor.IsDBNull(67))
                    {
                        // Password is copied exactly as stored, so an object loaded here and
                        // passed back to Update writes the same stored value again.
                        objPersonnel.Password = objCursor.GetString(67);
                    }
                    if (!objCursor.IsDBNull(68))
                    {
                        objPersonnel.PasswordDttm = objCursor.GetDateTime(68);
                    }
                    if (!objCursor.IsDBNull(69))
                    {
                        objPersonnel.CreatedPFID = objCursor.GetInt64(69);
                    }
                    if (!objCursor.IsDBNull(70))
                    {
                        objPersonnel.CreatedDttm = objCursor.GetDateTime(70);
                    }
                    if (!objCursor.IsDBNull(71))
                    {
                        objPersonnel.ModifiedPFID = objCursor.GetInt64(71);
                    }
                    if (!objCursor.IsDBNull(72))
                    {
                        objPersonnel.ModifiedDttm = objCursor.GetDateTime(72);
                    }
                    if (!objCursor.IsDBNull(73))
                    {
                        objPersonnel.Custom1 = objCursor.GetString(73);
                    }
                    if (!objCursor.IsDBNull(74))
                    {
                        objPersonnel.Custom2 = objCursor.GetString(74);
                    }
                    if (!objCursor.IsDBNull(75))
                    {
                        objPersonnel.Custom3 = objCursor.GetString(75);
                    }
                    if (!objCursor.IsDBNull(76))
                    {
                        objPersonnel.Custom4 = objCursor.GetString(76);
                    }
                    if (!objCursor.IsDBNull(77))
                    {
                        objPersonnel.Custom5 = objCursor.GetString(77);
                    }
                    if (!objCursor.IsDBNull(78))
                    {
                        objPersonnel.IsInterface = objCursor.GetInt16(78);
                    }
                    if (!objCursor.IsDBNull(79))
                    {
                        objPersonnel.PFUnitID = objCursor.GetInt64(79);
                    }
                    if (!objCursor.IsDBNull(80))
                    {
                        objPersonnel.EMSLicenseNbr = objCursor.GetString(80);
                    }
                    if (!objCursor.IsDBNull(81))
                    {
                        objPersonnel.EMSCertLevel = objCursor.GetString(81);
                    }
                }


                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objPersonnel;
        }

        /// <summary>
        /// Returns the display name for a PFCode, built in SQL as LastName, a comma and a space,
        /// then FirstName, and trimmed. For example, LastName X and FirstName Y give "X, Y". The
        /// result is null when GetUniq returns nothing. The concatenation uses the || operator, so
        /// the query depends on a database that accepts it.
        /// </summary>
        public string SelectInspectorName(string PFCode)
        {
            string CADSQL = "";
            DALUtil objDAL = null;
            try
            {

                objDAL = new DALUtil();
                // EscapeSqlText doubles any single quote in the code, so a PFCode with an
                // apostrophe stays inside the quoted literal.
                CADSQL = "SELECT  LastName ||', '|| FirstName  AS Description FROM Personnel where PFCode= '" + EscapeSqlText(PFCode) + "' ";
                 object PFDesc = objDAL.GetUniq(CADSQL);
                if(PFDesc != null)
                    return PFDesc.ToString().Trim();
               
                return null;
               
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The DALUtil created above is closed on every exit, including both returns inside
                // the try block.
                objDAL.Close();
            }
        }
        /// <summary>
        /// Builds a pick list of the personnel whose ProductId is 2. Each row becomes a Coded with
        /// CodeID from PFID, CodeValue from PFCode and Description from the "LastName, FirstName"
        /// expression. The list is created before the query, so an empty result gives an empty
        /// CodedList rather than null.
        /// </summary>
        public CodedList GetPFCodeList()
        {


            DALUtil objDAL = new DALUtil();

            IDataReader obPFIDCursor = null;
            CodedList objCodeList = new CodedList();
            string CADSQL = "";

            try
            {
                // The product filter is a literal inside the SQL text; showing another product's
                // personnel means editing this string.
                CADSQL = "SELECT  PFID, PFCode, LastName ||', '|| FirstName  AS Description FROM Personnel where ProductId='2'";

                obPFIDCursor = objDAL.GetCursor(CADSQL);

                if (obPFIDCursor != null)
                {
                    while (obPFIDCursor.Read())
                    {
                        Coded obCode = new Coded();

                        // Values are read by position and converted with Convert, so column 0 must
                        // hold something that converts to Int64 and columns 1 and 2 anything with
                        // a string form.
                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(0)))
                        {
                            obCode.CodeID = Convert.ToInt64(obPFIDCursor.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(1)))
                        {
                            obCode.CodeValue = Convert.ToString(obPFIDCursor.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(2)))
                        {
                            obCode.Description = Convert.ToString(obPFIDCursor.GetValue(2));
                        }

                        objCodeList.Add(obCode);

                    }
                }

                if (objDAL.UseGlobalConnection && !obPFIDCursor.IsClosed)
                {
                    obPFIDCursor.Close();
                }
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objCodeList;
        }

        /// <summary>
        /// Searches personnel by a PFCode prefix, a name fragment or both, and returns the matches
        /// as Coded entries built the same way as in GetPFCodeList, but without that method's
        /// product filter. AddAnd records whether a condition has been written yet, so only the
        /// second condition gets an And prefix.
        /// </summary>
        public CodedList SelectInspectorPFCodeSearch(string PFCode, string PFDesc)
        {


            DALUtil objDAL = new DALUtil();

            IDataReader obPFIDCursor = null;
            CodedList objCodeList = new CodedList();
            string CADSQL = "";

            bool AddAnd = true;

            try
            {
                CADSQL = "SELECT  PFID, PFCode, LastName ||', '|| FirstName  AS Description FROM Personnel ";

                // WHERE is added only when at least one filter is present; when both arguments are
                // null or empty, the query returns every Personnel row.
                if ((!string.IsNullOrEmpty(PFCode) && PFCode != "") || (!string.IsNullOrEmpty(PFDesc) && PFDesc != ""))
                {
                    CADSQL = CADSQL + " where ";

                    if (!string.IsNullOrEmpty(PFCode) && PFCode != "")
                    {
                        if (AddAnd == true)
                        {
                            // PFCode is a prefix match: AB yields PFCode Like 'AB%', which matches
                            // AB1 and ABX but not XAB.
                            CADSQL = CADSQL + " PFCode Like '" + EscapeSqlText(PFCode) + "%'";
                            AddAnd = false;
                        }
                        else
                        {
                            CADSQL = CADSQL + " And PFCode Like '" + EscapeSqlText(PFCode) + "%'";
                        }
                    }
                    if (!string.IsNullOrEmpty(PFDesc) && PFDesc != "")
                    {
                        if (AddAnd == true)
                        {
                            // PFDesc may match anywhere in the text. With PFCode AB and PFDesc
                            // mit, the query ends where PFCode Like 'AB%' And Description Like
                            // '%mit%'.
                            CADSQL = CADSQL + " Description  Like '%" + EscapeSqlText(PFDesc) + "%'";
                            AddAnd = false;
                        }
                        else
                        {
                            CADSQL = CADSQL + " And Description  Like '%" + EscapeSqlText(PFDesc) + "%'";
                        }
                    }
                }

                obPFIDCursor = objDAL.GetCursor(CADSQL);

                if (obPFIDCursor != null)
                {
                    while (obPFIDCursor.Read())
                    {
                        Coded obCode = new Coded();

                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(0)))
                        {
                            obCode.CodeID = Convert.ToInt64(obPFIDCursor.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(1)))
                        {
                            obCode.CodeValue = Convert.ToString(obPFIDCursor.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(obPFIDCursor.GetValue(2)))
                        {
                            obCode.Description = Convert.ToString(obPFIDCursor.GetValue(2));
                        }

                        objCodeList.Add(obCode);

                    }
                }

                if (objDAL.UseGlobalConnection && !obPFIDCursor.IsClosed)
                {
                    obPFIDCursor.Close();
                }
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objCodeList;
        }

        /// <summary>
        /// Fills Phone1 and Phone2 of the given Personnel from its PersonnelMore rows and returns
        /// that same object, so the argument itself is changed. Rows are counted in the order they
        /// are read: odd-numbered rows write Phone1 and even-numbered rows write Phone2. Later rows
        /// overwrite earlier ones.
        /// </summary>
        public Personnel SelectPhone(Personnel objPersonnel)
        {
            string sFields = "PhoneNo";

            IDataReader objCursor = null;
          

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, objPersonnel.PFID);

                objCursor = objDAL.GetCursor("PersonnelMore", sFields, objWheres);
                if (objCursor != null)
                {
                    int i = 0;

                    while (objCursor.Read())
                    {
                        // The counter moves even when PhoneNo is null, so a null row still uses up
                        // its slot. For example, rows A, null, C set Phone1 to A and then to C and
                        // leave Phone2 unchanged, while rows A, B give Phone1 A and Phone2 B.
                        i++;
                        if (!objCursor.IsDBNull(0))
                        {
                            if (i % 2 == 0)
                            {
                                objPersonnel.Phone2 = objCursor.GetString(0);
                            }
                            else
                            {
                                objPersonnel.Phone1 = objCursor.GetString(0);

                            }
                            
                        }
                    }
                }


                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objPersonnel;
        }

        /// <summary>
        /// Returns the trimmed UserName for a PFID by means of literal SQL. The numeric PFID enters
        /// the text through ToString without quotes. The DALUtil is closed in finally.
        /// </summary>
        public string GetCurrentUserName(Int64 iPFID) 
        {
            string CADSQL = "";
            DALUtil objDAL = null;
            
            try
            {

                objDAL = new DALUtil();
                CADSQL = "Select UserName from Personnel where PFID =" + iPFID.ToString();
                
                return objDAL.GetUniq(CADSQL).ToString().Trim();

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }
        
        /// <summary>
        /// Reads the PFID column of the row with this PFID on the caller's connection. lResult
        /// starts at Int64.MinValue and changes only when a row is read and its value passes
        /// DALUtil.IsValueNull. For example, a PFID of 42 that is found and copied gives true,
        /// while no row leaves MinValue and gives false.
        /// </summary>
        public bool ValidateUserName(ref DALUtil objDAL, string strUserName, Int64 lPFID)
        {
            StringBuilder strSQL = null;
            Int64 lResult = Int64.MinValue;
            IDataReader objCursor = null;

            try
            {

                // PFID is compared against a quoted literal here, as in UpdateUser, UpdatePwdDttm
                // and ClearLocalSession, while GetCurrentUserName and UpdateSessionID compare it
                // unquoted.
                strSQL = new StringBuilder("select PFID from Personnel where PFID = '" + lPFID.ToString() + "'");

                objCursor = objDAL.GetCursor(strSQL.ToString());
                if (objCursor != null && objCursor.Read())
                {
                    if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                    {
                        lResult = objCursor.GetInt64(0);
                    }
                }

                if (lResult >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Accepts a login when a row has this UserName and the encrypted password, and its
        /// PasswordDttm is less than seven days before now. The entered password goes through
        /// Crypto.DoEncrypt before the comparison, so the Password column must hold that same
        /// encrypted form for any row to match. Both strings are escaped and quoted into the SQL.
        /// </summary>
        public bool AuthenticateUser(ref DALUtil objDAL, string strUserName, string strPwd)
        {

            string strSQL = null;
           
            try
            {
                Crypto objEncrypt = new Crypto();
                string strPass = objEncrypt.DoEncrypt(strPwd);

                strSQL = "select PasswordDttm from Personnel where UserName ='" + EscapeSqlText(strUserName) + "' and Password = '" + EscapeSqlText(strPass) + "' ";

                object objPasswordDtm;
                objPasswordDtm = objDAL.GetUniq(strSQL);

                // Convert.ToString turns a null or DBNull result into an empty string, so both a
                // missing row and a matching row with a null PasswordDttm give false.
                if (Convert.ToString(objPasswordDtm).Trim() != "")
                {
                    // The value is turned into a string and parsed again with Convert.ToDateTime,
                    // which reads it using the current culture.
                    DateTime dtLastPasswordDttm = Convert.ToDateTime(objPasswordDtm.ToString());
                    // DateTime.Now is local time, so PasswordDttm must be stored on the same clock
                    // for the difference to be correct. A timestamp 3.5 days old gives TotalDays
                    // 3.5 and true; one 7 days or older gives false. To stay accepted past a week,
                    // the timestamp must be refreshed, for example through UpdatePwdDttm.
                    TimeSpan objTimeSpan = DateTime.Now - dtLastPasswordDttm;
                    if (objTimeSpan.TotalDays < 7)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the PFID for a user name, or Int64.MinValue when no row or a null PFID comes
        /// back; it uses the same empty-string test as AuthenticateUser. Callers must test for
        /// MinValue, not for zero or -1.
        /// </summary>
        public Int64 GetPFID(ref DALUtil objDAL, string strUserName)
        {

            string strSQL = null;

            try
            {

                strSQL = "select PFID from Personnel where UserName ='" + EscapeSqlText(strUserName) + "' ";

                object objPFID;
                objPFID = objDAL.GetUniq(strSQL);

                if (Convert.ToString(objPFID).Trim() != "")
                {
                    return Convert.ToInt64(objPFID);

                }
                else
                {
                    return Int64.MinValue;
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Writes the login columns for one PFID as literal SQL on the caller's connection. The
        /// user name, password and session id are escaped, while TerminalID and PFID enter through
        /// ToString. Unlike UpdatePersonel, Password is written even when it is null, and
        /// EscapeSqlText then makes it an empty literal.
        /// </summary>
        public void UpdateUser(ref DALUtil objDAL, Personnel objPersonnel)
        {

            string strSQL = null;


            try
            {
                
                // HH gives a 24-hour clock and fff three digits of milliseconds; the result is
                // quoted as a string literal, and the database converts it.
                string dt = objPersonnel.PasswordDttm.ToString("yyyy-MM-dd HH:mm:ss.fff");

                strSQL = "update Personnel set PasswordDttm ='" + dt + "', UserName = '" + EscapeSqlText(objPersonnel.UserName) + "' , Password = '" + EscapeSqlText(objPersonnel.Password) + "' , BelriniaSessionID = '" + EscapeSqlText(objPersonnel.SessionID) + "' , TerminalID = '" + objPersonnel.TerminalID.ToString() + "' where PFID = '" + objPersonnel.PFID.ToString() + "' ";

                objDAL.Update(strSQL);

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sets only PasswordDttm for one PFID, using the same timestamp format as UpdateUser.
        /// AuthenticateUser measures its seven-day window from this column, so writing the current
        /// time starts that window again.
        /// </summary>
        public void UpdatePwdDttm(ref DALUtil objDAL, Int64 PFID, DateTime PwdDttm)
        {

            string strSQL = null;


            try
            {

                string dt = PwdDttm.ToString("yyyy-MM-dd HH:mm:ss.fff");

                strSQL = "update Personnel set PasswordDttm ='" + dt + "' where PFID = '" + PFID.ToString() + "' ";

                objDAL.Update(strSQL);

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// PFAlreadyExist catches only Exception, so an ZENDATROException reaches the caller through
        /// the same catch.
        /// </summary>
        public bool PFAlreadyExist(ref DALUtil objDAL, string strPFCode, int iJurisID, int ProductID)
        {
            // -1 means not found. It stays -1 when GetUniq returns null, and any PFID read back
            // makes the answer true; a stored PFID of -1 would also read as not found.
            Int64 i = -1;
            try
            {
                // A match needs PFCode, JurisID and ProductID together, so the same code under
                // another jurisdiction or product does not count.
                string strSQL = "Select PFID from personnel where PFCode = '" + EscapeSqlText(strPFCode) + "' AND JurisID = " + iJurisID.ToString() + " AND ProductID = " + ProductID.ToString() + " ";
                
                object PFID = objDAL.GetUniq(strSQL);

                if (PFID != null)
                    i = Convert.ToInt64(PFID);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (i == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Builds a LogOnResponse from the first Personnel row with this UserName, holding PFID,
        /// JurisID, the session id and the terminal id. The result is null when no row matches.
        /// JurisID is read with GetInt16, and TerminalID is read as an Int64 and stored as its
        /// decimal string.
        /// </summary>
        public LogOnResponse LogOnResponse(string strUserName)
        {
            string sFields = null;
            LogOnResponse objLogOnResponse = null;

            try
            {
                sFields = " PFID,JurisID,BelriniaSessionID,TerminalID ";

                DALUtil objDAL = new DALUtil();
                IDataReader objCursor = null;

                DALWhereList objWheres = new DALWhereList();
                // UserName is matched with Operator.EQ; after ClearLocalSession sets a row's
                // UserName to null, a name no longer finds that row here.
                objWheres.Add("UserName", Operator.EQ, strUserName);

                objCursor = objDAL.GetCursor("Personnel", sFields, objWheres);
                if (objCursor != null && objCursor.Read())
                {
                    objLogOnResponse = new LogOnResponse();
                    if (!objCursor.IsDBNull(0))
                    {
                        objLogOnResponse.PFID = objCursor.GetInt64(0);
                    }
                    if (!objCursor.IsDBNull(1))
                    {
                        objLogOnResponse.iJurisID = objCursor.GetInt16(1);
                    }
                    if (!objCursor.IsDBNull(2))
                    {
                        objLogOnResponse.sSessionID = objCursor.GetString(2);
                    }
                    if (!objCursor.IsDBNull(3))
                    {
                        objLogOnResponse.sTerminalID = Convert.ToString(objCursor.GetInt64(3)) ;
                    }             
                }

                // As in the Select methods, the reader is closed only when UseGlobalConnection is
                // true, and the locally created DALUtil is not closed.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

                return objLogOnResponse;
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces BelriniaSessionID for one PFID on a DALUtil of its own. Any exception is caught
        /// and discarded, so the caller gets no sign that the update failed. The finally block
        /// closes the DALUtil either way.
        /// </summary>
        public void UpdateSessionID(string BelriniaSessionID, long PFID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string strSQL = "Update Personnel set  BelriniaSessionID = '" + EscapeSqlText(BelriniaSessionID) + "' where PFID =" + PFID.ToString() ;
                objDAL.Execute(strSQL);
            }
            catch (Exception)
            {
               
            }
            finally
            {
                objDAL.Close();
               
            }

        }
        /// <summary>
        /// Returns a Personnel holding only PFCode, FirstName and LastName for a PFID. A missing
        /// row and any exception both give null, so callers cannot tell the two apart.
        /// </summary>
        public Personnel GetInspectorCodeAndName(Int64 PFID)
        {
            try
            {
                string sFields = " PFCode,FirstName,LastName ";


                DALUtil objDAL = new DALUtil();
                Personnel objPersonnel = null;
                IDataReader objCursor = null;

                DALWhereList objWheres = new DALWhereList();
                objWheres.Add("PFID", Operator.EQ, PFID);

                objCursor = objDAL.GetCursor("Personnel", sFields, objWheres);
                if (objCursor != null && objCursor.Read())
                {
                    objPersonnel = new Personnel();
                    if (!objCursor.IsDBNull(0))
                    {
                        objPersonnel.PFCode = objCursor.GetString(0);
                    }
                    if (!objCursor.IsDBNull(1))
                    {
                        objPersonnel.FirstName = objCursor.GetString(1);
                    }
                    if (!objCursor.IsDBNull(2))
                    {
                        objPersonnel.LastName = objCursor.GetString(2);
                    }
                  
                }

                if (objDAL.UseGlobalConnection && !objCursor.IsClosed)
                {
                    objCursor.Close();
                }

                return objPersonnel;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Blanks UserName, Password, PasswordDttm and BelriniaSessionID for one PFID but keeps the
        /// row itself. After this, AuthenticateUser, GetPFID and LogOnResponse find nothing under
        /// the old user name until UpdateUser or UpdatePersonel writes new values. On failure, the
        /// finally block closes the DALUtil before the rethrown exception reaches the caller.
        /// </summary>
        public void ClearLocalSession(Int64 PFID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string strSQL = "Update Personnel set Username = null, Password = null,PasswordDttm = null ,BelriniaSessionID= null where PFID='" + PFID.ToString() + "' ";

                objDAL.Execute(strSQL);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();

            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. Null is returned as null, which C# string concatenation treats as
        /// nothing, so a null argument ends up as the empty literal ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

    }
}
