using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
   /// <summary>
   /// Business layer for occupancy entries of an inspection; writes go through a DALUtil that is
   /// always closed when the method ends.
   /// </summary>
   public  class InsOccupancyBL
    {
       /// <summary>
       /// This will insert record in DB
       /// </summary>
       /// <param name="objInsOccupancyList"> list of InsOccupancy</param>
       public void Insert(InsOccupancyList objInsOccupancyList)
        {

            InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // One DALUtil serves every row. A throw on one row stops the loop, and rows
                // written before it are not undone here. An empty list inserts nothing but still
                // closes the connection; a null list throws.
                foreach (InsOccupancy objInsOccupancy in objInsOccupancyList.objInsOccuList)
                {
                    objInsOccupancyDB.Insert(ref objDALUtil, objInsOccupancy);
                }
            
            }
            catch (System.Exception ex)
            {                
                throw ex;
            }
            finally
            {
                 // Closed without checking UseGlobalConnection, unlike InsOtherBL.
                 objDALUtil.Close();
            }
        }

       /// <summary>
       /// This will insert record in DB
       /// </summary>
       /// <param name="objInsOccupancy"> object of InsOccupancy</param>
       public void DeviceInsert(InsOccupancy objInsOccupancy)
        {
            InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();

            DALUtil objDALUtil = new DALUtil();
            try
            {               
                    // Writes to the device-side table rather than through Insert.
                    objInsOccupancyDB.DeviceInsert(ref objDALUtil, objInsOccupancy);
           
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
                objInsOccupancyDB = null;
                
            }
        }

       /// <summary>
        /// Update device based table
       /// </summary>
       /// <param name="objInsOccupancy"> object of InsOccupancy</param>
       public void DeviceUpdate(InsOccupancy objInsOccupancy)
        {
            InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
            
            DALUtil objDALUtil = new DALUtil();
            try
            {               
                    objInsOccupancyDB.DeviceUpdate(ref objDALUtil, objInsOccupancy);
           
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {              
                objDALUtil.Close();
                objInsOccupancyDB = null;
                
            }
        }

       /// <summary>
       /// This will delete the record
       /// </summary>
       /// <param name="regID">Registration ID</param>
       public void DeleteAllByRegID(long regID)
        {

            InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                // Removes every occupancy row of the registration.
                objInsOccupancyDB.DeleteAllByRegID(ref objDALUtil, regID);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
            }

        }

       /// <summary>
       /// This is the method inside Bl used to fetch squence no
       /// </summary>
       /// <param name="RegID">Registration ID</param>
       /// <returns>Return sequence of IntegerType</returns>
        public int GetSquenceNo(long RegID)
        {
            InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
            // Replaced by the DB value or left behind by a throw, so 0 never comes back on
            // failure.
            int Seq = 0;
            try
            {
                Seq = objInsOccupancyDB.GetSquenceNo(RegID);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsOccupancyDB = null;
            }
            return Seq;
        }

       /// <summary>
       /// This is the method inside Bl used to fetch a perticular record data
       /// </summary>
       /// <param name="OccupancyID">Occupancy ID</param>
       /// <returns>Return InsOccupancy object</returns>
       public InsOccupancy Select(long OccupancyID)
       {
           InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
           // Closed in the finally whether or not the Select succeeds.
           DALUtil objDALUtil = new DALUtil();
           InsOccupancy objInsOccupancy = null;
            try
           {
               objInsOccupancy = objInsOccupancyDB.Select(OccupancyID);
           }
           catch (System.Exception ex)
           {
               throw ex;
           }
            finally
            {
                objDALUtil.Close();
                objInsOccupancyDB = null;
            }
           return objInsOccupancy;
       }

       /// <summary>
       /// This method returns list of Occupancy
       /// It is replica of PM-IM (v2.4.1) backend API - GetInsOccupancy(long registrationID, int jurisID)
       /// </summary>
       /// <param name="RegID">Registration ID</param>
       /// <param name="JurisID">Juris ID</param> 
       /// <returns>InsOccupancyList Object</returns>
       /// <exception cref="ZENDATROException"></exception>   
       public InsOccupancyList SelectAllOccupancyByList(long RegID, Int32 JurisID)
       {
           InsOccupancyDB objInsOccupancyDB = new InsOccupancyDB();
           try
           {
               // Returning inside the try still runs the finally before the list is handed back.
               return objInsOccupancyDB.SelectAllOccupancyByList(RegID, JurisID);               
           }
           catch (ZENDATROException ex)
           {
               throw ex;
           }
           catch (Exception ex)
           {               
               throw ex;
           }
           finally
           {
               objInsOccupancyDB = null;
           }
       }
    }
}
