namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class ValidateAddressResults {
        
        private GcContacts objGcContactsField;
        
        private string rangeIdField;
        
        private string streetIdField;
        
        private string isRegClosedField;
        
        private string isRegExistsField;
        
        private string occupancyNameField;
        
        private string inspectionZoneField;
        
        private string insCycleField;
        
        private string baseMonthField;
        
        private long oldRegIdField;
        
        private long occupanyNameIdField;
        
        private string premiseField;
        
        private string aptnoField;

        public GcContacts objGcContacts {
            get {
                return this.objGcContactsField;
            }
            set {
                this.objGcContactsField = value;
            }
        }
        
        public string RangeId {
            get {
                return this.rangeIdField;
            }
            set {
                this.rangeIdField = value;
            }
        }
        
        public string StreetId {
            get {
                return this.streetIdField;
            }
            set {
                this.streetIdField = value;
            }
        }
        
        public string IsRegClosed {
            get {
                return this.isRegClosedField;
            }
            set {
                this.isRegClosedField = value;
            }
        }
        
        public string IsRegExists {
            get {
                return this.isRegExistsField;
            }
            set {
                this.isRegExistsField = value;
            }
        }
        
        public string OccupancyName {
            get {
                return this.occupancyNameField;
            }
            set {
                this.occupancyNameField = value;
            }
        }
        
        public string InspectionZone {
            get {
                return this.inspectionZoneField;
            }
            set {
                this.inspectionZoneField = value;
            }
        }
        
        public string InsCycle {
            get {
                return this.insCycleField;
            }
            set {
                this.insCycleField = value;
            }
        }
        
        public string BaseMonth {
            get {
                return this.baseMonthField;
            }
            set {
                this.baseMonthField = value;
            }
        }
        
        public long OldRegId {
            get {
                return this.oldRegIdField;
            }
            set {
                this.oldRegIdField = value;
            }
        }
        
        public long OccupanyNameId {
            get {
                return this.occupanyNameIdField;
            }
            set {
                this.occupanyNameIdField = value;
            }
        }
        
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        public string Aptno {
            get {
                return this.aptnoField;
            }
            set {
                this.aptnoField = value;
            }
        }
    }
}
