#pragma warning disable 1591

namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BelriniaSecuritySoap", Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class BelriniaSecurity : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintSessionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSessionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOnDBCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOnOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPFCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPFNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemoteInsDueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemoteInsDuesExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegistrationDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadCompletedInspectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStaticDataFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemoteInspectionRptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZENDATROImageStoreDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZENDATROImageDataByImgIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadRemoteAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceGCContactsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadGcContactsOperationCompleted;

        private System.Threading.SendOrPostCallback UploadRegistrationdtlsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemoteInsHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback GetInspectionNotesOperationCompleted;

        private System.Threading.SendOrPostCallback IsUserSessionActiveOperationCompleted;

        private System.Threading.SendOrPostCallback UploadZendatroImageStoreOperationCompleted;

        private System.Threading.SendOrPostCallback UploadPermitInspectionOperationCompleted;

        private System.Threading.SendOrPostCallback GetPermitReportOperationCompleted;

        private System.Threading.SendOrPostCallback IsRptParamExistOperationCompleted;

        private System.Threading.SendOrPostCallback UploadHydrantInspectionOperationCompleted;

        private System.Threading.SendOrPostCallback UploadHydrantOperationCompleted;

        private System.Threading.SendOrPostCallback UploadHydrant_RtInsdueOperationCompleted;

        private System.Threading.SendOrPostCallback InsertDeviceActivityOperationCompleted;

        private System.Threading.SendOrPostCallback IsRegClosedOperationCompleted;

        private System.Threading.SendOrPostCallback RetrieveViolationHistdtlsOperationCompleted;

        private System.Threading.SendOrPostCallback HazmatFlagSearchOperationCompleted;

        private System.Threading.SendOrPostCallback AddressFlagSearchOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePFLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsLinkRegClosedOperationCompleted;

        private System.Threading.SendOrPostCallback CopyRegistrationEntrydtlsOperationCompleted;

        private System.Threading.SendOrPostCallback UploadHazmatFlagOperationCompleted;

        private System.Threading.SendOrPostCallback UploadGCAddressFlagOperationCompleted;

        private System.Threading.SendOrPostCallback RetrieveInsViolationPenaltyOperationCompleted;

        private System.Threading.SendOrPostCallback GetPermitInspectionReasonHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback GetPFDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback UploadPFSignatureOperationCompleted;

        private System.Threading.SendOrPostCallback DownloadPermitGcContactsOperationCompleted;

        private System.Threading.SendOrPostCallback ValidateAddressOperationCompleted;

        private System.Threading.SendOrPostCallback SaveRegistrationOperationCompleted;

        private System.Threading.SendOrPostCallback NamesSearchOperationCompleted;

        private System.Threading.SendOrPostCallback GccontactNameSearchOperationCompleted;

        private System.Threading.SendOrPostCallback VerifyGccontactAddressOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public BelriniaSecurity() {
            this.Url = "https://inspection-server.example/firews/security.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        public event PrintSessionIDCompletedEventHandler PrintSessionIDCompleted;
        
        public event GetSessionIDCompletedEventHandler GetSessionIDCompleted;
        
        public event LogOnDBCheckCompletedEventHandler LogOnDBCheckCompleted;
        
        public event LogOnCompletedEventHandler LogOnCompleted;
        
        public event GetPFCodeCompletedEventHandler GetPFCodeCompleted;
        
        public event GetPFNameCompletedEventHandler GetPFNameCompleted;

        public event GetRemoteInsDueCompletedEventHandler GetRemoteInsDueCompleted;
        
        public event GetRemoteInsDuesExCompletedEventHandler GetRemoteInsDuesExCompleted;
        
        public event GetRegistrationDetailsCompletedEventHandler GetRegistrationDetailsCompleted;
        
        public event UploadCompletedInspectionCompletedEventHandler UploadCompletedInspectionCompleted;
        
        public event GetStaticDataFileCompletedEventHandler GetStaticDataFileCompleted;
        
        public event GetRemoteInspectionRptCompletedEventHandler GetRemoteInspectionRptCompleted;
        
        public event GetAttachmentCompletedEventHandler GetAttachmentCompleted;
        
        public event GetZENDATROImageStoreDataCompletedEventHandler GetZENDATROImageStoreDataCompleted;
        
        public event GetZENDATROImageDataByImgIDCompletedEventHandler GetZENDATROImageDataByImgIDCompleted;
        
        public event UploadRemoteAttachmentCompletedEventHandler UploadRemoteAttachmentCompleted;
        
        public event GetDeviceGCContactsCompletedEventHandler GetDeviceGCContactsCompleted;
        
        public event DownloadGcContactsCompletedEventHandler DownloadGcContactsCompleted;

        public event UploadRegistrationdtlsCompletedEventHandler UploadRegistrationdtlsCompleted;
        
        public event GetRemoteInsHistoryCompletedEventHandler GetRemoteInsHistoryCompleted;

        public event GetInspectionNotesCompletedEventHandler GetInspectionNotesCompleted;

        public event IsUserSessionActiveCompletedEventHandler IsUserSessionActiveCompleted;

        public event UploadZendatroImageStoreCompletedEventHandler UploadZendatroImageStoreCompleted;

        public event UploadPermitInspectionCompletedEventHandler UploadPermitInspectionCompleted;

        public event GetPermitReportCompletedEventHandler GetPermitReportCompleted;

        public event IsRptParamExistCompletedEventHandler IsRptParamExistCompleted;

        public event UploadHydrantInspectionCompletedEventHandler UploadHydrantInspectionCompleted;

        public event UploadHydrantCompletedEventHandler UploadHydrantCompleted;

        public event UploadHydrant_RtInsdueCompletedEventHandler UploadHydrant_RtInsdueCompleted;

        public event InsertDeviceActivityCompletedEventHandler InsertDeviceActivityCompleted;

        public event IsRegClosedCompletedEventHandler IsRegClosedCompleted;

        public event RetrieveViolationHistdtlsCompletedEventHandler RetrieveViolationHistdtlsCompleted;

        public event HazmatFlagSearchCompletedEventHandler HazmatFlagSearchCompleted;

        public event AddressFlagSearchCompletedEventHandler AddressFlagSearchCompleted;

        public event UpdatePFLocationCompletedEventHandler UpdatePFLocationCompleted;
        
        public event GetDeviceAttachmentCompletedEventHandler GetDeviceAttachmentCompleted;
        
        public event IsLinkRegClosedCompletedEventHandler IsLinkRegClosedCompleted;

        public event CopyRegistrationEntrydtlsCompletedEventHandler CopyRegistrationEntrydtlsCompleted;

        public event UploadHazmatFlagCompletedEventHandler UploadHazmatFlagCompleted;

        public event UploadGCAddressFlagCompletedEventHandler UploadGCAddressFlagCompleted;

        public event RetrieveInsViolationPenaltyCompletedEventHandler RetrieveInsViolationPenaltyCompleted;

        public event GetPermitInspectionReasonHistoryCompletedEventHandler GetPermitInspectionReasonHistoryCompleted;

        public event GetPFDetailsCompletedEventHandler GetPFDetailsCompleted;

        public event UploadPFSignatureCompletedEventHandler UploadPFSignatureCompleted;

        public event DownloadPermitGcContactsCompletedEventHandler DownloadPermitGcContactsCompleted;

        public event ValidateAddressCompletedEventHandler ValidateAddressCompleted;

        public event SaveRegistrationCompletedEventHandler SaveRegistrationCompleted;

        public event NamesSearchCompletedEventHandler NamesSearchCompleted;

        public event GccontactNameSearchCompletedEventHandler GccontactNameSearchCompleted;

        public event VerifyGccontactAddressCompletedEventHandler VerifyGccontactAddressCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/HelloWorld", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }

        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/PrintSessionID", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrintSessionID(string BelriniaSessionID, long PFID, string sName) {
            object[] results = this.Invoke("PrintSessionID", new object[] {
                        BelriniaSessionID,
                        PFID,
                        sName});
            return ((string)(results[0]));
        }
        
        public void PrintSessionIDAsync(string BelriniaSessionID, long PFID, string sName) {
            this.PrintSessionIDAsync(BelriniaSessionID, PFID, sName, null);
        }

        public void PrintSessionIDAsync(string BelriniaSessionID, long PFID, string sName, object userState) {
            if ((this.PrintSessionIDOperationCompleted == null)) {
                this.PrintSessionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintSessionIDOperationCompleted);
            }
            this.InvokeAsync("PrintSessionID", new object[] {
                        BelriniaSessionID,
                        PFID,
                        sName}, this.PrintSessionIDOperationCompleted, userState);
        }
        
        private void OnPrintSessionIDOperationCompleted(object arg) {
            if ((this.PrintSessionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrintSessionIDCompleted(this, new PrintSessionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetSessionID", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSessionID(string BelriniaSessionID) {
            object[] results = this.Invoke("GetSessionID", new object[] {
                        BelriniaSessionID});
            return ((string)(results[0]));
        }
        
        public void GetSessionIDAsync(string BelriniaSessionID) {
            this.GetSessionIDAsync(BelriniaSessionID, null);
        }

        public void GetSessionIDAsync(string BelriniaSessionID, object userState) {
            if ((this.GetSessionIDOperationCompleted == null)) {
                this.GetSessionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSessionIDOperationCompleted);
            }
            this.InvokeAsync("GetSessionID", new object[] {
                        BelriniaSessionID}, this.GetSessionIDOperationCompleted, userState);
        }
        
        private void OnGetSessionIDOperationCompleted(object arg) {
            if ((this.GetSessionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSessionIDCompleted(this, new GetSessionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/LogOnDBCheck", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LogOnDBCheck(string URLName) {
            object[] results = this.Invoke("LogOnDBCheck", new object[] {
                        URLName});
            return ((string)(results[0]));
        }
        
        public void LogOnDBCheckAsync(string URLName) {
            this.LogOnDBCheckAsync(URLName, null);
        }

        public void LogOnDBCheckAsync(string URLName, object userState) {
            if ((this.LogOnDBCheckOperationCompleted == null)) {
                this.LogOnDBCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOnDBCheckOperationCompleted);
            }
            this.InvokeAsync("LogOnDBCheck", new object[] {
                        URLName}, this.LogOnDBCheckOperationCompleted, userState);
        }
        
        private void OnLogOnDBCheckOperationCompleted(object arg) {
            if ((this.LogOnDBCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOnDBCheckCompleted(this, new LogOnDBCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/LogOn", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LogOnResponse LogOn(ClientInfo objClientInfo, string sInstanceDBName) {
            object[] results = this.Invoke("LogOn", new object[] {
                        objClientInfo,
                        sInstanceDBName});
            return ((LogOnResponse)(results[0]));
        }
        
        public void LogOnAsync(ClientInfo objClientInfo, string sInstanceDBName) {
            this.LogOnAsync(objClientInfo, sInstanceDBName, null);
        }

        public void LogOnAsync(ClientInfo objClientInfo, string sInstanceDBName, object userState) {
            if ((this.LogOnOperationCompleted == null)) {
                this.LogOnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOnOperationCompleted);
            }
            this.InvokeAsync("LogOn", new object[] {
                        objClientInfo,
                        sInstanceDBName}, this.LogOnOperationCompleted, userState);
        }
        
        private void OnLogOnOperationCompleted(object arg) {
            if ((this.LogOnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOnCompleted(this, new LogOnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetPFCode", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPFCode(string BelriniaSessionID, long PFID) {
            object[] results = this.Invoke("GetPFCode", new object[] {
                        BelriniaSessionID,
                        PFID});
            return ((string)(results[0]));
        }
        
        public void GetPFCodeAsync(string BelriniaSessionID, long PFID) {
            this.GetPFCodeAsync(BelriniaSessionID, PFID, null);
        }

        public void GetPFCodeAsync(string BelriniaSessionID, long PFID, object userState) {
            if ((this.GetPFCodeOperationCompleted == null)) {
                this.GetPFCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPFCodeOperationCompleted);
            }
            this.InvokeAsync("GetPFCode", new object[] {
                        BelriniaSessionID,
                        PFID}, this.GetPFCodeOperationCompleted, userState);
        }
        
        private void OnGetPFCodeOperationCompleted(object arg) {
            if ((this.GetPFCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPFCodeCompleted(this, new GetPFCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetPFName", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPFName(string BelriniaSessionID) {
            object[] results = this.Invoke("GetPFName", new object[] {
                        BelriniaSessionID});
            return ((string)(results[0]));
        }
        
        public void GetPFNameAsync(string BelriniaSessionID) {
            this.GetPFNameAsync(BelriniaSessionID, null);
        }

        public void GetPFNameAsync(string BelriniaSessionID, object userState) {
            if ((this.GetPFNameOperationCompleted == null)) {
                this.GetPFNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPFNameOperationCompleted);
            }
            this.InvokeAsync("GetPFName", new object[] {
                        BelriniaSessionID}, this.GetPFNameOperationCompleted, userState);
        }
        
        private void OnGetPFNameOperationCompleted(object arg) {
            if ((this.GetPFNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPFNameCompleted(this, new GetPFNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetRemoteInsDue", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket GetRemoteInsDue(string[] InsZones, string[] InsTypes, long UnitID, long loginPfid, int jurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP) {
            object[] results = this.Invoke("GetRemoteInsDue", new object[] {
                        InsZones,
                        InsTypes,
                        UnitID,
                        loginPfid,
                        jurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP});
            return ((InspectionPacket)(results[0]));
        }
        
        public void GetRemoteInsDueAsync(string[] InsZones, string[] InsTypes, long UnitID, long loginPfid, int jurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP) {
            this.GetRemoteInsDueAsync(InsZones, InsTypes, UnitID, loginPfid, jurisID, sInstanceDBname, BelriniaSessionID, TerminalName, ClientIP, null);
        }

        public void GetRemoteInsDueAsync(string[] InsZones, string[] InsTypes, long UnitID, long loginPfid, int jurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, object userState) {
            if ((this.GetRemoteInsDueOperationCompleted == null)) {
                this.GetRemoteInsDueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteInsDueOperationCompleted);
            }
            this.InvokeAsync("GetRemoteInsDue", new object[] {
                        InsZones,
                        InsTypes,
                        UnitID,
                        loginPfid,
                        jurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP}, this.GetRemoteInsDueOperationCompleted, userState);
        }
        
        private void OnGetRemoteInsDueOperationCompleted(object arg) {
            if ((this.GetRemoteInsDueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemoteInsDueCompleted(this, new GetRemoteInsDueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetRemoteInsDuesEx", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket GetRemoteInsDuesEx(BelriniaWebParam objBelriniaWebParam, BelriniaSearchWebParam objBelriniaSearchWebParam) {
            object[] results = this.Invoke("GetRemoteInsDuesEx", new object[] {
                        objBelriniaWebParam,
                        objBelriniaSearchWebParam});
            return ((InspectionPacket)(results[0]));
        }
        
        public void GetRemoteInsDuesExAsync(BelriniaWebParam objBelriniaWebParam, BelriniaSearchWebParam objBelriniaSearchWebParam) {
            this.GetRemoteInsDuesExAsync(objBelriniaWebParam, objBelriniaSearchWebParam, null);
        }

        public void GetRemoteInsDuesExAsync(BelriniaWebParam objBelriniaWebParam, BelriniaSearchWebParam objBelriniaSearchWebParam, object userState) {
            if ((this.GetRemoteInsDuesExOperationCompleted == null)) {
                this.GetRemoteInsDuesExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteInsDuesExOperationCompleted);
            }
            this.InvokeAsync("GetRemoteInsDuesEx", new object[] {
                        objBelriniaWebParam,
                        objBelriniaSearchWebParam}, this.GetRemoteInsDuesExOperationCompleted, userState);
        }
        
        private void OnGetRemoteInsDuesExOperationCompleted(object arg) {
            if ((this.GetRemoteInsDuesExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemoteInsDuesExCompleted(this, new GetRemoteInsDuesExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetRegistrationDetails", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket GetRegistrationDetails(long lAssignedPfid, int iJurisID, long iRegNo, string sLocation, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP) {
            object[] results = this.Invoke("GetRegistrationDetails", new object[] {
                        lAssignedPfid,
                        iJurisID,
                        iRegNo,
                        sLocation,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP});
            return ((InspectionPacket)(results[0]));
        }
        
        public void GetRegistrationDetailsAsync(long lAssignedPfid, int iJurisID, long iRegNo, string sLocation, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP) {
            this.GetRegistrationDetailsAsync(lAssignedPfid, iJurisID, iRegNo, sLocation, sInstanceDBname, BelriniaSessionID, TerminalName, ClientIP, null);
        }

        public void GetRegistrationDetailsAsync(long lAssignedPfid, int iJurisID, long iRegNo, string sLocation, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, object userState) {
            if ((this.GetRegistrationDetailsOperationCompleted == null)) {
                this.GetRegistrationDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationDetailsOperationCompleted);
            }
            this.InvokeAsync("GetRegistrationDetails", new object[] {
                        lAssignedPfid,
                        iJurisID,
                        iRegNo,
                        sLocation,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP}, this.GetRegistrationDetailsOperationCompleted, userState);
        }
        
        private void OnGetRegistrationDetailsOperationCompleted(object arg) {
            if ((this.GetRegistrationDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistrationDetailsCompleted(this, new GetRegistrationDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadCompletedInspection", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket UploadCompletedInspection(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, int jurisID) {
            object[] results = this.Invoke("UploadCompletedInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        jurisID});
            return ((InsResultPacket)(results[0]));
        }
        
        public void UploadCompletedInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, int jurisID) {
            this.UploadCompletedInspectionAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, TerminalName, ClientIP, loginPfid, jurisID, null);
        }

        public void UploadCompletedInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, int jurisID, object userState) {
            if ((this.UploadCompletedInspectionOperationCompleted == null)) {
                this.UploadCompletedInspectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadCompletedInspectionOperationCompleted);
            }
            this.InvokeAsync("UploadCompletedInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        jurisID}, this.UploadCompletedInspectionOperationCompleted, userState);
        }
        
        private void OnUploadCompletedInspectionOperationCompleted(object arg) {
            if ((this.UploadCompletedInspectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadCompletedInspectionCompleted(this, new UploadCompletedInspectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetStaticDataFile", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetStaticDataFile(string BelriniaSessionID, int JurisID) {
            object[] results = this.Invoke("GetStaticDataFile", new object[] {
                        BelriniaSessionID,
                        JurisID});
            return ((string)(results[0]));
        }
        
        public void GetStaticDataFileAsync(string BelriniaSessionID, int JurisID) {
            this.GetStaticDataFileAsync(BelriniaSessionID, JurisID, null);
        }

        public void GetStaticDataFileAsync(string BelriniaSessionID, int JurisID, object userState) {
            if ((this.GetStaticDataFileOperationCompleted == null)) {
                this.GetStaticDataFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStaticDataFileOperationCompleted);
            }
            this.InvokeAsync("GetStaticDataFile", new object[] {
                        BelriniaSessionID,
                        JurisID}, this.GetStaticDataFileOperationCompleted, userState);
        }
        
        private void OnGetStaticDataFileOperationCompleted(object arg) {
            if ((this.GetStaticDataFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStaticDataFileCompleted(this, new GetStaticDataFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetRemoteInspectionRpt", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket GetRemoteInspectionRpt(long LHistoryID, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, string ToEmailIDs, long FormID, string[] sArrparam) {
            object[] results = this.Invoke("GetRemoteInspectionRpt", new object[] {
                        LHistoryID,
                        iJurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        ToEmailIDs,
                        FormID,
                        sArrparam});
            return ((InsResultPacket)(results[0]));
        }
        
        public void GetRemoteInspectionRptAsync(long LHistoryID, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, string ToEmailIDs, long FormID, string[] sArrparam) {
            this.GetRemoteInspectionRptAsync(LHistoryID, iJurisID, sInstanceDBname, BelriniaSessionID, TerminalName, ClientIP, loginPfid, ToEmailIDs, FormID, sArrparam, null);
        }

        public void GetRemoteInspectionRptAsync(long LHistoryID, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, string ToEmailIDs, long FormID, string[] sArrparam, object userState) {
            if ((this.GetRemoteInspectionRptOperationCompleted == null)) {
                this.GetRemoteInspectionRptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteInspectionRptOperationCompleted);
            }
            this.InvokeAsync("GetRemoteInspectionRpt", new object[] {
                        LHistoryID,
                        iJurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        ToEmailIDs,
                        FormID,
                        sArrparam}, this.GetRemoteInspectionRptOperationCompleted, userState);
        }
        
        private void OnGetRemoteInspectionRptOperationCompleted(object arg) {
            if ((this.GetRemoteInspectionRptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemoteInspectionRptCompleted(this, new GetRemoteInspectionRptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetAttachment", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAttachment(string BelriniaSessionID, long AttachmentID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, int jurisID) {
            object[] results = this.Invoke("GetAttachment", new object[] {
                        BelriniaSessionID,
                        AttachmentID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        jurisID});
            return ((string[])(results[0]));
        }
        
        public void GetAttachmentAsync(string BelriniaSessionID, long AttachmentID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, int jurisID) {
            this.GetAttachmentAsync(BelriniaSessionID, AttachmentID, sInstanceDBname, TerminalName, ClientIP, loginPfid, jurisID, null);
        }

        public void GetAttachmentAsync(string BelriniaSessionID, long AttachmentID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, int jurisID, object userState) {
            if ((this.GetAttachmentOperationCompleted == null)) {
                this.GetAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttachmentOperationCompleted);
            }
            this.InvokeAsync("GetAttachment", new object[] {
                        BelriniaSessionID,
                        AttachmentID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid,
                        jurisID}, this.GetAttachmentOperationCompleted, userState);
        }
        
        private void OnGetAttachmentOperationCompleted(object arg) {
            if ((this.GetAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAttachmentCompleted(this, new GetAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetZENDATROImageStoreData", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZENDATROImageStoreData(string BelriniaSessionID, long RefID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid) {
            object[] results = this.Invoke("GetZENDATROImageStoreData", new object[] {
                        BelriniaSessionID,
                        RefID,
                        jurisID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid});
            return ((string)(results[0]));
        }
        
        public void GetZENDATROImageStoreDataAsync(string BelriniaSessionID, long RefID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid) {
            this.GetZENDATROImageStoreDataAsync(BelriniaSessionID, RefID, jurisID, sInstanceDBname, TerminalName, ClientIP, loginPfid, null);
        }

        public void GetZENDATROImageStoreDataAsync(string BelriniaSessionID, long RefID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, object userState) {
            if ((this.GetZENDATROImageStoreDataOperationCompleted == null)) {
                this.GetZENDATROImageStoreDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZENDATROImageStoreDataOperationCompleted);
            }
            this.InvokeAsync("GetZENDATROImageStoreData", new object[] {
                        BelriniaSessionID,
                        RefID,
                        jurisID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid}, this.GetZENDATROImageStoreDataOperationCompleted, userState);
        }
        
        private void OnGetZENDATROImageStoreDataOperationCompleted(object arg) {
            if ((this.GetZENDATROImageStoreDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZENDATROImageStoreDataCompleted(this, new GetZENDATROImageStoreDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetZENDATROImageDataByImgID", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZENDATROImageDataByImgID(string BelriniaSessionID, long ImgID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid) {
            object[] results = this.Invoke("GetZENDATROImageDataByImgID", new object[] {
                        BelriniaSessionID,
                        ImgID,
                        jurisID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid});
            return ((string)(results[0]));
        }
        
        public void GetZENDATROImageDataByImgIDAsync(string BelriniaSessionID, long ImgID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid) {
            this.GetZENDATROImageDataByImgIDAsync(BelriniaSessionID, ImgID, jurisID, sInstanceDBname, TerminalName, ClientIP, loginPfid, null);
        }

        public void GetZENDATROImageDataByImgIDAsync(string BelriniaSessionID, long ImgID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, object userState) {
            if ((this.GetZENDATROImageDataByImgIDOperationCompleted == null)) {
                this.GetZENDATROImageDataByImgIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZENDATROImageDataByImgIDOperationCompleted);
            }
            this.InvokeAsync("GetZENDATROImageDataByImgID", new object[] {
                        BelriniaSessionID,
                        ImgID,
                        jurisID,
                        sInstanceDBname,
                        TerminalName,
                        ClientIP,
                        loginPfid}, this.GetZENDATROImageDataByImgIDOperationCompleted, userState);
        }
        
        private void OnGetZENDATROImageDataByImgIDOperationCompleted(object arg) {
            if ((this.GetZENDATROImageDataByImgIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZENDATROImageDataByImgIDCompleted(this, new GetZENDATROImageDataByImgIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadRemoteAttachment", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TxtAttach UploadRemoteAttachment(string BelriniaSessionID, string sInstanceDBname, TxtAttach objTxtAttach) {
            object[] results = this.Invoke("UploadRemoteAttachment", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objTxtAttach});
            return ((TxtAttach)(results[0]));
        }
        
        public void UploadRemoteAttachmentAsync(string BelriniaSessionID, string sInstanceDBname, TxtAttach objTxtAttach) {
            this.UploadRemoteAttachmentAsync(BelriniaSessionID, sInstanceDBname, objTxtAttach, null);
        }

        public void UploadRemoteAttachmentAsync(string BelriniaSessionID, string sInstanceDBname, TxtAttach objTxtAttach, object userState) {
            if ((this.UploadRemoteAttachmentOperationCompleted == null)) {
                this.UploadRemoteAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadRemoteAttachmentOperationCompleted);
            }
            this.InvokeAsync("UploadRemoteAttachment", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objTxtAttach}, this.UploadRemoteAttachmentOperationCompleted, userState);
        }
        
        private void OnUploadRemoteAttachmentOperationCompleted(object arg) {
            if ((this.UploadRemoteAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadRemoteAttachmentCompleted(this, new UploadRemoteAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetDeviceGCContacts", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionGCContactData GetDeviceGCContacts(string BelriniaSessionID, string sInstanceDBname, GcContacts[] objContactsList) {
            object[] results = this.Invoke("GetDeviceGCContacts", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objContactsList});
            return ((InspectionGCContactData)(results[0]));
        }
        
        public void GetDeviceGCContactsAsync(string BelriniaSessionID, string sInstanceDBname, GcContacts[] objContactsList) {
            this.GetDeviceGCContactsAsync(BelriniaSessionID, sInstanceDBname, objContactsList, null);
        }

        public void GetDeviceGCContactsAsync(string BelriniaSessionID, string sInstanceDBname, GcContacts[] objContactsList, object userState) {
            if ((this.GetDeviceGCContactsOperationCompleted == null)) {
                this.GetDeviceGCContactsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceGCContactsOperationCompleted);
            }
            this.InvokeAsync("GetDeviceGCContacts", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objContactsList}, this.GetDeviceGCContactsOperationCompleted, userState);
        }
        
        private void OnGetDeviceGCContactsOperationCompleted(object arg) {
            if ((this.GetDeviceGCContactsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceGCContactsCompleted(this, new GetDeviceGCContactsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/DownloadGcContacts", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket DownloadGcContacts(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("DownloadGcContacts", new object[] {
                        RegID,
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InspectionPacket)(results[0]));
        }
        
        public void DownloadGcContactsAsync(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID) {
            this.DownloadGcContactsAsync(RegID, JurisID, sInstanceDBname, BelriniaSessionID, null);
        }

        public void DownloadGcContactsAsync(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.DownloadGcContactsOperationCompleted == null)) {
                this.DownloadGcContactsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadGcContactsOperationCompleted);
            }
            this.InvokeAsync("DownloadGcContacts", new object[] {
                        RegID,
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID}, this.DownloadGcContactsOperationCompleted, userState);
        }
        
        private void OnDownloadGcContactsOperationCompleted(object arg) {
            if ((this.DownloadGcContactsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadGcContactsCompleted(this, new DownloadGcContactsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadRegistrationdtls", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadRegistrationdtls(InsRegistrationPacket objInsRegistrationPacket, string BelriniaSessionID, string sInstanceDBname) {
            object[] results = this.Invoke("UploadRegistrationdtls", new object[] {
                        objInsRegistrationPacket,
                        BelriniaSessionID,
                        sInstanceDBname});
            return ((bool)(results[0]));
        }
        
        public void UploadRegistrationdtlsAsync(InsRegistrationPacket objInsRegistrationPacket, string BelriniaSessionID, string sInstanceDBname) {
            this.UploadRegistrationdtlsAsync(objInsRegistrationPacket, BelriniaSessionID, sInstanceDBname, null);
        }

        public void UploadRegistrationdtlsAsync(InsRegistrationPacket objInsRegistrationPacket, string BelriniaSessionID, string sInstanceDBname, object userState) {
            if ((this.UploadRegistrationdtlsOperationCompleted == null)) {
                this.UploadRegistrationdtlsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadRegistrationdtlsOperationCompleted);
            }
            this.InvokeAsync("UploadRegistrationdtls", new object[] {
                        objInsRegistrationPacket,
                        BelriniaSessionID,
                        sInstanceDBname}, this.UploadRegistrationdtlsOperationCompleted, userState);
        }
        
        private void OnUploadRegistrationdtlsOperationCompleted(object arg) {
            if ((this.UploadRegistrationdtlsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadRegistrationdtlsCompleted(this, new UploadRegistrationdtlsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetRemoteInsHistory", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsHistory[] GetRemoteInsHistory(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname) {
            object[] results = this.Invoke("GetRemoteInsHistory", new object[] {
                        RegID,
                        iJurisID,
                        BelriniaSessionID,
                        loginPfid,
                        TerminalName,
                        ClientIP,
                        sInstanceDBname});
            return ((InsHistory[])(results[0]));
        }
        
        public void GetRemoteInsHistoryAsync(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname) {
            this.GetRemoteInsHistoryAsync(RegID, iJurisID, BelriniaSessionID, loginPfid, TerminalName, ClientIP, sInstanceDBname, null);
        }

        public void GetRemoteInsHistoryAsync(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname, object userState) {
            if ((this.GetRemoteInsHistoryOperationCompleted == null)) {
                this.GetRemoteInsHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteInsHistoryOperationCompleted);
            }
            this.InvokeAsync("GetRemoteInsHistory", new object[] {
                        RegID,
                        iJurisID,
                        BelriniaSessionID,
                        loginPfid,
                        TerminalName,
                        ClientIP,
                        sInstanceDBname}, this.GetRemoteInsHistoryOperationCompleted, userState);
        }
        
        private void OnGetRemoteInsHistoryOperationCompleted(object arg) {
            if ((this.GetRemoteInsHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemoteInsHistoryCompleted(this, new GetRemoteInsHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetInspectionNotes", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TxtDtl[] GetInspectionNotes(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname, short RefType, bool showAll) {
            object[] results = this.Invoke("GetInspectionNotes", new object[] {
                        RegID,
                        iJurisID,
                        BelriniaSessionID,
                        loginPfid,
                        TerminalName,
                        ClientIP,
                        sInstanceDBname,
                        RefType,
                        showAll});
            return ((TxtDtl[])(results[0]));
        }
        
        public void GetInspectionNotesAsync(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname, short RefType, bool showAll) {
            this.GetInspectionNotesAsync(RegID, iJurisID, BelriniaSessionID, loginPfid, TerminalName, ClientIP, sInstanceDBname, RefType, showAll, null);
        }

        public void GetInspectionNotesAsync(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname, short RefType, bool showAll, object userState) {
            if ((this.GetInspectionNotesOperationCompleted == null)) {
                this.GetInspectionNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInspectionNotesOperationCompleted);
            }
            this.InvokeAsync("GetInspectionNotes", new object[] {
                        RegID,
                        iJurisID,
                        BelriniaSessionID,
                        loginPfid,
                        TerminalName,
                        ClientIP,
                        sInstanceDBname,
                        RefType,
                        showAll}, this.GetInspectionNotesOperationCompleted, userState);
        }
        
        private void OnGetInspectionNotesOperationCompleted(object arg) {
            if ((this.GetInspectionNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInspectionNotesCompleted(this, new GetInspectionNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/IsUserSessionActive", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUserSessionActive(string BelriniaSessionID) {
            object[] results = this.Invoke("IsUserSessionActive", new object[] {
                        BelriniaSessionID});
            return ((bool)(results[0]));
        }
        
        public void IsUserSessionActiveAsync(string BelriniaSessionID) {
            this.IsUserSessionActiveAsync(BelriniaSessionID, null);
        }

        public void IsUserSessionActiveAsync(string BelriniaSessionID, object userState) {
            if ((this.IsUserSessionActiveOperationCompleted == null)) {
                this.IsUserSessionActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUserSessionActiveOperationCompleted);
            }
            this.InvokeAsync("IsUserSessionActive", new object[] {
                        BelriniaSessionID}, this.IsUserSessionActiveOperationCompleted, userState);
        }
        
        private void OnIsUserSessionActiveOperationCompleted(object arg) {
            if ((this.IsUserSessionActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUserSessionActiveCompleted(this, new IsUserSessionActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadZendatroImageStore", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadZendatroImageStore(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore ZENDATROImageStore) {
            object[] results = this.Invoke("UploadZendatroImageStore", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        ZENDATROImageStore});
            return ((bool)(results[0]));
        }
        
        public void UploadZendatroImageStoreAsync(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore ZENDATROImageStore) {
            this.UploadZendatroImageStoreAsync(BelriniaSessionID, sInstanceDBname, ZENDATROImageStore, null);
        }

        public void UploadZendatroImageStoreAsync(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore ZENDATROImageStore, object userState) {
            if ((this.UploadZendatroImageStoreOperationCompleted == null)) {
                this.UploadZendatroImageStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadZendatroImageStoreOperationCompleted);
            }
            this.InvokeAsync("UploadZendatroImageStore", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        ZENDATROImageStore}, this.UploadZendatroImageStoreOperationCompleted, userState);
        }
        
        private void OnUploadZendatroImageStoreOperationCompleted(object arg) {
            if ((this.UploadZendatroImageStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadZendatroImageStoreCompleted(this, new UploadZendatroImageStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadPermitInspection", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket UploadPermitInspection(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool IsGenReport, string ToEmailID) {
            object[] results = this.Invoke("UploadPermitInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID,
                        IsGenReport,
                        ToEmailID});
            return ((InsResultPacket)(results[0]));
        }
        
        public void UploadPermitInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool IsGenReport, string ToEmailID) {
            this.UploadPermitInspectionAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, IsGenReport, ToEmailID, null);
        }

        public void UploadPermitInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool IsGenReport, string ToEmailID, object userState) {
            if ((this.UploadPermitInspectionOperationCompleted == null)) {
                this.UploadPermitInspectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadPermitInspectionOperationCompleted);
            }
            this.InvokeAsync("UploadPermitInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID,
                        IsGenReport,
                        ToEmailID}, this.UploadPermitInspectionOperationCompleted, userState);
        }
        
        private void OnUploadPermitInspectionOperationCompleted(object arg) {
            if ((this.UploadPermitInspectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadPermitInspectionCompleted(this, new UploadPermitInspectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetPermitReport", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket GetPermitReport(string PermitNo, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string ToEmailID, long loginPfid) {
            object[] results = this.Invoke("GetPermitReport", new object[] {
                        PermitNo,
                        iJurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        ToEmailID,
                        loginPfid});
            return ((InsResultPacket)(results[0]));
        }
        
        public void GetPermitReportAsync(string PermitNo, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string ToEmailID, long loginPfid) {
            this.GetPermitReportAsync(PermitNo, iJurisID, sInstanceDBname, BelriniaSessionID, ToEmailID, loginPfid, null);
        }

        public void GetPermitReportAsync(string PermitNo, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string ToEmailID, long loginPfid, object userState) {
            if ((this.GetPermitReportOperationCompleted == null)) {
                this.GetPermitReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermitReportOperationCompleted);
            }
            this.InvokeAsync("GetPermitReport", new object[] {
                        PermitNo,
                        iJurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        ToEmailID,
                        loginPfid}, this.GetPermitReportOperationCompleted, userState);
        }
        
        private void OnGetPermitReportOperationCompleted(object arg) {
            if ((this.GetPermitReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPermitReportCompleted(this, new GetPermitReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/IsRptParamExist", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] IsRptParamExist(int JurisID, long FormID, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("IsRptParamExist", new object[] {
                        JurisID,
                        FormID,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((string[])(results[0]));
        }
        
        public void IsRptParamExistAsync(int JurisID, long FormID, string sInstanceDBname, string BelriniaSessionID) {
            this.IsRptParamExistAsync(JurisID, FormID, sInstanceDBname, BelriniaSessionID, null);
        }

        public void IsRptParamExistAsync(int JurisID, long FormID, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.IsRptParamExistOperationCompleted == null)) {
                this.IsRptParamExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsRptParamExistOperationCompleted);
            }
            this.InvokeAsync("IsRptParamExist", new object[] {
                        JurisID,
                        FormID,
                        sInstanceDBname,
                        BelriniaSessionID}, this.IsRptParamExistOperationCompleted, userState);
        }
        
        private void OnIsRptParamExistOperationCompleted(object arg) {
            if ((this.IsRptParamExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsRptParamExistCompleted(this, new IsRptParamExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadHydrantInspection", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket UploadHydrantInspection(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("UploadHydrantInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InsResultPacket)(results[0]));
        }
        
        public void UploadHydrantInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            this.UploadHydrantInspectionAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, null);
        }

        public void UploadHydrantInspectionAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.UploadHydrantInspectionOperationCompleted == null)) {
                this.UploadHydrantInspectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadHydrantInspectionOperationCompleted);
            }
            this.InvokeAsync("UploadHydrantInspection", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID}, this.UploadHydrantInspectionOperationCompleted, userState);
        }
        
        private void OnUploadHydrantInspectionOperationCompleted(object arg) {
            if ((this.UploadHydrantInspectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadHydrantInspectionCompleted(this, new UploadHydrantInspectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadHydrant", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsResultPacket UploadHydrant(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("UploadHydrant", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InsResultPacket)(results[0]));
        }
        
        public void UploadHydrantAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            this.UploadHydrantAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, null);
        }

        public void UploadHydrantAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.UploadHydrantOperationCompleted == null)) {
                this.UploadHydrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadHydrantOperationCompleted);
            }
            this.InvokeAsync("UploadHydrant", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID}, this.UploadHydrantOperationCompleted, userState);
        }
        
        private void OnUploadHydrantOperationCompleted(object arg) {
            if ((this.UploadHydrantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadHydrantCompleted(this, new UploadHydrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadHydrant_RtInsdue", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsDue UploadHydrant_RtInsdue(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("UploadHydrant_RtInsdue", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InsDue)(results[0]));
        }
        
        public void UploadHydrant_RtInsdueAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID) {
            this.UploadHydrant_RtInsdueAsync(objInspectionPacket, sInstanceDBname, BelriniaSessionID, null);
        }

        public void UploadHydrant_RtInsdueAsync(InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.UploadHydrant_RtInsdueOperationCompleted == null)) {
                this.UploadHydrant_RtInsdueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadHydrant_RtInsdueOperationCompleted);
            }
            this.InvokeAsync("UploadHydrant_RtInsdue", new object[] {
                        objInspectionPacket,
                        sInstanceDBname,
                        BelriniaSessionID}, this.UploadHydrant_RtInsdueOperationCompleted, userState);
        }
        
        private void OnUploadHydrant_RtInsdueOperationCompleted(object arg) {
            if ((this.UploadHydrant_RtInsdueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadHydrant_RtInsdueCompleted(this, new UploadHydrant_RtInsdueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/InsertDeviceActivity", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertDeviceActivity(BelriniaActPocket[] objBelriniaActPocketList, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("InsertDeviceActivity", new object[] {
                        objBelriniaActPocketList,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((bool)(results[0]));
        }
        
        public void InsertDeviceActivityAsync(BelriniaActPocket[] objBelriniaActPocketList, string sInstanceDBname, string BelriniaSessionID) {
            this.InsertDeviceActivityAsync(objBelriniaActPocketList, sInstanceDBname, BelriniaSessionID, null);
        }

        public void InsertDeviceActivityAsync(BelriniaActPocket[] objBelriniaActPocketList, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.InsertDeviceActivityOperationCompleted == null)) {
                this.InsertDeviceActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDeviceActivityOperationCompleted);
            }
            this.InvokeAsync("InsertDeviceActivity", new object[] {
                        objBelriniaActPocketList,
                        sInstanceDBname,
                        BelriniaSessionID}, this.InsertDeviceActivityOperationCompleted, userState);
        }
        
        private void OnInsertDeviceActivityOperationCompleted(object arg) {
            if ((this.InsertDeviceActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDeviceActivityCompleted(this, new InsertDeviceActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/IsRegClosed", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsRegClosed(string BelriniaSessionID, string sInstanceDBname, long RegID) {
            object[] results = this.Invoke("IsRegClosed", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        RegID});
            return ((bool)(results[0]));
        }
        
        public void IsRegClosedAsync(string BelriniaSessionID, string sInstanceDBname, long RegID) {
            this.IsRegClosedAsync(BelriniaSessionID, sInstanceDBname, RegID, null);
        }

        public void IsRegClosedAsync(string BelriniaSessionID, string sInstanceDBname, long RegID, object userState) {
            if ((this.IsRegClosedOperationCompleted == null)) {
                this.IsRegClosedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsRegClosedOperationCompleted);
            }
            this.InvokeAsync("IsRegClosed", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        RegID}, this.IsRegClosedOperationCompleted, userState);
        }
        
        private void OnIsRegClosedOperationCompleted(object arg) {
            if ((this.IsRegClosedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsRegClosedCompleted(this, new IsRegClosedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/RetrieveViolationHistdtls", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsViolationHistList RetrieveViolationHistdtls(int JurisID, string sInstanceDBname, string BelriniaSessionID, long HistoryID) {
            object[] results = this.Invoke("RetrieveViolationHistdtls", new object[] {
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        HistoryID});
            return ((InsViolationHistList)(results[0]));
        }
        
        public void RetrieveViolationHistdtlsAsync(int JurisID, string sInstanceDBname, string BelriniaSessionID, long HistoryID) {
            this.RetrieveViolationHistdtlsAsync(JurisID, sInstanceDBname, BelriniaSessionID, HistoryID, null);
        }

        public void RetrieveViolationHistdtlsAsync(int JurisID, string sInstanceDBname, string BelriniaSessionID, long HistoryID, object userState) {
            if ((this.RetrieveViolationHistdtlsOperationCompleted == null)) {
                this.RetrieveViolationHistdtlsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveViolationHistdtlsOperationCompleted);
            }
            this.InvokeAsync("RetrieveViolationHistdtls", new object[] {
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        HistoryID}, this.RetrieveViolationHistdtlsOperationCompleted, userState);
        }
        
        private void OnRetrieveViolationHistdtlsOperationCompleted(object arg) {
            if ((this.RetrieveViolationHistdtlsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveViolationHistdtlsCompleted(this, new RetrieveViolationHistdtlsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/HazmatFlagSearch", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HazMatFlagList HazmatFlagSearch(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID) {
            object[] results = this.Invoke("HazmatFlagSearch", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        iJurisID,
                        StreetID,
                        AptNo,
                        Premise,
                        RegID});
            return ((HazMatFlagList)(results[0]));
        }
        
        public void HazmatFlagSearchAsync(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID) {
            this.HazmatFlagSearchAsync(BelriniaSessionID, sInstanceDBname, iJurisID, StreetID, AptNo, Premise, RegID, null);
        }

        public void HazmatFlagSearchAsync(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID, object userState) {
            if ((this.HazmatFlagSearchOperationCompleted == null)) {
                this.HazmatFlagSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHazmatFlagSearchOperationCompleted);
            }
            this.InvokeAsync("HazmatFlagSearch", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        iJurisID,
                        StreetID,
                        AptNo,
                        Premise,
                        RegID}, this.HazmatFlagSearchOperationCompleted, userState);
        }
        
        private void OnHazmatFlagSearchOperationCompleted(object arg) {
            if ((this.HazmatFlagSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HazmatFlagSearchCompleted(this, new HazmatFlagSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/AddressFlagSearch", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GcAddrFlagList AddressFlagSearch(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID) {
            object[] results = this.Invoke("AddressFlagSearch", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        StreetID,
                        Premise,
                        AptNo,
                        JurisID,
                        IntStreetID});
            return ((GcAddrFlagList)(results[0]));
        }
        
        public void AddressFlagSearchAsync(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID) {
            this.AddressFlagSearchAsync(BelriniaSessionID, sInstanceDBname, StreetID, Premise, AptNo, JurisID, IntStreetID, null);
        }

        public void AddressFlagSearchAsync(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID, object userState) {
            if ((this.AddressFlagSearchOperationCompleted == null)) {
                this.AddressFlagSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddressFlagSearchOperationCompleted);
            }
            this.InvokeAsync("AddressFlagSearch", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        StreetID,
                        Premise,
                        AptNo,
                        JurisID,
                        IntStreetID}, this.AddressFlagSearchOperationCompleted, userState);
        }
        
        private void OnAddressFlagSearchOperationCompleted(object arg) {
            if ((this.AddressFlagSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddressFlagSearchCompleted(this, new AddressFlagSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UpdatePFLocation", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePFLocation(string BelriniaSessionID, string sInstanceDBname, PFLocation objPFLocation) {
            object[] results = this.Invoke("UpdatePFLocation", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objPFLocation});
            return ((bool)(results[0]));
        }
        
        public void UpdatePFLocationAsync(string BelriniaSessionID, string sInstanceDBname, PFLocation objPFLocation) {
            this.UpdatePFLocationAsync(BelriniaSessionID, sInstanceDBname, objPFLocation, null);
        }

        public void UpdatePFLocationAsync(string BelriniaSessionID, string sInstanceDBname, PFLocation objPFLocation, object userState) {
            if ((this.UpdatePFLocationOperationCompleted == null)) {
                this.UpdatePFLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePFLocationOperationCompleted);
            }
            this.InvokeAsync("UpdatePFLocation", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objPFLocation}, this.UpdatePFLocationOperationCompleted, userState);
        }
        
        private void OnUpdatePFLocationOperationCompleted(object arg) {
            if ((this.UpdatePFLocationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePFLocationCompleted(this, new UpdatePFLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetDeviceAttachment", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDeviceAttachment(string BelriniaSessionID, long TxtID, string TxtAttachID, int iJurisID) {
            object[] results = this.Invoke("GetDeviceAttachment", new object[] {
                        BelriniaSessionID,
                        TxtID,
                        TxtAttachID,
                        iJurisID});
            return ((string)(results[0]));
        }
        
        public void GetDeviceAttachmentAsync(string BelriniaSessionID, long TxtID, string TxtAttachID, int iJurisID) {
            this.GetDeviceAttachmentAsync(BelriniaSessionID, TxtID, TxtAttachID, iJurisID, null);
        }

        public void GetDeviceAttachmentAsync(string BelriniaSessionID, long TxtID, string TxtAttachID, int iJurisID, object userState) {
            if ((this.GetDeviceAttachmentOperationCompleted == null)) {
                this.GetDeviceAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceAttachmentOperationCompleted);
            }
            this.InvokeAsync("GetDeviceAttachment", new object[] {
                        BelriniaSessionID,
                        TxtID,
                        TxtAttachID,
                        iJurisID}, this.GetDeviceAttachmentOperationCompleted, userState);
        }
        
        private void OnGetDeviceAttachmentOperationCompleted(object arg) {
            if ((this.GetDeviceAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceAttachmentCompleted(this, new GetDeviceAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/IsLinkRegClosed", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsLinkRegClosed(string BelriniaSessionID, string sInstanceDBname, long RegID) {
            object[] results = this.Invoke("IsLinkRegClosed", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        RegID});
            return ((bool)(results[0]));
        }
        
        public void IsLinkRegClosedAsync(string BelriniaSessionID, string sInstanceDBname, long RegID) {
            this.IsLinkRegClosedAsync(BelriniaSessionID, sInstanceDBname, RegID, null);
        }

        public void IsLinkRegClosedAsync(string BelriniaSessionID, string sInstanceDBname, long RegID, object userState) {
            if ((this.IsLinkRegClosedOperationCompleted == null)) {
                this.IsLinkRegClosedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLinkRegClosedOperationCompleted);
            }
            this.InvokeAsync("IsLinkRegClosed", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        RegID}, this.IsLinkRegClosedOperationCompleted, userState);
        }
        
        private void OnIsLinkRegClosedOperationCompleted(object arg) {
            if ((this.IsLinkRegClosedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLinkRegClosedCompleted(this, new IsLinkRegClosedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/CopyRegistrationEntrydtls", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsMaster CopyRegistrationEntrydtls(string BelriniaSessionID, string sInstanceDBname, InsMaster objInsMaster) {
            object[] results = this.Invoke("CopyRegistrationEntrydtls", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objInsMaster});
            return ((InsMaster)(results[0]));
        }
        
        public void CopyRegistrationEntrydtlsAsync(string BelriniaSessionID, string sInstanceDBname, InsMaster objInsMaster) {
            this.CopyRegistrationEntrydtlsAsync(BelriniaSessionID, sInstanceDBname, objInsMaster, null);
        }

        public void CopyRegistrationEntrydtlsAsync(string BelriniaSessionID, string sInstanceDBname, InsMaster objInsMaster, object userState) {
            if ((this.CopyRegistrationEntrydtlsOperationCompleted == null)) {
                this.CopyRegistrationEntrydtlsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyRegistrationEntrydtlsOperationCompleted);
            }
            this.InvokeAsync("CopyRegistrationEntrydtls", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objInsMaster}, this.CopyRegistrationEntrydtlsOperationCompleted, userState);
        }
        
        private void OnCopyRegistrationEntrydtlsOperationCompleted(object arg) {
            if ((this.CopyRegistrationEntrydtlsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyRegistrationEntrydtlsCompleted(this, new CopyRegistrationEntrydtlsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadHazmatFlag", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadHazmatFlag(HazMatFlagList objHazMatFlagList, string BelriniaSessionID, string sInstanceDBname) {
            object[] results = this.Invoke("UploadHazmatFlag", new object[] {
                        objHazMatFlagList,
                        BelriniaSessionID,
                        sInstanceDBname});
            return ((bool)(results[0]));
        }
        
        public void UploadHazmatFlagAsync(HazMatFlagList objHazMatFlagList, string BelriniaSessionID, string sInstanceDBname) {
            this.UploadHazmatFlagAsync(objHazMatFlagList, BelriniaSessionID, sInstanceDBname, null);
        }

        public void UploadHazmatFlagAsync(HazMatFlagList objHazMatFlagList, string BelriniaSessionID, string sInstanceDBname, object userState) {
            if ((this.UploadHazmatFlagOperationCompleted == null)) {
                this.UploadHazmatFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadHazmatFlagOperationCompleted);
            }
            this.InvokeAsync("UploadHazmatFlag", new object[] {
                        objHazMatFlagList,
                        BelriniaSessionID,
                        sInstanceDBname}, this.UploadHazmatFlagOperationCompleted, userState);
        }
        
        private void OnUploadHazmatFlagOperationCompleted(object arg) {
            if ((this.UploadHazmatFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadHazmatFlagCompleted(this, new UploadHazmatFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadGCAddressFlag", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadGCAddressFlag(GcAddrFlagList objGcAddrFlagList, string BelriniaSessionID, string sInstanceDBname) {
            object[] results = this.Invoke("UploadGCAddressFlag", new object[] {
                        objGcAddrFlagList,
                        BelriniaSessionID,
                        sInstanceDBname});
            return ((bool)(results[0]));
        }
        
        public void UploadGCAddressFlagAsync(GcAddrFlagList objGcAddrFlagList, string BelriniaSessionID, string sInstanceDBname) {
            this.UploadGCAddressFlagAsync(objGcAddrFlagList, BelriniaSessionID, sInstanceDBname, null);
        }

        public void UploadGCAddressFlagAsync(GcAddrFlagList objGcAddrFlagList, string BelriniaSessionID, string sInstanceDBname, object userState) {
            if ((this.UploadGCAddressFlagOperationCompleted == null)) {
                this.UploadGCAddressFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadGCAddressFlagOperationCompleted);
            }
            this.InvokeAsync("UploadGCAddressFlag", new object[] {
                        objGcAddrFlagList,
                        BelriniaSessionID,
                        sInstanceDBname}, this.UploadGCAddressFlagOperationCompleted, userState);
        }
        
        private void OnUploadGCAddressFlagOperationCompleted(object arg) {
            if ((this.UploadGCAddressFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadGCAddressFlagCompleted(this, new UploadGCAddressFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/RetrieveInsViolationPenalty", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRInvoiceDtlList RetrieveInsViolationPenalty(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID) {
            object[] results = this.Invoke("RetrieveInsViolationPenalty", new object[] {
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        ViolationID,
                        RegID});
            return ((CRInvoiceDtlList)(results[0]));
        }
        
        public void RetrieveInsViolationPenaltyAsync(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID) {
            this.RetrieveInsViolationPenaltyAsync(JurisID, sInstanceDBname, BelriniaSessionID, ViolationID, RegID, null);
        }

        public void RetrieveInsViolationPenaltyAsync(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID, object userState) {
            if ((this.RetrieveInsViolationPenaltyOperationCompleted == null)) {
                this.RetrieveInsViolationPenaltyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveInsViolationPenaltyOperationCompleted);
            }
            this.InvokeAsync("RetrieveInsViolationPenalty", new object[] {
                        JurisID,
                        sInstanceDBname,
                        BelriniaSessionID,
                        ViolationID,
                        RegID}, this.RetrieveInsViolationPenaltyOperationCompleted, userState);
        }
        
        private void OnRetrieveInsViolationPenaltyOperationCompleted(object arg) {
            if ((this.RetrieveInsViolationPenaltyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveInsViolationPenaltyCompleted(this, new RetrieveInsViolationPenaltyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetPermitInspectionReasonHistory", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsPermitInspection[] GetPermitInspectionReasonHistory(long PermitID, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("GetPermitInspectionReasonHistory", new object[] {
                        PermitID,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InsPermitInspection[])(results[0]));
        }
        
        public void GetPermitInspectionReasonHistoryAsync(long PermitID, string sInstanceDBname, string BelriniaSessionID) {
            this.GetPermitInspectionReasonHistoryAsync(PermitID, sInstanceDBname, BelriniaSessionID, null);
        }

        public void GetPermitInspectionReasonHistoryAsync(long PermitID, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.GetPermitInspectionReasonHistoryOperationCompleted == null)) {
                this.GetPermitInspectionReasonHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermitInspectionReasonHistoryOperationCompleted);
            }
            this.InvokeAsync("GetPermitInspectionReasonHistory", new object[] {
                        PermitID,
                        sInstanceDBname,
                        BelriniaSessionID}, this.GetPermitInspectionReasonHistoryOperationCompleted, userState);
        }
        
        private void OnGetPermitInspectionReasonHistoryOperationCompleted(object arg) {
            if ((this.GetPermitInspectionReasonHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPermitInspectionReasonHistoryCompleted(this, new GetPermitInspectionReasonHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GetPFDetails", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Personnel GetPFDetails(string BelriniaSessionID, string sInstanceDBname, long PFID) {
            object[] results = this.Invoke("GetPFDetails", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        PFID});
            return ((Personnel)(results[0]));
        }
        
        public void GetPFDetailsAsync(string BelriniaSessionID, string sInstanceDBname, long PFID) {
            this.GetPFDetailsAsync(BelriniaSessionID, sInstanceDBname, PFID, null);
        }

        public void GetPFDetailsAsync(string BelriniaSessionID, string sInstanceDBname, long PFID, object userState) {
            if ((this.GetPFDetailsOperationCompleted == null)) {
                this.GetPFDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPFDetailsOperationCompleted);
            }
            this.InvokeAsync("GetPFDetails", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        PFID}, this.GetPFDetailsOperationCompleted, userState);
        }
        
        private void OnGetPFDetailsOperationCompleted(object arg) {
            if ((this.GetPFDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPFDetailsCompleted(this, new GetPFDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/UploadPFSignature", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadPFSignature(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore objZENDATROImageStore) {
            object[] results = this.Invoke("UploadPFSignature", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objZENDATROImageStore});
            return ((bool)(results[0]));
        }
        
        public void UploadPFSignatureAsync(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore objZENDATROImageStore) {
            this.UploadPFSignatureAsync(BelriniaSessionID, sInstanceDBname, objZENDATROImageStore, null);
        }

        public void UploadPFSignatureAsync(string BelriniaSessionID, string sInstanceDBname, ZENDATROImageStore objZENDATROImageStore, object userState) {
            if ((this.UploadPFSignatureOperationCompleted == null)) {
                this.UploadPFSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadPFSignatureOperationCompleted);
            }
            this.InvokeAsync("UploadPFSignature", new object[] {
                        BelriniaSessionID,
                        sInstanceDBname,
                        objZENDATROImageStore}, this.UploadPFSignatureOperationCompleted, userState);
        }
        
        private void OnUploadPFSignatureOperationCompleted(object arg) {
            if ((this.UploadPFSignatureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadPFSignatureCompleted(this, new UploadPFSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/DownloadPermitGcContacts", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket DownloadPermitGcContacts(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("DownloadPermitGcContacts", new object[] {
                        RegID,
                        JurisID,
                        StreetID,
                        Premise,
                        Aptno,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InspectionPacket)(results[0]));
        }
        
        public void DownloadPermitGcContactsAsync(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID) {
            this.DownloadPermitGcContactsAsync(RegID, JurisID, StreetID, Premise, Aptno, sInstanceDBname, BelriniaSessionID, null);
        }

        public void DownloadPermitGcContactsAsync(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.DownloadPermitGcContactsOperationCompleted == null)) {
                this.DownloadPermitGcContactsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadPermitGcContactsOperationCompleted);
            }
            this.InvokeAsync("DownloadPermitGcContacts", new object[] {
                        RegID,
                        JurisID,
                        StreetID,
                        Premise,
                        Aptno,
                        sInstanceDBname,
                        BelriniaSessionID}, this.DownloadPermitGcContactsOperationCompleted, userState);
        }
        
        private void OnDownloadPermitGcContactsOperationCompleted(object arg) {
            if ((this.DownloadPermitGcContactsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadPermitGcContactsCompleted(this, new DownloadPermitGcContactsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/ValidateAddress", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ValidateAddressResults ValidateAddress(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("ValidateAddress", new object[] {
                        AddrLocation,
                        City,
                        state,
                        Zipcode,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((ValidateAddressResults)(results[0]));
        }
        
        public void ValidateAddressAsync(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID) {
            this.ValidateAddressAsync(AddrLocation, City, state, Zipcode, sInstanceDBname, BelriniaSessionID, null);
        }

        public void ValidateAddressAsync(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.ValidateAddressOperationCompleted == null)) {
                this.ValidateAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateAddressOperationCompleted);
            }
            this.InvokeAsync("ValidateAddress", new object[] {
                        AddrLocation,
                        City,
                        state,
                        Zipcode,
                        sInstanceDBname,
                        BelriniaSessionID}, this.ValidateAddressOperationCompleted, userState);
        }
        
        private void OnValidateAddressOperationCompleted(object arg) {
            if ((this.ValidateAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateAddressCompleted(this, new ValidateAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/SaveRegistration", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InspectionPacket SaveRegistration(InsMaster ObjMaster, GcContacts objGcContacts, string Mode, bool rdoPerson, bool Validaddress, long RegphoneId, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("SaveRegistration", new object[] {
                        ObjMaster,
                        objGcContacts,
                        Mode,
                        rdoPerson,
                        Validaddress,
                        RegphoneId,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((InspectionPacket)(results[0]));
        }
        
        public void SaveRegistrationAsync(InsMaster ObjMaster, GcContacts objGcContacts, string Mode, bool rdoPerson, bool Validaddress, long RegphoneId, string sInstanceDBname, string BelriniaSessionID) {
            this.SaveRegistrationAsync(ObjMaster, objGcContacts, Mode, rdoPerson, Validaddress, RegphoneId, sInstanceDBname, BelriniaSessionID, null);
        }

        public void SaveRegistrationAsync(InsMaster ObjMaster, GcContacts objGcContacts, string Mode, bool rdoPerson, bool Validaddress, long RegphoneId, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.SaveRegistrationOperationCompleted == null)) {
                this.SaveRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRegistrationOperationCompleted);
            }
            this.InvokeAsync("SaveRegistration", new object[] {
                        ObjMaster,
                        objGcContacts,
                        Mode,
                        rdoPerson,
                        Validaddress,
                        RegphoneId,
                        sInstanceDBname,
                        BelriniaSessionID}, this.SaveRegistrationOperationCompleted, userState);
        }
        
        private void OnSaveRegistrationOperationCompleted(object arg) {
            if ((this.SaveRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveRegistrationCompleted(this, new SaveRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/NamesSearch", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] NamesSearch(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("NamesSearch", new object[] {
                        JurisId,
                        FirstName,
                        Lastname,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((string[])(results[0]));
        }
        
        public void NamesSearchAsync(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string BelriniaSessionID) {
            this.NamesSearchAsync(JurisId, FirstName, Lastname, sInstanceDBname, BelriniaSessionID, null);
        }

        public void NamesSearchAsync(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.NamesSearchOperationCompleted == null)) {
                this.NamesSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNamesSearchOperationCompleted);
            }
            this.InvokeAsync("NamesSearch", new object[] {
                        JurisId,
                        FirstName,
                        Lastname,
                        sInstanceDBname,
                        BelriniaSessionID}, this.NamesSearchOperationCompleted, userState);
        }
        
        private void OnNamesSearchOperationCompleted(object arg) {
            if ((this.NamesSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NamesSearchCompleted(this, new NamesSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/GccontactNameSearch", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GcContacts[] GccontactNameSearch(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string MiddleName, string NameSuffix, string NameTpe, string BelriniaSessionID) {
            object[] results = this.Invoke("GccontactNameSearch", new object[] {
                        JurisId,
                        FirstName,
                        Lastname,
                        sInstanceDBname,
                        MiddleName,
                        NameSuffix,
                        NameTpe,
                        BelriniaSessionID});
            return ((GcContacts[])(results[0]));
        }
        
        public void GccontactNameSearchAsync(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string MiddleName, string NameSuffix, string NameTpe, string BelriniaSessionID) {
            this.GccontactNameSearchAsync(JurisId, FirstName, Lastname, sInstanceDBname, MiddleName, NameSuffix, NameTpe, BelriniaSessionID, null);
        }

        public void GccontactNameSearchAsync(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string MiddleName, string NameSuffix, string NameTpe, string BelriniaSessionID, object userState) {
            if ((this.GccontactNameSearchOperationCompleted == null)) {
                this.GccontactNameSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGccontactNameSearchOperationCompleted);
            }
            this.InvokeAsync("GccontactNameSearch", new object[] {
                        JurisId,
                        FirstName,
                        Lastname,
                        sInstanceDBname,
                        MiddleName,
                        NameSuffix,
                        NameTpe,
                        BelriniaSessionID}, this.GccontactNameSearchOperationCompleted, userState);
        }
        
        private void OnGccontactNameSearchOperationCompleted(object arg) {
            if ((this.GccontactNameSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GccontactNameSearchCompleted(this, new GccontactNameSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ezfireremoteinspection.elnevex.com/VerifyGccontactAddress", RequestNamespace="http://ezfireremoteinspection.elnevex.com/", ResponseNamespace="http://ezfireremoteinspection.elnevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] VerifyGccontactAddress(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID) {
            object[] results = this.Invoke("VerifyGccontactAddress", new object[] {
                        AddrLocation,
                        City,
                        state,
                        Zipcode,
                        sInstanceDBname,
                        BelriniaSessionID});
            return ((string[])(results[0]));
        }
        
        public void VerifyGccontactAddressAsync(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID) {
            this.VerifyGccontactAddressAsync(AddrLocation, City, state, Zipcode, sInstanceDBname, BelriniaSessionID, null);
        }

        public void VerifyGccontactAddressAsync(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID, object userState) {
            if ((this.VerifyGccontactAddressOperationCompleted == null)) {
                this.VerifyGccontactAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifyGccontactAddressOperationCompleted);
            }
            this.InvokeAsync("VerifyGccontactAddress", new object[] {
                        AddrLocation,
                        City,
                        state,
                        Zipcode,
                        sInstanceDBname,
                        BelriniaSessionID}, this.VerifyGccontactAddressOperationCompleted, userState);
        }
        
        private void OnVerifyGccontactAddressOperationCompleted(object arg) {
            if ((this.VerifyGccontactAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifyGccontactAddressCompleted(this, new VerifyGccontactAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
