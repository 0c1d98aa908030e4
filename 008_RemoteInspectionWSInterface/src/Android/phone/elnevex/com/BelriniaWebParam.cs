namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class BelriniaWebParam {
        
        private bool isGenReportField;
        
        private string[] sArrparamField;
        
        private string sInstanceDBnameField;
        
        private string belriniaSessionIDField;
        
        private string terminalNameField;
        
        private string clientIPField;
        
        private long lHistoryIDField;
        
        private string toEmailIDsField;
        
        private long refIDField;
        
        private long imgIDField;
        
        private long pfIDField;
        
        private short refTypeField;
        
        private string permitNoField;
        
        private long formIDField;
        
        public bool IsGenReport {
            get {
                return this.isGenReportField;
            }
            set {
                this.isGenReportField = value;
            }
        }
        
        public string[] sArrparam {
            get {
                return this.sArrparamField;
            }
            set {
                this.sArrparamField = value;
            }
        }
        
        public string sInstanceDBname {
            get {
                return this.sInstanceDBnameField;
            }
            set {
                this.sInstanceDBnameField = value;
            }
        }
        
        public string BelriniaSessionID {
            get {
                return this.belriniaSessionIDField;
            }
            set {
                this.belriniaSessionIDField = value;
            }
        }
        
        public string TerminalName {
            get {
                return this.terminalNameField;
            }
            set {
                this.terminalNameField = value;
            }
        }
        
        public string ClientIP {
            get {
                return this.clientIPField;
            }
            set {
                this.clientIPField = value;
            }
        }
        
        public long LHistoryID {
            get {
                return this.lHistoryIDField;
            }
            set {
                this.lHistoryIDField = value;
            }
        }
        
        public string ToEmailIDs {
            get {
                return this.toEmailIDsField;
            }
            set {
                this.toEmailIDsField = value;
            }
        }
        
        public long RefID {
            get {
                return this.refIDField;
            }
            set {
                this.refIDField = value;
            }
        }
        
        public long ImgID {
            get {
                return this.imgIDField;
            }
            set {
                this.imgIDField = value;
            }
        }
        
        public long PfID {
            get {
                return this.pfIDField;
            }
            set {
                this.pfIDField = value;
            }
        }
        
        public short RefType {
            get {
                return this.refTypeField;
            }
            set {
                this.refTypeField = value;
            }
        }
        
        public string PermitNo {
            get {
                return this.permitNoField;
            }
            set {
                this.permitNoField = value;
            }
        }
        
        public long FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
    }
}
