/*
 * Holds one parameter as an ID, a name, a current value and a default value. The constructor marks
 * the ID unset with Int64.MinValue and leaves the value strings null.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsParameter
    {
        private string _Paramvalue;
        private string _DefaultValue;
        private long _ParamID;
        private string _ParamName;

        /// <summary>
        /// _ParamName is not assigned here and starts as null. Unlike the record classes, this
        /// class offers no IsNull properties.
        /// </summary>
        public InsParameter()
        {
            this._ParamID = Int64.MinValue;
            this._Paramvalue = null;
            this._DefaultValue = null;
        }

        public long ParamID
        {
            get { return this._ParamID; }
            set { this._ParamID = value; }
        }

        public string ParamValue
        {
            get { return this._Paramvalue; }
            set { this._Paramvalue = value; }
        }

        public string DefaultValue
        {
            get { return this._DefaultValue; }
            set { this._DefaultValue = value; }
        }

        public string ParamName
        {
            get { return this._ParamName; }
            set { this._ParamName = value; }
        }
    }
}
