namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public class tr_PFCommissiondtlList {
        
        private tr_PFCommissionDtl[] objtr_PFCommissiondtlListField;

        public tr_PFCommissionDtl[] objtr_PFCommissiondtlList {
            get {
                return this.objtr_PFCommissiondtlListField;
            }
            set {
                this.objtr_PFCommissiondtlListField = value;
            }
        }
    }
}
