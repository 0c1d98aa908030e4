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
    public class TxtDtl
    {
        /// <remarks/>
        public long RefID { get; set; }
        /// <remarks/>
        public short RefSeqNo { get; set; }
        /// <remarks/>
        public short SeqNo { get; set; }
        /// <remarks/>
        public short Rectype { get; set; }
        /// <remarks/>
        public int JurisID { get; set; }
        /// <remarks/>
        public string Txt { get; set; }
        /// <remarks/>
        public string TxtHtml { get; set; }
        /// <remarks/>
        public System.DateTime TxtDttm { get; set; }
        /// <remarks/>
        public string FullName { get; set; }
        /// <remarks/>
        public string BelriniaQueeCallFlag { get; set; }
        /// <remarks/>
        public short IsDelete { get; set; }
        /// <remarks/>
        public long BelriniaQueeId { get; set; }
        /// <remarks/>
        public int IsCriticalFlag { get; set; }
    }
}
