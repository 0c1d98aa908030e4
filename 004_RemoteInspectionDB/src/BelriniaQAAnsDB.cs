/*
 * Reads and writes rows of the BelriniaQAAns answer table through the DAL helper. Insert first
 * takes a new AnsID from ZENDATROCounter on the caller's DALUtil, then writes the row. Update and
 * the deletes also run on the caller's DALUtil and filter on AnsID or AnsMasterID. The read
 * methods each open their own DALUtil, get an IDataReader from GetCursor and copy its columns by
 * position into BelriniaQAAns objects, skipping NULL columns. The two master-ID readers join
 * BelriniaQAQns for AnsType and keep Txt only for some AnsType codes.
 */
using System; 
using System.Data; 
using System.Text; 
using System.Collections.Generic;

using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;

using Belrinia.Global.Device; 
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{ 
    /// <summary>
    /// This class reads and writes rows of the BelriniaQAAns answer table. The write methods take the
    /// caller's DALUtil by ref, so they run on the caller's connection. The read methods create
    /// their own DALUtil.
    /// </summary>
    public class BelriniaQAAnsDB
    {
      public BelriniaQAAnsDB()
      {}  
    

      
      
//###################################################  CUD #################################################  
      public void Insert(ref DALUtil objDAL, BelriniaQAAns objBelriniaQAAns) 
      {       
        // Each Add names a column of BelriniaQAAns. objDAL.Insert builds the row from these names,
        // so a misspelt name is a column the table does not have.
        DALParamList objParams = new DALParamList(); 
        
        try 
        { 
			// The counter is keyed by JurisID and read on the same DALUtil as the insert. Because
			// BelriniaQAAns is a reference type, the caller's object holds the new AnsID after
			// this line, even if the insert below then throws.
			objBelriniaQAAns.AnsID = ZENDATROCounter.GetCounterID(objBelriniaQAAns.JurisID, ref objDAL ); 
			// Each nullable field is passed with its own IsNull flag from the object, and the DAL
			// receives the flag next to the value.
			objParams.Add("AnsID", objBelriniaQAAns.AnsID, objBelriniaQAAns.AnsIDIsNull);
			objParams.Add("JurisID", objBelriniaQAAns.JurisID, objBelriniaQAAns.JurisIDIsNull);
			objParams.Add("AnsMasterID", objBelriniaQAAns.AnsMasterID, objBelriniaQAAns.AnsMasterIDIsNull);
			objParams.Add("QnID", objBelriniaQAAns.QnID, objBelriniaQAAns.QnIDIsNull);
			objParams.Add("QnPromptID", objBelriniaQAAns.QnPromptID, objBelriniaQAAns.QnPromptIDIsNull);
			 objParams.Add("Txt", objBelriniaQAAns.Txt, objBelriniaQAAns.TxtIsNull);
			objParams.Add("SuperCmt", objBelriniaQAAns.SuperCmt, objBelriniaQAAns.SuperCmtIsNull);
			// CreatedPFID and ModifiedPFID are passed without an IsNull flag, unlike the fields
			// above.
			objParams.Add("CreatedPFID", objBelriniaQAAns.CreatedPFID);
			// Both timestamps come from separate DateTime.Now calls, which give local server time.
			// They can differ by a few ticks, so CreatedDttm and ModifiedDttm need not be equal on
			// a new row.
			objParams.Add("CreatedDttm", DateTime.Now,DALDBType.DateTime, 0);
			objParams.Add("ModifiedPFID", objBelriniaQAAns.ModifiedPFID);
			objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);		
			 // DeviceDB is written only here. Update leaves it out, as it does CreatedPFID and
			 // CreatedDttm, so these columns keep their insert values.
			 objParams.Add("DeviceDB", objBelriniaQAAns.isDeviceDB);
			objDAL.Insert("BelriniaQAAns", objParams); 
        }    
        catch(ZENDATROException objZENDATROEx) 
        { 
            throw objZENDATROEx; 
        } 
        catch(Exception objEx) 
        { 
            throw objEx; 
        } 
        finally 
        { 
             // Setting these to null clears only this method's references. The caller's object is
             // unchanged by it and still carries the AnsID assigned above.
             objBelriniaQAAns = null;
             objParams = null;
        } 
      }

    
    
      /// <summary>
      /// Rewrites every answer column except the creation columns and DeviceDB for the row whose
      /// AnsID matches. JurisID, AnsMasterID, QnID and QnPromptID can all be changed this way.
      /// </summary>
      public void Update(ref DALUtil objDAL, BelriniaQAAns objBelriniaQAAns) 
      { 
        DALParamList objParams = new DALParamList(); 
        try 
        { 
		    // AnsID appears both in the set list and in the where list, so the row keeps the same
		    // key it is matched on.
		    objParams.Add("AnsID", objBelriniaQAAns.AnsID, objBelriniaQAAns.AnsIDIsNull);
			objParams.Add("JurisID", objBelriniaQAAns.JurisID, objBelriniaQAAns.JurisIDIsNull);
			objParams.Add("AnsMasterID", objBelriniaQAAns.AnsMasterID, objBelriniaQAAns.AnsMasterIDIsNull);
			objParams.Add("QnID", objBelriniaQAAns.QnID, objBelriniaQAAns.QnIDIsNull);
			objParams.Add("QnPromptID", objBelriniaQAAns.QnPromptID, objBelriniaQAAns.QnPromptIDIsNull);
            objParams.Add("Txt", objBelriniaQAAns.Txt, objBelriniaQAAns.TxtIsNull);
			objParams.Add("SuperCmt", objBelriniaQAAns.SuperCmt, objBelriniaQAAns.SuperCmtIsNull);
			objParams.Add("ModifiedPFID", objBelriniaQAAns.ModifiedPFID);
			// ModifiedDttm is taken from the clock on every call. ModifiedPFID comes from the
			// object, so the caller must set it.
			objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);	 
            DALWhereList objWhere = new DALWhereList();
                  // The row is matched by AnsID alone. The object therefore needs the AnsID that
                  // Insert or Select put on it.
                  objWhere.Add("AnsID", Operator.EQ, objBelriniaQAAns.AnsID ); 
                  
			objDAL.Update("BelriniaQAAns", objParams, objWhere); 
        }    
        catch(ZENDATROException objZENDATROEx) 
        { 
            throw objZENDATROEx; 
        } 
        catch(Exception objEx) 
        { 
            throw objEx; 
        } 
        finally     
        { 
             objParams = null;
             objBelriniaQAAns = null;
        } 
      } 


      /// <summary>
      /// Deletes at most the rows whose AnsID equals the argument, on the caller's DALUtil and so
      /// on its connection.
      /// </summary>
      public void Delete(ref DALUtil objDAL, long AnsID) 
      { 
        DALWhereList objWhere = new DALWhereList(); 
        try 
        { 
            objWhere.Add("AnsID", Operator.EQ, AnsID ); 
            objDAL.Delete("BelriniaQAAns", objWhere); 
        }    
        catch(ZENDATROException objZENDATROEx) 
        { 
            throw objZENDATROEx; 
        } 
        catch(Exception objEx) 
        { 
            throw objEx; 
        } 
        finally 
        { 
             AnsID = long.MinValue;
             objWhere = null;
        } 
      } 



