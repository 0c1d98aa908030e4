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
    public class BelriniaQAAns
    {
        /// <remarks/>
        public long AnsID { get; set; }

        /// <remarks/>
        public int JurisID { get; set; }

        /// <remarks/>
        public long QAFormID { get; set; }

        /// <remarks/>
        public long AnsMasterID { get; set; }

        /// <remarks/>
        public long QnID { get; set; }

        /// <remarks/>
        public long QnPromptID { get; set; }

        /// <remarks/>
        public string Txt { get; set; }

        /// <remarks/>
        public string SuperCmt { get; set; }

        /// <remarks/>
        public long CreatedPFID { get; set; }

        /// <remarks/>
        public System.DateTime CreatedDttm { get; set; }

        /// <remarks/>
        public long ModifiedPFID { get; set; }

        /// <remarks/>
        public System.DateTime ModifiedDttm { get; set; }
    }
}
