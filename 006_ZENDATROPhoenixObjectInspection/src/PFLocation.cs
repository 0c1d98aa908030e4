/*
 * Holds one location reading as seven fields, each starting at its type's MinValue as an unset
 * marker, with a paired IsNull check that compares against that marker. Setters store values
 * without range checks.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class PFLocation
    {
        #region Properties and Indexer

        private Int64 _LocationID;
        private Int32 _JurisID;
        private Int64 _TerminalID;
        private Int64 _PFID;
        /// <summary>
        /// Both coordinates are decimals with decimal.MinValue as unset, so 0 is a valid
        /// coordinate. No range is enforced, so any decimal is stored as given.
        /// </summary>
        private decimal _Latitude;
        private decimal _Longitude;
        /// <summary>
        /// DateTime.MinValue marks unset, and the IsNull comparison ignores Kind because DateTime
        /// equality compares ticks only.
        /// </summary>
        private DateTime _LastUpdDttm;
        #endregion

        /// <summary>
        /// Without these assignments the value fields would start at 0, and every IsNull check
        /// would return false on a fresh object.
        /// </summary>
        public PFLocation()
        {
            _LocationID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _TerminalID = Int64.MinValue;
            _PFID = Int64.MinValue;
            _Latitude = decimal.MinValue;
            _Longitude = decimal.MinValue;
            _LastUpdDttm = DateTime.MinValue;
        }

        public Int64 LocationID
        {
            set
            {
                _LocationID = value;
            }
            get
            {
                return _LocationID;
            }
        }
        public Boolean LocationIDIsNull
        {
            get
            {
                return (_LocationID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            set
            {
                _JurisID = value;
            }
            get
            {
                return _JurisID;
            }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public Int64 TerminalID
        {
            set
            {
                _TerminalID = value;
            }
            get
            {
                return _TerminalID;
            }
        }
        public Boolean TerminalIDIsNull
        {
            get
            {
                return (_TerminalID == Int64.MinValue);
            }
        }

        public Int64 PFID
        {
            set
            {
                _PFID = value;
            }
            get
            {
                return _PFID;
            }
        }
        public Boolean PFIDIsNull
        {
            get
            {
                return (_PFID == Int64.MinValue);
            }
        }

        public decimal Latitude
        {
            set
            {
                _Latitude = value;
            }
            get
            {
                return _Latitude;
            }
        }
        public Boolean LatitudeIsNull
        {
            get
            {
                // Example: a Latitude of 0 gives false; only decimal.MinValue gives true.
                return (_Latitude == decimal.MinValue);
            }
        }

        public decimal Longitude
        {
            set
            {
                _Longitude = value;
            }
            get
            {
                return _Longitude;
            }
        }
        public Boolean LongitudeIsNull
        {
            get
            {
                return (_Longitude == decimal.MinValue);
            }
        }

        public DateTime LastUpdDttm
        {
            set
            {
                _LastUpdDttm = value;
            }
            get
            {
                return _LastUpdDttm;
            }
        }
        public Boolean LastUpdDttmIsNull
        {
            get
            {
                return (_LastUpdDttm == DateTime.MinValue);
            }
        }
    }
}
