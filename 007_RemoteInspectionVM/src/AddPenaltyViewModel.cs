/*
 * Backs a screen that adds, edits or deletes one penalty invoice, for an inspection or a violation
 * as chosen by flags in AppGlobal. LoadCrInvoice starts InvoiceFn, which either reads a stored
 * invoice and its item code into the bound properties through LoadData, or fills defaults from the
 * parameter store. The view learns of new data through evtPenaltyDataReceived. doSave validates
 * the form, then InitialEditAddInvoice either inserts a header and one detail row or updates the
 * stored invoice, and navigates back. Messages reach the view through NavagationErrorMsg and
 * evtPageNavagationAlert, and static fields carry the inspection-type selection back to
 * ViolationDtlsViewModel.
 */
using System;
using System.Linq;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
	public class AddPenaltyViewModel : BaseViewModel
	{
		/// <summary>
		/// InvoiceFn sets this from SelectFromDevice and InvoiceThread reads its IsDeviceDB and
		/// InvoiceID. InsertCrInvoice and UpdateInvoice replace it and set it to null in their
		/// finally blocks.
		/// </summary>
		public ZENDATRO.Phoenix.Object.Inspection.CRInvoice objCRInvoice;
		public RemoteInspection.BL.CRInvoiceBL objCRInvoiceBL;
		public ZENDATRO.Phoenix.Object.Inspection.CRInvoiceDtl objCRInvoiceDtl;
		public RemoteInspection.BL.CRInvoiceDtlBL objCRInvoiceDtlBL;
		public RemoteInspection.BL.InsParameterBL objInsParameterBL;
		private readonly IMvxNavigationService _navigationService;
		private string _penaltySequence;
		private string _penaltySequenceCode;
		private string _ItemcodeID;
		private string _ViewItemcode;
		private string _basePenalty;
		private string _penaltyType;
		private string _penaltyTypeCode;
		private bool _isDedicated;
		private string _note;
		private string _dailypnltyStopDate;
		private string _dateBilled;
		private string _paymentDueDate;
		private string _invoiceNo;
		private string _invoiceAmt;
		private string _invoiceStatus;
		private string _Inspector;
		/// <summary>
		/// Holds 1 when the loaded invoice has IsDeviceDB 1 and 0 otherwise; UpdateInvoice chooses
		/// the device update or the system update from it.
		/// </summary>
		private int _IsDevicePenalty;
		private string _InstanceDBName;
		private string _PenaltyHeaderTxt;
		/// <summary>
		/// Both are created in LoadCrInvoice; item holds the text returned by the item-code lookup
		/// in InvoiceFn.
		/// </summary>
		private CodedVM objCodeVM;
		private string item;

		public event BelriniaNotification evtPageNavagationAlert;
		public event BelriniaNotification evtPenaltyDataReceived;

		/// <summary>
		/// Holds the last text passed to PageNavagationAlert; the event takes no arguments, so a
		/// handler reads the message from here.
		/// </summary>
		public string NavagationErrorMsg = "";

		/// <summary>
		/// Shared by all instances; navigation back to the violation screen copies them into
		/// ViolationDtlsViewModel's static fields.
		/// </summary>
		public static bool IsInspectionTypeDisabled = false;
		public static string IsInspectionTypeSelected = "";
		public static string IsInspectionTypeSelectedCode = "";

		/// <summary>
		/// Each constructor takes the next number, so the finalizer can compare its own number with
		/// the latest one.
		/// </summary>
		private static int _instanceCount;
		private readonly int _instanceNo;

		private DateTime _dailypnltyStopOnDate = DateTime.Now;
		private string _FireDeptName = AppGlobal.FireDeptName;
		/// <summary>
		/// long.MinValue means InvoiceFn has not yet read the invoice type; doSave refuses to save
		/// while the value is negative.
		/// </summary>
		public long InvoiceType = long.MinValue;

		public AddPenaltyViewModel()
		{
			// Resolves from the MvvmCross container, so the container must be set up before this
			// view model is constructed.
			_navigationService = Mvx.Resolve<IMvxNavigationService>();
			// Interlocked keeps the numbers unique even if instances are created on several
			// threads.
			_instanceNo = System.Threading.Interlocked.Increment(ref _instanceCount);
			Inspector = AppGlobal.PFName;
			InstanceDBName = AppGlobal.InstanceDBName;
		}
		/// <summary>
		/// The finalizer resets the static selection, which other instances share. It does so only
		/// when no newer instance has been created, so it leaves state that a newer instance has set.
		/// </summary>
		~AddPenaltyViewModel()
		{
			if (_instanceNo == System.Threading.Volatile.Read(ref _instanceCount))
			{
				IsInspectionTypeDisabled = false;
				IsInspectionTypeSelected = "";
			}
		}

		/// <summary>
		/// Drops the subscribers of both events and the invoice business objects, and clears the
		/// stored message.
		/// </summary>
		public void RemoveWSEvents()
		{
			try
			{
				evtPageNavagationAlert = null; 
				objCRInvoice = null;
				objCRInvoiceBL = null;
				objCRInvoiceDtl = null;
				objCRInvoiceDtlBL = null; 
				evtPenaltyDataReceived = null;
				NavagationErrorMsg = "";


			}
			catch (Exception ex)
			{ 
				PageNavagationAlert(ex.Message);
			}
		}

		#region Properties
		public string PenaltySequence
		{
			get { return _penaltySequence; }
			set
			{
				_penaltySequence = value;
				RaisePropertyChanged(() => PenaltySequence);
			}
		}

		/// <summary>
		/// This setter and the other setters without RaisePropertyChanged give a binding no change
		/// notice; NotifyUIToRefresh is the only signal.
		/// </summary>
		public string PenaltySequenceCode
		{
			get { return _penaltySequenceCode; }
			set
			{
				_penaltySequenceCode = value;
			}
		}

		public string ItemcodeID
		{
			get { return _ItemcodeID; }
			set
			{
				_ItemcodeID = value;
			}
		}

		public string ViewItemcode
		{
			get { return _ViewItemcode; }
			set
			{
				_ViewItemcode = value;
			}
		}

		/// <summary>
		/// Null or text longer than 9 characters is dropped and the old value kept. PropertyChanged
		/// is still raised, so a bound view re-reads the kept value; for example, "1234567890"
		/// leaves a stored "500" in place.
		/// </summary>
		public string BasePenalty
		{
			get { return _basePenalty; }
			set
			{
				if (value != null && value.Length <= 9)
				{
					_basePenalty = value;
				}

				RaisePropertyChanged(() => BasePenalty);
			}
		}

		public string PenaltyType
		{
			get { return _penaltyType; }
			set
			{
				_penaltyType = value;
				RaisePropertyChanged(() => PenaltyType);
			}
		}

		public string PenaltyTypeCode
		{
			get { return _penaltyTypeCode; }
			set
			{
				_penaltyTypeCode = value;
			}
		}

		public bool IsDedicated
		{
			get { return _isDedicated; }
			set
			{
				_isDedicated = value;
			}
		}

		/// <summary>
		/// Null or text over 4000 characters is ignored in the same way, so a null Notes from
		/// LoadData keeps the previous note.
		/// </summary>
		public string Note
		{
			get { return _note; }
			set
			{
				if (value != null && value.Length <= 4000)
				{
					_note = value;
				}

				RaisePropertyChanged(() => Note);
			}
		}

		/// <summary>
		/// Held as short-date text. LoadData fills it with ToShortDateString, and the save paths
		/// parse it with Convert.ToDateTime under the current culture.
		/// </summary>
		public string DailyPnltyStopDate
		{
			get { return _dailypnltyStopDate; }
			set
			{
				_dailypnltyStopDate = value;
				RaisePropertyChanged(() => DailyPnltyStopDate);
			}
		}

		public DateTime DailyPnltyStopOnDate
		{
			get { return _dailypnltyStopOnDate; }
			set
			{
				_dailypnltyStopOnDate = value;
				RaisePropertyChanged(() => DailyPnltyStopOnDate);
			}
		}



		public string DateBilled
		{
			get { return _dateBilled; }
			set
			{
				_dateBilled = value;
				RaisePropertyChanged(() => DateBilled);
			}
		}

		public string PaymentDueDate
		{
			get { return _paymentDueDate; }
			set
			{
				_paymentDueDate = value;
				RaisePropertyChanged(() => PaymentDueDate);
			}
		}

		public string InvoiceNo
		{
			get { return _invoiceNo; }
			set
			{
				_invoiceNo = value;
				RaisePropertyChanged(() => InvoiceNo);
			}
		}

		public string InvoiceAmt
		{
			get { return _invoiceAmt; }
			set
			{
				_invoiceAmt = value;
				RaisePropertyChanged(() => InvoiceAmt);
			}
		}

		public string InvoiceStatus
		{
			get { return _invoiceStatus; }
			set
			{
				_invoiceStatus = value;
				RaisePropertyChanged(() => InvoiceStatus);
			}
		}

		public string Inspector
		{
			get { return _Inspector; }
			set
			{
				_Inspector = value;
				RaisePropertyChanged(() => Inspector);
			}
		}

		public string FireDeptName
		{
			get
			{
				return _FireDeptName;
			}
			set
			{
				_FireDeptName = value;
				RaisePropertyChanged(() => FireDeptName);
			}
		}

		public int IsDevicePenalty
		{
			get { return _IsDevicePenalty; }
			set
			{
				_IsDevicePenalty = value;
			}
		}

		public string InstanceDBName
		{
			get
			{
				return _InstanceDBName;
			}
			set
			{
				_InstanceDBName = value;
				RaisePropertyChanged(() => InstanceDBName);
			}
		}

		public string PenaltyHeaderTxt
		{
			get
			{
				return _PenaltyHeaderTxt;
			}
			set
			{
				_PenaltyHeaderTxt = value;
				RaisePropertyChanged(() => PenaltyHeaderTxt);
			}
		}
		#endregion

		#region Commands
		/// <summary>
		/// Each get builds a new MvxCommand; the command holds no state of its own.
		/// </summary>
		public IMvxCommand cmdSaveClicked
		{
			get
			{
				return new MvxCommand(doSave);
			}
		}

		public IMvxCommand cmdLoadCrInvoice
		{
			get
			{
				return new MvxCommand(LoadCrInvoice);
			}
		}

		/// <summary>
		/// Checks that InvoiceFn loaded an invoice type, then validates the form before saving. A
		/// base penalty is always required.
		/// </summary>
		private async void doSave()
		{
			try
			{
				if (InvoiceType < 0)
				{
					PageNavagationAlert("Invoice Type not set in System Parameter 3114.");
					return;
				}
				bool lbolValidation = false;
				// Penalty type "02" also needs a stop date. "1/1/0001" is the short-date text of
				// DateTime.MinValue under an M/d/yyyy culture, which LoadData yields for a
				// PenaltyStopDttm of DateTime.MinValue.
				if (PenaltyTypeCode != "02")
				{
					// The amount is not checked as a number here; non-numeric text makes
					// Convert.ToDecimal throw later, inside the insert or update.
					lbolValidation = (!string.IsNullOrEmpty(BasePenalty)) && (!string.IsNullOrWhiteSpace(BasePenalty));
				}
				else
				{
					lbolValidation = (!string.IsNullOrEmpty(BasePenalty)) && (!string.IsNullOrWhiteSpace(BasePenalty)) &&
									 (!string.IsNullOrEmpty(DailyPnltyStopDate)) && DailyPnltyStopDate != "1/1/0001";
				}
				if (lbolValidation)
				{
					// InitialEditAddInvoice catches its own exceptions, so save errors reach the
					// user through its handler.
					BeginAsync(() => InitialEditAddInvoice());
				}
				else
				{
					PageNavagationAlert("Required entry missing!");
				}
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  Invoice  Table and InvoiceDtl Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}
		}

		/// <summary>
		/// An initial penalty in mode 1 and an additional penalty in mode 3 insert; any other mode
		/// updates. The insert writes the header first and adds the detail row only after the
		/// header returns a real ID.
		/// </summary>
		private async void InitialEditAddInvoice()
		{
			try
			{
				if (AppGlobal.IsInitialPenalty)
				{
					if (AppGlobal.InitlPenaltyMode == 1)
					{
						ZENDATROLog.Debug("Inserting into  Invoice  Table and InvoiceDtl Table Started");
						var lngInvoiceId = InsertCrInvoice();
						// InsertCrInvoice returns long.MinValue after it has already raised an
						// alert. Returning here writes no detail row and keeps the screen open.
						if (lngInvoiceId == long.MinValue)
						{
							return;
						}
						InsertCrInvoiceDtl(lngInvoiceId);
						ZENDATROLog.Debug("Inserting into Invoice Table and InvoiceDtl Table Completed ");
					}
					else
					{
						UpdateInvoice();
					}
				}
				else
				{
					if (AppGlobal.AddtnlPenaltyMode == 3)
					{
						ZENDATROLog.Debug("Inserting into  Invoice  Table and InvoiceDtl Table Started");
						var lngInvoiceId = InsertCrInvoice();
						if (lngInvoiceId == long.MinValue)
						{
							return;
						}
						InsertCrInvoiceDtl(lngInvoiceId);
						ZENDATROLog.Debug("Inserting into Invoice Table and InvoiceDtl Table Completed ");
					}
					else
					{
						UpdateInvoice();
					}
				}

				// The screen navigates back even if the detail insert or update failed, because
				// those methods catch their own errors.
				InvokeOnMainThread(() =>
				{
					// Inspection penalties return to the inspection screen. Violation penalties
					// first set IsFromPenalty and pass the static type selection to
					// ViolationDtlsViewModel.
					if (AppGlobal.IsInspectionPenalty)
					{
						_navigationService.Navigate<PerformInspectionsViewModel>();
					}
					else
					{
						AppGlobal.IsFromPenalty = 1;
						ViolationDtlsViewModel.IsInspectionTypeDisabledFromPenalty = true;
						ViolationDtlsViewModel.InspectionTypeSelectedFromPenalty = IsInspectionTypeSelected;
						ViolationDtlsViewModel.IsInspectionTypeSelectedCodeFromPenalty = IsInspectionTypeSelectedCode;
						_navigationService.Navigate<ViolationDtlsViewModel>();
					}
                }, true);
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  Invoice  Table and InvoiceDtl Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert("Add Penalty " + ex.Message);
			}

		}

		/// <summary>
		/// Creates the business objects that InvoiceFn uses, so this must run before it. Save and
		/// delete also depend on InvoiceType, which InvoiceFn loads. SetHeaderTxt runs at once and
		/// does not wait for the load.
		/// </summary>
		public async void LoadCrInvoice()
		{
			objCRInvoiceBL = new CRInvoiceBL();
			objCRInvoice = new CRInvoice();
			objCodeVM = new CodedVM();
			item = string.Empty;
			try
			{
				BeginAsync(() =>  InvoiceFn() );
				SetHeaderTxt(); 
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Showing Penalty Values Into Penalty Screen Fails");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}
		}

		/// <summary>
		/// Loads InvoiceType first. In the edit modes (2 for initial, 4 for additional) it reads
		/// the stored invoice and its item code by the invoice ID held in AppGlobal. In any other
		/// mode it sets the sequence label and code and loads the defaults.
		/// </summary>
		private async void InvoiceFn()
		{
			try
			{
				InvoiceType = objCRInvoiceBL.GetInvoiceType(AppGlobal.objCurLogOn.iJurisID);
				if (AppGlobal.IsInitialPenalty)
				{
					if (AppGlobal.InitlPenaltyMode == 2)
					{
						if (AppGlobal.IsInspectionPenalty)
						{
							// The inspection branch passes RegID twice; the violation branch
							// instead passes AppGlobal.SelectedViolation with the Violations
							// reference type.
							objCRInvoice = objCRInvoiceBL.SelectFromDevice(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.RegID,
							   (short)CRInvoice.RefTypes.Inspection, AppGlobal.CurrentInspctnIniInvoiceID);


						}
						else
						{
							objCRInvoice = objCRInvoiceBL.SelectFromDevice(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedViolation,
							   (short)CRInvoice.RefTypes.Violations, AppGlobal.CurrentInspctnIniInvoiceID);


						}
						ItemcodeID = Convert.ToString(objCRInvoiceBL.SelectInvoiceDtlforItemCodeFromDevice(AppGlobal.CurrentInspctnIniInvoiceID));
						LoadData(objCRInvoice);
					}
					else
					{
						PenaltySequence = "Initial";
						PenaltySequenceCode = "1";
						GetDefaultParamValue();
					}
				}
				else
				{
					if (AppGlobal.AddtnlPenaltyMode == 4)
					{
						if (AppGlobal.IsInspectionPenalty)
						{
							objCRInvoice = objCRInvoiceBL.SelectFromDevice(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.RegID,
							   (short)CRInvoice.RefTypes.Inspection, AppGlobal.CurrentInspctnAddiInvoiceID);
						}
						else
						{
							objCRInvoice = objCRInvoiceBL.SelectFromDevice(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedViolation,
							   (short)CRInvoice.RefTypes.Violations, AppGlobal.CurrentInspctnAddiInvoiceID);
						}
						ItemcodeID = Convert.ToString(objCRInvoiceBL.SelectInvoiceDtlforItemCodeFromDevice(AppGlobal.CurrentInspctnAddiInvoiceID));
						LoadData(objCRInvoice);
					}
					else
					{
						PenaltySequence = "Addtional";
						PenaltySequenceCode = "2";
						GetDefaultParamValue();
					}
				}

				// The item-code lookup runs only for an invoice with a positive InvoiceID.
				if (objCRInvoice.InvoiceID > 0)
				{
					if (!string.IsNullOrEmpty(ItemcodeID))
					{
						// A stored item code is looked up for its display text. Without one, the
						// jurisdiction default is split at commas into display text and then ID;
						// for example, "Fine,42" gives ViewItemcode "Fine" and ItemcodeID "42".
						item = objCodeVM.GetInvoiceItemcodeListDefaults(AppGlobal.objCurLogOn.iJurisID, Convert.ToInt64(ItemcodeID));
						if (!string.IsNullOrEmpty(item))
							ViewItemcode = item;
					}
					else
					{
						item = objCodeVM.GetInvoiceItemcodeListDefault(AppGlobal.objCurLogOn.iJurisID);
						if (!string.IsNullOrEmpty(item))
						{
							ViewItemcode = item.Split(',')[0];
							ItemcodeID = item.Split(',')[1];
						}
					}
				}

				// Reached on both branches, so the view is told to re-read even the properties
				// whose setters raise nothing.
				NotifyUIToRefresh();
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  Invoice  Table and InvoiceDtl Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert("Inserting into  Invoice  Table and InvoiceDtl Table Failed " + ex.Message);
			}
		}

		public void SetHeaderTxt()
		{
			if (AppGlobal.IsInspectionPenalty)
			{
				PenaltyHeaderTxt = "Inspection ";
			}
			else
			{
				PenaltyHeaderTxt = " Violation  - " + AppGlobal.PenaltyForViolation;
			}
		}

		/// <summary>
		/// Copies a stored invoice into the form. PenaltySeq "1" shows as Initial and any other
		/// value as Addtional. The shown type comes from Custom1 and the code from PenaltyType. A
		/// null invoice leaves the form unchanged, but the view is still notified.
		/// </summary>
		public void LoadData(CRInvoice objCRInvoice)
		{
			try
			{
				if (objCRInvoice != null)
				{
					PenaltySequenceCode = objCRInvoice.PenaltySeq;
					if (PenaltySequenceCode == "1")
					{
						PenaltySequence = "Initial";
					}
					else
					{
						PenaltySequence = "Addtional";
					}
					// Uses TotalAmt, not BasePenaltyAmt. The setter drops the value if its text
					// exceeds 9 characters.
					BasePenalty = Convert.ToString(objCRInvoice.TotalAmt);
					PenaltyTypeCode = objCRInvoice.PenaltyType;
					PenaltyType = objCRInvoice.Custom1;
					Note = objCRInvoice.Notes;
					IsDedicated = objCRInvoice.IsDedicated > 0;
					DailyPnltyStopDate = objCRInvoice.PenaltyStopDttm.ToShortDateString();

					if (objCRInvoice.IsDeviceDB == (short)1)
					{
						IsDevicePenalty = (short)1;
					}
					else
					{
						IsDevicePenalty = (short)0;
					}

				}
				NotifyUIToRefresh();
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Showing Penalty Values Into Penalty Screen Fails");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}
		}

		/// <summary>
		/// Raises evtPenaltyDataReceived on the main thread; any exception thrown while dispatching
		/// is ignored.
		/// </summary>
		private void NotifyUIToRefresh()
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtPenaltyDataReceived != null)
						evtPenaltyDataReceived();
				}, true);
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Builds a header from the selected registration and the form, inserts it and returns the
		/// new ID. If anything throws, it alerts and returns long.MinValue. The invoice, due and
		/// notice dates are all set to now, and the finally block leaves both invoice fields null.
		/// </summary>
		private long InsertCrInvoice()
		{
			long retVal = long.MinValue;
			objCRInvoice = new CRInvoice();
			objCRInvoiceBL = new CRInvoiceBL();
			try
			{
				objCRInvoice.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
				objCRInvoice.InvoiceClass = "01"; // invoice class from device will be always fundamental 
				// Reads the type with the registration's jurisdiction, whereas InvoiceFn uses the
				// logged-on jurisdiction.
				objCRInvoice.InvoiceTypeID = objCRInvoiceBL.GetInvoiceType(AppGlobal.SelectedRegistrationData.JurisID);
				objCRInvoice.InvoiceNoPrefix = "I";
				objCRInvoice.InvoiceType = "Penalty";
				objCRInvoice.AccountID = AppGlobal.SelectedRegistrationData.RegID;
				if (AppGlobal.IsInspectionPenalty)
				{
					objCRInvoice.RefType = (short)CRInvoice.RefTypes.Inspection;
					objCRInvoice.RefID = AppGlobal.SelectedRegistrationData.RegID;
				}
				else
				{
					objCRInvoice.RefType = (short)CRInvoice.RefTypes.Violations;
					objCRInvoice.RefID = AppGlobal.SelectedViolation;
				}
				objCRInvoice.AccountName = AppGlobal.SelectedRegistrationData.BusinessName;
				objCRInvoice.TemplateID = 1;
				objCRInvoice.Notes = Note;
				objCRInvoice.InvoiceDttm = DateTime.Now;
				objCRInvoice.OriginalDueDttm = DateTime.Now;
				objCRInvoice.DueDttm = DateTime.Now;
				objCRInvoice.NoticeDttm = DateTime.Now;
				// Non-numeric text such as "12a" throws FormatException here; the catch turns it
				// into an alert and a long.MinValue return.
				objCRInvoice.BasePenaltyAmt = Convert.ToDecimal(BasePenalty);
				objCRInvoice.TotalAmt = Convert.ToDecimal(BasePenalty);
				// PaidAmt starts at zero, since nothing has been paid yet.
				objCRInvoice.PaidAmt = 0;
				if (IsDedicated)
				{
					objCRInvoice.IsDedicated = (short)1;
				}
				else
				{
					objCRInvoice.IsDedicated = (short)0;
				}
				objCRInvoice.CreatedPFID = AppGlobal.SelectedRegistrationData.CreatedPFID;
				objCRInvoice.CreatedDttm = DateTime.Now;
				objCRInvoice.ModifiedPFID = AppGlobal.SelectedRegistrationData.CreatedPFID;
				objCRInvoice.ModifiedDttm = DateTime.Now;
				objCRInvoice.IsDeviceDB = (short)1;
				retVal = objCRInvoiceBL.InsertFromDevice(objCRInvoice);
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  Invoice  Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}
			finally
			{
				objCRInvoice = null;
				objCRInvoiceBL = null;
			}
			return retVal;
		}

		/// <summary>
		/// Updates the invoice whose ID AppGlobal holds for the initial or additional penalty. A
		/// device-stored invoice (1) is sent as a rebuilt header with sequence, type, stop date and
		/// item code. A system-stored one (0) sends only ID, notes, stop date, base penalty text
		/// and item code. Any other value does nothing.
		/// </summary>
		private void UpdateInvoice()
		{
			objCRInvoice = new CRInvoice();
			objCRInvoiceBL = new CRInvoiceBL();
			try
			{
				if (IsDevicePenalty == 1)
				{
					if (AppGlobal.IsInitialPenalty)
					{
						objCRInvoice.InvoiceID = AppGlobal.CurrentInspctnIniInvoiceID;
					}
					else
					{
						objCRInvoice.InvoiceID = AppGlobal.CurrentInspctnAddiInvoiceID;
					}
					objCRInvoice.Notes = Note;
					objCRInvoice.BasePenaltyAmt = Convert.ToDecimal(BasePenalty);
					objCRInvoice.TotalAmt = Convert.ToDecimal(BasePenalty);

					if (IsDedicated == true)
					{
						objCRInvoice.IsDedicated = (short)1;
					}
					else
					{
						objCRInvoice.IsDedicated = (short)0;
					}
					objCRInvoice.PenaltySeq = PenaltySequenceCode;
					objCRInvoice.PenaltyType = PenaltyTypeCode;
					objCRInvoice.PenaltyStopDttm = Convert.ToDateTime(DailyPnltyStopDate);
					objCRInvoice.IsDeviceDB = (short)1;
					// An empty ItemcodeID is sent as long.MinValue.
					objCRInvoiceBL.UpdateDevicePenalty(objCRInvoice, (!string.IsNullOrEmpty(ItemcodeID)) ? Convert.ToInt64(ItemcodeID) : long.MinValue);
				}
				else if (IsDevicePenalty == 0)
				{
					objCRInvoice.Notes = Note;
					DateTime date = DateTime.MinValue;
					// Convert.ToDateTime returns DateTime.MinValue for a null string but throws on
					// empty text; the catch turns that into an alert.
					date = Convert.ToDateTime(DailyPnltyStopDate);
					objCRInvoice.BasePenaltyAmt = Convert.ToDecimal(BasePenalty);
					if (AppGlobal.IsInitialPenalty)
					{
						// Convert.ToInt64 gives 0 for a null ItemcodeID and throws on empty text.
						objCRInvoiceBL.UpdateSystemPenalty(AppGlobal.CurrentInspctnIniInvoiceID, objCRInvoice.Notes, date, BasePenalty, Convert.ToInt64(ItemcodeID));
					}
					else
					{
						objCRInvoiceBL.UpdateSystemPenalty(AppGlobal.CurrentInspctnAddiInvoiceID, objCRInvoice.Notes, date, BasePenalty, Convert.ToInt64(ItemcodeID));
					}
				}
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  Invoice  Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}
			finally
			{
				objCRInvoice = null;
				objCRInvoiceBL = null;
			}
		}

		/// <summary>
		/// Adds one detail line with quantity 1, whose rate and amount both equal BasePenalty. The
		/// InvoiceID field takes GetInvoiceNo of the new header ID, not the ID itself.
		/// </summary>
		private void InsertCrInvoiceDtl(long InvoiceId)
		{
			try
			{
				objCRInvoiceDtl = new CRInvoiceDtl();
				objCRInvoiceDtlBL = new CRInvoiceDtlBL();
				objCRInvoiceBL = new CRInvoiceBL();
				objCRInvoiceDtl.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
				objCRInvoiceDtl.InvoiceID = objCRInvoiceBL.GetInvoiceNo(InvoiceId);
				objCRInvoiceDtl.ItemQty = 1;
				objCRInvoiceDtl.ItemRate = Convert.ToDecimal(BasePenalty);
				objCRInvoiceDtl.ItemAmt = Convert.ToDecimal(BasePenalty);
				objCRInvoiceDtl.ItemNotes = "";
				objCRInvoiceDtl.IsPrint = (short)0;
				objCRInvoiceDtl.PenaltySeq = PenaltySequenceCode;
				// An empty penalty type falls back to "01", and an empty item code becomes
				// long.MinValue.
				objCRInvoiceDtl.PenaltyType = (!string.IsNullOrEmpty(PenaltyTypeCode)) ? PenaltyTypeCode : "01";
				objCRInvoiceDtl.PenaltyStopDttm = Convert.ToDateTime(DailyPnltyStopDate);
				objCRInvoiceDtl.ItemCodeID = (!string.IsNullOrEmpty(ItemcodeID)) ? Convert.ToInt64(ItemcodeID) : long.MinValue;
				objCRInvoiceDtl.CreatedPFID = AppGlobal.SelectedRegistrationData.CreatedPFID;
				objCRInvoiceDtl.CreatedDttm = DateTime.Now;
				objCRInvoiceDtl.ModifiedPFID = AppGlobal.SelectedRegistrationData.CreatedPFID;
				objCRInvoiceDtl.ModifiedDttm = DateTime.Now;
				objCRInvoiceDtl.IsDeviceDB = (short)1;
				objCRInvoiceDtlBL.InsertFromDevice(objCRInvoiceDtl);
			}
			catch (Exception ex)
			{
				ZENDATROLog.Debug("Inserting into  InvoiceDtls  Table Failed");
				ZENDATROLog.Error(ex);
				PageNavagationAlert(ex.Message);
			}

		}

		/// <summary>
		/// Stores the message before raising the event so the handler can read it. The event is
		/// raised on the main thread because callers include work started by BeginAsync.
		/// </summary>
		public void PageNavagationAlert(string ShowMsg)
		{
			NavagationErrorMsg = ShowMsg;
			ZENDATROLog.Debug(ShowMsg);
			InvokeOnMainThread(() =>
			{
				if (evtPageNavagationAlert != null)
					evtPageNavagationAlert();
			}, true);
		}

		public IMvxCommand cmdBack
		{
			get { return new MvxCommand(back); }
		}

		/// <summary>
		/// Sets IsFromPenalty for both targets; InitialEditAddInvoice sets it only on the violation
		/// path.
		/// </summary>
		private void back()
		{
			try
			{
				AppGlobal.IsFromPenalty = 1;
				if (AppGlobal.IsInspectionPenalty)
				{
					_navigationService.Navigate<PerformInspectionsViewModel>();
				}
				else
				{ 
					ViolationDtlsViewModel.IsInspectionTypeDisabledFromPenalty = true;
					ViolationDtlsViewModel.InspectionTypeSelectedFromPenalty = IsInspectionTypeSelected;
					ViolationDtlsViewModel.IsInspectionTypeSelectedCodeFromPenalty = IsInspectionTypeSelectedCode;
					_navigationService.Navigate<ViolationDtlsViewModel>();
				}
			}
			catch (Exception ex)
			{
				PageNavagationAlert(ex.Message);
			}
		}

		/// <summary>
		/// Fills the item code ID, its display text and the base penalty from the jurisdiction's
		/// defaults, in tuple order. An exception is ignored, and whatever was assigned before it
		/// stays.
		/// </summary>
		public void GetDefaultParamValue()
		{
			objInsParameterBL = new InsParameterBL();
			try
			{
				Tuple<string, string, string> objPenaltyDefaults = objInsParameterBL.GetDefaultPenaltyValue(AppGlobal.objCurLogOn.iJurisID);
				ItemcodeID = objPenaltyDefaults.Item1;
				ViewItemcode = objPenaltyDefaults.Item2;
				BasePenalty = objPenaltyDefaults.Item3;
			}
			catch (Exception)
			{

			}
		}

		public IMvxCommand cmdDeleteClicked
		{
			get { return new MvxCommand(DoDelete); }
		}

		/// <summary>
		/// Hands the delete to InvoiceThread through BeginAsync.
		/// </summary>
		private async void DoDelete()
		{
			try
			{
				if (InvoiceType < 0)
				{
					PageNavagationAlert("Invoice Type not set in System Parameter 3114.");
				}
				BeginAsync(() => InvoiceThread());
			}
			catch (Exception ex)
			{
				PageNavagationAlert(ex.Message);
			}
		}

		/// <summary>
		/// Deletes only in the edit modes (2 initial, 4 additional) and only when the loaded
		/// invoice is device-stored. In every case the screen then navigates back the same way as
		/// after a save.
		/// </summary>
		private async void InvoiceThread()
		{
			// This local hides the field of the same name, so the field is left untouched.
			CRInvoiceBL objCRInvoiceBL = null;
			if (AppGlobal.IsInitialPenalty)
			{
				if (AppGlobal.InitlPenaltyMode == 2)
				{
					objCRInvoiceBL = new CRInvoiceBL();
					if (objCRInvoice.IsDeviceDB == 1)
					{
						objCRInvoiceBL.DeleteDevicePenalty(objCRInvoice.InvoiceID);
					}
				}
			}
			else
			{
				if (AppGlobal.AddtnlPenaltyMode == 4)
				{
					objCRInvoiceBL = new CRInvoiceBL();
					if (objCRInvoice.IsDeviceDB == 1)
					{
						objCRInvoiceBL.DeleteDevicePenalty(objCRInvoice.InvoiceID);
					}
				}
			}

			InvokeOnMainThread(() =>
			{
				AppGlobal.IsFromPenalty = 1;
				if (AppGlobal.IsInspectionPenalty)
				{
					_navigationService.Navigate<PerformInspectionsViewModel>();
				}
				else
				{
					ViolationDtlsViewModel.IsInspectionTypeDisabledFromPenalty = true;
					ViolationDtlsViewModel.InspectionTypeSelectedFromPenalty = IsInspectionTypeSelected;
					ViolationDtlsViewModel.IsInspectionTypeSelectedCodeFromPenalty = IsInspectionTypeSelectedCode;
					_navigationService.Navigate<ViolationDtlsViewModel>();
				}
			}, true);
		}

		public IMvxCommand cmdNavagateToRegDtls
		{
			get { return new MvxCommand(DoNavagateToRegDtls); }
		}

		/// <summary>
		/// Only navigates; it sets none of the AppGlobal flags that the other exits set.
		/// </summary>
		private void DoNavagateToRegDtls()
		{
			try
			{
				_navigationService.Navigate<RegistrationViewModel>();
			}
			catch (Exception ex)
			{
				PageNavagationAlert(ex.Message);
			}
		}

		#endregion

	}
}
