/*
 * Wraps a single web service proxy so that callers can start remote inspection operations and
 * receive each outcome through a C# event instead of a return value. Public methods take domain
 * objects and convert them to the proxy's wire types with the static
 * WSObjectExchangeMgr.ConvertToWS. They then hand off to an underscore method that subscribes a
 * completion handler on the proxy and starts its asynchronous call. On completion, the handler
 * detaches itself, converts the result back with ConvertToDomain where needed, and raises the
 * matching public event with a tuple of (not cancelled, error, result or fallback). Every
 * operation shares the proxy in objSWS, so the constructor must run first, and RefreshWSURL
 * retargets all later calls.
 */
using ZENDATRO.Global.ClientContext;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;

namespace RemoteInspection.WSInterface
{
    /// <summary>
    /// An instance owns its own proxy. The transport settings applied in the constructor, however,
    /// belong to ServicePointManager and so affect the whole process, not just this instance.
    /// </summary>
    public class FireRemoteService
    {
        /// <summary>
        /// The one proxy that every operation goes through; its completion events are subscribed
        /// and unsubscribed per call by the underscore methods. It is assigned only in the
        /// constructor, so calling any operation on an instance whose constructor skipped the
        /// assignment would dereference null.
        /// </summary>
        RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaSecurity objSWS = null;
        /// <summary>
        /// Used only by the DownloadPermitGcContacts completion handler, which creates it at entry
        /// and clears it in finally; all other conversions call the static ConvertToWS and
        /// ConvertToDomain directly and never touch this field.
        /// </summary>
        WSObjectExchangeMgr objWSObjectExchangeMgr;

        /// <summary>
        /// The argument is the endpoint URL the proxy will call; it is stored on the proxy, not on
        /// this class.
        /// </summary>
        public FireRemoteService(string BelriniaFireRMSWebService)
        {
            #region "Create objSWS Instance"

            // Field initializers run before the constructor body, so objSWS is always null here
            // and the block runs on every construction.
            if (objSWS == null && objSWS == null)
            {
                // ServicePointManager is process-wide, so this replaces any certificate callback
                // set elsewhere, including by an earlier instance; the lambda accepts a server
                // certificate only when validation reported SslPolicyErrors.None, so any name
                // mismatch or chain problem fails the HTTPS call.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (srvPoint, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None;
                // The flags are OR'ed together so the TLS handshake may settle on 1.2, 1.1 or 1.0,
                // for every later HTTPS connection in the process, not only this proxy's.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                // With this on, POST requests send an Expect: 100-continue header and wait for the
                // server's interim reply before sending the body; like the lines above it is a
                // process-wide setting.
                System.Net.ServicePointManager.Expect100Continue = true;
                objSWS = new RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaSecurity();
                // Timeout is in milliseconds, so 300000 is five minutes.
                objSWS.Timeout = 300000;
                // Every operation below posts to this URL until RefreshWSURL assigns another.
                objSWS.Url = BelriniaFireRMSWebService;
            }
            #endregion
        }

        /// <summary>
        /// Changes only the endpoint on the existing proxy; the TLS settings, timeout and any
        /// completion handlers already subscribed stay as they are, and calls started afterwards go
        /// to the new URL.
        /// </summary>
        public void RefreshWSURL(string BelriniaFireRMSWebService)
        {
            objSWS.Url = BelriniaFireRMSWebService;
        }

        /// <summary>
        /// These events are raised by the completion handlers below, each with a Tuple whose Item1
        /// is true unless the call was cancelled, Item2 is the proxy's Error and Item3 is the
        /// result or a fallback. Item1 stays true when a call fails without being cancelled, so
        /// subscribers must check Item2 before using Item3.
        /// </summary>
        public event swsAsyncCompleteDelegate swsLoginCompleted;
        /// <summary>
        /// Carries a Tuple&lt;bool, Exception, string&gt; rather than an object result; Item3 is
        /// string.Empty when the check failed.
        /// </summary>
        public event DBCheckAsyncCompleteDelegate DBwsCheckCompleted;
        /// <summary>
        /// Item3 is the proxy's bool answer, boxed, and false when Error is set, so a failed call
        /// and an inactive session look the same unless Item2 is checked.
        /// </summary>
        public event swsIsInSessionAsyncCompleteDelegate swsIsInSessionCompleted;
        /// <summary>
        /// Despite the general name, this is raised by the GetRegistrationDetails completion
        /// handler with the converted registration details.
        /// </summary>
        public event frwsAsyncCompletedDelegate frwsCompletedDelegate;
        public event frwsDueAsyncCompletedDelegate frwsDueCompleted;
        public event frwsUploadCompletedInspectionAsyncDelegate frwsUploadCompleted;
        public event frwsReportDownLoadCompletedDelegate frwsRptDownloadCompleted;
        public event frwsAttachmentDownLoadCompletedDelegate frwsAttachmentDownLoadCompleted;
        public event frwsAttachmentUploadCompletedDelegate frwsAttachmentUploadCompleted;
        public event frwsViolationImageDownLoadCompletedDelegate frwsViolationImageDownloadCompleted;
        public event frwsViolationImageUploadCompletedDelegate frwsViolationImageUploadedCompleted;
        /// <summary>
        /// Raised when the GetDeviceGCContacts proxy operation completes, carrying its converted
        /// reply.
        /// </summary>
        public event frwsContactUploadCompletedDelegate frwsContactUploadCompleted;
        public event frwsRegistrationDtlsUploadCompletedDelegate frwsRegistrationDtlsUploadCompleted;
        public event frwsSendReportMailCompletedDelegate frwsSendReportMailCompleted;
        public event frwsNotesDownloadCompletedDelegate frwsNotesDownloadCompleted;
        /// <summary>
        /// Raised by the GetRemoteInsHistory completion handler with converted history data.
        /// </summary>
        public event frwsInspectionHistoryCompletedDelegate frwsInspectionHistoryCompleted;
        public event frwsPermitInspectionUploadCompletedDelegate frwsPermitInspectionUploadCompleted;
        public event frwsHydrantInspectionUploadCompletedDelegate frwsHydrantInspectionUploadCompleted;
        public event frwsDownloadGcContactsCompletedDelegate frwsDownloadGcContactsCompleted;
        public event frwsGetPermitReportCompletedDelegate frwsGetPermitReportCompleted;
        public event frwsIsRptParamExistCompletedDelegate frwsIsRptParamExistCompleted;
        public event frwsGetZENDATROImageDataByImgIDCompletedDelegate frwsGetZENDATROImageDataByImgIDCompleted;
        public event frwsHydrantUploadCompletedDelegate frwsHydrantUploadCompleted;
        public event frwsHydrantUploadAndDownloadDueCompletedDelegate frwsHydrantUploadAndDownloadDueCompleted;
        public event frwsInsertDeviceActivityLogCompletedDelegate frwsInsertDeviceActivityLogCompleted;
        public event frwsRetreiveViolationHistdtlsCompletedDelegate frwsRetreiveViolationHistdtlsCompleted;
        public event frwsAddressFlagSearchCompletedDelegate frwsAddressFlagSearchCompleted;
        public event frwsHazmatFlagSearchCompletedDelegate frwsHazmatFlagSearchCompleted;
        /// <summary>
        /// Item3 is not a server result here, only whether Error was null.
        /// </summary>
        public event frwsUpdatePFLocationCompletedDelegate frwsUpdatePFLocatioCompleted;
        public event frwsGetDeviceAttachmentCompletedDelegate frwsGetDeviceAttachmentCompleted;
        public event frwsIsLinkRegClosedCompletedDelegate frwsIsLinkRegClosedCompleted;
        public event frwsCopyRegistrationEntrydtlsCompletedDelegate frwsCopyRegistrationEntrydtlsCompleted;
        public event frwsGetPFDetailsCompletedDelegate frwsGetPFDetailsCompleted;
        public event frwsGetPFDetailsUpdateCompletedDelegate frwsGetPFDetailsUpdateCompleted;
        public event frwsUploadGCAddressFlagAsyncDelegate frwsUploadGCAddressFlagAsyncCompleted;
        public event frwsUploadHazmatFlagAsyncDelegate frwsUploadHazmatFlagCompleted;
        public event frwsRetrieveInsViolationPenaltyCompletedDelegate frwsRetrieveInsViolationPenaltyCompleted;
        /// <summary>
        /// Raised by GetPermitInspectionReasonHistory completion, not by a permit inspection
        /// history query of another name.
        /// </summary>
        public event frwsPermitInspectionHistoryCompletedDelegate frwsPermitInspectionHistoryCompleted;
        /// <summary>
        /// Raised by the UploadGCAddressFlag completion handler; Item3 is the bool Error == null.
        /// </summary>
        public event frwsUploadGCAddressFlagCompletedDelegate frwsUploadGCAddressFlagCompleted;
        public event frwsValidateAddressCompletedDelegate frwsValidateAddressCompleted;
        public event frwsValidateNameSearchCompletedDelegate frwsValidateNameSearchCompleted;
        public event frwsGcContactNameSearchCompletedDelegate frwsGcContactNameSearchCompleted;
        public event frwsVerifyGccontactAddressCompletedDelegate frwsVerifyGccontactAddressCompleted;
        public event frwsDownloadGcPermitContactsCompletedDelegate frwsDownloadGcPermitContactsCompleted;
        public event frwsSaveRegistrationCompletedDelegate frwsSaveRegistrationCompleted;

