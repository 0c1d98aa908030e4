/*
 * Builds CodedList pick lists of Coded entries for the remote inspection views. Each entry carries
 * CodeValue, Description and sometimes Custom1/Custom2. Every public method replaces the shared
 * _objCodedList field and returns it, so the field only holds the list from the most recent call.
 * Lists come from business-layer classes (CRItemCodeBL, CodedBL, InsDueBL and others), from fixed
 * string sets, or from AppGlobal selections such as the current registration and checklist.
 * Per-row copy failures are caught, so one bad row is dropped and the rest still load. Outer
 * failures are caught or logged, and the method returns whatever the list held at that point,
 * which may be empty or, in several GetCodeList branches, null.
 */
using System;
using System.Collections.Generic;
using MvvmCross;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
	//********************************************************************
	/// <summary>
	/// This class represents an instance of the CodedVM class.
	/// </summary>
	//*********************************************************************	
	public partial class CodedVM : BaseViewModel
	{
		/// <summary>
		/// Navigation service obtained from the MvvmCross container; it is assigned only in the
		/// constructor.
		/// </summary>
		private readonly IMvxNavigationService _navigationService;
		//Declaration
		public CodedList _objCodedList;
		/// <summary>
		/// Scratch Coded instance reused by the list builders for each row before it is added.
		/// GetCodeList declares a local of the same name, so that method never touches this field.
		/// </summary>
		private Coded objCoded;
		/// <summary>
		/// Comma-joined CodeValues of the manual inspection types, built in the MANUALINSTYPE
		/// branch and set back to null in its finally block, so each call starts from an empty
		/// accumulation.
		/// </summary>
		private string ManualTypes;

		//Constructor
		public CodedVM()
		{
			// Resolving here means the MvvmCross IoC container must already be set up when this
			// view model is constructed.
			_navigationService = Mvx.Resolve<IMvxNavigationService>();
		}

		/// <summary>
		/// To Get Coded List
		/// </summary>
		/// <param name="CodeID"></param>
		/// <param name="showInspection"></param>
		/// <returns></returns>
		public CodedList GetCodedList(string CodeID, bool showInspection)
		{
			List<string> Codes = null;
			try
			{
				// A new list is made on every call, so a list returned by an earlier call is not
				// changed by this one.
				_objCodedList = new CodedList();
				// With showInspection true the list has five column names and leaves out
				// "Inspection Due Date" and "Activity Type". With false it has all seven names in
				// a different order.
				if (showInspection)
				{
                    Codes = new List<string>() { "Hydrant#", "Hydrant Class", "Address", "Inspection Zone", "Model" };
                }
                else
                {
                    Codes = new List<string>() { "Hydrant#", "Inspection Due Date", "Hydrant Class", "Address", "Inspection Zone", "Model", "Activity Type"};
                }				
				if (Codes != null && Codes.Count > 0)
				{
					for (int j = 0; j < Codes.Count; j++)
					{
						// Only Description is filled; CodeValue and the Custom fields stay at
						// their defaults, so callers can match entries by their display text only.
						objCoded = new Coded();
						objCoded.Description = Codes[j];
						_objCodedList.Add(objCoded);
					}
				}
			}
			catch (Exception ex)
			{
				// A failure is written to the console and the method still returns the entries
				// added before the exception.
				Console.WriteLine("BelriniaCoded" + ex);
			}
			finally
			{
				Codes = null;
			}
			return _objCodedList;
		}

		/// <summary>
		/// To Get Permit Type List
		/// </summary>
		/// <returns></returns>
		//Permit Type List
		public CodedList GetPermitTypeList(int JurisID)
		{
			_objCodedList = new CodedList();
			try
			{
				CRItemCodeBL objCRItemCodeBl = new CRItemCodeBL();
				CRItemCodeList objCRItemCodeListTemp = new CRItemCodeList();
				// Each item code row becomes one entry, with CodeValue holding ItemCode as text
				// and Description holding ItemDescr. For example, code 15 with description
				// "Annual" gives CodeValue "15".
				objCRItemCodeListTemp = objCRItemCodeBl.SelectPermitTypeList(JurisID);
				if (objCRItemCodeListTemp.Count > 0)
				{
					// The list starts empty for each call, so an empty result or a failing query
					// returns an empty list.
					_objCodedList = new CodedList();
					for (int j = 0; j < objCRItemCodeListTemp.Count; j++)
					{
						// The per-row try lets a row that fails to convert be skipped while later
						// rows are still added.
						try
						{
							objCoded = new Coded();
							objCoded.CodeValue = Convert.ToString(objCRItemCodeListTemp[j].ItemCode);
							objCoded.Description = objCRItemCodeListTemp[j].ItemDescr;
							_objCodedList.Add(objCoded);
						}
						catch (System.Exception ex)
						{
							Console.WriteLine(ex.Message);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return _objCodedList;
		}

		/// <summary>
		/// To Get Invoice Item code List
		/// </summary>
		/// <returns></returns>
		public CodedList GetInvoiceItemcodeList(int JurisID)
		{
			_objCodedList = new CodedList();
			try
			{
				CRItemCodeBL objCRItemCodeBl = new CRItemCodeBL();
				CRItemCodeList objCRItemCodeListTemp = new CRItemCodeList();

				// Same lookup call that GetInvoiceItemcodeListDefault uses, but here every row is
				// copied into the list instead of only the first.
				objCRItemCodeListTemp = objCRItemCodeBl.SelectInvoiceItemcodeList(JurisID);
				if (objCRItemCodeListTemp.Count > 0)
				{
					// As with permit types, an empty or failed lookup returns an empty list.
					_objCodedList = new CodedList();
					for (int j = 0; j < objCRItemCodeListTemp.Count; j++)
					{
						try
						{
							objCoded = new Coded();
							objCoded.CodeValue = Convert.ToString(objCRItemCodeListTemp[j].ItemCode);
							objCoded.Description = objCRItemCodeListTemp[j].ItemDescr;
							// Besides code and description, the amount goes into Custom1 and the
							// item code ID into Custom2, both as text, so callers can read the
							// price and key from the selected entry.
							objCoded.Custom1 = Convert.ToString(objCRItemCodeListTemp[j].ItemAmt);
							objCoded.Custom2 = Convert.ToString(objCRItemCodeListTemp[j].ItemCodeID);
							_objCodedList.Add(objCoded);
						}
						catch (System.Exception ex)
						{
							Console.WriteLine(ex.Message);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return _objCodedList;

		}

        /// <summary>
        /// To Get Invoice Item code List Default
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceItemcodeListDefault(int JurisID)
        {
            // Stays empty unless a row is found, so an empty lookup or an exception returns "".
            string item = string.Empty;
            try
            {
                CRItemCodeBL objCRItemCodeBl = new CRItemCodeBL();
                CRItemCodeList objCRItemCodeListTemp = new CRItemCodeList();
                objCRItemCodeListTemp = objCRItemCodeBl.SelectInvoiceItemcodeList(JurisID);
                if (objCRItemCodeListTemp.Count > 0)
                {
                    // The loop body reads row 0 and returns on its first pass, so the result comes
                    // from the first row only. For example, description "Permit Fee" with
                    // ItemCodeID 42 returns "Permit Fee,42". Callers must split on the comma, and
                    // a description that itself holds a comma makes the split ambiguous.
                    for (int j = 0; j < objCRItemCodeListTemp.Count; j++)
                    {
                        try
                        {
                            objCoded = new Coded();
                            objCoded.Description = objCRItemCodeListTemp[0].ItemDescr;
                            objCoded.Custom2 = Convert.ToString(objCRItemCodeListTemp[0].ItemCodeID);
                            return item = objCoded.Description + "," + objCoded.Custom2;

                        }
                        catch (System.Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return item;

        }

        /// <summary>
        /// Returns the default item text that CRItemCodeBL.SelectInvoiceItemcodeListDefault gives
        /// for the jurisdiction and item code ID. If that call throws, the message goes to the
        /// console and the empty string is returned.
        /// </summary>
        public string GetInvoiceItemcodeListDefaults(int JurisID, long ItemCodeid)
        {
            string item = string.Empty;
            try {
                CRItemCodeBL objCRItemCodeBl = new CRItemCodeBL();
                return item = objCRItemCodeBl.SelectInvoiceItemcodeListDefault(JurisID, ItemCodeid);


           }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return item;

        }


        /// <summary>
        /// To Get Code List
        /// </summary>
        /// <param name="CodeID"></param>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public CodedList GetCodeList(string CodeID, int JurisID)
        {
            // Starting with an empty list means branches that only append rows return an empty
            // list when nothing loads. Branches that assign a business-layer result replace this
            // list, and several set it to null first.
            _objCodedList = new CodedList();
            // Local that shadows the objCoded field; every objCoded assignment in this method,
            // including the one in the ORDERBY finally block, changes only this local.
            Coded objCoded = null;
            try
            {

                // This check starts the else-if chain below, so for FIRE_STATION no other branch
                // runs and the stations just loaded are returned.
                if (CodeID == "FIRE_STATION")
                {
                    //Load Fire Station List
                    InsDueBL objInsDueBL = new InsDueBL();
                    InsDueList objInsDueListFireStation = new InsDueList();
                    try
                    {
                        // Stations are looked up by the JurisID argument; each becomes an entry
                        // with the station ID as CodeValue text and the station description as
                        // Description.
                        objInsDueListFireStation = objInsDueBL.SelectFireStationByList(JurisID);
                        if (objInsDueListFireStation.Count > 0)
                        {
                            for (int i = 0; i < objInsDueListFireStation.Count; i++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    objCoded.CodeValue = Convert.ToString(objInsDueListFireStation[i].FireStationID);
                                    objCoded.Description = objInsDueListFireStation[i].FireStationDesc;
                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        // Nulling the locals only drops these references; the entries already
                        // copied into _objCodedList are unaffected.
                        objInsDueBL = null;
                        objInsDueListFireStation = null;
                    }
                }
                else if (CodeID == "PFSignature")
                {

                    PersonnelBL objPersonnelBL = new PersonnelBL();
                    // This branch has no try of its own: an exception from GetPFCodeList goes to
                    // the outer catch, and the empty list from the start of the method is
                    // returned.
                    _objCodedList = objPersonnelBL.GetPFCodeList();
                }
                else if (CodeID == "FLOOR")
                {
                    //Load  Floor List
                    InsFloorBL objInsFloorBL = new InsFloorBL();
                    InsFloorList objInsFloorList = new InsFloorList();
                    try
                    {
                        // Floors are selected by the globally selected registration, not by the
                        // JurisID argument. CodeValue gets FloorCode, Description gets FloorDescr,
                        // and Custom1 gets the numeric FloorID as text.
                        objInsFloorList = objInsFloorBL.SelectFloorList(AppGlobal.SelectedRegistration);
                        if (objInsFloorList != null && objInsFloorList.Count > 0)
                        {
                            for (int j = 0; j < objInsFloorList.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    objCoded.CodeValue = objInsFloorList[j].FloorCode;
                                    objCoded.Description = objInsFloorList[j].FloorDescr;
                                    objCoded.Custom1 = objInsFloorList[j].FloorID.ToString();

                                    _objCodedList.Add(objCoded);
                                }
                                catch (Exception e)
                                {
                                    // A failing floor row is logged and skipped; the remaining
                                    // floors are still added.
                                    ZENDATROLog.Error(e);
                                }

                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsFloorBL = null;
                        objInsFloorList = null;
                    }
                }
                else if (CodeID == "ELEVATOR_ROOM")
                {
                    //Load Elevator and Mech Room List
                    InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();
                    InsElevRoomList objInsElevRoomList = new InsElevRoomList();

                    try
                    {
                        // Both the registration and the jurisdiction come from AppGlobal here, so
                        // the JurisID argument has no effect on this branch.
                        objInsElevRoomList = objInsElevRoomBL.SelectAllElevRoomByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                        if (objInsElevRoomList != null && objInsElevRoomList.Count > 0)
                        {
                            for (int j = 0; j < objInsElevRoomList.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    objCoded.CodeValue = objInsElevRoomList[j].ElevRoomID.ToString();
                                    objCoded.Description = objInsElevRoomList[j].RoomLocation;
                                    // Custom1 carries the room's sequence number. Custom2 is the
                                    // fixed tag "ELEVATOR" on every row, so consumers can tell
                                    // these entries apart from entries of other kinds.
                                    objCoded.Custom1 = objInsElevRoomList[j].SeqNo.ToString();
                                    objCoded.Custom2 = "ELEVATOR";

                                    _objCodedList.Add(objCoded);
                                }
                                catch (Exception e)
                                {
                                    ZENDATROLog.Error(e);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsElevRoomBL = null;
                        objInsElevRoomList = null;
                    }
                }
                else if (CodeID == "NATURE_AND_ACTION")
                {
                    InsActionBL objInsActionBL = new InsActionBL();
                    InsActionList objInsActionList = new InsActionList();
                    try
                    {
                        // Actions depend on AppGlobal.CurrentCategorySelected, so that category
                        // has to be set before this branch is asked for.
                        objInsActionList = objInsActionBL.SelectNatureAndActionByList(AppGlobal.CurrentCategorySelected, JurisID);
                        if (objInsActionList.Count > 0)
                        {
                            for (int j = 0; j < objInsActionList.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    objCoded.CodeValue = objInsActionList[j].ActionID.ToString();
                                    objCoded.Description = objInsActionList[j].ActionDescr;
                                    // Each action entry carries its violation code ID in Custom1,
                                    // linking the chosen nature/action to a violation code.
                                    objCoded.Custom1 = objInsActionList[j].ViolCodeID.ToString();

                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsActionBL = null;
                        objInsActionList = null;
                    }
                }
                else if (CodeID == "VIOLATION_CODE")
                {
                    //To Load Violation Code
                    InsViolCodeBL objInsViolCodeBL = new InsViolCodeBL();
                    InsViolCodeList objInsViolCode = null;
                    try
                    {
                        // This call takes no violation book, so codes are loaded without the book
                        // filter that the three-argument GetCodeList overload applies.
                        objInsViolCode = objInsViolCodeBL.GetViolCodeList();
                        if (objInsViolCode.Count > 0)
                        {
                            for (int j = 0; j < objInsViolCode.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    // Null fields are turned into empty strings so every entry has
                                    // non-null text. Description prefers Descr, then falls back to
                                    // CodeDescription, and is "" when both are null.
                                    if (objInsViolCode[j].ViolCode != null)
                                    {
                                        objCoded.CodeValue = objInsViolCode[j].ViolCode.ToString();
                                    }
                                    else { objCoded.CodeValue = ""; }

                                    if (objInsViolCode[j].Descr != null)
                                    {
                                        objCoded.Description = objInsViolCode[j].Descr;

                                    }
                                    else if (objInsViolCode[j].CodeDescription != null)
                                    {
                                        objCoded.Description = objInsViolCode[j].CodeDescription;
                                    }
                                    else
                                    { objCoded.Description = ""; }

                                    // A ViolCodeID of zero or less is stored as "0", so Custom1
                                    // always holds a parseable number.
                                    if (objInsViolCode[j].ViolCodeID > 0)
                                    {
                                        objCoded.Custom1 = objInsViolCode[j].ViolCodeID.ToString();
                                    }
                                    else { objCoded.Custom1 = "0"; }

                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsViolCodeBL = null;
                        objInsViolCode = null;
                    }
                }
                else if (CodeID == "SERVICECOMPANY")
                {
                    NameVendorBL objNameVenderBL = new NameVendorBL();

                    NameVendorList objNameVenderCode = null;
                    try
                    {
                        // Vendor entries map BusinessID to CodeValue, FullName to Description and
                        // NameID to Custom1. Null strings become "", and a NameID of zero or less
                        // becomes "0".
                        objNameVenderCode = objNameVenderBL.GetNameVendorList(JurisID);
                        if (objNameVenderCode != null && objNameVenderCode.Count > 0)
                        {
                            for (int j = 0; j < objNameVenderCode.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    if (objNameVenderCode[j].BusinessID != null)
                                    {
                                        objCoded.CodeValue = objNameVenderCode[j].BusinessID;
                                    }
                                    else { objCoded.CodeValue = ""; }
                                    if (objNameVenderCode[j].FullName != null)
                                    {
                                        objCoded.Description = objNameVenderCode[j].FullName;
                                    }
                                    else { objCoded.Description = ""; }

                                    if (objNameVenderCode[j].NameID> 0)
                                    {
                                        objCoded.Custom1 = objNameVenderCode[j].NameID.ToString();
                                    }
                                    else { objCoded.Custom1 = "0"; }

                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objNameVenderBL = null;
                        objNameVenderCode = null;
                    }
                }
                else if (CodeID == "MANUALINSTYPE")
                {
                    // Manual inspection types are built in three stages: read the types already
                    // present for the registration, fetch the selectable types excluding those,
                    // then mark which ones appear in the trigger list.
                    CodedBL objInsFeesBL = new CodedBL();
                    InsFeeBL ObjInsFeeBL = new InsFeeBL();
                    InsDueBL ObjInsDueBL = new InsDueBL();
                    List<String> InsTypeList = null;
                    List<String> TriggerInspList = null;
                    string NotIn = null;

                    try
                    {

                        try
                        {
                            // If this lookup throws, InsTypeList stays null and the unfiltered
                            // overload further down is used.
                            InsTypeList = ObjInsDueBL.GetDistinctInsType(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                        }
                        catch (System.Exception ex) {; }
                        finally { ObjInsDueBL = null; }

                        try
                        {
                            if (InsTypeList != null && InsTypeList.Count > 0)
                            {
                                // The joined list always ends with 11. Every comma then becomes
                                // quote-comma-quote, so ["A","B"] becomes "A,B,11" and then
                                // "A','B','11", which is passed as the exclusion value.
                                NotIn = string.Join(",", InsTypeList.ToArray()) + ",11";
                                NotIn = NotIn.Replace(",", "','");
                                _objCodedList = objInsFeesBL.GetManualInsptnType(JurisID, "2911", NotIn);
                            }
                            else
                            {
                                // With no existing types to exclude, the overload taking false is
                                // called instead of passing an exclusion string.
                                _objCodedList = objInsFeesBL.GetManualInsptnType(JurisID, "2911", false);
                            }

                        }
                        catch (System.Exception ex) { }


                        try
                        {
                            // The trigger list is read separately; if it throws or comes back
                            // empty, the step below leaves Custom1 as the business layer set it.
                            TriggerInspList = ObjInsFeeBL.GetTriggerList(AppGlobal.SelectedRegistration);
                        }
                        catch (System.Exception ex) { }

                        // When both lists have entries, Custom1 becomes "1" for an inspection type
                        // whose CodeValue is in the trigger list and "0" otherwise. For example,
                        // triggers ["5"] against codes "5" and "6" give "1" and "0".
                        if (TriggerInspList != null && TriggerInspList.Count > 0 && _objCodedList != null && _objCodedList.Count > 0)
                        {
                            for (int j = 0; j < _objCodedList.Count; j++)
                            {
                                if (TriggerInspList.Contains(_objCodedList[j].CodeValue))
                                {
                                    _objCodedList[j].Custom1 = "1";
                                }
                                else
                                {
                                    _objCodedList[j].Custom1 = "0";
                                }
                            }
                        }

                        //To Get Values Of Manual Insp Types
                        if (_objCodedList.Count > 0 && _objCodedList != null)
                        {

                            for (int i = 0; i < _objCodedList.Count; i++)
                            {
                                // ManualTypes starts as null, and C# string concatenation treats
                                // null as empty, so codes "5" and "6" give "5,6," with a trailing
                                // comma. That string is published to AppGlobal.ManualInsTypesList.
                                ManualTypes = ManualTypes + _objCodedList[i].CodeValue + ",";
                            }
                            AppGlobal.ManualInsTypesList = ManualTypes;

                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsFeesBL = null;
                        ObjInsFeeBL = null;
                        ObjInsDueBL = null;
                        InsTypeList = null;
                        TriggerInspList = null;
                        NotIn = null;
                        // Resetting ManualTypes here keeps the next MANUALINSTYPE call from
                        // appending to this call's codes.
                        ManualTypes = null;
                    }

                }
                else if (CodeID == "INSPECTIONTYPE")
                {
                    CodedBL objInsFeesBL = new CodedBL();
                    try
                    {
                        // The result of GetInspectionType replaces the list; if it throws, the
                        // empty list from the start of the method is returned.
                        _objCodedList = objInsFeesBL.GetInspectionType(JurisID, "2911");
                    }
                    catch (System.Exception ex)
                    { }
                }
                else if (CodeID == "OTHER_INSPECTIONTYPE")
                {
                    CodedBL objInsFeesBL = new CodedBL();
                    try
                    {
                        // Same pattern as above: other inspection types for the jurisdiction, or
                        // the empty starting list when the call throws.
                        _objCodedList = objInsFeesBL.GetOtherInspectionType(JurisID);

                    }
                    catch (System.Exception ex)
                    { }
                }

                else if (CodeID == "OTHER_INSCYCLE")
                {
                    CodedBL objInsFeesBL = new CodedBL();
                    try
                    {
                        // Same pattern with GetOtherInsCycle; the fixed argument is passed through
                        // as it stands.
                        _objCodedList = objInsFeesBL.GetOtherInsCycle(JurisID, "2657");
                    }
                    catch (System.Exception ex)
                    { }
                }
                else if (CodeID == "CATEGORY")
                {
                    InsCheckListCatBL objInsCheckListCatBL = new InsCheckListCatBL();
                    InsCheckListCatList objInsCheckListCat = null;
                    try
                    {
                        // Categories are tied to AppGlobal.CurrentChecklistID and the selected
                        // registration's jurisdiction. If this call throws, the list stays empty.
                        objInsCheckListCat = objInsCheckListCatBL.SelectCategoriesByCheckListID(AppGlobal.CurrentChecklistID, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    catch (System.Exception ex)
                    { }

                    try
                    {
                        if (objInsCheckListCat != null && objInsCheckListCat.Count > 0)
                        {
                            for (int j = 0; j < objInsCheckListCat.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    // Each category exposes its own nested objCoded; only its
                                    // CodeValue and Description are copied, with null turned into
                                    // "".
                                    if (objInsCheckListCat[j].objCoded.CodeValue != null)
                                    {
                                        objCoded.CodeValue = objInsCheckListCat[j].objCoded.CodeValue;
                                    }
                                    else { objCoded.CodeValue = ""; }

                                    if (objInsCheckListCat[j].objCoded.Description != null)
                                    {
                                        objCoded.Description = objInsCheckListCat[j].objCoded.Description;
                                    }
                                    else { objCoded.Description = ""; }
                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }


                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsCheckListCatBL = null;
                        objInsCheckListCat = null;
                    }
                }
                else if (CodeID == "UNIT")
                {
                    UnitcBL objUnitcBL = new UnitcBL();
                    // No inner try here, so an exception from GetUnitRefList is caught by the
                    // outer catch and the empty starting list is returned.
                    _objCodedList = objUnitcBL.GetUnitRefList(JurisID);

                }
                else if (CodeID == "SELECTEDINSPECTIONTYPE")
                {
                    CodedBL objCodedBL = null;
                    // The list is cleared to null first, so this branch returns null when no
                    // inspection type text is found or when the lookup fails.
                    _objCodedList = null;
                    InsHistoryBL objInsHistoryBL = new InsHistoryBL();
                    string CurAPN_DueInsTypeLis = null;
                    try
                    {
                        // Returns the inspection types for the selected registration as one
                        // string; a failure is logged and leaves it null.
                        CurAPN_DueInsTypeLis = objInsHistoryBL.GetSelectedInspectionType(AppGlobal.SelectedRegistration);
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally { objInsHistoryBL = null; }

                    if (!string.IsNullOrEmpty(CurAPN_DueInsTypeLis))
                    {
                        objCodedBL = new CodedBL();
                        try
                        {

                            // Semicolons become quote-comma-quote and all spaces are removed, so
                            // "A; B" becomes "A','B" before it is passed on as the filter.
                            string InsTypeList = CurAPN_DueInsTypeLis.Replace(";", "','");
                            InsTypeList = InsTypeList.Replace(" ", string.Empty);
                            _objCodedList = objCodedBL.GetSelectedInsType(AppGlobal.SelectedRegistrationData.JurisID, "2911", InsTypeList);

                        }
                        catch (Exception e)
                        {
                            ZENDATROLog.Error(e);
                        }
                        finally { objCodedBL = null; CurAPN_DueInsTypeLis = null; }
                    }
                }
                else if (CodeID == "CODEBOOK")
                {
                    // Null unless at least one code book is read; with no books, or if the lookup
                    // throws, the caller receives null.
                    _objCodedList = null;
                    InsViolBookBL objInsViolBookBL = new InsViolBookBL();

                    InsViolBookList objInsViolBookList = null;
                    try
                    {
                        objInsViolBookList = objInsViolBookBL.GetInsViolBookList();
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally
                    {
                        objInsViolBookBL = null;
                    }

                    try
                    {
                        if (objInsViolBookList != null && objInsViolBookList.Count > 0)
                        {
                            _objCodedList = new CodedList();
                            for (int j = 0; j < objInsViolBookList.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    // A ViolBookID equal to long.MinValue is treated as having no
                                    // value and becomes an empty CodeValue.
                                    if (objInsViolBookList[j].ViolBookID != long.MinValue)
                                    {
                                        objCoded.CodeValue = objInsViolBookList[j].ViolBookID.ToString();
                                    }
                                    else { objCoded.CodeValue = String.Empty; }

                                    if (objInsViolBookList[j].BookName != null)
                                    {
                                        objCoded.Description = objInsViolBookList[j].BookName;
                                    }
                                    else
                                    { objCoded.Description = String.Empty; }

                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsViolBookBL = null;
                        objInsViolBookList = null;
                    }
                }

                else if (CodeID == "HYDRANTACTIVITYTYPE")
                {
                    _objCodedList = null;
                    HydrantTestBL objHydrantTestBL = new HydrantTestBL();
                    try
                    {
                        // The jurisdiction comes from the logged-on user, not from the JurisID
                        // argument, and AppGlobal.IsRestrictFlowTest is passed through. A failure
                        // is logged and null is returned.
                        _objCodedList = objHydrantTestBL.LoadHydrantActivityType(AppGlobal.objCurLogOn.iJurisID, AppGlobal.IsRestrictFlowTest);
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally
                    {
                        objHydrantTestBL = null;
                    }
                }
                else if (CodeID == "ACTIVITYLOGCATEGORY")
                {
                    //Fill data in category....
                    _objCodedList = null;
                    CodedBL objCodedBL = new CodedBL();
                    try
                    {
                        // The result of GetActivityLogCategoryDesc for the logged-on user's
                        // jurisdiction replaces the list; on failure the list stays null.
                        _objCodedList = objCodedBL.GetActivityLogCategoryDesc(AppGlobal.objCurLogOn.iJurisID);
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally { objCodedBL = null; }
                }
                else if (CodeID == "FLEET")
                {
                    //Fill data in fleet.....
                    _objCodedList = null;
                    CodedBL objCodedBL = new CodedBL();
                    try
                    {
                        // Same pattern for fleet entries: the logged-on jurisdiction is used, and
                        // failure leaves null.
                        _objCodedList = objCodedBL.GetActivityLogFleet(AppGlobal.objCurLogOn.iJurisID);
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally
                    {
                        objCodedBL = null;
                    }
                }
                else if (CodeID == "ACTIVITYTYPE")
                {
                    //Fill data in activity type.....
                    _objCodedList = null;
                    CodedBL objCodedBL = new CodedBL();
                    try
                    {
                        // Activity types depend on the category chosen before; when
                        // AppGlobal.CategoryID is null or empty, null is returned without a
                        // lookup.
                        if (!String.IsNullOrEmpty(AppGlobal.CategoryID))
                        {
                            _objCodedList = objCodedBL.GetActivityLogActivityTypeDesc(AppGlobal.CategoryID);
                        }
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally { objCodedBL = null; }
                }
                else if (CodeID == "CONTACTEMAIL")
                {
                    //Fill data in email id's.....
                    _objCodedList = null;
                    CodedBL objCodedBL = new CodedBL();
                    try
                    {
                        // Contacts are only looked up when a registration is selected and its
                        // StreetID is above zero. Otherwise null is returned.
                        if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID > 0)
                        {
                            _objCodedList = objCodedBL.GetEmailAddrContacts(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo);
                        }
                        else
                        {
                            _objCodedList = null;
                        }

                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally { objCodedBL = null; }

                }
                else if (CodeID == "ORDERBY")
                {
                    _objCodedList = null;
                    List<string> codeList = null;

                    // After the null above, a new list is built, so this branch always returns a
                    // list, even if a row fails.
                    _objCodedList = new CodedList();
                    try
                    {
                        // Ten fixed sort-field names; only Description is set, so the selected
                        // text is the only key a caller gets.
                        codeList = new List<string>() { "System ID#", "State ID#", "License#", "Occupancy Name", "Address","Inspection Due Date", "Zone", "Local Use Code", "LHU Code", "Last Inspected" };
                        for (int i = 0; i < codeList.Count; i++)
                        {
                            objCoded = new Coded();
                            objCoded.Description = codeList[i];
                            _objCodedList.Add(objCoded);
                        }
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                    }
                    finally
                    {
                        objCoded = null;
                    }
                }
                else if (CodeID == "SELCTEDCHECKLIST")
                {
                    try
                    {
                        CodedBL objCodedBL = new CodedBL();

                        // The checklist list comes from the selected registration's jurisdiction;
                        // if the registration is missing, the exception is logged and the empty
                        // starting list is returned.
                        _objCodedList = objCodedBL.GetInspectionCheckList(AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                }
                else if (CodeID == "NOTICEMAILTO")
                {
                    try
                    {

                        CodedBL objCodedBL = new CodedBL();
                        _objCodedList = new CodedList();
                        objCoded = new Coded();
                        // A single entry for the selected registration's business. A NameID equal
                        // to Int64.MinValue is treated as unset and gives an empty CodeValue. If
                        // no registration is selected, the exception is logged and an empty list
                        // is returned.
                        objCoded.Description = AppGlobal.SelectedRegistrationData.BusinessName;
                        objCoded.CodeValue = AppGlobal.SelectedRegistrationData.NameID != Int64.MinValue ? Convert.ToString(AppGlobal.SelectedRegistrationData.NameID) : "";
                        _objCodedList.Add(objCoded);

                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                    finally
                    {
                        objCoded = null;
                    }
                }
                else if (CodeID == "CONTACTGROUP")
                {
                    try
                    {
                        CodedBL objCodedBL = new CodedBL();
                        // The selected registration's jurisdiction is used when it is set (not
                        // Int32.MinValue). Otherwise the logged-on user's jurisdiction is used.
                        if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.JurisID != Int32.MinValue)
                        {
                            _objCodedList = objCodedBL.GetContactGroupList(AppGlobal.SelectedRegistrationData.JurisID);
                        }
                        else
                        {
                            _objCodedList = objCodedBL.GetContactGroupList(AppGlobal.objCurLogOn.iJurisID);
                        }
                    }
                    catch (Exception e)
                    {
                        ZENDATROLog.Error(e);
                    }
                }
                else if (CodeID == "NAMETYPE")
                {
                    // Three fixed name types, each with CodeValue equal to its CodeID as text (0,
                    // 2, 7), so either field can be used to match a selection.
                    _objCodedList = new CodedList();
                    Coded codePerson = new Coded();
                    codePerson.CodeID = 0;
                    codePerson.CodeValue = "0";
                    codePerson.Description = "Person";

                    Coded codeBusiness = new Coded();
                    codeBusiness.CodeID = 2;
                    codeBusiness.CodeValue = "2";
                    codeBusiness.Description = "Business";

                    Coded codeOther = new Coded();
                    codeOther.CodeID = 7;
                    codeOther.CodeValue = "7";
                    codeOther.Description = "Other";

                    _objCodedList.Add(codePerson);
                    _objCodedList.Add(codeBusiness);
                    _objCodedList.Add(codeOther);
                }
                else
                {
                    CodedBL objCodedBL = new CodedBL();
                    // Any CodeID not handled above falls through to the generic coded-value lookup
                    // for the jurisdiction. The four trailing arguments are passed as empty
                    // strings.
                    _objCodedList = objCodedBL.SelectCodedValue(JurisID, CodeID, "", "", "", "");
                }
            }
            catch (Exception ex)
            {

            }
            // The outer catch swallows any failure without logging, so callers get whatever
            // _objCodedList held at that moment: an empty list, a partly filled list, or null from
            // the branches that clear it.
            return _objCodedList;

        }

        /// <summary>
        /// To Get QA Lookup List
        /// </summary>
        /// <param name="QnID"></param>
        /// <returns></returns>
        public CodedList GetQALookupList(long QnID)
        {
            _objCodedList = new CodedList();
            try
            {
                CodedBL objCodedBL = new CodedBL();
                // The prompt list for the question ID replaces the starting list; if the call
                // throws, the error is logged and the empty list is returned.
                _objCodedList = objCodedBL.GetPromptLookupList(QnID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }

            return _objCodedList;
        }

        /// <summary>
        /// Overload that only handles "VIOLATION_CODE", loading the codes of one violation book.
        /// Any other CodeID returns an empty list. Entries map the same way as in the two-argument
        /// GetCodeList.
        /// </summary>
        public CodedList GetCodeList(string CodeID, int JurisID, long ViolBookID)
        {
            _objCodedList = new CodedList();
            Coded objCoded = null;
            try
            {
                if (CodeID == "VIOLATION_CODE")
                {
                    //To Load Violation Code
                    InsViolCodeBL objInsViolCodeBL = new InsViolCodeBL();
                    InsViolCodeList objInsViolCode = null;
                    try
                    {
                        // The ViolBookID filter is the only difference from the two-argument
                        // version; a missing field falls back the same way (Descr, then
                        // CodeDescription, then "").
                        objInsViolCode = objInsViolCodeBL.GetViolCodeList(ViolBookID);
                        if (objInsViolCode.Count > 0)
                        {
                            for (int j = 0; j < objInsViolCode.Count; j++)
                            {
                                try
                                {
                                    objCoded = new Coded();
                                    if (objInsViolCode[j].ViolCode != null)
                                    {
                                        objCoded.CodeValue = objInsViolCode[j].ViolCode.ToString();
                                    }
                                    else { objCoded.CodeValue = ""; }

                                    if (objInsViolCode[j].Descr != null)
                                    {
                                        objCoded.Description = objInsViolCode[j].Descr;

                                    }
                                    else if (objInsViolCode[j].CodeDescription != null)
                                    {
                                        objCoded.Description = objInsViolCode[j].CodeDescription;
                                    }
                                    else
                                    { objCoded.Description = ""; }

                                    if (objInsViolCode[j].ViolCodeID > 0)
                                    {
                                        objCoded.Custom1 = objInsViolCode[j].ViolCodeID.ToString();
                                    }
                                    else { objCoded.Custom1 = "0"; }

                                    _objCodedList.Add(objCoded);
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    finally
                    {
                        objInsViolCodeBL = null;
                        objInsViolCode = null;
                    }
                }

            }
            catch (System.Exception ex)
            {

            }
            // Failures inside the branch are swallowed, so the caller gets the rows copied before
            // the failure, or an empty list.
            return _objCodedList;

        }


	}
}
