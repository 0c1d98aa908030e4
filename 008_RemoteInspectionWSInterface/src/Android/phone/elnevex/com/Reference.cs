namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class BelriniaOccupantInfo {
        
        private char cModeField;
        
        private System.Nullable<long> occupantInfoIDField;
        
        private System.Nullable<int> jurisIDField;
        
        private System.Nullable<long> belriniaActivityIDField;
        
        private System.Nullable<long> nameIDField;
        
        private string locationField;
        
        private System.Nullable<long> streetIDField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private string countryField;

        private string phoneType1Field;
        
        private string phoneNbr1Field;

        private string phoneType2Field;

        private string phoneNbr2Field;
                
        private System.Nullable<long> createdPFIDField;
        
        private System.Nullable<System.DateTime> createdDttmField;
        
        private System.Nullable<long> modifiedPFIDField;
        
        private System.Nullable<System.DateTime> modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> OccupantInfoID {
            get {
                return this.occupantInfoIDField;
            }
            set {
                this.occupantInfoIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> BelriniaActivityID {
            get {
                return this.belriniaActivityIDField;
            }
            set {
                this.belriniaActivityIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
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
        
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string PhoneType1 {
            get {
                return this.phoneType1Field;
            }
            set {
                this.phoneType1Field = value;
            }
        }
        
        public string PhoneNbr1 {
            get {
                return this.phoneNbr1Field;
            }
            set {
                this.phoneNbr1Field = value;
            }
        }

        public string PhoneType2 {
            get {
                return this.phoneType2Field;
            }
            set {
                this.phoneType2Field = value;
            }
        }

        public string PhoneNbr2 {
            get {
                return this.phoneNbr2Field;
            }
            set {
                this.phoneNbr2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> ModifiedPFID {
            get {
                return this.modifiedPFIDField;
            }
            set {
                this.modifiedPFIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        public string Custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
            }
        }
        
        public string Custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class BelriniaActPF {
        
        private short isInspectionField;
        
        private char cModeField;
        
        private long belriniaActPFIDField;
        
        private long belriniaActivityIDField;
        
        private long pFIDField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private int hoursWrkField;
        
        private decimal creditsField;
        
        private int hoursPaidField;
        
        private string payScaleField;
        
        private string pFActivityField;
        
        private string pFStatusField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        private long stationField;
        
        private long unitField;
        
        private int jurisIDField;
        
        private string includeResField;
        
        public short IsInspection {
            get {
                return this.isInspectionField;
            }
            set {
                this.isInspectionField = value;
            }
        }
        
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        public long BelriniaActPFID {
            get {
                return this.belriniaActPFIDField;
            }
            set {
                this.belriniaActPFIDField = value;
            }
        }
        
        public long BelriniaActivityID {
            get {
                return this.belriniaActivityIDField;
            }
            set {
                this.belriniaActivityIDField = value;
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
        
        public int HoursWrk {
            get {
                return this.hoursWrkField;
            }
            set {
                this.hoursWrkField = value;
            }
        }
        
        public decimal Credits {
            get {
                return this.creditsField;
            }
            set {
                this.creditsField = value;
            }
        }
        
        public int HoursPaid {
            get {
                return this.hoursPaidField;
            }
            set {
                this.hoursPaidField = value;
            }
        }
        
        public string PayScale {
            get {
                return this.payScaleField;
            }
            set {
                this.payScaleField = value;
            }
        }
        
        public string PFActivity {
            get {
                return this.pFActivityField;
            }
            set {
                this.pFActivityField = value;
            }
        }
        
        public string PFStatus {
            get {
                return this.pFStatusField;
            }
            set {
                this.pFStatusField = value;
            }
        }
        
        public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        public System.DateTime EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        public long Station {
            get {
                return this.stationField;
            }
            set {
                this.stationField = value;
            }
        }
        
        public long Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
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
        
        public string IncludeRes {
            get {
                return this.includeResField;
            }
            set {
                this.includeResField = value;
            }
        }
    }
}