        /// <summary>
        /// The client info is converted to the proxy type before sending; the login result comes
        /// back later, converted to a domain object, through swsLoginCompleted, so subscribe before
        /// calling.
        /// </summary>
        public void LogOn(ClientInfo objClientInfo, string sInstanceDBName)
        {
            _LogOn(WSObjectExchangeMgr.ConvertToWS(objClientInfo), sInstanceDBName);
        }

        /// <summary>
        /// Sends only the session ID; no DB name is involved in this check.
        /// </summary>
        public void IsUserSessionActive(string BelriniaSessionID)
        {
            _IsUserSessionActive(BelriniaSessionID);
        }

        /// <summary>
        /// The URL is sent as data to the service's LogOnDBCheck operation; the proxy's own
        /// endpoint is not changed, and the reply string arrives through DBwsCheckCompleted.
        /// </summary>
        public void WSDBNameCheck(string URL)
        {
            _WSDBCheck(URL);
        }

        /// <summary>
        /// Both parameter objects are converted separately; the due list returns through
        /// frwsDueCompleted after ConvertToDomain.
        /// </summary>
        public void GetRemoteInsDue(BelriniaWebParam objBelriniaWebParam, BelriniaSearchWebParam objBelriniaSearchWebParam)
        {
            _GetRemoteInsDue(WSObjectExchangeMgr.ConvertToWS(objBelriniaWebParam), WSObjectExchangeMgr.ConvertToWS(objBelriniaSearchWebParam));
        }

        /// <summary>
        /// All values pass through unchanged, with no conversion on the way out; the reply is
        /// converted on the way back.
        /// </summary>
        public void GetRegistrationDetails(long AssignedPFID, int JurisID, long RegNo, string Address, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP)
        {
            _GetRegistrationDetails(AssignedPFID, JurisID, RegNo, Address, sInstanceDBName, sSessionID, sTerminalName, sClientIP);
        }

