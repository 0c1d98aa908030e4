namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class ClientInfo {
        
        private string sVersionField;
        
        private string sDttmField;
        
        private bool isMobileClientField;
        
        private bool isDeviceClientField;
        
        private bool isWDAAppField;

        private bool isActiveResponseField;

        private string sSessionIDField;
        
        private string sUserNameField;
        
        private string sPwdField;
        
        private string sTempPasswordField;
        
        private int portField;
        
        private string protocolField;
        
        private string clientIPField;
        
        private string sTerminalNameField;
        
        private int iNotificationErrCountField;
        
        private string sRemoteClientURIField;
        
        private string sRemoteClientIpNPortField;
        
        private object objClientProxyField;
        
        private Terminal objLoggedInTermField;
        
        private bool isPasswordExpiredField;

        private bool isPasswordExpiredDaysAlertField;
        
        private string sClientIPAddressField;
        
        private string sClientSysNameField;
        
        private bool bIsCJISField;

        private bool bIs2FAAuthorizedField;

        private int isForceLoginField;
        
        private int terminalStkReviewIDField;
        
        private System.DateTime logDttmField;
        
        private System.DateTime lastActionDttmField;

        private int msgCountField;

        private int nCICMsgCountField;

        private int nCICHitCountField;

        private int callPriorityField;
        
        private long pFIDField;

        private long unitIDField;
        
        private string deviceIDField;
        
        private string cADDBNameField;

        private int jurisIDField;

        private short receiveNotificationField;
        
        private string dispatchSoundField;
        
        private string clearSoundField;
        
        private string updateSoundField;
        
        private string messageSoundField;
        
        public string sVersion {
            get {
                return this.sVersionField;
            }
            set {
                this.sVersionField = value;
            }
        }
        
        public string sDttm {
            get {
                return this.sDttmField;
            }
            set {
                this.sDttmField = value;
            }
        }
        
        public bool IsMobileClient {
            get {
                return this.isMobileClientField;
            }
            set {
                this.isMobileClientField = value;
            }
        }
        
        public bool IsDeviceClient {
            get {
                return this.isDeviceClientField;
            }
            set {
                this.isDeviceClientField = value;
            }
        }
        
        public bool IsWDAApp {
            get {
                return this.isWDAAppField;
            }
            set {
                this.isWDAAppField = value;
            }
        }

        public bool IsActiveResponse {
            get {
                return this.isActiveResponseField;
            }
            set {
                this.isActiveResponseField = value;
            }
        }

        public string sSessionID {
            get {
                return this.sSessionIDField;
            }
            set {
                this.sSessionIDField = value;
            }
        }
        
        public string sUserName {
            get {
                return this.sUserNameField;
            }
            set {
                this.sUserNameField = value;
            }
        }
        
        public string sPwd {
            get {
                return this.sPwdField;
            }
            set {
                this.sPwdField = value;
            }
        }
        
        public string sTempPassword {
            get {
                return this.sTempPasswordField;
            }
            set {
                this.sTempPasswordField = value;
            }
        }
        
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        public string clientIP {
            get {
                return this.clientIPField;
            }
            set {
                this.clientIPField = value;
            }
        }
        
        public string sTerminalName {
            get {
                return this.sTerminalNameField;
            }
            set {
                this.sTerminalNameField = value;
            }
        }
        
        public int iNotificationErrCount {
            get {
                return this.iNotificationErrCountField;
            }
            set {
                this.iNotificationErrCountField = value;
            }
        }
        
        public string sRemoteClientURI {
            get {
                return this.sRemoteClientURIField;
            }
            set {
                this.sRemoteClientURIField = value;
            }
        }
        
        public string sRemoteClientIpNPort {
            get {
                return this.sRemoteClientIpNPortField;
            }
            set {
                this.sRemoteClientIpNPortField = value;
            }
        }
        
        public object objClientProxy {
            get {
                return this.objClientProxyField;
            }
            set {
                this.objClientProxyField = value;
            }
        }
        
        public Terminal objLoggedInTerm {
            get {
                return this.objLoggedInTermField;
            }
            set {
                this.objLoggedInTermField = value;
            }
        }
        
        public bool IsPasswordExpired {
            get {
                return this.isPasswordExpiredField;
            }
            set {
                this.isPasswordExpiredField = value;
            }
        }
        
        public bool IsPasswordExpiredDaysAlert {
            get {
                return this.isPasswordExpiredDaysAlertField;
            }
            set {
                this.isPasswordExpiredDaysAlertField = value;
            }
        }
        
        public string sClientIPAddress {
            get {
                return this.sClientIPAddressField;
            }
            set {
                this.sClientIPAddressField = value;
            }
        }
        
        public string sClientSysName {
            get {
                return this.sClientSysNameField;
            }
            set {
                this.sClientSysNameField = value;
            }
        }
        
        public bool bIsCJIS {
            get {
                return this.bIsCJISField;
            }
            set {
                this.bIsCJISField = value;
            }
        }
        
        public bool bIs2FAAuthorized {
            get {
                return this.bIs2FAAuthorizedField;
            }
            set {
                this.bIs2FAAuthorizedField = value;
            }
        }
        
        public int IsForceLogin {
            get {
                return this.isForceLoginField;
            }
            set {
                this.isForceLoginField = value;
            }
        }
        
        public int TerminalStkReviewID {
            get {
                return this.terminalStkReviewIDField;
            }
            set {
                this.terminalStkReviewIDField = value;
            }
        }
        
        public System.DateTime LogDttm {
            get {
                return this.logDttmField;
            }
            set {
                this.logDttmField = value;
            }
        }
        
        public System.DateTime LastActionDttm {
            get {
                return this.lastActionDttmField;
            }
            set {
                this.lastActionDttmField = value;
            }
        }

        public int MsgCount {
            get {
                return this.msgCountField;
            }
            set {
                this.msgCountField = value;
            }
        }

        public int NCICMsgCount {
            get {
                return this.nCICMsgCountField;
            }
            set {
                this.nCICMsgCountField = value;
            }
        }

        public int NCICHitCount {
            get {
                return this.nCICHitCountField;
            }
            set {
                this.nCICHitCountField = value;
            }
        }

        public int CallPriority {
            get {
                return this.callPriorityField;
            }
            set {
                this.callPriorityField = value;
            }
        }
        
        public long PFID {
            get {
                return this.pFIDField;
            }
            set {
                this.pFIDField = value;
            }
        }

        public long UnitID {
            get {
                return this.unitIDField;
            }
            set {
                this.unitIDField = value;
            }
        }
        
        public string DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        public string CADDBName {
            get {
                return this.cADDBNameField;
            }
            set {
                this.cADDBNameField = value;
            }
        }

        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }

        public short ReceiveNotification {
            get {
                return this.receiveNotificationField;
            }
            set {
                this.receiveNotificationField = value;
            }
        }
        
        public string DispatchSound {
            get {
                return this.dispatchSoundField;
            }
            set {
                this.dispatchSoundField = value;
            }
        }
        
        public string ClearSound {
            get {
                return this.clearSoundField;
            }
            set {
                this.clearSoundField = value;
            }
        }
        
        public string UpdateSound {
            get {
                return this.updateSoundField;
            }
            set {
                this.updateSoundField = value;
            }
        }
        
        public string MessageSound {
            get {
                return this.messageSoundField;
            }
            set {
                this.messageSoundField = value;
            }
        }
    }
}
