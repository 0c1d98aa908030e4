/*
 * Holds the values of one checklist line (floor, nature and action text, action ID, description,
 * location, violation code, category, floor ID and code, and a print flag) so they can be passed
 * between other parts of the program. The constructor marks each ID field as unset with
 * Int64.MinValue and each string as null. Every property reads or writes its field directly, with
 * no checks or conversion.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    ///  This Object used for CheckList Table.
    /// </summary>
    public class CheckListData
    {
        private string _sFloor;
        private string _sNatureNAction;
        
        private Int64 _iActionID;
        private string _sDescription;
        private string _sLocation;
        private string _sLocationDesc;
        private Int64 _iViolCodeID;
        private string _sCategory;
        private Int64 _iFloorID;
        private string _sFloorCode;
        
        /// <summary>
        /// This field is not assigned in the constructor, so a new object reports 0 here rather
        /// than the Int16.MinValue marker that the ID fields use.
        /// </summary>
        private Int16 _IsPrintViolDescr;

        public CheckListData()
        {
         
            _sFloor = null;
            _sNatureNAction = null;
            // Int64.MinValue stands for "no value" in the ID fields. The class has no IsNull
            // helpers, so callers must compare against Int64.MinValue themselves, for example
            // iActionID == Int64.MinValue.
            _iActionID = Int64.MinValue;
            _sDescription = null;
            _sLocation = null;
            _iViolCodeID = Int64.MinValue;
            _sCategory = null;
            _sLocationDesc = null;
            _iFloorID = Int64.MinValue;
            _sFloorCode = null;


        }

       
       /// <summary>
       /// Like every property below, this accepts any value, including null or an empty string, and
       /// stores it unchanged.
       /// </summary>
       public string sCategory
        {
            get
            {
               return _sCategory;
            }
            set
            {
                _sCategory = value;
            }
        }

       /// <summary>
       /// Gets and Sets the IsPrintViolDescr       
       /// </summary>
       /// <returns></returns>
       public Int16 IsPrintViolDescr
       {
           get
           {
               return _IsPrintViolDescr;
           }
           set
           {
               _IsPrintViolDescr = value;
           }
       }
       public string sFloor
       {
           get
           {
               return _sFloor;
           }
           set
           {
               _sFloor = value;
           }
       }

       public string sFloorCode
       {
           get
           {
               return _sFloorCode;
           }
           set
           {
               _sFloorCode = value;
           }
       }
       /// <summary>
       /// This holds Int64.MinValue until it is set, so a default object carries that sentinel
       /// rather than 0.
       /// </summary>
       public Int64 iFloorID
       {
           get
           {
               return _iFloorID;
           }
           set
           {
               _iFloorID = value;
           }
       }

       public string sNatureNAction
       {
           get
           {
               return _sNatureNAction;
           }
           set
           {
               _sNatureNAction = value;
           }
       }
       public string sDescription
       {
           get
           {
               return _sDescription;
           }
           set
           {
               _sDescription = value;
           }
       }
       public string sLocation
       {
           get
           {
               return _sLocation;
           }
           set
           {
               _sLocation = value;
           }
       }
       public Int64 iActionID
       {
           get
           {
               return _iActionID;
           }
           set
           {
               _iActionID = value;
           }
       }
       public Int64 iViolCodeID
       {
           get
           {
               return _iViolCodeID;
           }
           set
           {
               _iViolCodeID = value;
           }
       }
       public string sLocationDesc
       {
           get
           {
               return _sLocationDesc;
           }
           set
           {
               _sLocationDesc = value;
           }
       }
    }
}
