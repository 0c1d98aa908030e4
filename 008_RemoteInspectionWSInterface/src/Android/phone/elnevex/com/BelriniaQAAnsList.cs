namespace RemoteInspection.WSInterface.Android.phone.elnevex.com
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://ezfireremoteinspection.elnevex.com/")]
    public class BelriniaQAAnsList
    {
        /// <remarks/>
        public BelriniaQAAns[] objBelriniaQAAnsList { get; set; }
    }
}
