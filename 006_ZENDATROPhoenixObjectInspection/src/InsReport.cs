/*
 * Holds one report entry made of history and registration keys, a business name, a report-file
 * string and a creation time. Each value has an IsNull flag that tests the sentinel the
 * constructor set.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsReport
    {
        private Int64 _InsHistoryID;
        private Int64 _RegID;
        /// <summary>
        /// RegNo is an Int64 here, while InsRequest stores RegNo as a String, so values passed
        /// between the two need conversion.
        /// </summary>
        private Int64 _RegNo;
        private String _BusinessName;
        private String _RptFile;
        private DateTime _CreatedDttm;

        public InsReport()
        {
            _InsHistoryID = Int64.MinValue;
            this._RegID = Int64.MinValue;
            _RegNo = Int64.MinValue;
            _BusinessName = null;
            _RptFile = null;
            _CreatedDttm = DateTime.MinValue;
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

        public Int64 RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return this._RegID == Int64.MinValue; }
        }

        public Int64 RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        public bool RegNoIsNull
        {
            get { return this._RegNo == Int64.MinValue; }
        }

        public String BusinessName
        {
            get { return _BusinessName; }
            set { _BusinessName = value; }
        }

        public bool BusinessNameIsNull
        {
            // Null and "" both count as unset, while any non-empty name, even " ", counts as set.
            get { return this._BusinessName == null || (this._BusinessName == null || !(this._BusinessName.Length > 0)); }
        }

        public String RptFile
        {
            get { return _RptFile; }
            set { _RptFile = value; }
        }

        public bool RptFileIsNull
        {
            get { return this._RptFile == null || (this._RptFile == null || !(this._RptFile.Length > 0)); }
        }

        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }

        public bool CreatedDttmIsNull
        {
            // DateTime.MinValue is also default(DateTime), so an unassigned DateTime copied in
            // reads as unset.
            get { return this._CreatedDttm == DateTime.MinValue; }
        }
    }
}
