/*
 * Maps prompt rows, keyed by QnPromptID and grouped by QnID, between the database and the prompt
 * entity through the DAL. Insert and Update turn the entity's seven fields into a parameter list
 * that pairs each value with its IsNull flag, and Update and Delete pick their row through a where
 * list on QnPromptID. The write methods take a DALUtil by reference from the caller, so several
 * writes can run on one DAL object the caller owns. Select, Search and SelectAllPrompt each create
 * their own DALUtil. DelPrompt removes every prompt of one QnID, together with the control rows
 * that point at those prompts, in two raw statements.
 */
using System;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    /// <summary>
    /// This DB component can be used to retrieve, insert, update and delete 
    /// information from the database.
    /// </summary>
    public class BelriniaQAQnPromptDB
    {
        public BelriniaQAQnPromptDB()
        {
        }
        
        /// <summary>
        /// Sends all seven columns, QnPromptID included, so the key must already be set on the
        /// entity before the call. Each value travels with its matching IsNull flag.
        /// </summary>
        public void Insert( ref DALUtil objDAL, BelriniaQAQnPrompt objBelriniaQAQnPrompt )    
        {
            DALParamList objDALParamList = new DALParamList();
		    
            try
            {				
                objDALParamList.Add("QnPromptID", objBelriniaQAQnPrompt.QnPromptID, objBelriniaQAQnPrompt.QnPromptIDIsNull );			
                   
                objDALParamList.Add("JurisID", objBelriniaQAQnPrompt.JurisID, objBelriniaQAQnPrompt.JurisIDIsNull );			
                
                objDALParamList.Add("QnID", objBelriniaQAQnPrompt.QnID, objBelriniaQAQnPrompt.QnIDIsNull );			
                
                objDALParamList.Add("ChoiceFlag", objBelriniaQAQnPrompt.ChoiceFlag, objBelriniaQAQnPrompt.ChoiceFlagIsNull );			
                
                objDALParamList.Add("ChoicePrompt", objBelriniaQAQnPrompt.ChoicePrompt, objBelriniaQAQnPrompt.ChoicePromptIsNull );			
                
                objDALParamList.Add("SortSeq", objBelriniaQAQnPrompt.SortSeq, objBelriniaQAQnPrompt.SortSeqIsNull );			
                
                objDALParamList.Add("Score", objBelriniaQAQnPrompt.Score, objBelriniaQAQnPrompt.ScoreIsNull );			
                
                objDAL.Insert("BelriniaQAQnPrompt", objDALParamList);                    
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Sends every column again, the key included, and limits the change to the row whose
        /// QnPromptID equals the entity's. A field the entity holds at its default is written back
        /// as that default or null flag, not kept from the stored row.
        /// </summary>
        public void Update( ref DALUtil objDAL, BelriniaQAQnPrompt objBelriniaQAQnPrompt )
        {
            DALParamList objDALParamList = new DALParamList();
            
            try
            {				
                objDALParamList.Add("QnPromptID", objBelriniaQAQnPrompt.QnPromptID, objBelriniaQAQnPrompt.QnPromptIDIsNull );			
                   
                objDALParamList.Add("JurisID", objBelriniaQAQnPrompt.JurisID, objBelriniaQAQnPrompt.JurisIDIsNull );			
                
                objDALParamList.Add("QnID", objBelriniaQAQnPrompt.QnID, objBelriniaQAQnPrompt.QnIDIsNull );			
                
                objDALParamList.Add("ChoiceFlag", objBelriniaQAQnPrompt.ChoiceFlag, objBelriniaQAQnPrompt.ChoiceFlagIsNull );			
                
                objDALParamList.Add("ChoicePrompt", objBelriniaQAQnPrompt.ChoicePrompt, objBelriniaQAQnPrompt.ChoicePromptIsNull );			
                
                objDALParamList.Add("SortSeq", objBelriniaQAQnPrompt.SortSeq, objBelriniaQAQnPrompt.SortSeqIsNull );			
                
                objDALParamList.Add("Score", objBelriniaQAQnPrompt.Score, objBelriniaQAQnPrompt.ScoreIsNull );			
                
                DALWhereList objDALWhereList = new DALWhereList();

				// The where value is taken from the entity's QnPromptID without looking at
				// QnPromptIDIsNull.
				objDALWhereList.Add("QnPromptID", Operator.EQ, objBelriniaQAQnPrompt.QnPromptID );
						
                objDAL.Update("BelriniaQAQnPrompt", objDALParamList, objDALWhereList);                    
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the single prompt row with this QnPromptID. Control rows that point at it are
        /// not touched here, unlike in DelPrompt.
        /// </summary>
        public void Delete( ref DALUtil objDAL, long QnPromptID )
        {
            DALWhereList objDALWhereList = new DALWhereList();
            
            try
            {
                objDALWhereList.Add("QnPromptID", Operator.EQ, QnPromptID );
						
                objDAL.Delete("BelriniaQAQnPrompt", objDALWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps at most one row: only the first row the reader yields is copied. The method returns
        /// null when no row matches.
        /// </summary>
        public BelriniaQAQnPrompt Select(long QnPromptID)
        {
            // The ordinal reads below depend on this order (0 QnPromptID, 1 JurisID, 2 QnID, 3
            // ChoiceFlag, 4 ChoicePrompt, 5 SortSeq, 6 Score). The getter types (Int64, Int32,
            // Int16, string, decimal) must match the column types.
            string DelimitedFields = "QnPromptID, JurisID, QnID, ChoiceFlag, ChoicePrompt, SortSeq, Score";
            
            IDataReader objSqlDataReader = null;
            BelriniaQAQnPrompt objBelriniaQAQnPrompt = null;
            
		    try
            {
                // Built here rather than taken by reference as in the write methods, so this read
                // runs on its own DAL object.
                DALUtil objDAL = new DALUtil();
				DALWhereList objDALWhereList = new DALWhereList();

				objDALWhereList.Add("QnPromptID", Operator.EQ, QnPromptID );
						
			    objSqlDataReader = objDAL.GetCursor("BelriniaQAQnPrompt", DelimitedFields, objDALWhereList);
				            
                if(objSqlDataReader != null && objSqlDataReader.Read())
                {
                    objBelriniaQAQnPrompt = new BelriniaQAQnPrompt();
					// A column is copied only when it is not DB null, so a null column leaves that
					// property at its default.
					if (objSqlDataReader.IsDBNull(0) == false) 
                    {
						objBelriniaQAQnPrompt.QnPromptID = objSqlDataReader.GetInt64(0);
                    }
					if (objSqlDataReader.IsDBNull(1) == false) 
                    {
						objBelriniaQAQnPrompt.JurisID = objSqlDataReader.GetInt32(1);
                    }
					if (objSqlDataReader.IsDBNull(2) == false) 
                    {
						objBelriniaQAQnPrompt.QnID = objSqlDataReader.GetInt64(2);
                    }
					if (objSqlDataReader.IsDBNull(3) == false) 
                    {
						objBelriniaQAQnPrompt.ChoiceFlag = objSqlDataReader.GetInt16(3);
                    }
					if (objSqlDataReader.IsDBNull(4) == false) 
                    {
						objBelriniaQAQnPrompt.ChoicePrompt = objSqlDataReader.GetString(4);
                    }
					if (objSqlDataReader.IsDBNull(5) == false) 
                    {
						objBelriniaQAQnPrompt.SortSeq = objSqlDataReader.GetInt16(5);
                    }
					if (objSqlDataReader.IsDBNull(6) == false) 
                    {
						objBelriniaQAQnPrompt.Score = objSqlDataReader.GetDecimal(6);
                    }
                }

                // Closes the reader whatever UseGlobalConnection says, unlike SelectAllPrompt,
                // which closes only when that flag is true.
                if(!objSqlDataReader.IsClosed)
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
            return objBelriniaQAQnPrompt;
        }

        /// <summary>
        /// Returns the reader over all prompt rows of one QnID without reading or closing it, so
        /// closing it is left to the caller.
        /// </summary>
        public IDataReader Search(long QnID)
        {
            string DelimitedFields = "";
            DALUtil objDAL = new DALUtil();
			DALWhereList objDALWhereList = new DALWhereList();

			objDALWhereList.Add("QnID", Operator.EQ, QnID );
						
			return objDAL.GetCursor("BelriniaQAQnPrompt", DelimitedFields, objDALWhereList);
        }


        public System.Data.DataSet GetPrompt(long QID)
        {
            DALUtil objDAL = null;
            try
            {
                objDAL = new DALUtil();

                return null;
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Runs both deletes on the caller's DALUtil through Update. The control delete must run
        /// first: it finds its rows through a subquery on the prompt table, so after the prompt
        /// delete it would match nothing and leave those control rows behind.
        /// </summary>
        public void DelPrompt(ref DALUtil objDAL, long QID)
        {
            try
            {
                // For QID 42 this text ends in "where QnID = 42)". The id is a long, so only
                // digits and an optional minus sign reach the statement.
                string delCONTROL = " Delete from BelriniaQAQnPromptCtrl where QnPromptID in " +
                                  " (select QnPromptID from BelriniaQAQnPrompt where QnID = " + QID.ToString() + ")";

                string delPROMPT = " Delete from BelriniaQAQnPrompt where QnID = " + QID.ToString();

                objDAL.Update(delCONTROL);
                objDAL.Update(delPROMPT);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
        }

     

        /// <summary>
        /// Loads every prompt row in the same column order as Select. The result is an empty list
        /// when the table has no rows, and null only when GetCursor returns no reader.
        /// </summary>
        public BelriniaQAQnPromptList SelectAllPrompt()
        {
						System.Text.StringBuilder builder =  new System.Text.StringBuilder("select QnPromptID, JurisID, QnID, ChoiceFlag, ChoicePrompt, SortSeq, Score from BelriniaQAQnPrompt");						
            IDataReader objSqlDataReader = null;
            BelriniaQAQnPrompt objBelriniaQAQnPrompt = null;
            BelriniaQAQnPromptList objList = null;
		   
		    try
            {
                DALUtil objDAL = new DALUtil();
		     
			    objSqlDataReader = objDAL.GetCursor(builder.ToString());
				            
                if(objSqlDataReader != null)
                {
                    objList = new BelriniaQAQnPromptList();
				
                    while(objSqlDataReader.Read())
                    {
                    objBelriniaQAQnPrompt = new BelriniaQAQnPrompt();
					if (objSqlDataReader.IsDBNull(0) == false) 
						objBelriniaQAQnPrompt.QnPromptID = objSqlDataReader.GetInt64(0); 
                    if (objSqlDataReader.IsDBNull(1) == false) 
						objBelriniaQAQnPrompt.JurisID = objSqlDataReader.GetInt32(1); 
                    if (objSqlDataReader.IsDBNull(2) == false) 
						objBelriniaQAQnPrompt.QnID = objSqlDataReader.GetInt64(2); 
                    if (objSqlDataReader.IsDBNull(3) == false) 
						objBelriniaQAQnPrompt.ChoiceFlag = objSqlDataReader.GetInt16(3); 
                    if (objSqlDataReader.IsDBNull(4) == false) 
						objBelriniaQAQnPrompt.ChoicePrompt = objSqlDataReader.GetString(4); 
                    // A failure while reading SortSeq is swallowed. SortSeq then stays at its
                    // default and the row is still added.
                    try
                    {
                    if (objSqlDataReader.IsDBNull(5) == false) 
						objBelriniaQAQnPrompt.SortSeq = objSqlDataReader.GetInt16(5); 
                    }
                    catch (Exception) { }
                    if (objSqlDataReader.IsDBNull(6) == false) 
						objBelriniaQAQnPrompt.Score = objSqlDataReader.GetDecimal(6); 
                    
                        objList.Add(objBelriniaQAQnPrompt);
                    }
                }

                // The reader is closed here only when the DAL reports UseGlobalConnection.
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
                builder= null;
            }
            return objList;
        }
    }
}
