/*
 * Reads and writes form rows and copies an existing form, with its sections, questions, answer
 * choices and show/hide links, into new rows. Insert, Update and Delete run on a DALUtil the
 * caller passes by ref, while Select and the lookup queries create their own DALUtil. A copy is a
 * chain the caller drives through InsertForm, InsertSection, InsertQuestion, InsertPrompt and
 * InsertCtrlPrompt. Each step re-inserts one old row under a new ID the caller has chosen, using
 * INSERT ... SELECT. Each step also receives the new parent ID that an earlier step wrote.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
	/// <summary>
	/// Data access for the BelriniaQAForm table, plus the queries that copy a form and its children into
	/// a new form ID.
	/// </summary>
	public class BelriniaQAFormDB
	{
		public BelriniaQAFormDB()
		{
		}
		   /// <summary>
		   /// Writes one form row from the object, passing each value with its IsNull flag. The
		   /// caller must supply QAFormID because nothing here generates it, and CreatedPFID and
		   /// ModifiedPFID are not written.
		   /// </summary>
		   public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm objBelriniaQAForm)
        {
            try
            {
                DALParamList List = new DALParamList();
                List.Add("QAFormID", objBelriniaQAForm.QAFormID, objBelriniaQAForm.QAFormIDIsNull);
                List.Add("JurisID", objBelriniaQAForm.JurisID, objBelriniaQAForm.JurisIDIsNull);
                List.Add("QAFormTypeID", objBelriniaQAForm.QAFormTypeID, objBelriniaQAForm.QAFormTypeIDIsNull);
                List.Add("FormVersion", objBelriniaQAForm.FormVersion, objBelriniaQAForm.FormVersionIsNull);
                List.Add("ActiveAsOfDttm", objBelriniaQAForm.ActiveAsOfDttm, objBelriniaQAForm.ActiveAsOfDttmIsNull, DALDBType.DateTime);
                List.Add("Notes", objBelriniaQAForm.Notes, objBelriniaQAForm.NotesIsNull);
                List.Add("IsLocked", objBelriniaQAForm.IsLocked, objBelriniaQAForm.IsLockedIsNull);
                List.Add("IsScore", objBelriniaQAForm.IsScore, objBelriniaQAForm.IsScoreIsNull);
                List.Add("IsGetResponse", objBelriniaQAForm.IsGetResponse, objBelriniaQAForm.IsGetResponseIsNull);
                List.Add("IsShowReason", objBelriniaQAForm.IsShowReason, objBelriniaQAForm.IsShowReasonIsNull);
                // Both timestamps come from the local clock at insert time rather than from the
                // object, so CreatedDttm and ModifiedDttm start out equal.
                List.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                List.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                List.Add("IsLockOnSave", objBelriniaQAForm.IsLockOnSave, objBelriniaQAForm.IsLockOnSaveIsNull);
                List.Add("IsShared", objBelriniaQAForm.IsShared, objBelriniaQAForm.IsSharedIsNull);
                List.Add("IsMultiple", objBelriniaQAForm.IsMultiple, objBelriniaQAForm.IsMultipleIsNull);
                objDAL.Insert("BelriniaQAForm", List);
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
        /// Rewrites the row keyed by the object's QAFormID. CreatedDttm is left out of the list so
        /// the creation time stays as inserted, while ModifiedDttm is reset to the local clock on
        /// every call.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm objBelriniaQAForm)
        {
            try
            {
                DALParamList List = new DALParamList();
                List.Add("QAFormID", objBelriniaQAForm.QAFormID, objBelriniaQAForm.QAFormIDIsNull);
                List.Add("JurisID", objBelriniaQAForm.JurisID, objBelriniaQAForm.JurisIDIsNull);
                List.Add("QAFormTypeID", objBelriniaQAForm.QAFormTypeID, objBelriniaQAForm.QAFormTypeIDIsNull);
                List.Add("FormVersion", objBelriniaQAForm.FormVersion, objBelriniaQAForm.FormVersionIsNull);
                List.Add("ActiveAsOfDttm", objBelriniaQAForm.ActiveAsOfDttm, objBelriniaQAForm.ActiveAsOfDttmIsNull, DALDBType.DateTime);
                List.Add("Notes", objBelriniaQAForm.Notes, objBelriniaQAForm.NotesIsNull);
                List.Add("IsLocked", objBelriniaQAForm.IsLocked, objBelriniaQAForm.IsLockedIsNull);
                List.Add("IsScore", objBelriniaQAForm.IsScore, objBelriniaQAForm.IsScoreIsNull);
                List.Add("IsGetResponse", objBelriniaQAForm.IsGetResponse, objBelriniaQAForm.IsGetResponseIsNull);
                List.Add("IsShowReason", objBelriniaQAForm.IsShowReason, objBelriniaQAForm.IsShowReasonIsNull);
                List.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                List.Add("IsLockOnSave", objBelriniaQAForm.IsLockOnSave, objBelriniaQAForm.IsLockOnSaveIsNull);
                List.Add("IsShared", objBelriniaQAForm.IsShared, objBelriniaQAForm.IsSharedIsNull);
                List.Add("IsMultiple", objBelriniaQAForm.IsMultiple, objBelriniaQAForm.IsMultipleIsNull);
                // QAFormID is both a value in the list and the key in the where clause, so the key
                // column is rewritten with the same value it is matched on.
                DALWhereList whereParams = new DALWhereList();
                whereParams.Add("QAFormID", Operator.EQ, objBelriniaQAForm.QAFormID);
                objDAL.Update("BelriniaQAForm", List, whereParams);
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
		#region Select
		/// <summary>
		/// Deletes from the form table alone; no child table is named here.
		/// </summary>
		public void Delete(ref DALUtil objDAL, long QAFormID)
		{
			try
			{
				DALWhereList Where = new DALWhereList();
				Where.Add("QAFormID", Operator.EQ, QAFormID);
				objDAL.Delete("BelriniaQAForm", Where);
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
		/// Loads one form on a DALUtil it creates itself and returns null when no row matches; only
		/// the first row read is used.
		/// </summary>
		public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm Select(long QAFormID)
		{
			// Reads below are by ordinal, so this list fixes their indexes, from QAFormID at 0 to
			// IsShared at 16. Inserting or reordering a column means renumbering every read after
			// it.
			string Columns = "QAFormID, JurisID, QAFormTypeID, FormVersion, ActiveAsOfDttm, Notes, IsLocked, IsScore, IsGetResponse, IsShowReason, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm,IsLockOnSave,IsMultiple,IsShared  ";
            System.Data.IDataReader dr = null;
			ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm objBelriniaQAForm = null;
			try
			{
				DALUtil objDAL = new DALUtil();
				DALWhereList Where = new DALWhereList();
				Where.Add("QAFormID", Operator.EQ, QAFormID);
				dr = objDAL.GetCursor("BelriniaQAForm", Columns, Where);
				if ((dr != null) && dr.Read())
				{
					objBelriniaQAForm = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm();

					// A NULL column leaves the property at the new object's default.
					if (!dr.IsDBNull(0)) { objBelriniaQAForm.QAFormID = dr.GetInt64(0); }
					if (!dr.IsDBNull(1)) { objBelriniaQAForm.JurisID = dr.GetInt32(1); }
					if (!dr.IsDBNull(2)) { objBelriniaQAForm.QAFormTypeID = dr.GetInt64(2); }
					if (!dr.IsDBNull(3)) { objBelriniaQAForm.FormVersion = dr.GetString(3); }
					if (!dr.IsDBNull(4)) { objBelriniaQAForm.ActiveAsOfDttm = dr.GetDateTime(4); }
					if (!dr.IsDBNull(5)) { objBelriniaQAForm.Notes = dr.GetString(5); }
					if (!dr.IsDBNull(6)) { objBelriniaQAForm.IsLocked = dr.GetInt16(6); }
					if (!dr.IsDBNull(7)) { objBelriniaQAForm.IsScore = dr.GetInt16(7); }
					if (!dr.IsDBNull(8)) { objBelriniaQAForm.IsGetResponse = dr.GetInt16(8); }
					if (!dr.IsDBNull(9)) { objBelriniaQAForm.IsShowReason = dr.GetInt16(9); }
					if (!dr.IsDBNull(10)) { objBelriniaQAForm.CreatedPFID = dr.GetInt64(10); }
					if (!dr.IsDBNull(11)) { objBelriniaQAForm.CreatedDttm = dr.GetDateTime(11); }
					if (!dr.IsDBNull(12)) { objBelriniaQAForm.ModifiedPFID = dr.GetInt64(12); }
					if (!dr.IsDBNull(13)) { objBelriniaQAForm.ModifiedDttm = dr.GetDateTime(13); }
					if (!dr.IsDBNull(14)) { objBelriniaQAForm.IsLockOnSave = Convert.ToInt16(dr.GetInt16(14)); }
                    if (!dr.IsDBNull(15)) { objBelriniaQAForm.IsMultiple = Convert.ToInt16(dr.GetInt16(15)); }
                    if (!dr.IsDBNull(16)) { objBelriniaQAForm.IsShared = Convert.ToInt16(dr.GetInt16(16)); }
                }
				if (!dr.IsClosed) { dr.Close(); }
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return objBelriniaQAForm;
		}
		#endregion

		#region Form queries
		/// <summary>
		/// Returns a partly filled form holding only QAFormID, QAFormTypeID, FormVersion, FormName
		/// and FormNbr.
		/// </summary>
		public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm SelectForm()
		{
			ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm objBelriniaQAForm = null;
			try
			{
                System.Text.StringBuilder strBuilder = null;
                // Ordering by CreatedDttm ascending and keeping one row picks the earliest-created
                // form. The left join keeps a form whose type row is missing, and in that case
                // FormName and FormNbr stay unset.
                strBuilder = new System.Text.StringBuilder("select F.QAFormID,FT.QAFormTypeID, F.FormVersion,FT.FormName,FT.FormNbr  from BelriniaQAForm F left outer join BelriniaQAFormType FT on F.QAFormTypeID = FT.QAFormTypeID order by F.CreatedDttm limit 1");
                
				System.Data.IDataReader dr = null;
				dr = new DALUtil().GetCursor(strBuilder.ToString());
                try
                {
                    if (dr != null)
                    {
                        // The object is created before Read, so an empty table gives the caller an
                        // empty object. Null is returned only when GetCursor returns null.
                        objBelriniaQAForm = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAForm();
                        if (dr.Read())
                        {
                            if (!dr.IsDBNull(0)) { objBelriniaQAForm.QAFormID = dr.GetInt64(0); }
                            if (!dr.IsDBNull(1)) { objBelriniaQAForm.QAFormTypeID = dr.GetInt64(1); }
                            if (!dr.IsDBNull(2)) { objBelriniaQAForm.FormVersion = dr.GetString(2); }
                            if (!dr.IsDBNull(3)) { objBelriniaQAForm.FormName = dr.GetString(3); }
                            if (!dr.IsDBNull(4)) { objBelriniaQAForm.FormNbr = dr.GetString(4); }

                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
			return objBelriniaQAForm;
		}

		/// <summary>
		/// Returns the highest QnNumber on the form as text. For questions numbered 1, 2 and 5 it
		/// returns "5".
		/// </summary>
		public string getQuesCount(long FormID)
		{
			DALUtil objDAL = null;
			try
			{
				objDAL = new DALUtil();
				string strQuery = " select MAX(QnNumber) as QnID from BelriniaQAQns where QAFormID = " + FormID.ToString();
				object obj = objDAL.GetUniq(strQuery);
				// MAX over no rows yields NULL, which arrives as DBNull, so a form with no
				// questions returns an empty string rather than "0". The finally block closes the
				// DALUtil on every path.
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
		/// Returns, as text, the QAFormID of the newest form of this type that is locked (IsLocked
		/// = 1) and has ActiveAsOfDttm at or before the database's current time. Forms that become
		/// active later are skipped, and an empty string means none qualifies.
		/// </summary>
		public string getFormByTypeId(long FormTypeID)
		{
			DALUtil objDAL = null;
			try
			{
				objDAL = new DALUtil();
				// Ordering by CreatedDttm descending with top 1 picks the latest: of two
				// qualifying forms created at T1 < T2, the T2 form wins.
				string strQuery = " select top 1 QAFormID from BelriniaQAForm Frm inner join BelriniaQAFormType FT on  Frm.QAFormTypeID = FT.QAFormTypeID where IsLocked = 1 and ActiveAsOfDttm <= getDate() and Frm.QAFormTypeID = " + FormTypeID.ToString() + " order by Frm.CreatedDttm desc";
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
		/// Copies form O_FormID into a new row N_FormID, keeping JurisID, QAFormTypeID, Notes and
		/// the scoring, response and lock-on-save flags. The copy always has IsLocked 0, NewVersion
		/// as its version, PFID as creator and the database time as CreatedDttm. ActiveAsOfDttm,
		/// IsMultiple and IsShared are not in the column list, and nothing is inserted if O_FormID
		/// matches no row.
		/// </summary>
		public void InsertForm(ref DALUtil objDAL, long O_FormID, long N_FormID, long PFID, String NewVersion)
		{
			try
			{
				// The version is embedded as a quoted literal, so null becomes an empty string and
				// each single quote is doubled: 2'b is written as '2''b' and stored as 2'b.
				string safeVersion = (NewVersion ?? "").Replace("'", "''");
				string strQuery = " INSERT INTO BelriniaQAForm(QAFormID, JurisID, QAFormTypeID, FormVersion, Notes,  IsLocked, IsScore, IsGetResponse, IsShowReason, CreatedPFID, CreatedDttm, IsLockOnSave) Select " + N_FormID.ToString() + " as QAFormID, JurisID, QAFormTypeID, '" + safeVersion + "' as FormVersion, Notes, 0, IsScore, IsGetResponse, IsShowReason," + PFID.ToString() + " as CreatedPFID ,getdate() as CreatedDttm,IsLockOnSave from BelriniaQAForm where QAFormID = " + O_FormID.ToString() + " ";
				objDAL.Insert(strQuery);
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Copies section O_SectionID as N_SectionID under form N_FormID, keeping name and sort
		/// order and stamping PFID and the database time as creator and creation time.
		/// </summary>
		public void InsertSection(ref DALUtil objDAL, long N_FormID, long O_SectionID, long N_SectionID, long PFID)
		{
			try
			{
				string strQuery = " INSERT INTO BelriniaQASection(QASectionID, JurisID, QAFormID,SectionName, SectionSortSeq, CreatedPFID, CreatedDttm) Select " + N_SectionID.ToString() + " as QASectionID, JurisID, " + N_FormID.ToString() + " as QAFormID, SectionName, SectionSortSeq,  " + PFID.ToString() + " as CreatedPFID,getdate() as CreatedDttm from  BelriniaQASection where QASectionID = " + O_SectionID.ToString() + " ";
				objDAL.Insert(strQuery);
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Copies question O_QnID as N_OnID, keeping its number, text, answer type, flags, sort
		/// order and display mode. The form and section come only from N_FormID and N_SectionID;
		/// the old row's QASectionID is not read.
		/// </summary>
		public void InsertQuestion(ref DALUtil objDAL, long N_FormID, long N_SectionID, long O_QnID, long N_OnID, long PFID)
		{
			try
			{
				string strQuery = " INSERT INTO BelriniaQAQns(QnID, JurisID, QAFormID, QnNumber, Qn, AnsType, IsRequired, IsAllowMultiple, QnSortSeq,  IsHide, CreatedPFID, CreatedDttm, QASectionID, QnDisplayAs) Select " + N_OnID.ToString() + " as QnID,JurisID, " + N_FormID.ToString() + " as QAFormID, QnNumber, Qn, AnsType,  IsRequired, IsAllowMultiple, QnSortSeq, IsHide, " + PFID.ToString() + " as CreatedPFID,getdate() as CreatedDttm, " + N_SectionID.ToString() + " as QASectionID, QnDisplayAs from BelriniaQAQns  where QnID =" + O_QnID.ToString() + " ";
				objDAL.Insert(strQuery);
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Copies answer choice O_PromptID as N_PromptID under question N_OnID, keeping flag, text,
		/// sort order and Score. No creator or time columns are written.
		/// </summary>
		public void InsertPrompt(ref DALUtil objDAL, long O_PromptID, long N_PromptID, long N_OnID)
		{
			try
			{
				string strQuery = " INSERT INTO BelriniaQAQnPrompt(QnPromptID, JurisID, QnID, ChoiceFlag, ChoicePrompt,  SortSeq, Score)Select " + N_PromptID.ToString() + " as QnPromptID,JurisID, " + N_OnID.ToString() + "  as QnID, ChoiceFlag, ChoicePrompt, SortSeq, Score from BelriniaQAQnPrompt where QnPromptID = " + O_PromptID.ToString() + " ";
				objDAL.Insert(strQuery);
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Copies one show/hide link as N_CtrlPromptID with both ends remapped: N_PromptID is the
		/// copied choice and N_CtrlOnID the copied question it controls. Passing an old question ID
		/// would link the new choice to the source form's question.
		/// </summary>
		public void InsertCtrlPrompt(ref DALUtil objDAL, long O_CtrlPromptID, long N_CtrlPromptID, long N_PromptID, long N_CtrlOnID)
		{
			try
			{
				string strQuery = " INSERT INTO BelriniaQAQnPromptCtrl(QnPromptCtrlID, JurisID, QnPromptID,  IsShowHide, QnID) Select " + N_CtrlPromptID.ToString() + " as QnPromptCtrlID, JurisID, " + N_PromptID.ToString() + " as QnPromptID,  IsShowHide, " + N_CtrlOnID.ToString() + " as QnID from BelriniaQAQnPromptCtrl where QnPromptCtrlID = " + O_CtrlPromptID.ToString();
				objDAL.Insert(strQuery);
			}
			catch (ZENDATROException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns the QAFormTypeID that a jurisdiction's repository reference (RepositoryID,
		/// RefID) links to, provided the type has a locked form. Otherwise it returns
		/// Int64.MinValue, so callers must test for that value rather than for zero.
		/// </summary>
		public long GetQAFormTypeIDByRef(int repositoryid, long refid,int jurisid)
		{
            DALUtil objDAL = null;
            try
            {
                objDAL = new DALUtil();
                // The PF.IsLocked = 1 test drops rows whose outer-joined form is missing, since
                // NULL never equals 1. Grouping then collapses several locked forms of one type
                // into one row.
                string strQuery = "select PFT.QAFormTypeID from BelriniaQARepLink  RL Left Outer Join BelriniaQAFormType PFT on RL.QAFormTypeID = PFT.QAFormTypeID and RL.JurisID= PFT.JurisID "
								+ " Left Outer Join BelriniaQAForm PF on PFT.QAFormTypeID = PF.QAFormTypeID and PF.JurisID= PFT.JurisID  where "
								+ " PF.IsLocked = 1 and RL.JurisID= " + jurisid.ToString()
								+ " and RL.RepositoryID = " + repositoryid.ToString() + " and RL.RefID = " + refid.ToString()
								+ " group by  PFT.FormName,PFT.FormNbr,PFT.QAFormTypeID,PF.IsMultiple having count(*)>=1";
                object obj = objDAL.GetUniq(strQuery);
                if (obj != DBNull.Value && obj != null)
                {
                    return Convert.ToInt64(obj);
                }
                return Int64.MinValue;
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
		#endregion
	}
}
