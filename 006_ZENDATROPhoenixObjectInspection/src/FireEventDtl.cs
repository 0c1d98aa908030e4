/*
 * Holds one detail row under an event, pointing back to it by EventID. Each typed field has a
 * value property and an IsNull property that compares against the MinValue/null marker set in the
 * constructor. TimeIn and TimeOut are kept as strings, so no parsing or format check happens here.
 * The public cMode field sits outside that convention and starts as 'C'.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class FireEventDtl
    {
        private Int64 _EventDtlID;
        private Int64 _EventID;
        private Int32 _JurisID;
        private Int64 _NameID;
        private String _TimeIn;
        private String _TimeOut;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;
        private Int16 _IsDeviceDB;
        private String _VisitorNotes;

        /// <summary>
        /// A public field with no IsNull check. The class never reads or changes it after this
        /// initializer.
        /// </summary>
        public char cMode = 'C';

        /// <summary>
        /// Sets all 13 private fields to their unset markers so each IsNull property starts true. A
        /// field missed here would start at 0 or null.
        /// </summary>
        public FireEventDtl()
        {
            _EventDtlID = Int64.MinValue;
            _EventID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _NameID = Int64.MinValue;
            _TimeIn = null;
            _TimeOut = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _VisitorNotes = null;
            _IsDeviceDB = Int16.MinValue;
        }

        public Int16 IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        public Boolean IsDeviceDBIsNull
        {
            get { return (_IsDeviceDB == Int16.MinValue); }
        }

        public Int64 EventDtlID
        {
            get { return _EventDtlID; }
            set { _EventDtlID = value; }
        }
        public Boolean EventDtlIDIsNull
        {
            get
            {
                return (_EventDtlID == Int64.MinValue);
            }
        }

        /// <summary>
        /// This is the link back to the parent FireEvent, held by value only. Adding the row to a
        /// FireEventDtlList does not set it.
        /// </summary>
        public Int64 EventID
        {
            get { return _EventID; }
            set { _EventID = value; }
        }
        public Boolean EventIDIsNull
        {
            get
            {
                return (_EventID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public Int64 NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }
        public Boolean NameIDIsNull
        {
            get
            {
                return (_NameID == Int64.MinValue);
            }
        }

        public String TimeIn
        {
            get { return _TimeIn; }
            set { _TimeIn = value; }
        }
        public Boolean TimeInIsNull
        {
            get
            {
                // Because the time is a string, null and "" read as unset. Any other text, even
                // one that is not a time, reads as set.
                return ((_TimeIn == null) || ((_TimeIn != null) && (_TimeIn.Length <= 0)));
            }
        }

        public String TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }
        /// <summary>
        /// TimeOut is independent of TimeIn. Nothing checks that it is later, or that TimeIn is
        /// filled in first.
        /// </summary>
        public Boolean TimeOutIsNull
        {
            get
            {
                return ((_TimeOut == null) || ((_TimeOut != null) && (_TimeOut.Length <= 0)));
            }
        }

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        /// <summary>
        /// The audit IDs and times keep whatever callers assign; this class never stamps them.
        /// </summary>
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        public Boolean ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
            }
        }

        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        public String Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                return ((_Custom1 == null) || ((_Custom1 != null) && (_Custom1.Length <= 0)));
            }
        }

        public String VisitorNotes
        {
            get { return _VisitorNotes; }
            set { _VisitorNotes = value; }
        }
        public Boolean VisitorNotesIsNull
        {
            get
            {
                // Null and "" count as unset notes. Text made only of spaces has length above zero
                // and reads as present.
                return ((_VisitorNotes == null) || ((_VisitorNotes != null) && (_VisitorNotes.Length <= 0)));
            }
        }
    }
}
