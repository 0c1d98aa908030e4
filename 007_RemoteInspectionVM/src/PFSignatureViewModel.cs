/*
 * A view model for a signature screen that loads a personnel record's signature text from a remote
 * fire service, uploads a signature as an image-store record, downloads a stored image by ID, and
 * fills Division and Inspector from a local fire-department lookup during construction. Each
 * remote operation follows the same chain. A command runs a method through BeginAsync, and that
 * method subscribes to AppGlobal's session-active event and requests a session check. The session
 * handler detaches itself, subscribes to the service's completion event and calls the service, and
 * the completion handler detaches in turn and updates state. Outcomes reach listeners through
 * parameterless events raised on the main thread, with any message text left in ErrorMsg.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using MvvmCross.Navigation;
using System.Linq.Expressions;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
	public class PFSignatureViewModel : BaseViewModel
	{
		private readonly IMvxNavigationService _navigationService;
		private FireRemoteService objFRS_WSInt;
		public ZENDATROImageStore objKPIPFmageStore;
		private PersonnelBL objPersonnelBL;
		public Personnel objPersonnelData;
		private CodedBL objCodedBL;
		private byte[] getdata;
		private Personnel objPersonnel;
		public CodedList objCodedList;
		public event BelriniaNotification evtLoadPFDetailsStart;
		public event BelriniaNotification evtLoadPFDetailsFinish;
		public event BelriniaNotification evtPFDetailsErrorAlert;
		public event BelriniaNotification evtDownLoadStarted;
		public event BelriniaNotification evtDownLoadFinished;
		public event BelriniaNotification evtPFImageReceived;
		public event BelriniaNotification evtPFCodedList;
		/// <summary>
		/// Holds the text for the alert and loading events, which carry no arguments, so listeners
		/// read it when an event fires; LoadingPFDetailsFinish resets it to empty.
		/// </summary>
		public string ErrorMsg = "";
		public string CodeValue = string.Empty;

		public PFSignatureViewModel()
		{
			// Resolved from the MvvmCross container inside the constructor, so the container must
			// be set up before this view model is created.
			_navigationService = Mvx.Resolve<IMvxNavigationService>();
			objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
			// Runs synchronously in the constructor, so Division and Inspector already hold values
			// before any command executes.
			GetFireDeptName();
		}

		private string _SignatureBytes;
		/// <summary>
		/// Raises no property change; it is filled from Custom4 when details load and sent as
		/// ImageData when saving, and saving is refused while it is null or empty.
		/// </summary>
		public string SignatureBytes
		{
			get
			{
				return _SignatureBytes;
			}
			set
			{
				_SignatureBytes = value;
			}
		}

		private string _Inspector;
		public string Inspector
		{
			get
			{
				return _Inspector;
			}
			set
			{
				_Inspector = value;
				RaisePropertyChanged(() => Inspector);
			}
		}

		private string _Division;
		public string Division
		{
			get
			{
				return _Division;
			}
			set
			{
				_Division = value;
				RaisePropertyChanged(() => Division);
			}
		}

		/// <summary>
		/// Each read of the property builds a new MvxCommand instance.
		/// </summary>
		public IMvxCommand cmdLoadPFDetails
		{
			get
			{
				return new MvxCommand(DoLoadPFDetails);
			}
		}

		public IMvxCommand cmdGetCodedList
		{
			get
			{
				return new MvxCommand(GetCodedList);
			}
		}

		/// <summary>
		/// PFSignDelegate is async void, so exceptions thrown inside it do not reach this catch;
		/// the catch only covers BeginAsync itself and reports nothing.
		/// </summary>
		public async void DoLoadPFDetails()
		{
			try
			{
				await BeginAsync(() =>
				{
					PFSignDelegate();
				});
			}
			catch (Exception)
			{
			}
		}

		private async void PFSignDelegate()
		{
			// The handler is attached before IsClientSessionActive is called, so a response raised
			// synchronously during that call is still received.
			AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForDownloadDues;
			AppGlobal._appGlobal.IsClientSessionActive();

		}

		private void HandleClientSessionResponseForDownloadDues(bool IsActive, Exception objErr)
		{
			// Detaching first means one session response triggers exactly one details request,
			// even if the session event fires again later.
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForDownloadDues;

			try
			{
				objFRS_WSInt.frwsGetPFDetailsCompleted += HandleGetPFDetailsCompleted;
				// Sends the request without looking at IsActive or objErr; PFID must already be
				// set, and the reply arrives in HandleGetPFDetailsCompleted.
				objFRS_WSInt.GetPFDetails(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, PFID);
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		private void HandleGetPFDetailsCompleted(Tuple<bool, Exception, object> args)
		{
			if (objFRS_WSInt != null)
				objFRS_WSInt.frwsGetPFDetailsCompleted -= new frwsGetPFDetailsCompletedDelegate(HandleGetPFDetailsCompleted);
			try
			{
				// Item1 is the success flag, Item2 the error and Item3 the payload, and this same
				// shape is used by every completion handler in this class.
				if (args.Item1 == false || args.Item2 != null)
				{
					PFinfoErrorAlert(args.Item2.Message);
				}
				else
				{
					// When the cast yields null, SignatureBytes keeps its previous value, yet
					// DownloadFinished is still raised.
					objPersonnelData = (Personnel)args.Item3;

					if (objPersonnelData != null)
					{
						SignatureBytes = objPersonnelData.Custom4;
					}

					DownloadFinished();
				}
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		public async void GetCodedList()
		{
			try
			{
				await BeginAsync(() =>
				{
					FnCodedForPf();
				});
			}
			catch (Exception objException)
			{
				PFinfoErrorAlert(objException.Message);
			}
		}

		/// <summary>
		/// The result is stored only in objCodedList, and evtPFCodedList is not raised on this
		/// path.
		/// </summary>
		private async void FnCodedForPf()
		{
			CodedVM objVM = new CodedVM();
			PersonnelBL objPersonnelBL = new PersonnelBL();
			objCodedList = new CodedList();
			objCodedList = objPersonnelBL.GetPFCodeList();
		}

		private long _PFID;
		public long PFID
		{
			get { return _PFID; }
			set { _PFID = value; }
		}

		private short _RefType;
		public short RefType
		{
			get { return _RefType; }
			set { _RefType = value; }
		}

		private long _RefID;
		public long RefID
		{
			get { return _RefID; }
			set { _RefID = value; }
		}

		private string _PFImage;
		public string PFImage
		{
			get { return _PFImage; }
			set { _PFImage = value; RaisePropertyChanged(() => PFImage); }
		}

		/// <summary>
		/// Selects which stored image GetPFImageFrmServer downloads.
		/// </summary>
		private long _RegImgID;
		public long RegImgID
		{
			get { return _RegImgID; }
			set { _RegImgID = value; }
		}

		#region RemoveWSEvents

		public void RemoveWSEvents()
		{
			try
			{
				// Only the image-download path recreates the service, through InitializeWSEvents;
				// completion handlers check for null before detaching.
				objFRS_WSInt = null;
			}
			catch (Exception)
			{ }
		}
		#endregion


		public IMvxCommand cmdBack
		{
			get
			{
				return new MvxCommand(DoBack);
			}
		}

		public void DoBack()
		{
			try
			{
				_navigationService.Navigate<MenuViewModel>();
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		/// <summary>
		/// If the inner lookup throws, the error is reported and execution continues with the empty
		/// InsDue created above, so FireDeptName is read from that default object;
		/// AppGlobal.FireDeptName is overwritten either way.
		/// </summary>
		public void GetFireDeptName()
		{
			InsDue objInsDue = new InsDue();
			try
			{
				try
				{
					InsDueBL objInsDueBL = new InsDueBL();
					objInsDue = objInsDueBL.SelectFireDepartment(AppGlobal.objCurLogOn.iJurisID);
				}
				catch (Exception ex)
				{
					PFinfoErrorAlert(ex.Message);
				}
				AppGlobal.FireDeptName = objInsDue.FireDeptName;
				Division = AppGlobal.FireDeptName;
				Inspector = AppGlobal.PFName;
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		public IMvxCommand cmdSavePFDetails
		{
			get
			{
				return new MvxCommand(DoSavePFDetails);
			}
		}

		public async void DoSavePFDetails()
		{
			try
			{
				await BeginAsync(() =>
				{
					UpdatePFForSign();
				});
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		private async void UpdatePFForSign()
		{
			AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUpdatePF);
			AppGlobal._appGlobal.IsClientSessionActive();
		}

		private void HandleClientSessionResponseForUpdatePF(bool IsActive, Exception objErr)
		{
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForUpdatePF;

			// Checks run in this order: active session, network reachable, non-empty signature,
			// then upload, and each failure reports its own message through the error alert.
			if (IsActive)
			{
				try
				{
					if (AppGlobal.IsNetworkReachable)
					{
						if (!string.IsNullOrEmpty(SignatureBytes))
						{
							objFRS_WSInt.frwsGetPFDetailsUpdateCompleted += new frwsGetPFDetailsUpdateCompletedDelegate(HandleUpdatePFDetailsCompleted);
							// The payload is built at call time from the current RefID, RefType
							// and SignatureBytes.
							objFRS_WSInt.UpdatePFSignature(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, CreatePFDetailsObj());
						}
						else
						{
							PFinfoErrorAlert("Required entry missing!");
						}
					}
					else
					{
						PFinfoErrorAlert("Network not reachable !");
					}
				}
				catch (Exception ex)
				{
					PFinfoErrorAlert(ex.Message);
				}
			}
			else
			{
				PFinfoErrorAlert(objErr.Message);
			}
		}

		private void HandleUpdatePFDetailsCompleted(Tuple<bool, Exception, object> args)
		{
			if (objFRS_WSInt != null)
				objFRS_WSInt.frwsGetPFDetailsUpdateCompleted -= new frwsGetPFDetailsUpdateCompletedDelegate(HandleUpdatePFDetailsCompleted);
			try
			{
				// Success and failure both go through the error alert event, so a listener tells
				// them apart only by the text in ErrorMsg.
				if (args.Item1 == false || args.Item2 != null)
				{
					PFinfoErrorAlert(args.Item2.Message);
				}
				else if ((bool)args.Item3)
				{
					PFinfoErrorAlert("Updated Successfully");
				}
				else
				{
					PFinfoErrorAlert(" Upload failed ");
				}
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		public ZENDATROImageStore CreatePFDetailsObj()
		{
			// If any assignment below throws, the catch swallows it and the caller receives null
			// or a partly filled record, depending on where the failure happened.
			ZENDATROImageStore objImageStore = null;
			try
			{


				objImageStore = new ZENDATROImageStore();
				objImageStore.RefID = RefID;
				objImageStore.ImageData = SignatureBytes;

				objImageStore.JurisID = AppGlobal.objCurLogOn.iJurisID;
				objImageStore.IsActive = 1;
				objImageStore.RefType = RefType;
				objImageStore.ImgType = "7";
				// Stamped with local device time, not UTC.
				objImageStore.ImageDttm = DateTime.Now;
				objImageStore.ImageFileName = "Sign.jpg";

			}
			catch (Exception)
			{ }
			return objImageStore;
		}

		public IMvxCommand cmdGetPFImageFrmServer
		{
			get
			{
				return new MvxCommand(GetPFImageFrmServer);
			}
		}

		private void GetPFImageFrmServer()
		{
			try
			{
				if (AppGlobal.IsNetworkReachable)
				{
					AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetPFImage);
					AppGlobal._appGlobal.IsClientSessionActive();
					// DownloadStarted is raised here and again in
					// HandleClientSessionResponseForGetPFImage, so listeners can see two start
					// events for one download.
					DownloadStarted();
				}
				else
				{
					PFinfoErrorAlert("Network not reachable !");
				}
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		private void HandleClientSessionResponseForGetPFImage(bool IsActive, Exception objErr)
		{
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetPFImage);
			if (IsActive)
			{
				try
				{
					if (AppGlobal.IsNetworkReachable)
					{
						DownloadStarted();
						// Recreates the service if RemoveWSEvents cleared it, so this path still
						// works after removal.
						InitializeWSEvents();
						objFRS_WSInt.frwsGetZENDATROImageDataByImgIDCompleted += new frwsGetZENDATROImageDataByImgIDCompletedDelegate(HandlefrwsPFImageDownloadCompleted);
						// Passes the logged-on user's PFID rather than this view model's PFID
						// property.
						objFRS_WSInt.GetZENDATROImageDataByImgID(AppGlobal.objCurLogOn.sSessionID, RegImgID, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID);
					}
					else
					{
						PFinfoErrorAlert("Network not reachable !");
					}
				}
				catch (Exception ex)
				{
					PFinfoErrorAlert(ex.Message);
				}
			}
			else
			{
				PFinfoErrorAlert(objErr.Message);
			}
		}

		private void InitializeWSEvents()
		{
			try
			{
				if (objFRS_WSInt == null)
				{
					objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
				}
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
			}
		}

		private void HandlefrwsPFImageDownloadCompleted(Tuple<bool, Exception, object> args)
		{
			if (objFRS_WSInt != null)
				objFRS_WSInt.frwsGetZENDATROImageDataByImgIDCompleted -= new frwsGetZENDATROImageDataByImgIDCompletedDelegate(HandlefrwsPFImageDownloadCompleted);
			try
			{
				if (args.Item1 == false || args.Item2 != null)
				{
					PFinfoErrorAlert(args.Item2.Message);
				}
				else
				{
					// DownloadFinished is raised before PFImage is checked, so the finish event
					// always comes before either the image-received event or the
					// missing-attachment alert.
					DownloadFinished();
					PFImage = (string)args.Item3;

					if (String.IsNullOrEmpty(PFImage) == false)
					{
						NotifyImageReceivedToUI();
					}
					else
					{
						Exception objEx = new Exception("Attachment file not Received");
						PFinfoErrorAlert(objEx.Message);
					}
				}
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
			finally
			{
				// Only clears the local parameter; the caller's tuple is unaffected.
				args = null;
			}
		}

		/// <summary>
		/// Each notifier below marshals to the main thread and raises its event only if something
		/// is subscribed, so a missing listener causes no error.
		/// </summary>
		public void DownloadStarted()
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtDownLoadStarted != null)
					{
						evtDownLoadStarted();
					}
				});
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				PFinfoErrorAlert(ex.Message);
			}
		}

		public void DownloadFinished()
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtDownLoadFinished != null)
					{
						evtDownLoadFinished();
					}
				});
			}
			catch (Exception ex)
			{
				Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
				PFinfoErrorAlert(ex.Message);
			}
		}

		public void NotifyImageReceivedToUI()
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtPFImageReceived != null)
					{
						evtPFImageReceived();
					}
				});
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
				PFinfoErrorAlert(ex.Message);
			}
		}

		private void NotifyCodeListToUI()
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtPFCodedList != null)
					{
						evtPFCodedList();
					}
				});
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		/// <summary>
		/// Stores Msg in ErrorMsg before raising the start event, so the listener can show it as a
		/// loading message.
		/// </summary>
		public void LoadingPFDetailsStart(string Msg)
		{
			try
			{
				ErrorMsg = Msg;
				InvokeOnMainThread(() =>
				{
					if (evtLoadPFDetailsStart != null)
					{
						evtLoadPFDetailsStart();
					}
				});
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		public void LoadingPFDetailsFinish()
		{
			try
			{
				ErrorMsg = "";
				InvokeOnMainThread(() =>
				{
					if (evtLoadPFDetailsFinish != null)
					{
						evtLoadPFDetailsFinish();
					}
				});
			}
			catch (Exception ex)
			{
				PFinfoErrorAlert(ex.Message);
			}
		}

		public void Debug(string Info)
		{
			try
			{
				ZENDATROLog.Debug("PF Signature", Info);
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
			}
		}

		/// <summary>
		/// Used for success messages as well as errors. ErrorMsg is set before the event is
		/// marshaled, so a second call made before the main thread runs overwrites the first
		/// message.
		/// </summary>
		public void PFinfoErrorAlert(string Message)
		{
			try
			{
				ErrorMsg = Message;
				InvokeOnMainThread(() =>
				{
					if (evtPFDetailsErrorAlert != null)
					{
						evtPFDetailsErrorAlert();
					}
				});
			}
			catch (Exception ex)
			{
				// If raising the alert fails, the failure is only logged.
				ZENDATROLog.Error(ex);
			}
		}
	}
}
