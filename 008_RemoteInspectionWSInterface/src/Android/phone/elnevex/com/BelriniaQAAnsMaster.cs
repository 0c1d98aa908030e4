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
    public class BelriniaQAAnsMaster
    {
        /// <remarks/>
        public char cMode { get; set; }

        /// <remarks/>
        public BelriniaQAAnsList objBelriniaQAAnsList { get; set; }

        /// <remarks/>
        public BelriniaQAAns objBelriniaQAAns { get; set; }

        /// <remarks/>
        public long LockedPFID { get; set; }

        /// <remarks/>
        public System.DateTime LockedDttm { get; set; }

        /// <remarks/>
        public short IsLockOnSave { get; set; }

        /// <remarks/>
        public long AnsMasterID { get; set; }

        /// <remarks/>
        public int JurisID { get; set; }

        /// <remarks/>
        public long QAFormID { get; set; }

        /// <remarks/>
        public int RepositoryID { get; set; }

        /// <remarks/>
        public long RefID { get; set; }

        /// <remarks/>
        public long OffPFID { get; set; }

        /// <remarks/>
        public System.DateTime EntDttm { get; set; }

        /// <remarks/>
        public string Reason { get; set; }

        /// <remarks/>
        public decimal ScoreTotal { get; set; }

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
