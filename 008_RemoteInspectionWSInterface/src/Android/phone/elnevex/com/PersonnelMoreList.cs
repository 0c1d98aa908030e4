namespace RemoteInspection.WSInterface.Android.phone.elnevex.com {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ezfireremoteinspection.elnevex.com/")]
    public partial class PersonnelMoreList {
        
        private PersonnelMore[] objPersonnelMoreListField;
        
        public PersonnelMore[] objPersonnelMoreList {
            get {
                return this.objPersonnelMoreListField;
            }
            set {
                this.objPersonnelMoreListField = value;
            }
        }
    }
}
