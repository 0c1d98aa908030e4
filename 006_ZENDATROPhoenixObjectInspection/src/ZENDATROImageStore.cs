/*
 * Holds one ZENDATROImageStore row, plus ZENDATROImageStoreList, a growable set of such rows. The
 * record follows the same scheme as the other record classes: private fields behind get/set
 * properties with IsNull partners, MinValue markers for numbers and dates, and null-or-empty for
 * strings, all assigned in the constructor. Two members carry data named for the image: ImageData,
 * a string, and ImageBytesData, a public byte array. Only the string has an IsNull partner and a
 * constructor line. The list class drops null on Add and returns null for out-of-range indexes.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	#region class ZENDATROImageStore

	public class ZENDATROImageStore
	{
		///<Summary>
		///This class represents records of the ZENDATROImageStore table. 
		///</Summary>
		
		
		/// <summary>
		/// This class represents records of the ZENDATROImageStore table. 
		/// </summary>
		public ZENDATROImageStore()
		{
			_ImgID= Int64.MinValue; 
			_JurisID= Int32.MinValue; 
			_IsActive= Int16.MinValue; 
			// RefType and RefSeqNo are shorts whose marker is Int16.MinValue (-32768), so a
			// RefType of 0 counts as set.
			_RefType= Int16.MinValue; 
			_RefID= Int64.MinValue; 
			_RefSeqNo= Int16.MinValue; 
			_ImgType= null; 
			_ImageDttm= DateTime.MinValue; 
			_ImageFileName= null; 
			_ImageData= null; 
			_AssocID= Int64.MinValue; 
			_TerminalID= Int64.MinValue; 
			_CreatedPFID= Int64.MinValue; 
			_CreatedDttm= DateTime.MinValue; 
			_IsAssocMain= Int16.MinValue; 
			_XRef1= null; 
			_SMT= null; 
			_BarCode= null;
			_IsDeviceDB = Int16.MinValue;
			
		}
		
		private Int64 _ImgID;
		private Int32 _JurisID;
		private short _IsActive;
		private short _RefType;
		private Int64 _RefID;
		private short _RefSeqNo;
		private string _ImgType;
		private DateTime _ImageDttm;
		private string _ImageFileName;
		private string _ImageData;
		private Int64 _AssocID;
		private Int64 _TerminalID;
		private Int64 _CreatedPFID;
		private DateTime _CreatedDttm;
		private short _IsAssocMain;
		private string _XRef1;
		private string _SMT;
		private string _BarCode;
		private short _IsDeviceDB;
		/// <summary>
		/// Public field rather than a property, with no IsNull partner. Setting it does not change
		/// ImageData or ImageDataIsNull, so the two can hold different content.
		/// </summary>
		public byte[] ImageBytesData;
		
		public Int64 ImgID 
		{
		    get { return _ImgID; }
			set { _ImgID = value; }
		}
		
		public bool ImgIDIsNull 
		{
			 // True only for Int64.MinValue; an ImgID of 0 reads as present.
			 get { return (_ImgID == Int64.MinValue) ;}
		}
		
		public Int32 JurisID 
		{
		    get { return _JurisID; }
			set { _JurisID = value; }
		}
		
		public bool JurisIDIsNull 
		{
			 get { return (_JurisID == Int32.MinValue) ;}
		}
		
		public short IsActive 
		{
		    get { return _IsActive; }
			set { _IsActive = value; }
		}
		
		public bool IsActiveIsNull 
		{
			 get { return (_IsActive == Int16.MinValue) ;}
		}
		
		public short RefType 
		{
		    get { return _RefType; }
			set { _RefType = value; }
		}
		
		public bool RefTypeIsNull 
		{
			 get { return (_RefType == Int16.MinValue) ;}
		}
		
		public Int64 RefID 
		{
		    get { return _RefID; }
			set { _RefID = value; }
		}
		
		public bool RefIDIsNull 
		{
			 get { return (_RefID == Int64.MinValue) ;}
		}
		
		public short RefSeqNo 
		{
		    get { return _RefSeqNo; }
			set { _RefSeqNo = value; }
		}
		
		public bool RefSeqNoIsNull 
		{
			 get { return (_RefSeqNo == Int16.MinValue) ;}
		}
		
		public string ImgType 
		{
		    get { return _ImgType; }
			set { _ImgType = value; }
		}
		
		public bool ImgTypeIsNull 
		{
			 get { return (_ImgType == null || (_ImgType!=null && _ImgType.Length==0));}
		}
		
		public DateTime ImageDttm 
		{
		    get { return _ImageDttm; }
			set { _ImageDttm = value; }
		}
		
		public bool ImageDttmIsNull 
		{
			 get { return (_ImageDttm == DateTime.MinValue) ;}
		}
		
		public string ImageFileName 
		{
		    get { return _ImageFileName; }
			set { _ImageFileName = value; }
		}
		
		public bool ImageFileNameIsNull 
		{
			 get { return (_ImageFileName == null || (_ImageFileName!=null && _ImageFileName.Length==0));}
		}
		
		public string ImageData 
		{
		    get { return _ImageData; }
			set { _ImageData = value; }
		}
		
		public bool ImageDataIsNull 
		{
			 // Tests only the string field, so a record whose ImageBytesData is filled but whose
			 // ImageData is null still reports true here.
			 get { return (_ImageData == null || (_ImageData!=null && _ImageData.Length==0));}
		}
		
		public Int64 AssocID 
		{
		    get { return _AssocID; }
			set { _AssocID = value; }
		}
		
		public bool AssocIDIsNull 
		{
			 get { return (_AssocID == Int64.MinValue) ;}
		}
		
		public Int64 TerminalID 
		{
		    get { return _TerminalID; }
			set { _TerminalID = value; }
		}
		
		public bool TerminalIDIsNull 
		{
			 get { return (_TerminalID == Int64.MinValue) ;}
		}
		
		public Int64 CreatedPFID 
		{
		    get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}
		
		public bool CreatedPFIDIsNull 
		{
			 get { return (_CreatedPFID == Int64.MinValue) ;}
		}
		
		public DateTime CreatedDttm 
		{
		    get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}
		
		public bool CreatedDttmIsNull 
		{
			 get { return (_CreatedDttm == DateTime.MinValue) ;}
		}
		
		public short IsAssocMain 
		{
		    get { return _IsAssocMain; }
			set { _IsAssocMain = value; }
		}
		
		public bool IsAssocMainIsNull 
		{
			 get { return (_IsAssocMain == Int16.MinValue) ;}
		}
		
		public string XRef1 
		{
		    get { return _XRef1; }
			set { _XRef1 = value; }
		}
		
		public bool XRef1IsNull 
		{
			 get { return (_XRef1 == null || (_XRef1!=null && _XRef1.Length==0));}
		}
		
		public string SMT 
		{
		    get { return _SMT; }
			set { _SMT = value; }
		}
		
		public bool SMTIsNull 
		{
			 get { return (_SMT == null || (_SMT!=null && _SMT.Length==0));}
		}

        public string BarCode
        {
            get { return _BarCode; }
            set { _BarCode = value; }
        }

        public bool BarCodeIsNull
        {
            get { return (_BarCode == null || (_BarCode != null && _BarCode.Length == 0)); }
        }

        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return (_IsDeviceDB == Int16.MinValue); }
        }    	
	}
	
	#endregion

    public class ZENDATROImageStoreList
    {
        /// <summary>
        /// The list is public, so items added directly to it skip Add's null filter.
        /// </summary>
        public List<ZENDATROImageStore> objZENDATROImageStoreList;
        public ZENDATROImageStoreList()
        {
            objZENDATROImageStoreList = new List<ZENDATROImageStore>();
        }
        public int Count
        {
            get { return this.objZENDATROImageStoreList.Count; }
        }
        /// <summary>
        /// Null arguments are dropped without notice, and any exception thrown while adding is
        /// caught and discarded, so Add never reports a failure to the caller.
        /// </summary>
        public void Add(ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                if (objZENDATROImageStore != null)
                {
                    objZENDATROImageStoreList.Add(objZENDATROImageStore);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns null for an index below 0 or at or past Count. For example, with 3 items, index
        /// 3 yields null while index 2 yields the last item.
        /// </summary>
        public ZENDATROImageStore this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objZENDATROImageStoreList.Count)
                {
                    return null;
                }
                return objZENDATROImageStoreList[index];
            }
        }
    }
}
