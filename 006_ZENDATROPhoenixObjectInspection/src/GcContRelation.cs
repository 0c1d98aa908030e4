/*
 * Stores one relation entry that carries a GCContactID, with get/set properties and IsNull checks
 * that treat MinValue, or a null or empty string, as missing. Unlike the phone record, its
 * constructor sets all eight fields to their sentinels, so every IsNull check is true on a new
 * instance until the caller assigns values.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class GcContRelation
    {

        #region Private Variables
        private Int64 _GcContRelationID;
        private int _JurisID;
        private Int64 _GCContactID;
        private string _Relation;
        private string _RelationDescr;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private short _IsDeviceDB;
        #endregion

        #region Constructors
        /// <summary>
        /// Relation and RelationDescr start as null rather than empty. Reading them without first
        /// checking RelationIsNull or RelationDescrIsNull can therefore return null.
        /// </summary>
        public GcContRelation()
        {
            _GcContRelationID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _GCContactID = Int64.MinValue;
            _Relation = null;
            _RelationDescr = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _IsDeviceDB = Int16.MinValue;
        }
        #endregion        

        #region Public Properties
        public Int64 GcContRelationID
        {
            get { return _GcContRelationID; }
            set { _GcContRelationID = value; }
        }
        public bool GcContRelationIDIsNull
        {
            get { return _GcContRelationID == Int64.MinValue; }
        }
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        public Int64 GCContactID
        {
            get { return _GCContactID; }
            set { _GCContactID = value; }
        }
        public bool GCContactIDIsNull
        {
            get { return _GCContactID == Int64.MinValue; }
        }
        public string Relation
        {
            get { return _Relation; }
            set { _Relation = value; }
        }
        public bool RelationIsNull
        {
            // The null-or-zero-length test gives the same result as string.IsNullOrEmpty: null and
            // "" yield true, while " " yields false because its length is 1.
            get { return (_Relation == null || (_Relation != null && _Relation.ToString().Length <= 0)); }
        }
        public string RelationDescr
        {
            get { return _RelationDescr; }
            set { _RelationDescr = value; }
        }
        public bool RelationDescrIsNull
        {
            // Uses the same null-or-zero-length rule as RelationIsNull.
            get { return (_RelationDescr == null || (_RelationDescr != null && _RelationDescr.ToString().Length <= 0)); }
        }
        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == Int64.MinValue; }
        }
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        public bool CreatedDttmIsNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }

        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        public bool IsDeviceDBNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }
        #endregion
    }
}
