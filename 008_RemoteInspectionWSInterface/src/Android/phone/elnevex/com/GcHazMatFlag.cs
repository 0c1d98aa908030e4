#pragma warning disable 1591

namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GcHazMatFlag {
        
        private char cModeField;
        
        private int _QuantityField;
        
        private string _CapacityUnitsField;
        
        private bool inActiveFlagField;
        
        private string dotIDField;
        
        private string chemicalNameField;
        
        private string chemicalGuideField;
        
        private string dotGuideField;
        
        private long hazMatFlagIDField;
        
        private long regIDField;
        
        private int jurisIDField;
        
        private System.DateTime delDttmField;
        
        private System.DateTime begDttmField;
        
        private string gcTypeField;
        
        private long streetIDField;
        
        private long intStreetIDField;
        
        private short intSeqNoField;
        
        private string premiseField;
        
        private string aptNoField;
        
        private string locationField;
        
        private long hazMatIDField;
        
        private string locationCodeField;
        
        private string systemIDField;
        
        private string displayCondField;
        
        private long createdPFIDField;
        
        private System.DateTime createdDttmField;
        
        private long modifiedPFIDField;
        
        private System.DateTime modifiedDttmField;
        
        private string custom1Field;
        
        private string custom2Field;
        
        private string contTypeField;
        
        private int contCapacityField;
        
        private int noofContainersField;
        
        private string capacityUnitsField;
        
        private string hazLocationField;
        
        private string hazRemarksField;
        
        private int quantityField;
        
        private string commentsField;
        
        /// <remarks/>
        public char cMode {
            get {
                return this.cModeField;
            }
            set {
                this.cModeField = value;
            }
        }
        
        /// <remarks/>
        public int _Quantity {
            get {
                return this._QuantityField;
            }
            set {
                this._QuantityField = value;
            }
        }
        
        /// <remarks/>
        public string _CapacityUnits {
            get {
                return this._CapacityUnitsField;
            }
            set {
                this._CapacityUnitsField = value;
            }
        }
        
        /// <remarks/>
        public bool InActiveFlag {
            get {
                return this.inActiveFlagField;
            }
            set {
                this.inActiveFlagField = value;
            }
        }
        
        /// <remarks/>
        public string DotID {
            get {
                return this.dotIDField;
            }
            set {
                this.dotIDField = value;
            }
        }
        
        /// <remarks/>
        public string ChemicalName {
            get {
                return this.chemicalNameField;
            }
            set {
                this.chemicalNameField = value;
            }
        }
        
        /// <remarks/>
        public string ChemicalGuide {
            get {
                return this.chemicalGuideField;
            }
            set {
                this.chemicalGuideField = value;
            }
        }
        
        /// <remarks/>
        public string DotGuide {
            get {
                return this.dotGuideField;
            }
            set {
                this.dotGuideField = value;
            }
        }
        
        /// <remarks/>
        public long HazMatFlagID {
            get {
                return this.hazMatFlagIDField;
            }
            set {
                this.hazMatFlagIDField = value;
            }
        }
        
        /// <remarks/>
        public long RegID {
            get {
                return this.regIDField;
            }
            set {
                this.regIDField = value;
            }
        }
        
        /// <remarks/>
        public int JurisID {
            get {
                return this.jurisIDField;
            }
            set {
                this.jurisIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DelDttm {
            get {
                return this.delDttmField;
            }
            set {
                this.delDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BegDttm {
            get {
                return this.begDttmField;
            }
            set {
                this.begDttmField = value;
            }
        }
        
        /// <remarks/>
        public string GcType {
            get {
                return this.gcTypeField;
            }
            set {
                this.gcTypeField = value;
            }
        }
        
        /// <remarks/>
        public long StreetID {
            get {
                return this.streetIDField;
            }
            set {
                this.streetIDField = value;
            }
        }
        
        /// <remarks/>
        public long IntStreetID {
            get {
                return this.intStreetIDField;
            }
            set {
                this.intStreetIDField = value;
            }
        }
        
        /// <remarks/>
        public short IntSeqNo {
            get {
                return this.intSeqNoField;
            }
            set {
                this.intSeqNoField = value;
            }
        }
        
        /// <remarks/>
        public string Premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
        
        /// <remarks/>
        public string AptNo {
            get {
                return this.aptNoField;
            }
            set {
                this.aptNoField = value;
            }
        }
        
        /// <remarks/>
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public long HazMatID {
            get {
                return this.hazMatIDField;
            }
            set {
                this.hazMatIDField = value;
            }
        }
        
        /// <remarks/>
        public string LocationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SystemID {
            get {
                return this.systemIDField;
            }
            set {
                this.systemIDField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayCond {
            get {
                return this.displayCondField;
            }
            set {
                this.displayCondField = value;
            }
        }
        
        /// <remarks/>
        public long CreatedPFID {
            get {
                return this.createdPFIDField;
            }
            set {
                this.createdPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedDttm {
            get {
                return this.createdDttmField;
            }
            set {
                this.createdDttmField = value;
            }
        }
        
        /// <remarks/>
        public long ModifiedPFID {
            get {
                return this.modifiedPFIDField;
            }
            set {
                this.modifiedPFIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ModifiedDttm {
            get {
                return this.modifiedDttmField;
            }
            set {
                this.modifiedDttmField = value;
            }
        }
        
        /// <remarks/>
        public string Custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
            }
        }
        
        /// <remarks/>
        public string Custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
            }
        }
        
        /// <remarks/>
        public string ContType {
            get {
                return this.contTypeField;
            }
            set {
                this.contTypeField = value;
            }
        }
        
        /// <remarks/>
        public int ContCapacity {
            get {
                return this.contCapacityField;
            }
            set {
                this.contCapacityField = value;
            }
        }
        
        /// <remarks/>
        public int NoofContainers {
            get {
                return this.noofContainersField;
            }
            set {
                this.noofContainersField = value;
            }
        }
        
        /// <remarks/>
        public string CapacityUnits {
            get {
                return this.capacityUnitsField;
            }
            set {
                this.capacityUnitsField = value;
            }
        }
        
        /// <remarks/>
        public string HazLocation {
            get {
                return this.hazLocationField;
            }
            set {
                this.hazLocationField = value;
            }
        }
        
        /// <remarks/>
        public string HazRemarks {
            get {
                return this.hazRemarksField;
            }
            set {
                this.hazRemarksField = value;
            }
        }
        
        /// <remarks/>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}

#pragma warning restore 1591
