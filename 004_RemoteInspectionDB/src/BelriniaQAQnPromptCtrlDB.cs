/*
 * Reads and writes the show/hide links between answer choices and the questions they control, and
 * answers lookups over those links. Insert, Update and Delete work on a DALUtil passed in by ref,
 * whereas Select, Search and the query methods each create their own DALUtil. Search hands back an
 * open reader, while the other reads turn the result into an object, a list or a single ID string.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
    /// <summary>
    /// Data access for BelriniaQAQnPromptCtrl. Each row links an answer choice (QnPromptID) to a
    /// question (QnID) that IsShowHide shows or hides.
    /// </summary>
    public class BelriniaQAQnPromptCtrlDB
    {
        public BelriniaQAQnPromptCtrlDB()
        {
        }
        /// <summary>
        /// Writes one link row; the caller supplies QnPromptCtrlID, and each value goes with its
        /// IsNull flag.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl)
        {
            try
            {
                DALParamList List = new DALParamList();
                List.Add("QnPromptCtrlID", objBelriniaQAQnPromptCtrl.QnPromptCtrlID, objBelriniaQAQnPromptCtrl.QnPromptCtrlIDIsNull);
                List.Add("JurisID", objBelriniaQAQnPromptCtrl.JurisID, objBelriniaQAQnPromptCtrl.JurisIDIsNull);
                List.Add("QnPromptID", objBelriniaQAQnPromptCtrl.QnPromptID, objBelriniaQAQnPromptCtrl.QnPromptIDIsNull);
                List.Add("IsShowHide", objBelriniaQAQnPromptCtrl.IsShowHide, objBelriniaQAQnPromptCtrl.IsShowHideIsNull);
                List.Add("QnID", objBelriniaQAQnPromptCtrl.QnID, objBelriniaQAQnPromptCtrl.QnIDIsNull);
                objDAL.Insert("BelriniaQAQnPromptCtrl", List);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Matches the row on QnPromptCtrlID and writes all five columns from the object, including
        /// the key itself.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl)
        {
            try
            {
                DALParamList List = new DALParamList();
                List.Add("QnPromptCtrlID", objBelriniaQAQnPromptCtrl.QnPromptCtrlID, objBelriniaQAQnPromptCtrl.QnPromptCtrlIDIsNull);
                List.Add("JurisID", objBelriniaQAQnPromptCtrl.JurisID, objBelriniaQAQnPromptCtrl.JurisIDIsNull);
                List.Add("QnPromptID", objBelriniaQAQnPromptCtrl.QnPromptID, objBelriniaQAQnPromptCtrl.QnPromptIDIsNull);
                List.Add("IsShowHide", objBelriniaQAQnPromptCtrl.IsShowHide, objBelriniaQAQnPromptCtrl.IsShowHideIsNull);
                List.Add("QnID", objBelriniaQAQnPromptCtrl.QnID, objBelriniaQAQnPromptCtrl.QnIDIsNull);
                DALWhereList whereParams = new DALWhereList();
                whereParams.Add("QnPromptCtrlID", Operator.EQ, objBelriniaQAQnPromptCtrl.QnPromptCtrlID);
                objDAL.Update("BelriniaQAQnPromptCtrl", List, whereParams);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes a single link by its own ID, whereas DelPromptCtrl removes every link of one
        /// answer choice.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long QnPromptCtrlID)
        {
            try
            {
                DALWhereList Where = new DALWhereList();
                Where.Add("QnPromptCtrlID", Operator.EQ, QnPromptCtrlID);
                objDAL.Delete("BelriniaQAQnPromptCtrl", Where);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the link with this ID, or null when none matches. Columns are read by ordinal in
        /// the order of Columns, and NULL columns leave the property unset.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl Select(long QnPromptCtrlID)
        {
            string Columns = "QnPromptCtrlID, JurisID, QnPromptID, IsShowHide, QnID";
            System.Data.IDataReader dr = null;
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList Where = new DALWhereList();
                Where.Add("QnPromptCtrlID", Operator.EQ, QnPromptCtrlID);
                dr = objDAL.GetCursor("BelriniaQAQnPromptCtrl", Columns, Where);
                if ((dr != null) && dr.Read())
                {
                    objBelriniaQAQnPromptCtrl = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl();

                    if (!dr.IsDBNull(0)) { objBelriniaQAQnPromptCtrl.QnPromptCtrlID = dr.GetInt64(0); }
                    if (!dr.IsDBNull(1)) { objBelriniaQAQnPromptCtrl.JurisID = dr.GetInt32(1); }
                    if (!dr.IsDBNull(2)) { objBelriniaQAQnPromptCtrl.QnPromptID = dr.GetInt64(2); }
                    if (!dr.IsDBNull(3)) { objBelriniaQAQnPromptCtrl.IsShowHide = dr.GetInt16(3); }
                    if (!dr.IsDBNull(4)) { objBelriniaQAQnPromptCtrl.QnID = dr.GetInt64(4); }
                }
                // Closed after the one read, whether or not a row was found.
                if (!dr.IsClosed) { dr.Close(); }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objBelriniaQAQnPromptCtrl;
        }
        /// <summary>
        /// Returns a reader on links matching both the answer choice and the question. The reader
        /// is not closed here, so the caller owns it and must close it. Columns is passed empty,
        /// and GetCursor decides what that selects.
        /// </summary>
        public System.Data.IDataReader Search(long QnPromptID, long QnID)
        {
            string Columns = "";
            DALUtil objDAL = new DALUtil();
            DALWhereList Where = new DALWhereList();
            Where.Add("QnPromptID", Operator.EQ, QnPromptID);
            Where.Add("QnID", Operator.EQ, QnID);
            return objDAL.GetCursor("BelriniaQAQnPromptCtrl", Columns, Where);
        }
	    
		/// <summary>
		/// Returns one QnPromptCtrlID of a link targeting question QnID as text, or an empty string
		/// when no answer choice controls it. Several links still yield a single value.
		/// </summary>
		public String SrcCtrlQnDepend(long QnID)
		{
			DALUtil objDAL = null;
			try
			{
				objDAL = new DALUtil();
				String strQuery = "Select QnPromptCtrlID from BelriniaQAQnPromptCtrl where QnID = " + QnID.ToString();
                object obj = objDAL.GetUniq(strQuery);
                if (obj != DBNull.Value && obj != null)
                {
                    return obj.ToString();
                }
                return "";
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
			finally
			{
				objDAL.Close();
			}		
		}

		/// <summary>
		/// Returns as text the ID of a question that answer choice PromptID shows or hides, or an
		/// empty string when it controls none. The outer query keeps only IDs whose question row
		/// exists, and a choice controlling several questions still yields one ID.
		/// </summary>
		public String GetIsHideQuest(long PromptID)
		{
			DALUtil objDAL = null;
			try
			{
				objDAL = new DALUtil();
				String strQuery = "select qnid from BelriniaQAQns where qnid in (  select qnid from BelriniaQAQnPromptCtrl where qnpromptid="+PromptID.ToString()+" )";
                object obj = objDAL.GetUniq(strQuery);
                if (obj != DBNull.Value && obj != null)
                {
                    return obj.ToString();
                }
                return "";
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
			finally
			{
				objDAL.Close();
			}		
		}
		
		
		/// <summary>
		/// Loads every link row into a list with no filter; IsShowHide is read but not used to
		/// select rows. The list is null only when GetCursor returns null, and empty when the table
		/// has no rows.
		/// </summary>
		public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrlList SelectPromptCtrlIsHide()
		{
			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder("select QnPromptCtrlID ,JurisID ,QnPromptID, IsShowHide , QnID from BelriniaQAQnPromptCtrl");
			System.Data.IDataReader dr = null;
			ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl objBelriniaQAQnPromptCtrl = null;
			ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrlList BelriniaQAQnPromptCtrlList = null;
			try
			{
				DALUtil objDAL = new DALUtil();
				dr = objDAL.GetCursor(strBuilder.ToString());
				if (dr != null)
				{
					BelriniaQAQnPromptCtrlList = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrlList();//Create  list object.
					while (dr.Read())
					{
						objBelriniaQAQnPromptCtrl = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnPromptCtrl();
					    if (!dr.IsDBNull(0)) { objBelriniaQAQnPromptCtrl.QnPromptCtrlID = dr.GetInt64(0); }
						if (!dr.IsDBNull(1)) { objBelriniaQAQnPromptCtrl.JurisID = dr.GetInt32(1); }
						if (!dr.IsDBNull(2)) { objBelriniaQAQnPromptCtrl.QnPromptID = dr.GetInt64(2); }
						if (!dr.IsDBNull(3)) { objBelriniaQAQnPromptCtrl.IsShowHide = dr.GetInt16(3); }
						if (!dr.IsDBNull(4)) { objBelriniaQAQnPromptCtrl.QnID = dr.GetInt64(4); }

						BelriniaQAQnPromptCtrlList.Add(objBelriniaQAQnPromptCtrl);
					}
				}
				// The reader is closed here only when the DALUtil reports UseGlobalConnection;
				// otherwise it is left as GetCursor returned it.
				if (objDAL.UseGlobalConnection && dr.IsClosed == false) { dr.Close(); }
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				strBuilder = null;
			}
			return BelriniaQAQnPromptCtrlList;
		}
		
		/// <summary>
		/// Removes every link whose answer choice is PromptID by running the raw DELETE through
		/// DALUtil.Update, then closes its own DALUtil in finally. A choice with no links deletes
		/// nothing.
		/// </summary>
		public void DelPromptCtrl(long PromptID)
		{
			DALUtil objDAL = null;
			try
			{
				objDAL = new DALUtil();
				String strQuery = " Delete from BelriniaQAQnPromptCtrl where QnPromptID = " + PromptID.ToString();
				objDAL.Update(strQuery);
				return;
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
			finally
			{
				objDAL.Close();
			}	
		}
    }
}
