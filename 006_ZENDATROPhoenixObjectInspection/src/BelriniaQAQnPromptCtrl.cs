using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Table BelriniaQAQnPromptCtrl
    /// </summary>
    public class BelriniaQAQnPromptCtrl
    {
        long _QnPromptCtrlID;
        int _JurisID;
        long _QnPromptID;
        Int16 _IsShowHide;
        long _QnID;
        /// <summary>
        /// cMode defaults to 'C', the same as the other row types that have it.
        /// </summary>
        public char cMode = 'C';

        /// <summary>
        /// Constructor
        /// </summary>
        public BelriniaQAQnPromptCtrl()
        {
            // All five fields start at their MinValue markers, which the IsNull properties below
            // test for.
            _QnPromptCtrlID = long.MinValue;
            _JurisID = int.MinValue;
            _QnPromptID = long.MinValue;
            _IsShowHide = Int16.MinValue;
            _QnID = long.MinValue;
        }

        /// <summary>
        /// Property for QnPromptCtrlID
        /// </summary>
        public long QnPromptCtrlID
        {
            get { return (_QnPromptCtrlID); }
            set { _QnPromptCtrlID = value; }
        }
        /// <summary>
        /// Property for QnPromptCtrlIDIsNull
        /// </summary>
        public bool QnPromptCtrlIDIsNull
        {
            // Only long.MinValue means unset. Zero is a set value.
            get { return (_QnPromptCtrlID == long.MinValue); }
        }

        /// <summary>
        /// Property for JurisID
        /// </summary>
        public int JurisID
        {
            get { return (_JurisID); }
            set { _JurisID = value; }
        }
        /// <summary>
        /// Property for JurisIDIsNull
        /// </summary>
        public bool JurisIDIsNull
        {
            get { return (_JurisID == int.MinValue); }
        }

        /// <summary>
        /// Property for QnPromptID
        /// </summary>
        public long QnPromptID
        {
            get { return (_QnPromptID); }
            set { _QnPromptID = value; }
        }
        /// <summary>
        /// Property for QnPromptIDIsNull
        /// </summary>
        public bool QnPromptIDIsNull
        {
            get { return (_QnPromptID == long.MinValue); }
        }

        /// <summary>
        /// Property for IsShowHide
        /// </summary>
        public Int16 IsShowHide
        {
            // The Int16 flag is unset only at Int16.MinValue. Any other value, 0 included, counts
            // as set.
            get { return (_IsShowHide); }
            set { _IsShowHide = value; }
        }
        /// <summary>
        /// Property for IsShowHideIsNull
        /// </summary>
        public bool IsShowHideIsNull
        {
            get { return (_IsShowHide == Int16.MinValue); }
        }

        /// <summary>
        /// Property for QnID
        /// </summary>
        public long QnID
        {
            get { return (_QnID); }
            set { _QnID = value; }
        }
        /// <summary>
        /// Property for QnIDIsNull
        /// </summary>
        public bool QnIDIsNull
        {
            get { return (_QnID == long.MinValue); }
        }
    }//End of class BelriniaQAQnPromptCtrl
}
