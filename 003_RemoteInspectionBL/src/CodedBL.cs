/*
 * Looks up coded values and related lists for a jurisdiction. The three constructors set an active
 * mode and two flags, which only SelectCodedValue reads to choose how its CodedDB is built; every
 * other method makes a plain CodedDB per call. Most lookups catch any exception and return null.
 * GetManualInsptnType with the bool argument, GetApprovalStatus and GetInspectionType let
 * exceptions pass, and SelectCodedValue rethrows them. The GetCodedList overloads and
 * GetHazardsCodeList all funnel into SelectCodedValue, converting a string jurisdiction id to int
 * on the way.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using System;

namespace RemoteInspection.BL
{
    public class CodedBL
    {
        /// <summary>
        /// Set only by the three-argument constructor and read only in SelectCodedValue; with the
        /// other constructors both flags stay false.
        /// </summary>
        bool _IncidentUnits;
        bool _FireCFS;
        /// <summary>
        /// The initializer already gives OnlyIsActive, so a different mode comes only from the one-
        /// or three-argument constructor.
        /// </summary>
        ActiveCoded _objIsActive = ActiveCoded.OnlyIsActive;
        /// <summary>
        /// Same state as CodedBL(ActiveCoded.OnlyIsActive), with both flags false.
        /// </summary>
        public CodedBL()
        {
            _objIsActive = ActiveCoded.OnlyIsActive;
        }
        public CodedBL(ActiveCoded objIsActive)
        {
            _objIsActive = objIsActive;
        }
        /// <summary>
        /// Only this constructor can set the flags; the combination it receives decides which
        /// CodedDB constructor SelectCodedValue uses.
        /// </summary>
        public CodedBL(ActiveCoded objIsActive, bool IncidentUnits, bool FireCFS)
        {
            _objIsActive = objIsActive;
            _IncidentUnits = IncidentUnits;
            _FireCFS = FireCFS;
        }

        /// <summary>
        /// Has no try, so an exception from CodedDB reaches the caller, whereas the string overload
        /// below returns null on failure.
        /// </summary>
        public CodedList GetManualInsptnType(int JurisID, string CodeID, bool ExcludeSytemType)
        {
            CodedDB objCodedDB = new CodedDB();
            return objCodedDB.GetManualInsptnType(JurisID, CodeID, ExcludeSytemType);
        }

        /// <summary>
        /// Any exception is swallowed and null returned, so a null result can stand for a failed
        /// lookup. The finally resets only the local copy of JurisID.
        /// </summary>
        public string GetCustomInsptnType(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetCustomInsptnType(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                objCodedDB = null;
            }
        }

        /// <summary>
        /// Returns null on any exception; the resets in the finally affect only local copies.
        /// </summary>
        public CodedList GetOtherInsCycle(int JurisID, string CodeID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetOtherInsCycle(JurisID, CodeID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                objCodedDB = null;
            }
        }

        /// <summary>
        /// Filters by a caller-supplied type string instead of a bool. On failure it returns null
        /// rather than throwing.
        /// </summary>
        public CodedList GetManualInsptnType(int JurisID, string CodeID, string FilterInsTypeString)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetManualInsptnType(JurisID, CodeID, FilterInsTypeString);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                FilterInsTypeString = null;
                objCodedDB = null;
            }
        }


        /// <summary>
        /// Takes CodeID before JurisID, unlike most lookups here, plus a short system type. Returns
        /// null on failure.
        /// </summary>
        public CodedList GetIsManualInsType(string CodeID, int JurisID, short SysType)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetIsManualInsType(CodeID, JurisID, SysType);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                objCodedDB = null;
            }


        }
       
        
        /// <summary>
        /// Returns null on any exception, so callers cannot tell a failed lookup from a null
        /// description the DB layer gives back.
        /// </summary>
        public string GetDescription(int JurisID, string CodeID, string CodeValue)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetDescription(JurisID, CodeID, CodeValue);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                CodeValue = null;
                objCodedDB = null;
            }
        }

        public CodedList GetSelectedInsType(int JurisID, string CodeID, string InsTypeString)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetSelectedInsType(JurisID, CodeID, InsTypeString);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                InsTypeString = null;
                objCodedDB = null;
            }
        }

        /// <summary>
        /// Has no try: exceptions from CodedDB reach the caller directly.
        /// </summary>
        public string GetApprovalStatus(int JurisID, string CodeValue, string Miscellaneous)
        {
            CodedDB objCodedDB = new CodedDB();
            return (objCodedDB.GetApprovalStatus(JurisID, CodeValue, Miscellaneous));

        }

        /// <summary>
        /// Picks the CodedDB constructor from the mode and flags set at construction. With mode
        /// Both, exactly one true flag passes both flags on, while both true or both false pass
        /// Both alone. With any other mode, a true IncidentUnits or FireCFS sends OnlyIsActive with
        /// both flags, and with neither flag the parameterless CodedDB is used. Example: new
        /// CodedBL(ActiveCoded.Both, true, true) ends in new CodedDB(ActiveCoded.Both), dropping
        /// the flags.
        /// </summary>
        public CodedList SelectCodedValue(int JurisID, string CodeID, string CodeValue, string Desc, string Flag, string CallingScreenMode)
        {
            // This first CodedDB is replaced in every branch below before any query runs.
            CodedDB objCodedDB = new CodedDB();
            try
            {
                if (_objIsActive == ActiveCoded.Both && _IncidentUnits == true && _FireCFS == false)
                {
                    objCodedDB = new CodedDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                }
                else if (_objIsActive == ActiveCoded.Both && _IncidentUnits == false && _FireCFS == true)
                {
                    objCodedDB = new CodedDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                }
                else if (_objIsActive == ActiveCoded.Both)
                {
                    objCodedDB = new CodedDB(ActiveCoded.Both);
                }
                else if (_IncidentUnits == true)
                {
                    // Here the mode is already known not to be Both, so the else branch is taken.
                    // Example: mode OnlyIsActive with both flags true gives new
                    // CodedDB(OnlyIsActive, true, true).
                    if (_objIsActive == ActiveCoded.Both)
                    {
                        objCodedDB = new CodedDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                    }
                    else
                    {
                        objCodedDB = new CodedDB(ActiveCoded.OnlyIsActive, _IncidentUnits, _FireCFS);
                    }
                }
                else if (_FireCFS == true)
                {
                    // Reached with IncidentUnits false, so the DB object gets OnlyIsActive, false
                    // and true unless the mode is Both.
                    if (_objIsActive == ActiveCoded.Both)
                    {
                        objCodedDB = new CodedDB(ActiveCoded.Both, _IncidentUnits, _FireCFS);
                    }
                    else
                    {
                        objCodedDB = new CodedDB(ActiveCoded.OnlyIsActive, _IncidentUnits, _FireCFS);
                    }
                }
                else
                {
                    // Neither flag is set and the mode is not Both; the parameterless CodedDB's
                    // defaults decide which values are returned.
                    objCodedDB = new CodedDB();
                }

                // The result is computed before the finally runs, so clearing the parameters there
                // does not affect the returned list.
                return objCodedDB.SelectCodedValue(JurisID, CodeID, CodeValue, Desc, Flag, CallingScreenMode);
            }
            catch (ZENDATROException excpZENDATROException)
            {
                // Unlike most lookups here, failures are rethrown rather than turned into null,
                // and every GetCodedList overload inherits that.
                throw excpZENDATROException;
            }
            catch (Exception excpException)
            {
                throw excpException;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                CodeValue = null;
                Desc = null;
                Flag = null;
                CallingScreenMode = null;
                objCodedDB = null;
            }
        }


        /// <summary>
        /// Returns null if CodedDB throws; the JurisID reset affects only the local copy.
        /// </summary>
        public CodedList GetActivityLogCategoryDesc(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetActivityLogCategoryDesc(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                JurisID = int.MinValue;
            }
        }


        /// <summary>
        /// Keyed by a category id string alone, with no jurisdiction. Returns null on failure.
        /// </summary>
        public CodedList GetActivityLogActivityTypeDesc(string CategoryID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetActivityLogActivityTypeDesc(CategoryID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                CategoryID = null;
            }
        }


        public CodedList GetActivityLogFleet(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetActivityLogFleet(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                JurisID = int.MinValue;
            }
        }

        public CodedList GetInspectionCheckList(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetInspectionCheckList(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Forwards the registration, street, premise and apartment values unchanged; any exception
        /// yields null.
        /// </summary>
        public CodedList GetEmailAddrContacts(long RegID, long StreetID, string Premise, string AptNo)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetEmailAddrContacts(RegID, StreetID, Premise, AptNo);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
            }
        }
        /// <summary>
        /// Returns null on failure, in the same way as the other string lookups.
        /// </summary>
        public string GetCustomName(int JurisID, int RepositoryID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetCustomName(JurisID, RepositoryID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                objCodedDB = null;
            }
        }
        public CodedList GetOtherInspectionType(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetOtherInspectionType(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
            }
        }
        /// <summary>
        /// QniD is a long; assigning int.MinValue in the finally widens it to long and touches only
        /// the local copy.
        /// </summary>
        public CodedList GetPromptLookupList(long QniD)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetPromptLookupList(QniD);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                QniD = int.MinValue;
            }
        }
        /// <summary>
        /// All nine arguments go to CodedDB unchanged, and any exception makes the method return
        /// null.
        /// </summary>
        public CodedList GetNoticeMailToLists(Coded SelfOccupancyName, Coded ParentOccupancyName, bool IsParent, long RegID, long StreetID, string Premise, string AptNo, string ProductID, int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetNoticeMailToLists(SelfOccupancyName, ParentOccupancyName, IsParent, RegID, StreetID, Premise, AptNo, ProductID, JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                RegID = int.MinValue;
            }
        }

        public CodedList GetContactGroupList(int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();
            try
            {
                return objCodedDB.GetContactGroupList(JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                objCodedDB = null;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Has no try, so exceptions from CodedDB.GetInspectionType reach the caller.
        /// </summary>
        public CodedList GetInspectionType(int JurisID, string CodeID)
        {
            CodedDB objCodedDB = new CodedDB();
            return objCodedDB.GetInspectionType(JurisID, CodeID);
        }

        /// <summary>
        /// The coded values of one code (CodedValue carries the CodeID) for the jurisdiction,
        /// through SelectCodedValue.
        /// </summary>
        public CodedList GetCodedList(string CodedValue, int JurisID, int LocationId)
        {
            return SelectCodedValue(JurisID, CodedValue, "", "", "", "");
        }

        /// <summary>
        /// jurisID is parsed with Convert.ToInt32: "12" becomes 12, a null string becomes 0, and
        /// non-numeric text throws FormatException. That exception reaches the caller, because
        /// nothing on this path catches it.
        /// </summary>
        public CodedList GetCodedList(string CodedValue, string jurisID, int locationid)
        {
            return GetCodedList(CodedValue, Convert.ToInt32(jurisID), locationid);
        }

        /// <summary>
        /// Supplies 0 as the location id before delegating.
        /// </summary>
        public CodedList GetCodedList(string CodedValue, string jurisID)
        {
            return GetCodedList(CodedValue, jurisID, 0);
        }

        /// <summary>
        /// The hazard codes of a business type: the coded values whose CodeID is the business type.
        /// </summary>
        public CodedList GetHazardsCodeList(string BusinessType, string JurisID)
        {
            // A non-numeric JurisID string throws here through the conversion in GetCodedList.
            return GetCodedList(BusinessType, JurisID);
        }

        /// <summary>
        /// Takes the same three inputs as GetDescription, but in another order and through a
        /// different CodedDB method. Returns null on failure.
        /// </summary>
        public string GetCodedDescriptiom(string CodeID, string CodeValue, int JurisID)
        {
            CodedDB objCodedDB = new CodedDB();

            try
            {
                return objCodedDB.GetCodedDescriptiom(CodeID, CodeValue, JurisID);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                JurisID = int.MinValue;
                CodeID = null;
                CodeValue = null;
                objCodedDB = null;
            }
        }

        /// <summary>
        /// Keyed by a long violation code id rather than a jurisdiction and code id; any exception
        /// yields null.
        /// </summary>
        public string GetViolCodeDescriptiom(long ViolCodeID, string CodeValue)
        {
            CodedDB objCodedDB = new CodedDB();

            try
            {
                return objCodedDB.GetViolCodeDescriptiom(ViolCodeID, CodeValue);
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                CodeValue = null;
                objCodedDB = null;
            }
        }

    }
}
