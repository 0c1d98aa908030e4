/*
 * Gathers keys, three due counts, an upload flag, a session string, violation IDs, report and
 * email strings, and hydrant fields into one result object. Values backed by private fields have
 * IsNull flags that test the sentinels set in the constructor. The public fields keep the language
 * defaults or the initialisers shown.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsResultPacket
    {
        private Int64 _RegID;
        private Int64 _RegNo;
        private Int64 _InsHistoryID;
        /// <summary>
        /// Each count is set on its own and starts at Int32.MinValue. If used in arithmetic without
        /// its IsNull check, an unset count reads as -2147483648.
        /// </summary>
        private Int32 _TotalDueCount;
        private Int32 _UploadDueCount;
        private Int32 _SkippedDueCount;
        /// <summary>
        /// IsUploadedStatus and SecurityScreenPermission start false, and BelriniaSessionID starts
        /// null, since the constructor does not assign them.
        /// </summary>
        public bool IsUploadedStatus;
        public String BelriniaSessionID;
        /// <summary>
        /// Created empty by the constructor, so IDs can be added without a null check.
        /// </summary>
        public List<String> ViolationIDList;
        /// <summary>
        /// sInsRptFile and sEmailResult start as string.Empty rather than null and have no IsNull
        /// helpers.
        /// </summary>
        public String sInsRptFile=string.Empty;
        public String sEmailResult = string.Empty;
        private Int64 _InsHydrantID;
        /// <summary>
        /// The string.Empty initialiser runs before the constructor body, which then sets
        /// _HydrantNo to null, so a new packet has HydrantNo null.
        /// </summary>
        private String _HydrantNo = string.Empty;
        public bool SecurityScreenPermission;

        public InsResultPacket()
        {
            _RegID = Int64.MinValue;
            _RegNo = Int64.MinValue;
            _InsHistoryID = Int64.MinValue;
            _TotalDueCount = Int32.MinValue;
            _UploadDueCount = Int32.MinValue;
            _SkippedDueCount = Int32.MinValue;
            ViolationIDList = new List<string>();
            _InsHydrantID = Int64.MinValue;
            _HydrantNo = null;
        }
        public Int64 RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }
        /// <summary>
        /// RegNo has no IsNull partner, so callers compare it against Int64.MinValue themselves.
        /// </summary>
        public Int64 RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }
        public bool RegIDIsNull
        {
            get { return this._RegID == Int64.MinValue; }
        }
        public Int64 InsHistoryID
        {
            get { return _InsHistoryID; }
            set { _InsHistoryID = value; }
        }

        public bool InsHistoryIDIsNull
        {
            get { return this._InsHistoryID == Int64.MinValue; }
        }
        public Int32 TotalDueCount
        {
            get { return _TotalDueCount; }
            set { _TotalDueCount = value; }
        }

        public bool TotalDueCountIsNull
        {
            get { return this._TotalDueCount == Int32.MinValue; }
        }
        public Int32 UploadDueCount
        {
            get { return _UploadDueCount; }
            set { _UploadDueCount = value; }
        }

        public bool UploadDueCountIsNull
        {
            get { return this._UploadDueCount == Int32.MinValue; }
        }
        public Int32 SkippedDueCount
        {
            get { return _SkippedDueCount; }
            set { _SkippedDueCount = value; }
        }

        public bool SkippedDueCountIsNull
        {
            get { return this._SkippedDueCount == Int32.MinValue; }
        }
        
        /// <summary>
        /// Reads and writes _InsHydrantID, so the public name and the field name differ.
        /// </summary>
        public Int64 HydrantID
        {
            get { return _InsHydrantID; }
            set { _InsHydrantID = value; }
        }

        public bool HydrantIDIsNull
        {
            get { return this._InsHydrantID == Int64.MinValue; }
        }
        public String HydrantNo
        {
            get { return _HydrantNo; }
            set { _HydrantNo = value; }
        }

        public bool HydrantNoIsNull
        {
            // Null and "" both count as unset, so HydrantNo set to either reports true.
            get { return this._HydrantNo == null || (this._HydrantNo == null || !(this._HydrantNo.Length > 0)); }
        }
       
    }
}