//###################################################  SELECT #################################################

      /// <summary>
      /// This method retrieves answer information from database based on AnsID
      /// </summary>
      /// <param name="AnsID">AnsID as long</param>
      /// <returns> objBelriniaQAAns as BelriniaQAAns</returns>
      public BelriniaQAAns Select(long AnsID) 
      { 
        // Only a column list is passed here, and GetCursor builds the query for BelriniaQAAns from it
        // with the where list below. The reader indexes further down follow this column order.
        StringBuilder strSQL = new StringBuilder("AnsID, JurisID, AnsMasterID, QnID, QnPromptID, "
				+ "Txt, SuperCmt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm"); 

        // Stays null unless a row is found, so callers get null both when the reader is null and
        // when no answer has this AnsID.
        IDataReader objReader = null;
        BelriniaQAAns objBelriniaQAAns = null;
        // A new DALUtil is created here, so the read does not use the caller's connection. It may
        // not see rows the caller has written on its own DALUtil.
        DALUtil objDAL = new DALUtil(); 
        DALWhereList objWhere = new DALWhereList();
        try 
        {            
            objWhere.Add("AnsID", Operator.EQ, AnsID);
            // This overload is given the table name, the column list and the where list, in that
            // order.
            objReader = objDAL.GetCursor("BelriniaQAAns", strSQL.ToString(), objWhere); 

            if (objReader!=null)
            {
                 // Only the first row is read, since AnsID is expected to pick out a single
                 // answer.
                 if (objReader.Read()) 
                {  
                  objBelriniaQAAns = new BelriniaQAAns(); 	
		          // Each column is copied only when it is not NULL, so a NULL column leaves that
		          // property at the new object's default. JurisID is read as Int32, and the other
		          // ID columns as Int64.
		          if(!objReader.IsDBNull(0))
                      objBelriniaQAAns.AnsID = objReader.GetInt64(0); 
		          if(!objReader.IsDBNull(1))
                      objBelriniaQAAns.JurisID = objReader.GetInt32(1);
		          if(!objReader.IsDBNull(2))
                      objBelriniaQAAns.AnsMasterID = objReader.GetInt64(2);
		          if(!objReader.IsDBNull(3))
                      objBelriniaQAAns.QnID = objReader.GetInt64(3);
		          if(!objReader.IsDBNull(4))
                      objBelriniaQAAns.QnPromptID = objReader.GetInt64(4);
		          if(!objReader.IsDBNull(5))
                      objBelriniaQAAns.Txt = objReader.GetString(5);
		          if(!objReader.IsDBNull(6))
                      objBelriniaQAAns.SuperCmt = objReader.GetString(6);
		          if(!objReader.IsDBNull(7))
                      objBelriniaQAAns.CreatedPFID = objReader.GetInt64(7);
		          if(!objReader.IsDBNull(8))
                      objBelriniaQAAns.CreatedDttm = objReader.GetDateTime(8);
		          if(!objReader.IsDBNull(9))
                      objBelriniaQAAns.ModifiedPFID = objReader.GetInt64(9);
		          if(!objReader.IsDBNull(10))
                      objBelriniaQAAns.ModifiedDttm = objReader.GetDateTime(10);
		         } 
            }
            // The reader is closed here only when the DALUtil uses a global connection. Otherwise
            // this method leaves the reader open.
            if ( (objDAL.UseGlobalConnection == true) && (objReader.IsClosed == false) )
            {
               objReader.Close();
            }
        } 
        catch(ZENDATROException objZENDATROEx) 
        { 
            throw objZENDATROEx; 
        } 
        catch(Exception objEx) 
        { 
            throw objEx; 
        } 
        finally 
        { 
             AnsID = long.MinValue;
             strSQL = null;
             objWhere = null;
        } 
        return objBelriniaQAAns;
     }
    
        
        
    /// <summary>
    /// Returns the Txt of every answer under AnsMasterID whose question row has a QN column equal
    /// to QNID. The match is on question text, not on a numeric QnID.
    /// </summary>
    public List<string> SelectAnsByList(String QNID,long AnsMasterID)
    {
        // A null QNID becomes an empty string, and single quotes are doubled so the value stays
        // one SQL string literal, for example ab'c becomes ab''c. AnsMasterID is appended as a
        // plain number.
        StringBuilder strSQL = new StringBuilder("select PQA.Txt from BelriniaQAAns PQA inner join BelriniaQAQns PQQ on " +
				"  PQQ.QNID = PQA.QNID  where PQQ.QN = '"+(QNID ?? string.Empty).Replace("'", "''")+"' and PQA.AnsMasterID =  "+
             AnsMasterID);
	// The result is null when GetCursor gives no reader, and an empty list when the query matches
	// nothing.
	List<string> objPnvQAAnsList = null;
	IDataReader objReader = null;
	
	try 
    {            
        // The DALUtil is local to the try block, so the close check below uses this instance.
        DALUtil objDAL = new DALUtil(); 
        
        objReader = objDAL.GetCursor(strSQL.ToString());
        
        if (objReader != null)
        {
            objPnvQAAnsList = new List<string>(); 
                        
            while (objReader.Read())
            {            
                if(DALUtil.IsValueNull(objReader.GetValue(0)))
                    objPnvQAAnsList.Add(objReader.GetString(0)); 
			}
        }
        // Same close rule as in Select: the reader is closed here only under a global connection.
        if ((objDAL.UseGlobalConnection == true) && (objReader.IsClosed == false))
        {
            objReader.Close();
        }
	} 
    catch(ZENDATROException objZENDATROEx) 
    { 
    	throw objZENDATROEx; 
    } 
    catch(Exception objEx) 
    { 
    	throw objEx; 
    } 
    finally 
    { 
        strSQL = null;
    } 
        return objPnvQAAnsList;
        
    }

        public BelriniaQAAnsList SelectByMaterID(long AnsMasterID)
        {
            // The left outer join keeps answers whose QnID has no row in BelriniaQAQns, and those rows
            // come back with a NULL AnsType. Column indexes below follow the order of this select
            // list, with AnsType at 5 and Txt moved to 6.
            StringBuilder strSQL = new StringBuilder("select PQA.AnsID, PQA.JurisID, PQA.AnsMasterID, PQA.QnID, PQA.QnPromptID,PQQ.AnsType,"
                + " PQA.Txt, PQA.SuperCmt,  PQA.CreatedPFID, PQA.CreatedDttm, PQA.ModifiedPFID, PQA.ModifiedDttm, PQA.deviceDb "
                + " from BelriniaQAAns PQA left outer join BelriniaQAQns PQQ on PQA.QnID=PQQ.QnID "
                + " where AnsMasterID = " + AnsMasterID);
            IDataReader objReader = null;
            BelriniaQAAns objBelriniaQAAns = null;
            // As in Select, a null reader leads to a null return rather than an empty list.
            BelriniaQAAnsList objBelriniaQAAnsList = null;
            try
            {
                DALUtil objDAL = new DALUtil();

                objReader = objDAL.GetCursor(strSQL.ToString());
                if (objReader != null)
                {

                    objBelriniaQAAnsList = new BelriniaQAAnsList();
                    while (objReader.Read())
                    {
                        // A new object is made for each row, so each list entry is independent.
                        objBelriniaQAAns = new BelriniaQAAns();
                        if (!objReader.IsDBNull(0))
                            objBelriniaQAAns.AnsID = objReader.GetInt64(0);
                        if (!objReader.IsDBNull(1))
                            objBelriniaQAAns.JurisID = objReader.GetInt32(1);
                        if (!objReader.IsDBNull(2))
                            objBelriniaQAAns.AnsMasterID = objReader.GetInt64(2);
                        if (!objReader.IsDBNull(3))
                            objBelriniaQAAns.QnID = objReader.GetInt64(3);
                        if (!objReader.IsDBNull(4))
                            objBelriniaQAAns.QnPromptID = objReader.GetInt64(4);
                        // AnsType comes from the joined BelriniaQAQns row and is read as Int16.
                        if (!objReader.IsDBNull(5))
                            objBelriniaQAAns.AnsType = objReader.GetInt16(5);
                        // Txt is kept only when AnsType is 3, 4, 8, 9 or 12. Any other code gets
                        // string.Empty. For example, AnsType 4 copies the stored text, while
                        // AnsType 5 yields an empty Txt even when the column holds text. With
                        // AnsType 8 and a NULL Txt column, Txt is left at its default.
                        if (objBelriniaQAAns.AnsType != short.MinValue
                            && (objBelriniaQAAns.AnsType == 3 || objBelriniaQAAns.AnsType == 4 || objBelriniaQAAns.AnsType == 8
                                || objBelriniaQAAns.AnsType == 9 || objBelriniaQAAns.AnsType == 12))
                        {
                            if (!objReader.IsDBNull(6))
                                objBelriniaQAAns.Txt = objReader.GetString(6);
                        }
                        else
                            objBelriniaQAAns.Txt = string.Empty;
                        if (!objReader.IsDBNull(7))
                            objBelriniaQAAns.SuperCmt = objReader.GetString(7);
                        if (!objReader.IsDBNull(8))
                            objBelriniaQAAns.CreatedPFID = objReader.GetInt64(8);
                        if (!objReader.IsDBNull(9))
                            objBelriniaQAAns.CreatedDttm = objReader.GetDateTime(9);
                        if (!objReader.IsDBNull(10))
                            objBelriniaQAAns.ModifiedPFID = objReader.GetInt64(10);
                        if (!objReader.IsDBNull(11))
                            objBelriniaQAAns.ModifiedDttm = objReader.GetDateTime(11);
                        // deviceDb is read only by the two master-ID readers. Select does not
                        // fetch it.
                        if (!objReader.IsDBNull(12))
                            objBelriniaQAAns.isDeviceDB = objReader.GetInt16(12);
                        objBelriniaQAAnsList.Add(objBelriniaQAAns);
                    }
                }
                // The reader is closed here only under a global connection. Otherwise this method
                // leaves it open.
                if ((objDAL.UseGlobalConnection == true) && (objReader.IsClosed == false))
                {
                    objReader.Close();
                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                strSQL = null;
                AnsMasterID = long.MinValue;

            }
            return objBelriniaQAAnsList;

        }
         
     /// <summary>
     /// Removes every answer row that belongs to AnsMasterID on the caller's DALUtil. No rows
     /// matching is not treated differently here.
     /// </summary>
     public void DeleteByAnsMasterID(ref DALUtil objDAL ,Int64 AnsMasterID)
    {
    	DALWhereList objWhere = new DALWhereList();
    	try
    	{   
            objWhere.Add("AnsMasterID", Operator.EQ, AnsMasterID);
            objDAL.Delete("BelriniaQAAns", objWhere); 
    	}
    	catch(ZENDATROException objZENDATROEx)
    	{
    		throw objZENDATROEx;
    	}
    	catch(Exception objEx)
    	{
        		throw objEx;
    	}
    	finally
    	{
            objWhere = null;
    	}
    }
     
         
     public List<BelriniaQAAns> SelectByMasterIDLists(long AnsMasterID)
         {
             // This uses the same query and the same Txt rule as SelectByMaterID. The only
             // difference is that it returns a List<BelriniaQAAns> instead of a BelriniaQAAnsList.
             StringBuilder strSQL = new StringBuilder("select PQA.AnsID, PQA.JurisID, PQA.AnsMasterID, PQA.QnID, PQA.QnPromptID,PQQ.AnsType,"
                 + " PQA.Txt, PQA.SuperCmt,  PQA.CreatedPFID, PQA.CreatedDttm, PQA.ModifiedPFID, PQA.ModifiedDttm, PQA.deviceDb "
                 + " from BelriniaQAAns PQA left outer join BelriniaQAQns PQQ on PQA.QnID=PQQ.QnID "
                 + " where AnsMasterID = " + AnsMasterID);
             IDataReader objReader = null;
             BelriniaQAAns objBelriniaQAAns = null;
             List<BelriniaQAAns> objBelriniaQAAnsList = null;
             try
             {
                 DALUtil objDAL = new DALUtil();

                 objReader = objDAL.GetCursor(strSQL.ToString());
                 if (objReader != null)
                 {
                     // Filled row by row with the same mapping and Txt rule as SelectByMaterID. It
                     // stays null only when there is no reader.
                     objBelriniaQAAnsList = new List<BelriniaQAAns>();
                     while (objReader.Read())
                     {
                         objBelriniaQAAns = new BelriniaQAAns();
                         if (!objReader.IsDBNull(0))
                             objBelriniaQAAns.AnsID = objReader.GetInt64(0);
                         if (!objReader.IsDBNull(1))
                             objBelriniaQAAns.JurisID = objReader.GetInt32(1);
                         if (!objReader.IsDBNull(2))
                             objBelriniaQAAns.AnsMasterID = objReader.GetInt64(2);
                         if (!objReader.IsDBNull(3))
                             objBelriniaQAAns.QnID = objReader.GetInt64(3);
                         if (!objReader.IsDBNull(4))
                             objBelriniaQAAns.QnPromptID = objReader.GetInt64(4);
                         if (!objReader.IsDBNull(5))
                             objBelriniaQAAns.AnsType = objReader.GetInt16(5);
                         // Same AnsType filter as in SelectByMaterID. If the code set changes,
                         // both copies must be changed together.
                         if (objBelriniaQAAns.AnsType != short.MinValue
                             && (objBelriniaQAAns.AnsType == 3 || objBelriniaQAAns.AnsType == 4 || objBelriniaQAAns.AnsType == 8
                                 || objBelriniaQAAns.AnsType == 9 || objBelriniaQAAns.AnsType == 12))
                         {
                             if (!objReader.IsDBNull(6))
                                 objBelriniaQAAns.Txt = objReader.GetString(6);
                         }
                         else
                             objBelriniaQAAns.Txt = string.Empty;
                         if (!objReader.IsDBNull(7))
                             objBelriniaQAAns.SuperCmt = objReader.GetString(7);
                         if (!objReader.IsDBNull(8))
                             objBelriniaQAAns.CreatedPFID = objReader.GetInt64(8);
                         if (!objReader.IsDBNull(9))
                             objBelriniaQAAns.CreatedDttm = objReader.GetDateTime(9);
                         if (!objReader.IsDBNull(10))
                             objBelriniaQAAns.ModifiedPFID = objReader.GetInt64(10);
                         if (!objReader.IsDBNull(11))
                             objBelriniaQAAns.ModifiedDttm = objReader.GetDateTime(11);
                         if (!objReader.IsDBNull(12))
                             objBelriniaQAAns.isDeviceDB = objReader.GetInt16(12);
                         objBelriniaQAAnsList.Add(objBelriniaQAAns);
                     }
                 }
                 // The close rule matches the other readers, which depend on UseGlobalConnection.
                 if ((objDAL.UseGlobalConnection == true) && (objReader.IsClosed == false))
                 {
                     objReader.Close();
                 }
             }
             catch (ZENDATROException objZENDATROEx)
             {
                 throw objZENDATROEx;
             }
             catch (Exception objEx)
             {
                 throw objEx;
             }
             finally
             {
                 strSQL = null;
                 AnsMasterID = long.MinValue;

             }
             return objBelriniaQAAnsList;

         }
    
        
        /// <summary>
        /// Deletes by AnsID, with the same where clause as Delete, on the caller's DALUtil.
        /// </summary>
        public void DeleteAnswersinFormID(ref DALUtil objDAL ,Int64 AnsID)
    {
    	DALWhereList objWhere = new DALWhereList();
    	try
    	{   
            objWhere.Add("AnsID", Operator.EQ, AnsID);
            objDAL.Delete("BelriniaQAAns", objWhere); 
    	}
    	catch(ZENDATROException objZENDATROEx)
    	{
    		throw objZENDATROEx;
    	}
    	catch(Exception objEx)
    	{
        		throw objEx;
    	}
    	finally
    	{  
             AnsID=long.MinValue;
            objWhere = null;
    	}
    }
        
         /// <summary>
         /// Builds the same AnsMasterID filter as DeleteByAnsMasterID, so both remove all answers
         /// of one master record on the caller's DALUtil.
         /// </summary>
         public void DeleteAnswers(ref DALUtil objDAL, long AnsMasterID)
         {
             DALWhereList objWhere = new DALWhereList();
             try
             {
                 objWhere.Add("AnsMasterID", Operator.EQ, AnsMasterID);
                 objDAL.Delete("BelriniaQAAns", objWhere);
             }
             catch (ZENDATROException objZENDATROEx)
             {
                 throw objZENDATROEx;
             }
             catch (Exception objEx)
             {
                 throw objEx;
             }
             finally
             {
                 AnsMasterID = long.MinValue;
                 objWhere = null;
             }
         }
         
   } 
}
