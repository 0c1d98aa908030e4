namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class GcContRelation {
        
        private string[] relationArrField;

        private string[] relationDescArrField;

        private long gcContRelationIDField;
        
        private int jurisIDField;
        
        private long gCContactIDField;
        
        private string relationField;
        
        private string relationDescrField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;

        private short wsFlagField;

        public string[] RelationArr {
            get {
                return this.relationArrField;
            }
            set {
                this.relationArrField = value;
            }
        }
        
        public string[] RelationDescArr {
            get {
                return this.relationDescArrField;
            }
            set {
                this.relationDescArrField = value;
            }
        }

        public long GcContRelationID {
            get {
                return this.gcContRelationIDField;
            }
            set {
                this.gcContRelationIDField = value;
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

        public long GCContactID {
            get {
                return this.gCContactIDField;
            }
            set {
                this.gCContactIDField = value;
            }
        }
        
        public string Relation {
            get {
                return this.relationField;
            }
            set {
                this.relationField = value;
            }
        }
        
        public string RelationDescr {
            get {
                return this.relationDescrField;
            }
            set {
                this.relationDescrField = value;
            }
        }
        
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }

        public short WsFlag {
            get {
                return this.wsFlagField;
            }
            set {
                this.wsFlagField = value;
            }
        }
    }
}
