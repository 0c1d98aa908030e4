using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    ///  This Object used for CheckList Table.
    /// </summary>
    public class InsCheckListMapping
    {
        /// <summary>
        /// Only IsDeviceDB has an IsNull check. For the other fields, callers test the starting
        /// values directly: Int64.MinValue for ActionID, CheckListID and ViolCodeID, and null for
        /// the strings.
        /// </summary>
        private string _Description;
        private string _ActionDescription;
        private Int16 _IsDeviceDB; 
        private Int64 _ActionID;
        private string _Category;
        private Int64 _CheckListID;
        /// <summary>
        /// This field is exposed as the ViolCodeID property, so the field and property names
        /// differ.
        /// </summary>
        private Int64 _ViolCode;


        public InsCheckListMapping()
        {
            _Description = null;
            _ActionDescription = null;            
            _ActionID = Int64.MinValue;
            _IsDeviceDB = Int16.MinValue;
            _CheckListID = Int64.MinValue;
            _Category = null;
            _ViolCode = Int64.MinValue;


        }
       
        /// <summary>
        /// Gets and Sets the IsDeviceDB
        /// </summary>
        public Int16 IsDeviceDB
        {
            get
            {
                return _IsDeviceDB;
            }
            set
            {
                _IsDeviceDB = value;
            }
        }

        /// <summary>
        /// Gets and Sets the Category
        /// </summary>
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
            }
        }
        /// <summary>
        /// Gets and Sets the CheckListID
        /// </summary>
        public Int64 CheckListID
        {
            get
            {
                return _CheckListID;
            }
            set
            {
                _CheckListID = value;
            }
        }
        /// <summary>
        /// Returns true if IsDeviceDB is null, false if IsDeviceDB is not null
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get
            {
                // Int16.MinValue (-32768) is the only value read as null. A 0 counts as set.
                return (_IsDeviceDB == Int16.MinValue);
            }
        }

      
        /// <summary>
        /// Gets and Sets the Description
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

       

        /// <summary>
        /// Gets and Sets the ActionID
        /// </summary>
        public Int64 ActionID
        {
            get
            {
                return _ActionID;
            }
            set
            {
                _ActionID = value;
            }
        }


        /// <summary>
        /// Gets and Sets the ViolCodeID
        /// </summary>
        public Int64 ViolCodeID
        {
            get
            {
                return _ViolCode;
            }
            set
            {
                _ViolCode = value;
            }
        }




        /// <summary>
        /// Gets and Sets the ActionDescription
        /// </summary>
        public string ActionDescription
        {
            get
            {
                return _ActionDescription;
            }
            set
            {
                _ActionDescription = value;
            }
        }

    }
}
