/*
 * Maps Qn rows between the database and the Qns entity and runs joined reads over the Qn, prompt
 * and answer tables. Insert, Update and Delete take the caller's DALUtil by reference and build
 * parameter or where lists; Insert and Update stamp their audit times from the local clock. The
 * read methods each create their own DALUtil and map columns by position. Properties they don't
 * read stay at their defaults, and they return null when no reader comes back. SelectByQn and
 * SelectQuestionWithAns put prompt and answer fields onto the Qns entity, producing one entity per
 * joined row rather than one per Qn.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    public class BelriniaQAQnsDB
    {
        public BelriniaQAQnsDB()
        {
        }

        /// <summary>
        /// Sends the twelve Qn columns with their IsNull flags, plus four audit columns.
        /// CreatedPFID and ModifiedPFID are sent without a null flag. Both timestamps come from
        /// DateTime.Now at call time, so any CreatedDttm or ModifiedDttm already on the entity is
        /// not used.
        /// </summary>
        public void Insert(ref DALUtil objDAL, BelriniaQAQns objBelriniaQAQns)
        {
            DALParamList objDALParamList = new DALParamList();
		   
            try
            {              
                // QnID is sent from the entity, so the key must be assigned before the insert.
                objDALParamList.Add("QnID", objBelriniaQAQns.QnID , objBelriniaQAQns.QnIDIsNull);           
                objDALParamList.Add("JurisID", objBelriniaQAQns.JurisID , objBelriniaQAQns.JurisIDIsNull);           
                objDALParamList.Add("QAFormID", objBelriniaQAQns.QAFormID , objBelriniaQAQns.QAFormIDIsNull);           
                objDALParamList.Add("QnNumber", objBelriniaQAQns.QnNumber , objBelriniaQAQns.QnNumberIsNull);           
                objDALParamList.Add("Qn", objBelriniaQAQns.Qn , objBelriniaQAQns.QnIsNull);           
                objDALParamList.Add("AnsType", objBelriniaQAQns.AnsType , objBelriniaQAQns.AnsTypeIsNull);           
                objDALParamList.Add("IsRequired", objBelriniaQAQns.IsRequired , objBelriniaQAQns.IsRequiredIsNull);           
                objDALParamList.Add("IsAllowMultiple", objBelriniaQAQns.IsAllowMultiple , objBelriniaQAQns.IsAllowMultipleIsNull);           
                objDALParamList.Add("QnSortSeq", objBelriniaQAQns.QnSortSeq , objBelriniaQAQns.QnSortSeqIsNull);           
                objDALParamList.Add("IsHide", objBelriniaQAQns.IsHide , objBelriniaQAQns.IsHideIsNull);           
                objDALParamList.Add("QASectionID", objBelriniaQAQns.QASectionID , objBelriniaQAQns.QASectionIDIsNull);           
                objDALParamList.Add("QnDisplayAs", objBelriniaQAQns.QnDisplayAs , objBelriniaQAQns.QnDisplayAsIsNull);           
                objDALParamList.Add("CreatedPFID", objBelriniaQAQns.CreatedPFID);
                // CreatedDttm and ModifiedDttm come from two separate DateTime.Now calls in local
                // time. They are equal or differ only by the time between the two calls.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objBelriniaQAQns.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDAL.Insert("BelriniaQAQns", objDALParamList);                    
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the local and the parameter only drops this method's references. The
                // caller's entity object is not changed.
                objDALParamList = null;
                objBelriniaQAQns = null;
            }
        }
      
        /// <summary>
        /// Leaves CreatedPFID and CreatedDttm out of the parameter list, so an update keeps the
        /// stored creation stamp. ModifiedDttm is refreshed to now. Every other column is
        /// overwritten with the entity's value or null flag.
        /// </summary>
        public void Update(ref DALUtil objDAL, BelriniaQAQns objBelriniaQAQns)
        {
            DALParamList objDALParamList = new DALParamList();
            
            try
            {				
                objDALParamList.Add("QnID", objBelriniaQAQns.QnID , objBelriniaQAQns.QnIDIsNull);           
                objDALParamList.Add("JurisID", objBelriniaQAQns.JurisID , objBelriniaQAQns.JurisIDIsNull);           
                objDALParamList.Add("QAFormID", objBelriniaQAQns.QAFormID , objBelriniaQAQns.QAFormIDIsNull);           
                objDALParamList.Add("QnNumber", objBelriniaQAQns.QnNumber , objBelriniaQAQns.QnNumberIsNull);           
                objDALParamList.Add("Qn", objBelriniaQAQns.Qn , objBelriniaQAQns.QnIsNull);           
                objDALParamList.Add("AnsType", objBelriniaQAQns.AnsType , objBelriniaQAQns.AnsTypeIsNull);           
                objDALParamList.Add("IsRequired", objBelriniaQAQns.IsRequired , objBelriniaQAQns.IsRequiredIsNull);           
                objDALParamList.Add("IsAllowMultiple", objBelriniaQAQns.IsAllowMultiple , objBelriniaQAQns.IsAllowMultipleIsNull);           
                objDALParamList.Add("QnSortSeq", objBelriniaQAQns.QnSortSeq , objBelriniaQAQns.QnSortSeqIsNull);           
                objDALParamList.Add("IsHide", objBelriniaQAQns.IsHide , objBelriniaQAQns.IsHideIsNull);           
                objDALParamList.Add("QASectionID", objBelriniaQAQns.QASectionID , objBelriniaQAQns.QASectionIDIsNull);           
                objDALParamList.Add("QnDisplayAs", objBelriniaQAQns.QnDisplayAs , objBelriniaQAQns.QnDisplayAsIsNull);           
                objDALParamList.Add("ModifiedPFID", objBelriniaQAQns.ModifiedPFID);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                DALWhereList objDALWhereList = new DALWhereList();

                // The row is chosen by the entity's QnID. QnID is also in the parameter list,
                // where it is set to the same value.
                objDALWhereList.Add("QnID", Operator.EQ, objBelriniaQAQns.QnID);                
                objDAL.Update("BelriniaQAQns", objDALParamList, objDALWhereList);                    
			}
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaQAQns = null;
                objDALParamList = null;
            }
        }
      
        /// <summary>
        /// Deletes only the Qn row with this QnID. Prompt rows carrying the same QnID are left for
        /// the prompt component's DelPrompt to remove.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long QnID)
        {
            DALWhereList objDALWhereList = new DALWhereList();
            
            try
            {
                objDALWhereList.Add("QnID", Operator.EQ, QnID);						
                objDAL.Delete("BelriniaQAQns", objDALWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
                // QnID is a by-value long, so setting it to Int64.MinValue has no effect outside
                // this method.
                QnID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Reads the first row matching QnID into one entity, copying all sixteen columns. The
        /// method returns null when nothing matches.
        /// </summary>
        public BelriniaQAQns Select(long QnID)
        {
			// The ordinal reads below follow this list. For example, position 12 is CreatedPFID,
			// 13 CreatedDttm, 14 ModifiedPFID and 15 ModifiedDttm; reordering the list shifts
			// every read after the change.
			System.Text.StringBuilder builder = new System.Text.StringBuilder("QnID, JurisID, QAFormID, QnNumber, Qn, AnsType, IsRequired, IsAllowMultiple, QnSortSeq, IsHide, QASectionID, QnDisplayAs, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm");
            IDataReader objSqlDataReader = null;
            BelriniaQAQns objBelriniaQAQns = null;
            DALWhereList objDALWhereList = new DALWhereList();
            
		    try
            {
                DALUtil objDAL = new DALUtil();
                objDALWhereList.Add("QnID", Operator.EQ, QnID);						
			    objSqlDataReader = objDAL.GetCursor("BelriniaQAQns", builder.ToString(), objDALWhereList);
				            
                // Only the first row is mapped even if several rows share the QnID.
                if (objSqlDataReader != null && objSqlDataReader.Read())
                {
                    objBelriniaQAQns = new BelriniaQAQns();
					if (objSqlDataReader.IsDBNull(0) == false) 
						objBelriniaQAQns.QnID = objSqlDataReader.GetInt64(0); 
                    if (objSqlDataReader.IsDBNull(1) == false) 
						objBelriniaQAQns.JurisID = objSqlDataReader.GetInt32(1); 
                    if (objSqlDataReader.IsDBNull(2) == false) 
						objBelriniaQAQns.QAFormID = objSqlDataReader.GetInt64(2); 
                    if (objSqlDataReader.IsDBNull(3) == false) 
						objBelriniaQAQns.QnNumber = objSqlDataReader.GetInt32(3); 
                    if (objSqlDataReader.IsDBNull(4) == false) 
						objBelriniaQAQns.Qn = objSqlDataReader.GetString(4); 
                    if (objSqlDataReader.IsDBNull(5) == false) 
						objBelriniaQAQns.AnsType = objSqlDataReader.GetInt16(5); 
                    if (objSqlDataReader.IsDBNull(6) == false) 
						objBelriniaQAQns.IsRequired = objSqlDataReader.GetInt16(6); 
                    if (objSqlDataReader.IsDBNull(7) == false) 
						objBelriniaQAQns.IsAllowMultiple = objSqlDataReader.GetInt16(7); 
                    if (objSqlDataReader.IsDBNull(8) == false) 
						objBelriniaQAQns.QnSortSeq = objSqlDataReader.GetInt16(8); 
                    if (objSqlDataReader.IsDBNull(9) == false) 
						objBelriniaQAQns.IsHide = objSqlDataReader.GetInt16(9); 
                    if (objSqlDataReader.IsDBNull(10) == false) 
						objBelriniaQAQns.QASectionID = objSqlDataReader.GetInt64(10); 
                    if (objSqlDataReader.IsDBNull(11) == false) 
						objBelriniaQAQns.QnDisplayAs = objSqlDataReader.GetString(11); 
                    if (objSqlDataReader.IsDBNull(12) == false) 
						objBelriniaQAQns.CreatedPFID = objSqlDataReader.GetInt64(12); 
                    if (objSqlDataReader.IsDBNull(13) == false) 
						objBelriniaQAQns.CreatedDttm = objSqlDataReader.GetDateTime(13); 
                    if (objSqlDataReader.IsDBNull(14) == false) 
						objBelriniaQAQns.ModifiedPFID = objSqlDataReader.GetInt64(14); 
                    if (objSqlDataReader.IsDBNull(15) == false) 
						objBelriniaQAQns.ModifiedDttm = objSqlDataReader.GetDateTime(15); 
				}

                // The reader is closed only when UseGlobalConnection is true.
                if (objDAL.UseGlobalConnection && !objSqlDataReader.IsClosed)
                {
                    objSqlDataReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
                builder = null;
            }

            return objBelriniaQAQns;
        }
        /// <summary>
        /// Uppercases Qn and places it as-is inside IN (...), where it is compared with
        /// UPPER(PQ.Qn). The match therefore ignores case, and the caller must pass a ready SQL
        /// list such as 'A','B'. The left outer join gives one row per prompt, or one row with null
        /// prompt columns for a Qn that has none. Rows come back ordered by QnNumber.
        /// </summary>
        public BelriniaQAQnsList SelectByQn(string Qn)
        {
			System.Text.StringBuilder builder =  new System.Text.StringBuilder("select  PQ.QAFormID, PQ.Qn,PQ.QnID, PP.QnPromptID,  PP.ChoicePrompt , PQ.AnsType , PQ.JurisID " +
                                                                           "from BelriniaQAQns PQ " +
                                                                           " left outer join BelriniaQAQnPrompt PP on PQ.QnID = PP.QnID " +
																		   "where UPPER(PQ.Qn) in (" + Qn.ToUpper() + ") order by QnNumber asc ");						
            IDataReader objSqlDataReader = null;
            BelriniaQAQns objBelriniaQAQns = null;
            BelriniaQAQnsList objList = null;
          
            try
            {
                DALUtil objDAL = new DALUtil();
			    objSqlDataReader = objDAL.GetCursor(builder.ToString());
				            
                if(objSqlDataReader != null)
                {
                    objList = new BelriniaQAQnsList();
				
                    while (objSqlDataReader.Read())
                    {
                        objBelriniaQAQns = new BelriniaQAQns();
                        // Columns follow this query's own order, not Select's: 0 QAFormID, 1 Qn, 2
                        // QnID, 3 QnPromptID, 4 ChoicePrompt, 5 AnsType, 6 JurisID. For a Qn
                        // without prompts, QnPromptID and ChoicePrompt stay at their defaults.
                        if (objSqlDataReader.IsDBNull(0) == false)
                            objBelriniaQAQns.QAFormID = objSqlDataReader.GetInt64(0);
                        if (objSqlDataReader.IsDBNull(1) == false)
                            objBelriniaQAQns.Qn = objSqlDataReader.GetString(1);
                        if (objSqlDataReader.IsDBNull(2) == false)
                            objBelriniaQAQns.QnID = objSqlDataReader.GetInt64(2);
                        if (objSqlDataReader.IsDBNull(3) == false)
                            objBelriniaQAQns.QnPromptID = objSqlDataReader.GetInt64(3);
                        if (objSqlDataReader.IsDBNull(4) == false)
                            objBelriniaQAQns.ChoicePrompt = objSqlDataReader.GetString(4);
                        if (objSqlDataReader.IsDBNull(5) == false)
                            objBelriniaQAQns.AnsType = objSqlDataReader.GetInt16(5);
                        if (objSqlDataReader.IsDBNull(6) == false)
                            objBelriniaQAQns.JurisID = objSqlDataReader.GetInt32(6);
                       
                        // A Qn with three prompts is added three times, once per prompt, each time
                        // with the same QnID and a different QnPromptID.
                        objList.Add(objBelriniaQAQns);
                    }
                }

                if(objDAL.UseGlobalConnection && !objSqlDataReader.IsClosed)
                {
                    objSqlDataReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Qn = null;
                builder = null;
            }
            return objList;
        }


        /// <summary>
        /// For one AnsMasterID, joins the master row to the Qns of its form and then to that
        /// master's answer rows for each of those Qns. Because both joins are inner, only Qns with
        /// at least one answer row appear, once per answer row. QnPromptID is taken from the answer
        /// side.
        /// </summary>
        public BelriniaQAQnsList SelectQuestionWithAns(long CurrentAnsMaterID)
        {
            // For CurrentAnsMaterID 7 the query ends in "where PQM.AnsMasterID = 7". The QnID
            // match sits inside the second join, so an answer row must belong to both the master
            // and the Qn to count.
            System.Text.StringBuilder builder = new System.Text.StringBuilder("select  PQQ.Qn,Txt,AnsType,PQA.QnPromptID,PQQ.QnID,PQQ.IsAllowMultiple,PQQ.IsRequired ,PQQ.JurisID from BelriniaQAAnsMaster PQM " +
                                                                                                             "inner join  BelriniaQAQns PQQ on PQQ.QAFormID= PQM.QAFormID " +
                                                                                                             " inner join BelriniaQAAns PQA on PQA.AnsMasterID = PQM.AnsMasterID and PQQ.QnID = PQA.QnID" +
                                                                                                             "  where PQM.AnsMasterID = " + CurrentAnsMaterID.ToString());

            IDataReader objSqlDataReader = null;
            BelriniaQAQns objBelriniaQAQns = null;
            BelriniaQAQnsList objList = null;
            
		    try
            {
                DALUtil objDAL = new DALUtil();
                objSqlDataReader = objDAL.GetCursor(builder.ToString());

                if (objSqlDataReader != null)
                {
                    objList = new BelriniaQAQnsList();
                    while (objSqlDataReader.Read())
                    {
                        objBelriniaQAQns = new BelriniaQAQns();
                        // Ordinals follow the select list: 0 Qn, 1 Txt, 2 AnsType, 3 QnPromptID, 4
                        // QnID, 5 IsAllowMultiple, 6 IsRequired, 7 JurisID.
                        if (objSqlDataReader.IsDBNull(0) == false)
                            objBelriniaQAQns.Qn = objSqlDataReader.GetString(0);
                        if (objSqlDataReader.IsDBNull(1) == false)
                            objBelriniaQAQns.Txt = objSqlDataReader.GetString(1);
                        if (objSqlDataReader.IsDBNull(2) == false)
                            objBelriniaQAQns.AnsType = objSqlDataReader.GetInt16(2);
                        if (objSqlDataReader.IsDBNull(3) == false)
                            objBelriniaQAQns.QnPromptID = objSqlDataReader.GetInt64(3);
                        if (objSqlDataReader.IsDBNull(4) == false)
                            objBelriniaQAQns.QnID = objSqlDataReader.GetInt64(4);
                        if (objSqlDataReader.IsDBNull(5) == false)
                            objBelriniaQAQns.IsAllowMultiple = objSqlDataReader.GetInt16(5);
                        if (objSqlDataReader.IsDBNull(6) == false)
                            objBelriniaQAQns.IsRequired = objSqlDataReader.GetInt16(6);
                        if (objSqlDataReader.IsDBNull(7) == false)
                            objBelriniaQAQns.JurisID = objSqlDataReader.GetInt32(7);                       

                     	
                        objList.Add(objBelriniaQAQns);
                    }
                }

                if (objDAL.UseGlobalConnection && !objSqlDataReader.IsClosed)
                {
                    objSqlDataReader.Close();
                }
            }
          
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                builder = null;
                CurrentAnsMaterID = Int64.MinValue;
            }
            return objList;
        }


        /// <summary>
        /// Lists the AnsID and QnID of every answer row under one AnsMasterID, returned as answer
        /// entities rather than Qns. The result is an empty list when the master has no answer
        /// rows, and null when GetCursor returns no reader.
        /// </summary>
        public BelriniaQAAnsList SelectQnandAnsID(long CurrentAnsMaterID)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder("select  AnsID,QnID from BelriniaQAAns where AnsMasterID = " + CurrentAnsMaterID.ToString());

            IDataReader objSqlDataReader = null;
            BelriniaQAAns objBelriniaQAns = null;
            BelriniaQAAnsList objList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                objSqlDataReader = objDAL.GetCursor(builder.ToString());

                if (objSqlDataReader != null)
                {
                    objList = new BelriniaQAAnsList();
                    while (objSqlDataReader.Read())
                    {
                        objBelriniaQAns = new BelriniaQAAns();
                        if (objSqlDataReader.IsDBNull(0) == false)
                            objBelriniaQAns.AnsID = objSqlDataReader.GetInt64(0);
                        if (objSqlDataReader.IsDBNull(1) == false)
                            objBelriniaQAns.QnID = objSqlDataReader.GetInt64(1);
                       
                        // Only AnsID and QnID are filled; every other property of each answer
                        // entity stays at its default.
                        objList.Add(objBelriniaQAns);
                    }
                }

                if (objDAL.UseGlobalConnection && !objSqlDataReader.IsClosed)
                {
                    objSqlDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                builder = null;
                CurrentAnsMaterID = Int64.MinValue;
            }
            return objList;
        }

        /// <summary>
        /// Returns all Qns of one form ordered by QnSortSeq, with the same sixteen columns in the
        /// same order as Select. The id is written between quotes, so for QAFormID 15 the clause
        /// reads "where QAFormID= '15'". The database must compare that quoted text with the
        /// column.
        /// </summary>
        public BelriniaQAQnsList SelectAllQns(long QAFormID)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder("select QnID, JurisID, QAFormID, QnNumber, Qn, AnsType, IsRequired, IsAllowMultiple, QnSortSeq, IsHide, QASectionID, ");																						
			builder.Append("QnDisplayAs, CreatedPFID, CreatedDttm, ModifiedPFID,ModifiedDttm from BelriniaQAQns where QAFormID= "+
		                "'" + QAFormID.ToString() +"'" +" order by QnSortSeq asc");
            IDataReader objSqlDataReader = null;
            BelriniaQAQns objBelriniaQAQns = null;
            BelriniaQAQnsList objList = null;
		   
		    try
            {
                DALUtil objDAL = new DALUtil();
			    // Returns null without a list if GetCursor gives no reader. An empty list means
			    // the form has no Qns.
			    objSqlDataReader = objDAL.GetCursor(builder.ToString());
				            
                if(objSqlDataReader != null)
                {
                    objList = new BelriniaQAQnsList();
				
                    while (objSqlDataReader.Read())
                    {
                        objBelriniaQAQns = new BelriniaQAQns();
                        
                        if (objSqlDataReader.IsDBNull(0) == false) 
                            objBelriniaQAQns.QnID = objSqlDataReader.GetInt64(0); 
                        if (objSqlDataReader.IsDBNull(1) == false) 
                            objBelriniaQAQns.JurisID = objSqlDataReader.GetInt32(1); 
                        if (objSqlDataReader.IsDBNull(2) == false) 
                            objBelriniaQAQns.QAFormID = objSqlDataReader.GetInt64(2); 
                        if (objSqlDataReader.IsDBNull(3) == false) 
                            objBelriniaQAQns.QnNumber = objSqlDataReader.GetInt32(3); 
                        if (objSqlDataReader.IsDBNull(4) == false) 
                            objBelriniaQAQns.Qn = objSqlDataReader.GetString(4); 
                        if (objSqlDataReader.IsDBNull(5) == false) 
                            objBelriniaQAQns.AnsType = objSqlDataReader.GetInt16(5); 
                        if (objSqlDataReader.IsDBNull(6) == false) 
                            objBelriniaQAQns.IsRequired = objSqlDataReader.GetInt16(6); 
                        if (objSqlDataReader.IsDBNull(7) == false) 
                            objBelriniaQAQns.IsAllowMultiple = objSqlDataReader.GetInt16(7); 
                        if (objSqlDataReader.IsDBNull(8) == false) 
                            objBelriniaQAQns.QnSortSeq = objSqlDataReader.GetInt16(8); 
                        if (objSqlDataReader.IsDBNull(9) == false) 
                            objBelriniaQAQns.IsHide = objSqlDataReader.GetInt16(9); 
                        if (objSqlDataReader.IsDBNull(10) == false) 
                            objBelriniaQAQns.QASectionID = objSqlDataReader.GetInt64(10); 
                        if (objSqlDataReader.IsDBNull(11) == false) 
                            objBelriniaQAQns.QnDisplayAs = objSqlDataReader.GetString(11); 
                        if (objSqlDataReader.IsDBNull(12) == false) 
                            objBelriniaQAQns.CreatedPFID = objSqlDataReader.GetInt64(12); 
                        // The timestamps are read through GetValue and Convert.ToDateTime rather
                        // than GetDateTime. A stored value of another type is accepted here as
                        // long as it converts to DateTime.
                        if (objSqlDataReader.IsDBNull(13) == false)
                            objBelriniaQAQns.CreatedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(13));
                        if (objSqlDataReader.IsDBNull(14) == false) 
                            objBelriniaQAQns.ModifiedPFID = objSqlDataReader.GetInt64(14); 
                        // A failure while reading or converting ModifiedDttm is swallowed.
                        // ModifiedDttm then stays at its default and the row is still added.
                        // CreatedDttm above has no such guard, so a failure there ends the whole
                        // read.
                        try
                        {
                        if (objSqlDataReader.IsDBNull(15) == false)
                            objBelriniaQAQns.ModifiedDttm = Convert.ToDateTime(objSqlDataReader.GetValue(15));
                        }
                        catch (Exception) { }
                        
                        objList.Add(objBelriniaQAQns);
                    }
                }

                // The reader is closed only when UseGlobalConnection is true, the same rule as the
                // other list reads in this component.
                if(objDAL.UseGlobalConnection && !objSqlDataReader.IsClosed)
                {
                    objSqlDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                builder = null;
            }
            return objList;
        }
    }
}