        /// <summary>
        /// The address parts go out as plain strings and the converted validation result arrives
        /// via frwsValidateAddressCompleted.
        /// </summary>
        public void ValidateAddress(string AddrLocation, string City, string State, string Zip, string sInstanceDBName, string sSessionID)
        {
            _ValidateAddress(AddrLocation, City, State, Zip, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// JurisID is a string in this call and is forwarded as is; the NamesSearch result is
        /// raised on frwsValidateNameSearchCompleted without ConvertToDomain.
        /// </summary>
        public void PersonNameSearch(string JurisID, string FirstName, string LastName, string sInstanceDBName, string sSessionID)
        {
            _PersonNameSearch(JurisID, FirstName, LastName, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// The eight values reach GccontactNameSearchAsync in the order received: JurisID, first
        /// name, last name, DB name, middle name, suffix, name type, session ID.
        /// </summary>
        public void GcContactsNameSearch(string JurisID, string FirstName, string LastName, string sInstanceDBName, string MiddleName, string Suffix, string NameType, string sSessionID)
        {
            _GcContactNameSearch(JurisID, FirstName, LastName, sInstanceDBName, MiddleName, Suffix, NameType, sSessionID);
        }

        /// <summary>
        /// The parameter named Zip here becomes ZipCode in the private method; the verification
        /// result is passed on unconverted.
        /// </summary>
        public void VerifyGcContactAddressSearch(string AddressLoc, string City, string State, string Zip, string sInstanceDBName, string sSessionID)
        {
            _VerifyGcContactAddressSearch(AddressLoc, City, State, Zip, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// The master record and the contact are both converted before the call; Mode and the two
        /// flags are sent untouched to SaveRegistrationAsync.
        /// </summary>
        public void AddNewRegistration(InsMaster objInsMaster, GcContacts objGcContacts, string Mode, bool IsPersonContact, bool Validateaddress, long RegPhoneId, string sInstanceDBName, string sSessionID)
        {
            _AddNewRegistration(WSObjectExchangeMgr.ConvertToWS(objInsMaster), WSObjectExchangeMgr.ConvertToWS(objGcContacts), Mode, IsPersonContact, Validateaddress, RegPhoneId, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// The packet is converted to the wire type; the server's reply is converted back and
        /// raised on frwsUploadCompleted.
        /// </summary>
        public void UploadCompletedInspection(InspectionPacket objInspectionPacket, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, int Jurisid)
        {
            _UploadCompletedInspection(WSObjectExchangeMgr.ConvertToWS(objInspectionPacket), sInstanceDBName, sSessionID, sTerminalName, sClientIP, PFID, Jurisid);
        }

        /// <summary>
        /// The report parameters array, FormID and the recipient list are forwarded unchanged; the
        /// converted report arrives via frwsRptDownloadCompleted.
        /// </summary>
        public void GetInpectionRpt(long InsHistoryID, int JurisID, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, string ToEmailIDs, long FormID, string[] sArrParam)
        {
            _GetInpectionRpt(InsHistoryID, JurisID, sInstanceDBName, sSessionID, sTerminalName, sClientIP, PFID, ToEmailIDs, FormID, sArrParam);
        }

        /// <summary>
        /// The attachment bytes or object come back through frwsAttachmentDownLoadCompleted exactly
        /// as the proxy returned them, with no domain conversion.
        /// </summary>
        public void GetAttachment(string sSessionID, long TxtAttachID, int JurisID, string sInstanceDBName, string sTerminalName, string sClientIP, long PFID, int Jurisid)
        {
            _GetAttachment(sSessionID, TxtAttachID, JurisID, sInstanceDBName, sTerminalName, sClientIP, PFID, Jurisid);
        }

        /// <summary>
        /// The attachment is converted before upload and the server's reply is converted back for
        /// frwsAttachmentUploadCompleted.
        /// </summary>
        public void UploadAttachment(string sSessionID, string sInstanceDBName, TxtAttach objTxtAttach)
        {
            _UploadAttachment(sSessionID, sInstanceDBName, WSObjectExchangeMgr.ConvertToWS(objTxtAttach));
        }

        /// <summary>
        /// RefID selects the image store data; the raw proxy result is raised on
        /// frwsViolationImageDownloadCompleted.
        /// </summary>
        public void GetZENDATROImageStoreData(string sSessionID, long RefID, int JurisID, string sInstanceDBName, string sTerminalName, string sClientIP, long PFID)
        {
            _GetZENDATROImageStoreData(sSessionID, RefID, JurisID, sInstanceDBName, sTerminalName, sClientIP, PFID);
        }

        /// <summary>
        /// ConvertToWS turns the domain list into the GcContacts array that _GetDeviceGCContacts
        /// takes; the reply is raised on frwsContactUploadCompleted.
        /// </summary>
        public void GetDeviceGCContacts(string sSessionID, string sInstanceDBName, GcContactsList objGcContactsList)
        {
            _GetDeviceGCContacts(sSessionID, sInstanceDBName, WSObjectExchangeMgr.ConvertToWS(objGcContactsList));
        }

        /// <summary>
        /// The session ID is passed second and the DB name third; _UploadRegistrationDtls names
        /// those slots the other way round but forwards them positionally, so
        /// UploadRegistrationdtlsAsync receives packet, session ID, DB name.
        /// </summary>
        public void UploadRegistrationDtls(InsRegistrationPacket objInsRegistrationPacket, string BelriniaSessionID, string sInstanceDBName)
        {
            _UploadRegistrationDtls(WSObjectExchangeMgr.ConvertToWS(objInsRegistrationPacket), BelriniaSessionID, sInstanceDBName);
        }

        /// <summary>
        /// Here the DB name goes second and the session ID third; _UploadHazmatFlag then swaps them
        /// back, so UploadHazmatFlagAsync receives list, session ID, DB name, the same order as the
        /// GC address flag upload.
        /// </summary>
        public void UploadHazmatFlag(HazMatFlagList objInsHazMatFlagList, string BelriniaSessionID, string sInstanceDBName)
        {
            _UploadHazmatFlag(WSObjectExchangeMgr.ConvertToWS(objInsHazMatFlagList), sInstanceDBName, BelriniaSessionID);
        }

        /// <summary>
        /// Session ID and DB name keep this order all the way to UploadGCAddressFlagAsync.
        /// </summary>
        public void UploadGCAddressFlag(GcAddrFlagList objGcAddrFlagList, string BelriniaSessionID, string sInstanceDBname)
        {
            _UploadGCAddressFlag(WSObjectExchangeMgr.ConvertToWS(objGcAddrFlagList), BelriniaSessionID, sInstanceDBname);
        }


        public void SendMailReport(long lHistoryID, int JurisID, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, string ToEmailIDS)
        {
            _SendMailReport(lHistoryID, JurisID, sInstanceDBName, sSessionID, sTerminalName, sClientIP, PFID, ToEmailIDS);
        }

        /// <summary>
        /// Both IDs and the jurisdiction go through unchanged; the converted penalty data arrives
        /// on frwsRetrieveInsViolationPenaltyCompleted.
        /// </summary>
        public void RetrieveInsViolationPenalty(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID)
        {
            _RetrieveInsViolationPenalty(JurisID, sInstanceDBname, BelriniaSessionID, ViolationID, RegID);
        }

        /// <summary>
        /// RefType and showAll are sent as given; the notes come back converted through
        /// frwsNotesDownloadCompleted.
        /// </summary>
        public void GetInspectionNotes(long RegID, int JurisID, string BelriniaSessionID, long loginPfid, string sTerminalName, string sClientIP, string sInstanceDBName, short RefType, bool showAll)
        {
            _GetInspectionNotes(RegID, JurisID, BelriniaSessionID, loginPfid, sTerminalName, sClientIP, sInstanceDBName, RefType, showAll);
        }

        /// <summary>
        /// Seven plain values are forwarded as is; converted history arrives via
        /// frwsInspectionHistoryCompleted.
        /// </summary>
        public void GetRemoteInsHistory(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname)
        {
            _GetRemoteInsHistory(RegID, iJurisID, BelriniaSessionID, loginPfid, TerminalName, ClientIP, sInstanceDBname);
        }


        /// <summary>
        /// The image is converted before upload; the completion event carries the proxy's bool
        /// reply, or false when the call failed.
        /// </summary>
        public void UploadViolationImage(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore objZENDATROImageStore)
        {
            _UploadViolationImage(BelriniaSessionID, sInstanceDBname, WSObjectExchangeMgr.ConvertToWS(objZENDATROImageStore));
        }
        /// <summary>
        /// isGenReport defaults to false and ToEmail to null, and both reach
        /// UploadPermitInspectionAsync unchanged.
        /// </summary>
        public void UploadPermitInspection(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool isGenReport = false, string ToEmail = null)
        {
            _UploadPermitInspection(WSObjectExchangeMgr.ConvertToWS(objInspectionPacket), sInstanceDBname, BelriniaSessionID, isGenReport, ToEmail);
        }

        /// <summary>
        /// Takes the same packet type as UploadCompletedInspection but calls a different proxy
        /// operation and raises frwsHydrantInspectionUploadCompleted.
        /// </summary>
        public void UploadHydrantInspection(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            _UploadHydrantInspection(WSObjectExchangeMgr.ConvertToWS(objInspectionPacket), sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Another hydrant path using the same packet type; its converted reply goes to
        /// frwsHydrantUploadCompleted.
        /// </summary>
        public void UploadHydrant(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            _UploadHydrant(WSObjectExchangeMgr.ConvertToWS(objInspectionPacket), sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Uses the proxy's UploadHydrant_RtInsdue operation; its converted reply is raised on
        /// frwsHydrantUploadAndDownloadDueCompleted.
        /// </summary>
        public void UploadHydrantandDownloadDue(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            _UploadHydrantandDownloadDue(WSObjectExchangeMgr.ConvertToWS(objInspectionPacket), sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// The converted contacts arrive via frwsDownloadGcContactsCompleted.
        /// </summary>
        public void DownloadGcContacts(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID)
        {
            _DownloadGcContacts(RegID, JurisID, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// PermitNo is a string key; ToEmail and PFID are forwarded unchanged and the converted
        /// report is raised on frwsGetPermitReportCompleted.
        /// </summary>
        public void GetPermitReport(string PermitNo, int JurisID, string sInstanceDBName, string BelriniaSessionID, string ToEmail, long PFID)
        {
            _GetPermitReport(PermitNo, JurisID, sInstanceDBName, BelriniaSessionID, ToEmail, PFID);
        }

        /// <summary>
        /// The unconverted proxy result is raised on frwsIsRptParamExistCompleted, with null as
        /// Item3 when the call failed.
        /// </summary>
        public void IsRptParamExist(int JurisID, long FormID, string sInstanceDBName, string BelriniaSessionID)
        {
            _IsRptParamExist(JurisID, FormID, sInstanceDBName, BelriniaSessionID);
        }

        /// <summary>
        /// Looks up one image by ImgID; loginPfid is sent as the last argument, and the raw result
        /// is passed on.
        /// </summary>
        public void GetZENDATROImageDataByImgID(string BelriniaSessionID, long ImgID, int JurisID, string sInstanceDBName, string TerminalName, string ClientIP, long loginPfid)
        {
            _GetZENDATROImageDataByImgID(BelriniaSessionID, ImgID, JurisID, sInstanceDBName, TerminalName, ClientIP, loginPfid);
        }

        /// <summary>
        /// ConvertToWS turns the List into the BelriniaActPocket array that _InsertDeviceActivity
        /// expects.
        /// </summary>
        public void InsertDeviceActivity(List<BelriniaActPocket> objBelriniaActPocketLists, string sInstanceDBname, string BelriniaSessionID)
        {
            _InsertDeviceActivity(WSObjectExchangeMgr.ConvertToWS(objBelriniaActPocketLists), sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Premise comes before AptNo in this search, the reverse of HazmatFlagSearch, and each is
        /// forwarded in its own declared order.
        /// </summary>
        public void AddressFlagSearch(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID)
        {
            _AddressFlagSearch(BelriniaSessionID, sInstanceDBname, StreetID, Premise, AptNo, JurisID, IntStreetID);
        }

        /// <summary>
        /// AptNo comes before Premise here and RegID is added; values reach HazmatFlagSearchAsync
        /// in exactly this order.
        /// </summary>
        public void HazmatFlagSearch(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID)
        {
            _HazmatFlagSearch(BelriniaSessionID, sInstanceDBname, iJurisID, StreetID, AptNo, Premise, RegID);
        }

        /// <summary>
        /// The location is converted before sending; completion only reports whether Error was
        /// null.
        /// </summary>
        public void UpdatePFLocation(string BelriniaSessionID, string sInstanceDBname, PFLocation objPFLocation)
        {
            _UpdatePFLocation(BelriniaSessionID, sInstanceDBname, WSObjectExchangeMgr.ConvertToWS(objPFLocation));
        }

        /// <summary>
        /// No DB name is sent for this call, and TxtAttachID is a string rather than a long here.
        /// </summary>
        public void GetdeviceAttachment(string BelriniaSessionID, long TxtID, string TxtAttachID, int JurisID)
        {
            _GetDeviceAttachment(BelriniaSessionID, TxtID, TxtAttachID, JurisID);
        }

        /// <summary>
        /// The reply is a bool, with false as Item3 when the call failed.
        /// </summary>
        public void IsLinkRegClosed(string BelriniaSessionID, string sInstanceDBname, long RegID)
        {
            _IsLinkRegClosed(BelriniaSessionID, sInstanceDBname, RegID);
        }

        /// <summary>
        /// The master record is converted before the copy request; the reply is converted back for
        /// frwsCopyRegistrationEntrydtlsCompleted.
        /// </summary>
        public void CopyRegistrationEntrydtls(string BelriniaSessionID, string sInstanceDBname, InsMaster objInsMaster)
        {
            _CopyRegistrationEntrydtls(BelriniaSessionID, sInstanceDBname, WSObjectExchangeMgr.ConvertToWS(objInsMaster));
        }


        /// <summary>
        /// Public, so a caller that already holds a wire-type list can skip conversion. Subscribing
        /// before starting the call means a fast completion cannot be missed.
        /// </summary>
        public void _UploadGCAddressFlag(RemoteInspection.WSInterface.Android.phone.elnevex.com.GcAddrFlagList objWSGAddressFlagList, string BelriniaSessionID, string SInstanceDBName)
        {
            objSWS.UploadGCAddressFlagCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadGCAddressFlagCompletedEventHandler(ObjSWS_UploadGCAddressFlagCompleted);
            objSWS.UploadGCAddressFlagAsync(objWSGAddressFlagList, BelriniaSessionID, SInstanceDBName);
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegates of the same target and
        /// method compare equal. Without this removal the handler would run again on the next
        /// upload's completion.
        /// </summary>
        private void ObjSWS_UploadGCAddressFlagCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadGCAddressFlagCompletedEventArgs e)
        {
            objSWS.UploadGCAddressFlagCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadGCAddressFlagCompletedEventHandler(ObjSWS_UploadGCAddressFlagCompleted);

            if (frwsUploadGCAddressFlagCompleted != null)
            {
                // Item3 is the bool e.Error == null rather than a server result, so it is true
                // exactly when Item2 is null.
                frwsUploadGCAddressFlagCompleted(new Tuple<bool, Exception, object>((!e.Cancelled), e.Error, (e.Error == null)));
            }
        }

        /// <summary>
        /// PermitId, DB name and session ID are forwarded unchanged; the converted history arrives
        /// through frwsPermitInspectionHistoryCompleted.
        /// </summary>
        public void GetPermitInspectionReasonHistory(long PermitId, string sInstanceDBname, string BelriniaSessionID)
        {
            _GetPermitInspectionReasonHistory(PermitId, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// StreetID, Premise and Aptno narrow the contact lookup alongside RegID and JurisID.
        /// </summary>
        public void DownloadPermitGcContacts(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID)
        {
            _DownloadPermitGcContacts(RegID, JurisID, StreetID, Premise, Aptno, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Public, and takes only plain values, so calling it directly behaves like the wrapper
        /// above.
        /// </summary>
        public void _DownloadPermitGcContacts(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID)
        {
            objSWS.DownloadPermitGcContactsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadPermitGcContactsCompletedEventHandler(ObjSWS_DownloadPermitGcContactsCompleted);
            objSWS.DownloadPermitGcContactsAsync(RegID, JurisID, StreetID, Premise, Aptno, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Unlike most handlers, this one wraps its work in try/finally and creates
        /// objWSObjectExchangeMgr for the handler's duration, although the conversion itself goes
        /// through the static ConvertToDomain.
        /// </summary>
        private void ObjSWS_DownloadPermitGcContactsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadPermitGcContactsCompletedEventArgs args)
        {
            objWSObjectExchangeMgr = new WSObjectExchangeMgr();
            // Exceptions thrown by the unsubscribe, the conversion or any subscriber are caught
            // and discarded here, so they do not propagate back into the proxy's completion
            // dispatch.
            try
            {
                objSWS.DownloadPermitGcContactsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadPermitGcContactsCompletedEventHandler(ObjSWS_DownloadPermitGcContactsCompleted);
                if (frwsDownloadGcPermitContactsCompleted != null)
                {
                    // ConvertToDomain is reached only when Error is null; on failure Item3 is
                    // null.
                    frwsDownloadGcPermitContactsCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing the field after each completion means it is null between calls.
                objWSObjectExchangeMgr = null;
                // Clears only this method's local reference to the event args.
                args = null;
            }
        }

        #region "Login"

        /// <summary>
        /// Subscribes before starting the call so that HandleLoginCompleted is attached when the
        /// proxy raises LogOnCompleted.
        /// </summary>
        private void _LogOn(RemoteInspection.WSInterface.Android.phone.elnevex.com.ClientInfo objClientInfo, string sInstanceDBName)
        {
            objSWS.LogOnCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnCompletedEventHandler(HandleLoginCompleted);
            objSWS.LogOnAsync(objClientInfo, sInstanceDBName);
        }

        /// <summary>
        /// Detaches itself first so the next LogOn call attaches a fresh handler and each
        /// completion is handled once per subscription.
        /// </summary>
        private void HandleLoginCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnCompletedEventArgs args)
        {
            objSWS.LogOnCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnCompletedEventHandler(HandleLoginCompleted);
            if (swsLoginCompleted != null)
            {
                // The login result is converted to a domain object only when the call succeeded;
                // otherwise Item3 is null.
                swsLoginCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Check User Session State"

        /// <summary>
        /// Attaches the handler per call, like every operation in this class.
        /// </summary>
        private void _IsUserSessionActive(string BelriniaSessionID)
        {
            objSWS.IsUserSessionActiveCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsUserSessionActiveCompletedEventHandler(HandleIsUserSessionActiveCompleted);
            objSWS.IsUserSessionActiveAsync(BelriniaSessionID);
        }

        /// <summary>
        /// Detaches the handler, then raises swsIsInSessionCompleted.
        /// </summary>
        private void HandleIsUserSessionActiveCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.IsUserSessionActiveCompletedEventArgs args)
        {
            objSWS.IsUserSessionActiveCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsUserSessionActiveCompletedEventHandler(HandleIsUserSessionActiveCompleted);
            if (swsIsInSessionCompleted != null)
            {
                // Result is read only when Error is null; on failure Item3 becomes boxed false.
                swsIsInSessionCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }

        #endregion

        #region "WS URL check"

        /// <summary>
        /// Starts LogOnDBCheck with the given URL as its argument; the reply type is a string.
        /// </summary>
        private void _WSDBCheck(string URL)
        {
            objSWS.LogOnDBCheckCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnDBCheckCompletedEventHandler(HandleWSDBCheckCompleted);
            objSWS.LogOnDBCheckAsync(URL);
        }

        /// <summary>
        /// Runs when LogOnDBCheck finishes; the handler must detach before the next check attaches
        /// another.
        /// </summary>
        private void HandleWSDBCheckCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnDBCheckCompletedEventArgs args)
        {
            objSWS.LogOnDBCheckCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnDBCheckCompletedEventHandler(HandleWSDBCheckCompleted);
            if (DBwsCheckCompleted != null)
            {
                // Uses the string-typed tuple; string.Empty is the fallback when Error is set.
                DBwsCheckCompleted(new Tuple<bool, Exception, string>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : string.Empty)));
            }
        }

        #endregion

        #region "Get Registration Details"

        /// <summary>
        /// Parameters reach GetRegistrationDetailsAsync in the same order they were received.
        /// </summary>
        private void _GetRegistrationDetails(long AssignedPFID, int JurisID, long RegNo, string Address, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP)
        {
            objSWS.GetRegistrationDetailsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRegistrationDetailsCompletedEventHandler(HandleGetRegistrationDetailsCompleted);
            objSWS.GetRegistrationDetailsAsync(AssignedPFID, JurisID, RegNo, Address, sInstanceDBName, sSessionID, sTerminalName, sClientIP);
        }

        /// <summary>
        /// Raises frwsCompletedDelegate, the event for registration details.
        /// </summary>
        private void HandleGetRegistrationDetailsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRegistrationDetailsCompletedEventArgs args)
        {
            objSWS.GetRegistrationDetailsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRegistrationDetailsCompletedEventHandler(HandleGetRegistrationDetailsCompleted);
            if (frwsCompletedDelegate != null)
            {
                // The wire result is converted to a domain object only on success.
                frwsCompletedDelegate(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Address Validate"

        /// <summary>
        /// Six plain strings are forwarded; no object conversion is needed on the way out.
        /// </summary>
        private void _ValidateAddress(string AddrLocation, string City, string State, string Zip, string sInstanceDBName, string sSessionID)
        {
            objSWS.ValidateAddressCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.ValidateAddressCompletedEventHandler(ObjSWS_ValidateAddressCompleted);
            objSWS.ValidateAddressAsync(AddrLocation, City, State, Zip, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsValidateAddressCompleted.
        /// </summary>
        private void ObjSWS_ValidateAddressCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.ValidateAddressCompletedEventArgs args)
        {
            objSWS.ValidateAddressCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.ValidateAddressCompletedEventHandler(ObjSWS_ValidateAddressCompleted);
            if (frwsValidateAddressCompleted != null)
            {
                // On success the wire result is converted; on failure Item3 is null.
                frwsValidateAddressCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }



        /// <summary>
        /// The proxy operation is NamesSearch, while the public name is PersonNameSearch.
        /// </summary>
        private void _PersonNameSearch(string JurisID, string FirstName, string LastName, string sInstanceDBName, string sSessionID)
        {
            objSWS.NamesSearchCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.NamesSearchCompletedEventHandler(ObjSWS_NamesSearchCompleted);
            objSWS.NamesSearchAsync(JurisID, FirstName, LastName, sInstanceDBName, sSessionID);
        }



        /// <summary>
        /// The result is raised without ConvertToDomain, so subscribers receive the proxy's own
        /// type.
        /// </summary>
        private void ObjSWS_NamesSearchCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.NamesSearchCompletedEventArgs args)
        {
            objSWS.NamesSearchCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.NamesSearchCompletedEventHandler(ObjSWS_NamesSearchCompleted);
            if (frwsValidateNameSearchCompleted != null)
            {
                // Item3 is null when Error is set, otherwise the raw NamesSearch result.
                frwsValidateNameSearchCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }
        }

        /// <summary>
        /// Attaches the handler, then starts GccontactNameSearchAsync.
        /// </summary>
        private void _GcContactNameSearch(string JurisID, string FirstName, string LastName, string sInstanceDBName, string MiddleName, string Suffix, string NameType, string sSessionID)
        {
            objSWS.GccontactNameSearchCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GccontactNameSearchCompletedEventHandler(ObjSWS_GccontactNameSearchCompleted);
            objSWS.GccontactNameSearchAsync(JurisID, FirstName, LastName, sInstanceDBName, MiddleName, Suffix, NameType, sSessionID);
        }

        /// <summary>
        /// The event here is frwsGcContactNameSearchCompleted.
        /// </summary>
        private void ObjSWS_GccontactNameSearchCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GccontactNameSearchCompletedEventArgs args)
        {
            objSWS.GccontactNameSearchCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GccontactNameSearchCompletedEventHandler(ObjSWS_GccontactNameSearchCompleted);
            if (frwsGcContactNameSearchCompleted != null)
            {
                // Converts the found contacts to domain objects only when Error is null.
                frwsGcContactNameSearchCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        /// <summary>
        /// The ZipCode parameter receives what the public wrapper called Zip.
        /// </summary>
        private void _VerifyGcContactAddressSearch(string AddressLoc, string City, string State, string ZipCode, string sInstanceDBName, string sSessionID)
        {
            objSWS.VerifyGccontactAddressCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.VerifyGccontactAddressCompletedEventHandler(ObjSWS_VerifyGccontactAddressCompleted);
            objSWS.VerifyGccontactAddressAsync(AddressLoc, City, State, ZipCode, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsVerifyGccontactAddressCompleted.
        /// </summary>
        private void ObjSWS_VerifyGccontactAddressCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.VerifyGccontactAddressCompletedEventArgs args)
        {
            objSWS.VerifyGccontactAddressCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.VerifyGccontactAddressCompletedEventHandler(ObjSWS_VerifyGccontactAddressCompleted);
            if (frwsVerifyGccontactAddressCompleted != null)
            {
                // Passes the raw verification result, or null on failure.
                frwsVerifyGccontactAddressCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }
        }

        /// <summary>
        /// Mode, IsPersonContact, Validateaddress and RegPhoneID are sent unchanged alongside the
        /// converted objects.
        /// </summary>
        private void _AddNewRegistration(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster objInsMaster, RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContacts objGcContacts, string Mode, bool IsPersonContact, bool Validateaddress, long RegPhoneID, string sInstanceDBName, string sSessionID)
        {
            objSWS.SaveRegistrationCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.SaveRegistrationCompletedEventHandler(ObjSWS_SaveRegistrationCompleted);
            objSWS.SaveRegistrationAsync(objInsMaster, objGcContacts, Mode, IsPersonContact, Validateaddress, RegPhoneID, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsSaveRegistrationCompleted.
        /// </summary>
        private void ObjSWS_SaveRegistrationCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.SaveRegistrationCompletedEventArgs args)
        {
            objSWS.SaveRegistrationCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.SaveRegistrationCompletedEventHandler(ObjSWS_SaveRegistrationCompleted);
            if (frwsSaveRegistrationCompleted != null)
            {
                // The saved registration is converted back only when Error is null.
                frwsSaveRegistrationCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }
        #endregion

        #region "Get Remote Ins Due"

        /// <summary>
        /// The proxy operation is GetRemoteInsDuesEx, which takes both parameter objects.
        /// </summary>
        private void _GetRemoteInsDue(RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaWebParam objWSBelriniaWebParam, RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaSearchWebParam objWSBelriniaSearchWebParam)
        {
            objSWS.GetRemoteInsDuesExCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsDuesExCompletedEventHandler(HandleGetRemoteInsDueCompleted);
            objSWS.GetRemoteInsDuesExAsync(objWSBelriniaWebParam, objWSBelriniaSearchWebParam);
        }

        /// <summary>
        /// Detaches itself, then raises frwsDueCompleted.
        /// </summary>
        private void HandleGetRemoteInsDueCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsDuesExCompletedEventArgs args)
        {
            objSWS.GetRemoteInsDuesExCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsDuesExCompletedEventHandler(HandleGetRemoteInsDueCompleted);
            if (frwsDueCompleted != null)
            {
                // On success the due list is converted to domain objects; otherwise Item3 is null.
                frwsDueCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Upload Registration Details"

        /// <summary>
        /// The parameters named sInstanceDBName and sSessionID receive the session ID and DB name
        /// respectively from UploadRegistrationDtls, and are forwarded in that same position.
        /// </summary>
        private void _UploadRegistrationDtls(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsRegistrationPacket objInsRegistrationPacket, string sInstanceDBName, string sSessionID)
        {
            objSWS.UploadRegistrationdtlsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRegistrationdtlsCompletedEventHandler(HandleRegistrationdtlsCompletedInspection);
            objSWS.UploadRegistrationdtlsAsync(objInsRegistrationPacket, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsRegistrationDtlsUploadCompleted.
        /// </summary>
        private void HandleRegistrationdtlsCompletedInspection(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRegistrationdtlsCompletedEventArgs args)
        {
            objSWS.UploadRegistrationdtlsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRegistrationdtlsCompletedEventHandler(HandleRegistrationdtlsCompletedInspection);
            if (frwsRegistrationDtlsUploadCompleted != null)
            {
                // The upload reply is a bool, replaced with false when the call failed.
                frwsRegistrationDtlsUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }
        #endregion

        #region "Upload HazmatFlag"

        /// <summary>
        /// The swap in the next call's arguments puts the session ID before the DB name for the
        /// proxy.
        /// </summary>
        private void _UploadHazmatFlag(RemoteInspection.WSInterface.Android.phone.elnevex.com.HazMatFlagList objInsHazMatFlagList, string sInstanceDBName, string sSessionID)
        {
            objSWS.UploadHazmatFlagCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHazmatFlagCompletedEventHandler(HandleUploadHazmatFlagCompleted);
            objSWS.UploadHazmatFlagAsync(objInsHazMatFlagList, sSessionID, sInstanceDBName);
        }

        /// <summary>
        /// Detaches itself, then raises frwsUploadHazmatFlagCompleted.
        /// </summary>
        private void HandleUploadHazmatFlagCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHazmatFlagCompletedEventArgs args)
        {
            objSWS.UploadHazmatFlagCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHazmatFlagCompletedEventHandler(HandleUploadHazmatFlagCompleted);

            if (frwsUploadHazmatFlagCompleted != null)
            {
                // Bool reply, with false as the fallback when Error is set.
                frwsUploadHazmatFlagCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }

        #endregion

        #region "Upload Completed Inspection"

        /// <summary>
        /// The packet is already a wire type by the time it reaches here.
        /// </summary>
        private void _UploadCompletedInspection(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objInspectionPacket, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, int Jurisid)
        {
            objSWS.UploadCompletedInspectionCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadCompletedInspectionCompletedEventHandler(HandleUploadCompletedInspection);
            objSWS.UploadCompletedInspectionAsync(objInspectionPacket, sInstanceDBName, sSessionID, sTerminalName, sClientIP, PFID, Jurisid);
        }

        /// <summary>
        /// Detaches itself, then raises frwsUploadCompleted.
        /// </summary>
        private void HandleUploadCompletedInspection(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadCompletedInspectionCompletedEventArgs args)
        {
            objSWS.UploadCompletedInspectionCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadCompletedInspectionCompletedEventHandler(HandleUploadCompletedInspection);
            if (frwsUploadCompleted != null)
            {
                // The upload reply is converted to a domain object on success.
                frwsUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }
        #endregion

        #region "Get Inspection Report"

        /// <summary>
        /// Calls the proxy's GetRemoteInspectionRpt operation with all ten values in order.
        /// </summary>
        private void _GetInpectionRpt(long InsHistoryID, int JurisID, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, string ToEmailIDs, long FormID, string[] sArrParam)
        {
            objSWS.GetRemoteInspectionRptCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInspectionRptCompletedEventHandler(HandleReportDownloadCompleted);
            objSWS.GetRemoteInspectionRptAsync(InsHistoryID, JurisID, sInstanceDBName, sSessionID, sTerminalName, sClientIP, PFID, ToEmailIDs, FormID, sArrParam);
        }

        /// <summary>
        /// Detaches itself, then raises frwsRptDownloadCompleted.
        /// </summary>
        private void HandleReportDownloadCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInspectionRptCompletedEventArgs args)
        {
            objSWS.GetRemoteInspectionRptCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInspectionRptCompletedEventHandler(HandleReportDownloadCompleted);
            if (frwsRptDownloadCompleted != null)
            {
                // The report is converted to a domain object only when Error is null.
                frwsRptDownloadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Get Inspection Attachment"

        /// <summary>
        /// The proxy call receives the last parameter, Jurisid, as its jurisdiction value; JurisID
        /// is not among the arguments sent.
        /// </summary>
        private void _GetAttachment(string sSessionID, long TxtAttachID, int JurisID, string sInstanceDBName, string sTerminalName, string sClientIP, long PFID, int Jurisid)
        {
            objSWS.GetAttachmentCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetAttachmentCompletedEventHandler(HandleGetAttachmentCompleted);
            objSWS.GetAttachmentAsync(sSessionID, TxtAttachID, sInstanceDBName, sTerminalName, sClientIP, PFID, Jurisid);
        }

        /// <summary>
        /// Detaches itself, then raises frwsAttachmentDownLoadCompleted.
        /// </summary>
        private void HandleGetAttachmentCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetAttachmentCompletedEventArgs args)
        {
            objSWS.GetAttachmentCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetAttachmentCompletedEventHandler(HandleGetAttachmentCompleted);
            if (frwsAttachmentDownLoadCompleted != null)
            {
                // The raw attachment result, or null on failure, is passed on.
                frwsAttachmentDownLoadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }

        }

        #endregion


        #region "Upload Remote Attachment"
        /// <summary>
        /// Public, so a caller can pass a wire-type attachment directly without conversion.
        /// </summary>
        public void _UploadAttachment(string sSessionID, string sInstanceDBName, RemoteInspection.WSInterface.Android.phone.elnevex.com.TxtAttach objTxtAttach)
        {
            objSWS.UploadRemoteAttachmentCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRemoteAttachmentCompletedEventHandler(HandleUploadRemoteAttachmentCompleted);
            objSWS.UploadRemoteAttachmentAsync(sSessionID, sInstanceDBName, objTxtAttach);
        }

        /// <summary>
        /// Detaches itself, then raises frwsAttachmentUploadCompleted.
        /// </summary>
        private void HandleUploadRemoteAttachmentCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRemoteAttachmentCompletedEventArgs args)
        {
            objSWS.UploadRemoteAttachmentCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadRemoteAttachmentCompletedEventHandler(HandleUploadRemoteAttachmentCompleted);
            if (frwsAttachmentUploadCompleted != null)
            {
                // The upload reply is converted back on success.
                frwsAttachmentUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }

        }
        #endregion


        #region "Get Violation Image"

        /// <summary>
        /// Public entry that takes plain values, so it matches the wrapper exactly.
        /// </summary>
        public void _GetZENDATROImageStoreData(string sSessionID, long RefID, int JurisID, string sInstanceDBName, string sTerminalName, string sClientIP, long PFID)
        {
            objSWS.GetZENDATROImageStoreDataCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageStoreDataCompletedEventHandler(HandleGetZENDATROImageStoreDataCompleted);
            objSWS.GetZENDATROImageStoreDataAsync(sSessionID, RefID, JurisID, sInstanceDBName, sTerminalName, sClientIP, PFID);
        }

        /// <summary>
        /// Wraps the unsubscribe and the event raise in try/catch, so exceptions from subscribers
        /// of frwsViolationImageDownloadCompleted stop here.
        /// </summary>
        private void HandleGetZENDATROImageStoreDataCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageStoreDataCompletedEventArgs args)
        {
            try
            {
                objSWS.GetZENDATROImageStoreDataCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageStoreDataCompletedEventHandler(HandleGetZENDATROImageStoreDataCompleted);
                if (frwsViolationImageDownloadCompleted != null)
                {
                    // Raw image store data, or null when the call failed.
                    frwsViolationImageDownloadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Only drops this method's local reference to the args.
                args = null;
            }
        }
        #endregion


        #region "Get Device GC Contact List"

        /// <summary>
        /// Takes an array because ConvertToWS maps GcContactsList to GcContacts[].
        /// </summary>
        private void _GetDeviceGCContacts(string sSessionID, string sInstanceDBName, RemoteInspection.WSInterface.Android.phone.elnevex.com.GcContacts[] objGcContactsList)
        {
            objSWS.GetDeviceGCContactsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceGCContactsCompletedEventHandler(HandleGetDeviceGCContactsCompleted);
            objSWS.GetDeviceGCContactsAsync(sSessionID, sInstanceDBName, objGcContactsList);
        }

        /// <summary>
        /// Detaches itself, then raises frwsContactUploadCompleted.
        /// </summary>
        private void HandleGetDeviceGCContactsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceGCContactsCompletedEventArgs args)
        {
            objSWS.GetDeviceGCContactsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceGCContactsCompletedEventHandler(HandleGetDeviceGCContactsCompleted);
            if (frwsContactUploadCompleted != null)
            {
                // Converts the reply to domain objects when Error is null.
                frwsContactUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }
        #endregion
        #region "Get Inspection Notes"

        /// <summary>
        /// Nine values are forwarded in order, ending with RefType and showAll.
        /// </summary>
        private void _GetInspectionNotes(long RegID, int JurisID, string BelriniaSessionID, long loginPfid, string sTerminalName, string sClientIP, string sInstanceDBName, short RefType, bool showAll)
        {
            objSWS.GetInspectionNotesCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetInspectionNotesCompletedEventHandler(HandleGetInspectionNotes);
            objSWS.GetInspectionNotesAsync(RegID, JurisID, BelriniaSessionID, loginPfid, sTerminalName, sClientIP, sInstanceDBName, RefType, showAll);
        }

        /// <summary>
        /// Detaches itself, then raises frwsNotesDownloadCompleted.
        /// </summary>
        private void HandleGetInspectionNotes(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetInspectionNotesCompletedEventArgs args)
        {
            objSWS.GetInspectionNotesCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetInspectionNotesCompletedEventHandler(HandleGetInspectionNotes);
            if (frwsNotesDownloadCompleted != null)
            {
                // Notes are converted to domain objects only on success.
                frwsNotesDownloadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Get Inspection History"

        /// <summary>
        /// Attaches the history handler, then starts GetRemoteInsHistoryAsync.
        /// </summary>
        private void _GetRemoteInsHistory(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname)
        {
            objSWS.GetRemoteInsHistoryCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsHistoryCompletedEventHandler(HandleGetRemoteInsHistoryCompleted);
            objSWS.GetRemoteInsHistoryAsync(RegID, iJurisID, BelriniaSessionID, loginPfid, TerminalName, ClientIP, sInstanceDBname);
        }

        /// <summary>
        /// Detaches itself, then raises frwsInspectionHistoryCompleted.
        /// </summary>
        private void HandleGetRemoteInsHistoryCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsHistoryCompletedEventArgs args)
        {
            objSWS.GetRemoteInsHistoryCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetRemoteInsHistoryCompletedEventHandler(HandleGetRemoteInsHistoryCompleted);
            if (frwsInspectionHistoryCompleted != null)
            {
                // History is converted to domain objects when Error is null.
                frwsInspectionHistoryCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }
        #endregion
        #region "SENDMAIL"
        public void _SendMailReport(long lHistoryID, int JurisID, string sInstanceDBName, string sSessionID, string sTerminalName, string sClientIP, long PFID, string ToEmailIDS)
        {
        }
        #endregion

        #region "Upload Violation Image"
        /// <summary>
        /// The proxy operation is UploadZendatroImageStore, whose casing differs from the wrapper's
        /// name.
        /// </summary>
        public void _UploadViolationImage(string BelriniaSessionID, string sInstanceDBname, RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore objZENDATROImageStore)
        {
            objSWS.UploadZendatroImageStoreCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadZendatroImageStoreCompletedEventHandler(HandleUploadZendatroImageStoreCompleted);
            objSWS.UploadZendatroImageStoreAsync(BelriniaSessionID, sInstanceDBname, objZENDATROImageStore);
        }

        /// <summary>
        /// Detaches itself, then raises frwsViolationImageUploadedCompleted.
        /// </summary>
        private void HandleUploadZendatroImageStoreCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadZendatroImageStoreCompletedEventArgs args)
        {
            objSWS.UploadZendatroImageStoreCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadZendatroImageStoreCompletedEventHandler(HandleUploadZendatroImageStoreCompleted);
            if (frwsViolationImageUploadedCompleted != null)
            {
                // The reply is a bool, with false as the fallback when Error is set.
                frwsViolationImageUploadedCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }
        #endregion

        #region "Upload Permit Ins"
        /// <summary>
        /// No defaults here; the wrapper supplies false and null when the caller omits them.
        /// </summary>
        public void _UploadPermitInspection(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool isGenReport, string ToEmail)
        {
            objSWS.UploadPermitInspectionCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPermitInspectionCompletedEventHandler(HandleUploadPermitInspectionCompleted);
            objSWS.UploadPermitInspectionAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, isGenReport, ToEmail);
        }

        /// <summary>
        /// Detaches itself, then raises frwsPermitInspectionUploadCompleted.
        /// </summary>
        private void HandleUploadPermitInspectionCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPermitInspectionCompletedEventArgs args)
        {
            objSWS.UploadPermitInspectionCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPermitInspectionCompletedEventHandler(HandleUploadPermitInspectionCompleted);
            if (frwsPermitInspectionUploadCompleted != null)
            {
                // The reply is converted to a domain object on success.
                frwsPermitInspectionUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion


        #region "Upload Hydrant Ins"
        /// <summary>
        /// Attaches the hydrant inspection handler, then starts the upload.
        /// </summary>
        public void _UploadHydrantInspection(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            objSWS.UploadHydrantInspectionCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantInspectionCompletedEventHandler(HandleUploadHydrantInspectionCompleted);
            objSWS.UploadHydrantInspectionAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsHydrantInspectionUploadCompleted.
        /// </summary>
        private void HandleUploadHydrantInspectionCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantInspectionCompletedEventArgs args)
        {
            objSWS.UploadHydrantInspectionCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantInspectionCompletedEventHandler(HandleUploadHydrantInspectionCompleted);
            if (frwsHydrantInspectionUploadCompleted != null)
            {
                // Converted reply, or null on failure.
                frwsHydrantInspectionUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion


        #region "Upload Hydrant"
        /// <summary>
        /// Private, unlike several neighbouring underscore methods, so it can only be reached
        /// through UploadHydrant.
        /// </summary>
        private void _UploadHydrant(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objInspectionPacket, string sInstanceDBName, string sSessionID)
        {
            objSWS.UploadHydrantCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantCompletedEventHandler(HandleUploadHydrantCompleted);
            objSWS.UploadHydrantAsync(objInspectionPacket, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsHydrantUploadCompleted.
        /// </summary>
        private void HandleUploadHydrantCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantCompletedEventArgs args)
        {
            objSWS.UploadHydrantCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrantCompletedEventHandler(HandleUploadHydrantCompleted);
            if (frwsHydrantUploadCompleted != null)
            {
                // Converted reply, or null on failure.
                frwsHydrantUploadCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Upload Hydrant and Down Due"
        /// <summary>
        /// One request both uploads the hydrant packet and returns data, using
        /// UploadHydrant_RtInsdue.
        /// </summary>
        private void _UploadHydrantandDownloadDue(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objInspectionPacket, string sInstanceDBName, string sSessionID)
        {
            objSWS.UploadHydrant_RtInsdueCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrant_RtInsdueCompletedEventHandler(HandleUploadHydrant_RtInsdueCompleted);
            objSWS.UploadHydrant_RtInsdueAsync(objInspectionPacket, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsHydrantUploadAndDownloadDueCompleted.
        /// </summary>
        private void HandleUploadHydrant_RtInsdueCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrant_RtInsdueCompletedEventArgs args)
        {
            objSWS.UploadHydrant_RtInsdueCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadHydrant_RtInsdueCompletedEventHandler(HandleUploadHydrant_RtInsdueCompleted);
            if (frwsHydrantUploadAndDownloadDueCompleted != null)
            {
                // The returned data is converted to domain objects when Error is null.
                frwsHydrantUploadAndDownloadDueCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }
        #endregion

        #region "Download Gc Contacts"
        /// <summary>
        /// Attaches the contact download handler, then starts DownloadGcContactsAsync.
        /// </summary>
        public void _DownloadGcContacts(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID)
        {
            objSWS.DownloadGcContactsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadGcContactsCompletedEventHandler(HandleDownloadGcContactsCompleted);
            objSWS.DownloadGcContactsAsync(RegID, JurisID, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsDownloadGcContactsCompleted.
        /// </summary>
        private void HandleDownloadGcContactsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadGcContactsCompletedEventArgs args)
        {
            objSWS.DownloadGcContactsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.DownloadGcContactsCompletedEventHandler(HandleDownloadGcContactsCompleted);
            if (frwsDownloadGcContactsCompleted != null)
            {
                // Contacts are converted only on success.
                frwsDownloadGcContactsCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion

        #region "Get Permit Report"
        /// <summary>
        /// Attaches the permit report handler, then starts GetPermitReportAsync.
        /// </summary>
        public void _GetPermitReport(string PermitNo, int JurisID, string sInstanceDBName, string BelriniaSessionID, string ToEmail, long PFID)
        {
            objSWS.GetPermitReportCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitReportCompletedEventHandler(HandleGetPermitReportCompleted);
            objSWS.GetPermitReportAsync(PermitNo, JurisID, sInstanceDBName, BelriniaSessionID, ToEmail, PFID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsGetPermitReportCompleted.
        /// </summary>
        private void HandleGetPermitReportCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitReportCompletedEventArgs args)
        {
            objSWS.GetPermitReportCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitReportCompletedEventHandler(HandleGetPermitReportCompleted);
            if (frwsGetPermitReportCompleted != null)
            {
                // The report is converted to a domain object when Error is null.
                frwsGetPermitReportCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion
        #region "Get Remote Rpt Param Exist"

        /// <summary>
        /// Attaches the handler, then asks whether report parameters exist for the given FormID.
        /// </summary>
        public void _IsRptParamExist(int JurisID, long FormID, string sInstanceDBName, string BelriniaSessionID)
        {
            objSWS.IsRptParamExistCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsRptParamExistCompletedEventHandler(HandleIsRptParamExistCompleted);
            objSWS.IsRptParamExistAsync(JurisID, FormID, sInstanceDBName, BelriniaSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsIsRptParamExistCompleted.
        /// </summary>
        private void HandleIsRptParamExistCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.IsRptParamExistCompletedEventArgs args)
        {
            objSWS.IsRptParamExistCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsRptParamExistCompletedEventHandler(HandleIsRptParamExistCompleted);
            if (frwsIsRptParamExistCompleted != null)
            {
                // Unlike the other yes-or-no checks here, the fallback is null rather than false.
                frwsIsRptParamExistCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }
        }

        #endregion
        #region "Get ZENDATROImage Data Remote"

        /// <summary>
        /// Attaches the image-by-ID handler, then starts the fetch.
        /// </summary>
        private void _GetZENDATROImageDataByImgID(string BelriniaSessionID, long ImgID, int JurisID, string sInstanceDBName, string TerminalName, string ClientIP, long loginPfid)
        {
            objSWS.GetZENDATROImageDataByImgIDCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageDataByImgIDCompletedEventHandler(HandleGetZENDATROImageDataByImgIDCompleted);
            objSWS.GetZENDATROImageDataByImgIDAsync(BelriniaSessionID, ImgID, JurisID, sInstanceDBName, TerminalName, ClientIP, loginPfid);
        }

        /// <summary>
        /// Detaches itself, then raises frwsGetZENDATROImageDataByImgIDCompleted.
        /// </summary>
        private void HandleGetZENDATROImageDataByImgIDCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageDataByImgIDCompletedEventArgs args)
        {
            objSWS.GetZENDATROImageDataByImgIDCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetZENDATROImageDataByImgIDCompletedEventHandler(HandleGetZENDATROImageDataByImgIDCompleted);
            if (frwsGetZENDATROImageDataByImgIDCompleted != null)
            {
                // Raw image data, or null on failure.
                frwsGetZENDATROImageDataByImgIDCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }
        }
        #endregion


        #region "Insert DeviceActivity Log"

        /// <summary>
        /// The activity entries arrive already converted to an array of the wire type.
        /// </summary>
        public void _InsertDeviceActivity(RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaActPocket[] objWSBelriniaActPocket, string sInstanceDBName, string sSessionID)
        {
            objSWS.InsertDeviceActivityCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsertDeviceActivityCompletedEventHandler(HandleInsertDeviceActivityCompleted);
            objSWS.InsertDeviceActivityAsync(objWSBelriniaActPocket, sInstanceDBName, sSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsInsertDeviceActivityLogCompleted.
        /// </summary>
        private void HandleInsertDeviceActivityCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.InsertDeviceActivityCompletedEventArgs args)
        {
            objSWS.InsertDeviceActivityCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsertDeviceActivityCompletedEventHandler(HandleInsertDeviceActivityCompleted);
            if (frwsInsertDeviceActivityLogCompleted != null)
            {
                // Bool reply, with false as the fallback when the insert call failed.
                frwsInsertDeviceActivityLogCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }

        #endregion

        #region "Retreive Violation History Report"

        /// <summary>
        /// Takes only plain values, so it is called directly; HistoryID selects the violation
        /// history to retrieve.
        /// </summary>
        public void _RetreiveViolationHistdtls(int JurisID, string sInstanceDBname, string BelriniaSessionID, long HistoryID)
        {
            objSWS.RetrieveViolationHistdtlsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveViolationHistdtlsCompletedEventHandler(HandleRetrieveViolationHistdtlsCompleted);
            objSWS.RetrieveViolationHistdtlsAsync(JurisID, sInstanceDBname, BelriniaSessionID, HistoryID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsRetreiveViolationHistdtlsCompleted.
        /// </summary>
        private void HandleRetrieveViolationHistdtlsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveViolationHistdtlsCompletedEventArgs args)
        {
            objSWS.RetrieveViolationHistdtlsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveViolationHistdtlsCompletedEventHandler(HandleRetrieveViolationHistdtlsCompleted);
            if (frwsRetreiveViolationHistdtlsCompleted != null)
            {
                // Violation history is converted to domain objects only on success.
                frwsRetreiveViolationHistdtlsCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

        #endregion


        #region "AddressFlagSearch"
        /// <summary>
        /// IntStreetID is sent as the last argument after JurisID.
        /// </summary>
        public void _AddressFlagSearch(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID)
        {
            objSWS.AddressFlagSearchCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.AddressFlagSearchCompletedEventHandler(ObjSWS_AddressFlagSearchCompleted);
            objSWS.AddressFlagSearchAsync(BelriniaSessionID, sInstanceDBname, StreetID, Premise, AptNo, JurisID, IntStreetID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsAddressFlagSearchCompleted.
        /// </summary>
        private void ObjSWS_AddressFlagSearchCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.AddressFlagSearchCompletedEventArgs e)
        {
            objSWS.AddressFlagSearchCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.AddressFlagSearchCompletedEventHandler(ObjSWS_AddressFlagSearchCompleted);
            if (frwsAddressFlagSearchCompleted != null)
            {
                // Found flags are converted when Error is null; otherwise Item3 is null.
                frwsAddressFlagSearchCompleted(new Tuple<bool, Exception, object>((!e.Cancelled), e.Error, (e.Error == null ? WSObjectExchangeMgr.ConvertToDomain(e.Result) : null)));
            }
        }

        #endregion

        #region "HazmatFlagSearch"
        /// <summary>
        /// Attaches the handler, then starts HazmatFlagSearchAsync with the values in declared
        /// order.
        /// </summary>
        public void _HazmatFlagSearch(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID)
        {
            objSWS.HazmatFlagSearchCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.HazmatFlagSearchCompletedEventHandler(ObjSWS_HazmatFlagSearchCompleted);
            objSWS.HazmatFlagSearchAsync(BelriniaSessionID, sInstanceDBname, iJurisID, StreetID, AptNo, Premise, RegID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsHazmatFlagSearchCompleted.
        /// </summary>
        private void ObjSWS_HazmatFlagSearchCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.HazmatFlagSearchCompletedEventArgs e)
        {
            objSWS.HazmatFlagSearchCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.HazmatFlagSearchCompletedEventHandler(ObjSWS_HazmatFlagSearchCompleted);
            if (frwsHazmatFlagSearchCompleted != null)
            {
                // Converted flags on success, null on failure.
                frwsHazmatFlagSearchCompleted(new Tuple<bool, Exception, object>((!e.Cancelled), e.Error, (e.Error == null ? WSObjectExchangeMgr.ConvertToDomain(e.Result) : null)));
            }
        }

        #endregion

        #region "Update PF Location"
        /// <summary>
        /// Attaches the location update handler, then sends the location.
        /// </summary>
        public void _UpdatePFLocation(string BelriniaSessionID, string sInstanceDBname, RemoteInspection.WSInterface.Android.phone.elnevex.com.PFLocation objPFLocation)
        {
            objSWS.UpdatePFLocationCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UpdatePFLocationCompletedEventHandler(ObjSWS_UpdatePFLocationCompleted);
            objSWS.UpdatePFLocationAsync(BelriniaSessionID, sInstanceDBname, objPFLocation);
        }

        /// <summary>
        /// Detaches itself, then raises frwsUpdatePFLocatioCompleted.
        /// </summary>
        private void ObjSWS_UpdatePFLocationCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UpdatePFLocationCompletedEventArgs args)
        {
            objSWS.UpdatePFLocationCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UpdatePFLocationCompletedEventHandler(ObjSWS_UpdatePFLocationCompleted);
            if (frwsUpdatePFLocatioCompleted != null)
            {
                // No server result is read; Item3 is only whether the call finished without error.
                frwsUpdatePFLocatioCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null)));
            }
        }

        #endregion

        #region "GetDeviceAttachment"
        /// <summary>
        /// Sends four values with no DB name.
        /// </summary>
        public void _GetDeviceAttachment(string BelriniaSessionID, long TxtID, string TxtAttachID, int JurisID)
        {
            objSWS.GetDeviceAttachmentCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceAttachmentCompletedEventHandler(ObjSWS_GetDeviceAttachmentCompleted);
            objSWS.GetDeviceAttachmentAsync(BelriniaSessionID, TxtID, TxtAttachID, JurisID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsGetDeviceAttachmentCompleted.
        /// </summary>
        private void ObjSWS_GetDeviceAttachmentCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceAttachmentCompletedEventArgs args)
        {
            objSWS.GetDeviceAttachmentCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetDeviceAttachmentCompletedEventHandler(ObjSWS_GetDeviceAttachmentCompleted);
            if (frwsGetDeviceAttachmentCompleted != null)
            {
                // Raw attachment result, or null on failure.
                frwsGetDeviceAttachmentCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : null)));
            }
        }
        #endregion

        #region "IsLinkRegClosed"
        /// <summary>
        /// Attaches the handler, then asks about the registration given by RegID.
        /// </summary>
        public void _IsLinkRegClosed(string BelriniaSessionID, string sInstanceDBname, long RegID)
        {
            objSWS.IsLinkRegClosedCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsLinkRegClosedCompletedEventHandler(ObjSWS_IsLinkRegClosedCompleted);
            objSWS.IsLinkRegClosedAsync(BelriniaSessionID, sInstanceDBname, RegID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsIsLinkRegClosedCompleted.
        /// </summary>
        private void ObjSWS_IsLinkRegClosedCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.IsLinkRegClosedCompletedEventArgs args)
        {
            objSWS.IsLinkRegClosedCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.IsLinkRegClosedCompletedEventHandler(ObjSWS_IsLinkRegClosedCompleted);
            if (frwsIsLinkRegClosedCompleted != null)
            {
                // Bool reply, with false as Item3 when the call failed, which a caller cannot tell
                // from a real false without Item2.
                frwsIsLinkRegClosedCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }
        }
        #endregion

        #region Get PF Details
        /// <summary>
        /// The wrapper and the underscore method take identical plain values, so both start the
        /// same call.
        /// </summary>
        public void GetPFDetails(string BelriniaSessionID, string sInstanceDBname, long PFID)
        {
            _GetPFDetails(BelriniaSessionID, sInstanceDBname, PFID);
        }

        /// <summary>
        /// Attaches the details handler, then starts GetPFDetailsAsync.
        /// </summary>
        public void _GetPFDetails(string BelriniaSessionID, string sInstanceDBname, long PFID)
        {
            objSWS.GetPFDetailsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPFDetailsCompletedEventHandler(ObjSWS__GetPFDetailsCompleted);
            objSWS.GetPFDetailsAsync(BelriniaSessionID, sInstanceDBname, PFID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsGetPFDetailsCompleted.
        /// </summary>
        private void ObjSWS__GetPFDetailsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPFDetailsCompletedEventArgs args)
        {
            objSWS.GetPFDetailsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPFDetailsCompletedEventHandler(ObjSWS__GetPFDetailsCompleted);
            if (frwsGetPFDetailsCompleted != null)
            {
                // Details are converted to a domain object only when Error is null.
                frwsGetPFDetailsCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }

        }

        #endregion

        #region Update PF Details

        /// <summary>
        /// Converts the image to the wire type and sends it to the proxy's UploadPFSignature
        /// operation.
        /// </summary>
        public void UpdatePFSignature(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore objZENDATROImageStore)
        {
            _UpdatePFSignature(BelriniaSessionID, sInstanceDBname, WSObjectExchangeMgr.ConvertToWS(objZENDATROImageStore));
        }


        /// <summary>
        /// Subscribes ObjSWS__GetPFDetailsUpdateCompleted, which despite its name handles
        /// UploadPFSignatureCompleted.
        /// </summary>
        public void _UpdatePFSignature(string BelriniaSessionID, string sInstanceDBname, RemoteInspection.WSInterface.Android.phone.elnevex.com.ZENDATROImageStore objZENDATROImageStore)
        {
            objSWS.UploadPFSignatureCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPFSignatureCompletedEventHandler(ObjSWS__GetPFDetailsUpdateCompleted);
            objSWS.UploadPFSignatureAsync(BelriniaSessionID, sInstanceDBname, objZENDATROImageStore);
        }

        /// <summary>
        /// Detaches itself, then raises frwsGetPFDetailsUpdateCompleted for the signature upload.
        /// </summary>
        private void ObjSWS__GetPFDetailsUpdateCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPFSignatureCompletedEventArgs args)
        {
            objSWS.UploadPFSignatureCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.UploadPFSignatureCompletedEventHandler(ObjSWS__GetPFDetailsUpdateCompleted);
            if (frwsGetPFDetailsUpdateCompleted != null)
            {
                // Bool reply, with false when the upload call failed.
                frwsGetPFDetailsUpdateCompleted(new Tuple<bool, Exception, object>((!args.Cancelled), args.Error, (args.Error == null ? args.Result : false)));
            }

        }


        #endregion

        #region Copy Registration Entrydtls
        /// <summary>
        /// Takes the master record as a wire type; the CopyRegistrationEntrydtls wrapper does the
        /// conversion.
        /// </summary>
        public void _CopyRegistrationEntrydtls(string BelriniaSessionID, string SInstanceDBName, RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster objWSInsMaster)
        {
            objSWS.CopyRegistrationEntrydtlsCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.CopyRegistrationEntrydtlsCompletedEventHandler(ObjSWS_CopyRegistrationEntrydtlsCompleted);
            objSWS.CopyRegistrationEntrydtlsAsync(BelriniaSessionID, SInstanceDBName, objWSInsMaster);
        }

        /// <summary>
        /// Detaches itself, then raises frwsCopyRegistrationEntrydtlsCompleted.
        /// </summary>
        private void ObjSWS_CopyRegistrationEntrydtlsCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.CopyRegistrationEntrydtlsCompletedEventArgs e)
        {
            objSWS.CopyRegistrationEntrydtlsCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.CopyRegistrationEntrydtlsCompletedEventHandler(ObjSWS_CopyRegistrationEntrydtlsCompleted);
            if (frwsCopyRegistrationEntrydtlsCompleted != null)
            {
                // The copy result is converted when Error is null.
                frwsCopyRegistrationEntrydtlsCompleted(new Tuple<bool, Exception, object>((!e.Cancelled), e.Error, (e.Error == null ? WSObjectExchangeMgr.ConvertToDomain(e.Result) : null)));
            }

        }

        #endregion


        /// <summary>
        /// Attaches the penalty handler, then starts the request with the violation and
        /// registration IDs.
        /// </summary>
        public void _RetrieveInsViolationPenalty(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID)
        {
            objSWS.RetrieveInsViolationPenaltyCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveInsViolationPenaltyCompletedEventHandler(ObjSWS_RetrieveInsViolationPenaltyCompleted);
            objSWS.RetrieveInsViolationPenaltyAsync(JurisID, sInstanceDBname, BelriniaSessionID, ViolationID, RegID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsRetrieveInsViolationPenaltyCompleted.
        /// </summary>
        private void ObjSWS_RetrieveInsViolationPenaltyCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveInsViolationPenaltyCompletedEventArgs args)
        {
            objSWS.RetrieveInsViolationPenaltyCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.RetrieveInsViolationPenaltyCompletedEventHandler(ObjSWS_RetrieveInsViolationPenaltyCompleted);

            if (frwsRetrieveInsViolationPenaltyCompleted != null)
            {
                // Penalty data is converted to domain objects only on success.
                frwsRetrieveInsViolationPenaltyCompleted(new Tuple<bool, Exception, object>(!args.Cancelled, args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }

        }
        /// <summary>
        /// Attaches the reason history handler, then requests history for PermitId.
        /// </summary>
        public void _GetPermitInspectionReasonHistory(long PermitId, string sInstanceDBname, string BelriniaSessionID)
        {
            objSWS.GetPermitInspectionReasonHistoryCompleted += new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitInspectionReasonHistoryCompletedEventHandler(ObjSWS_GetPermitInspectionReasonHistoryCompleted);
            objSWS.GetPermitInspectionReasonHistoryAsync(PermitId, sInstanceDBname, BelriniaSessionID);
        }

        /// <summary>
        /// Detaches itself, then raises frwsPermitInspectionHistoryCompleted.
        /// </summary>
        private void ObjSWS_GetPermitInspectionReasonHistoryCompleted(object sender, RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitInspectionReasonHistoryCompletedEventArgs args)
        {
            objSWS.GetPermitInspectionReasonHistoryCompleted -= new RemoteInspection.WSInterface.Android.phone.elnevex.com.GetPermitInspectionReasonHistoryCompletedEventHandler(ObjSWS_GetPermitInspectionReasonHistoryCompleted);

            if (frwsPermitInspectionHistoryCompleted != null)
            {
                // The history is converted when Error is null; Item3 is null on failure.
                frwsPermitInspectionHistoryCompleted(new Tuple<bool, Exception, object>(!args.Cancelled, args.Error, (args.Error == null ? WSObjectExchangeMgr.ConvertToDomain(args.Result) : null)));
            }
        }

    }
}
