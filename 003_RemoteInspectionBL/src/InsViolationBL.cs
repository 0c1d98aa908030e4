/*
 * Business-layer pass-through for inspection violation records. Most public methods build an
 * InsViolationDB, forward their arguments to the DB method of the same name, and return that
 * method's result unchanged. Write methods create their own DALUtil and close it in a finally
 * block when UseGlobalConnection is set. Methods that take a ref DALUtil work on the caller's
 * instance instead, but still close it under the same condition, so a caller that keeps using that
 * object afterwards must allow for it being closed. Most failures are rethrown to the caller;
 * GetViolationList and GetViolationList16 return null on failure, and ViolHistory discards errors.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using static Belrinia.Global.Device.State;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.BL
{
	/// <summary>
	/// Holds no fields. All state lives in the DB and DALUtil objects that each method creates or
	/// receives, so one instance can serve any number of calls.
	/// </summary>
	public class InsViolationBL
	{
		public InsViolationBL()
		{

		}

		public void Insert(InsViolation objInsViolation)
		{
            // The outer handlers also catch failures from constructing DALUtil or InsViolationDB,
            // which sit outside the inner try. Both layers rethrow, so the caller sees the same
            // exception object either way.
            try
            {

                // A fresh DALUtil is made for this call alone. It is passed by ref, so
                // InsViolationDB may replace it with another instance, and the finally block then
                // checks whatever objDAL refers to afterwards.
                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.Insert(ref objDAL, objInsViolation);

                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    // Assigning null here clears only this method's copy of the reference. The
                    // caller's InsViolation object is unaffected.
                    objInsViolation = null;

                    // Close runs only when UseGlobalConnection is true; otherwise the DALUtil is
                    // left as it is when the method returns. The null check covers the DB call
                    // having set the ref variable to null.
                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

        /// <summary>
        /// Inserts each item of the list, in index order, through one shared DALUtil and one
        /// InsViolationDB.
        /// </summary>
        public void InsertInsPack(InsViolationList objInsViolationList)
        {

            // Created outside the try, so a failure in the DALUtil constructor leaves the method
            // before the finally block is entered.
            DALUtil objDAL = new DALUtil();

            InsViolationDB objInsViolationDB = new InsViolationDB();
            try
            {
                // If item i throws, the loop stops and items after i are not attempted; whether
                // items before i stay written is decided by InsViolationDB and DALUtil. An empty
                // list inserts nothing and only runs the finally block. A null list throws at
                // Count, and that exception is rethrown.
                for (int i = 0; i < objInsViolationList.Count; i++)
                    objInsViolationDB.Insert(ref objDAL, objInsViolationList[i]);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                objInsViolationDB = null;
                objInsViolationList = null;

                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }

        }

        /// <summary>
        /// Same loop shape as InsertInsPack, but each item is sent to InsViolationDB.Insert16
        /// instead of Insert.
        /// </summary>
        public void InsertInsPack16(InsViolationList objInsViolationList)
        {

            DALUtil objDAL = new DALUtil();

            InsViolationDB objInsViolationDB = new InsViolationDB();
            try
            {
                for (int i = 0; i < objInsViolationList.Count; i++)
                    objInsViolationDB.Insert16(ref objDAL, objInsViolationList[i]);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                objInsViolationDB = null;
                objInsViolationList = null;

                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }

        }

        /// <summary>
        /// Same loop shape as InsertInsPack, with each item of the list sent to
        /// InsViolationDB.InsertSeqViol.
        /// </summary>
        public void InsertInsPackViolSeq(InsViolationList objInsViolSeqList)
        {

            DALUtil objDAL = new DALUtil();

            InsViolationDB objInsViolationDB = new InsViolationDB();
            try
            {
                for (int i = 0; i < objInsViolSeqList.Count; i++)
                    objInsViolationDB.InsertSeqViol(ref objDAL, objInsViolSeqList[i]);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                objInsViolationDB = null;
                objInsViolSeqList = null;

                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }

        }

        /// <summary>
        /// Returns the long produced by InsViolationDB.InsertDeviceViolations unchanged. The
        /// finally block runs after that value has been computed, so closing the DALUtil does not
        /// alter the returned number.
        /// </summary>
        public long InsertDeviceViolations(InsViolation objInsViolation)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {                  
                    return objInsViolationDB.InsertDeviceViolations(ref objDAL, objInsViolation);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as InsertDeviceViolations, but routed to InsViolationDB.InsertDeviceViolations16,
        /// whose long result is returned unchanged.
        /// </summary>
        public long InsertDeviceViolations16(InsViolation objInsViolation)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {
                    return objInsViolationDB.InsertDeviceViolations16(ref objDAL, objInsViolation);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Updates one violation through a fresh DALUtil; which row is matched and which columns
		/// are written is decided by InsViolationDB.Update.
		/// </summary>
		public void Update(InsViolation objInsViolation)
		{
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.Update(ref objDAL, objInsViolation);

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

        /// <summary>
        /// Same shape as Update, but routed to InsViolationDB.Update16.
        /// </summary>
        public void Update16(InsViolation objInsViolation)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.Update16(ref objDAL, objInsViolation);

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the three string keys exactly as given. No null or empty check is made here, so
        /// such values reach InsViolationDB.UpdateViolationPreviousTempSeqNo unchanged.
        /// </summary>
        public void UpdateViolationPreviousTempSeqNo(string InsType, string InsDueID, string RegID)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.UpdateViolationPreviousTempSeqNo(ref objDAL, InsType, InsDueID, RegID);
                   

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null; 
                    // Clearing these string parameters has no effect outside this method, since
                    // strings are passed by value.
                    InsType = null;
                    InsDueID = null;
                    RegID = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same create-call-close shape as Update, routed to
        /// InsViolationDB.UpdateViolationTempSeqNo.
        /// </summary>
        public void UpdateViolationTempSeqNo(InsViolation objInsViolation)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.UpdateViolationTempSeqNo(ref objDAL, objInsViolation);

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same create-call-close shape as Update, routed to InsViolationDB.UpdateSystemViolation.
        /// </summary>
        public void UpdateSystemViolation(InsViolation objInsViolation)
        {
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.UpdateSystemViolation(ref objDAL, objInsViolation);

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                    objInsViolation = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Deletes by RegID through InsViolationDB.Delete; which rows a RegID matches is decided
		/// there.
		/// </summary>
		public void Delete(long RegID)
		{
            try
            {

                DALUtil objDAL = new DALUtil();

                InsViolationDB objInsViolationDB = new InsViolationDB();
                try
                {

                    objInsViolationDB.Delete(ref objDAL, RegID);

                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

		}

		public void DeleteAllv()
		{
            try
            {

                DALUtil objDAL = new DALUtil();

                try
                {

                }
                finally
                {

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

		}



		/// <summary>
		/// Uses no DALUtil, because InsViolationDB.Select takes only the id. Whatever the DB layer
		/// returns for the id, including for one with no row, is passed straight back.
		/// </summary>
		public InsViolation Select(Int64 ViolationID)
		{
            InsViolation objInsViolation = null;
            try
            {

                InsViolationDB objInsViolationDB = new InsViolationDB();

                try
                {
                    objInsViolation = objInsViolationDB.Select(ViolationID);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                objInsViolationDB = null;
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsViolation;

		}

        /// <summary>
        /// Same as Select, but reads through InsViolationDB.Select16.
        /// </summary>
        public InsViolation Select16(Int64 ViolationID)
        {
            InsViolation objInsViolation = null;
            try
            {

                InsViolationDB objInsViolationDB = new InsViolationDB();

                try
                {
                    objInsViolation = objInsViolationDB.Select16(ViolationID);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                objInsViolationDB = null;
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsViolation;

        }


		/// <summary>
		/// Passes only the DALUtil, so InsViolationDB.DeleteAll receives no key to narrow which
		/// rows it removes.
		/// </summary>
		public void DeleteAll()
		{
            try
            {

                DALUtil objDAL = new DALUtil();
                InsViolationDB objInsViolationDB = new InsViolationDB();

                try
                {
                    objInsViolationDB.DeleteAll(ref objDAL);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;

                    if (objDAL != null && objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

		}



		/// <summary>
		/// Unlike most methods here, any exception, ZENDATROException included, is swallowed and
		/// null is returned. Callers therefore cannot tell a failure from a null result of the DB
		/// layer, and must check for null before using the list.
		/// </summary>
		public InsViolationList GetViolationList(long RegID, string SelectedInsType, string CustomInspectionTypes)
		{

			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				return objInsViolationDB.GetViolationList(RegID, SelectedInsType, CustomInspectionTypes);
			}
			catch (Exception)
			{

				return null;
			}

			finally
			{
				objInsViolationDB = null;
                SelectedInsType = null;
			}
		}

        /// <summary>
        /// Same null-on-failure behaviour as GetViolationList, routed to
        /// InsViolationDB.GetViolationList16.
        /// </summary>
        public InsViolationList GetViolationList16(long RegID, string SelectedInsType, string CustomInspectionTypes)
        {

            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetViolationList16(RegID, SelectedInsType, CustomInspectionTypes);
            }
            catch (Exception)
            {

                return null;
            }

            finally
            {
                objInsViolationDB = null;
                SelectedInsType = null;
            }
        }

        /// <summary>
        /// Read-only lookup with no DALUtil. The three arguments go straight to
        /// InsViolationDB.GetLatestDueIDforPeriodic, and exceptions propagate to the caller.
        /// </summary>
        public InsViolationList GetLatestDueIDforPeriodic(int JurisID, long RegID, string iInsSysType) 
        {

		InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				return objInsViolationDB.GetLatestDueIDforPeriodic(JurisID, RegID, iInsSysType);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationDB = null;
			}

		}

        /// <summary>
        /// Same shape as GetLatestDueIDforPeriodic, routed to InsViolationDB.GetLatestDueID with
        /// the same argument list.
        /// </summary>
        public InsViolationList GetLatestDueID(int JurisID, long RegID, string iInsSysType)
        {

            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetLatestDueID(JurisID, RegID, iInsSysType);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsViolationDB = null;
            }

        }

        /// <summary>
        /// Read-only lookup keyed on JurisID and RegID only; exceptions propagate to the caller.
        /// </summary>
        public InsViolationList GetReinspectionDueID(int JurisID, long RegID)
        {

            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetReinspectionDueID(JurisID, RegID);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsViolationDB = null;
            }

        }
		/// <summary>
		/// Rethrows any exception, unlike GetViolationList, which returns null when the DB call
		/// fails.
		/// </summary>
		public InsViolationList GetAllViolationList(long RegID, string SelectedInsType)
		{

			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				return objInsViolationDB.GetAllViolationList(RegID, SelectedInsType);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationDB = null;
                 SelectedInsType = null;
	}

		}
	
		/// <summary>
		/// Read-only lookup by RegID through InsViolationDB.GetFloor; exceptions are rethrown.
		/// </summary>
		public InsViolationList GetFloor(long RegID)
		{


			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				return objInsViolationDB.GetFloor(RegID);
			}
			catch (Exception ex)
			{
				throw ex;
			}


			finally
			{
				objInsViolationDB = null;
			}


		}

		/// <summary>
		/// Copies the current state of a violation into a new InsViolHist row and inserts it on the
		/// caller's DALUtil. The id comes from ZENDATROCounter for the violation's JurisID, so each
		/// call uses up one counter value.
		/// </summary>
		public void ViolHistory(ref DALUtil objDAL ,InsViolation objInsViolation)
		{

		    InsViolHist    objInsViolHist = new InsViolHist();
		    InsViolHistDB  objInsViolHistDB = new InsViolHistDB();

				    // Every exception is swallowed, including one from GetCounterID or from the
				    // history insert. A failed history write therefore never fails the caller and
				    // leaves no trace here.
				    try
				    {
    			
					    // The counter is drawn on the caller's DALUtil, so the id draw and the
					    // insert below go through the same DALUtil instance.
					    objInsViolHist.ViolHistID = ZENDATROCounter.GetCounterID(objInsViolation.JurisID , ref objDAL);
					    objInsViolHist.JurisID = objInsViolation.JurisID;
					    objInsViolHist.ViolationID = objInsViolation.ViolationID;
					    objInsViolHist.SeqNo = objInsViolation.SeqNo;
					    objInsViolHist.ViolSeqNo = objInsViolation.ViolSeqNo;
					    objInsViolHist.InsNo = objInsViolation.InsNo;
					    objInsViolHist.InsType = objInsViolation.InsType;
					    objInsViolHist.RefID = objInsViolation.RefID;
					    objInsViolHist.ViolLocation = objInsViolation.ViolLocation;
					    objInsViolHist.Floor = objInsViolation.Floor;
					    objInsViolHist.ViolSectID = objInsViolation.ViolSectID;
					    objInsViolHist.ActRequired = objInsViolation.ActRequired;
					    objInsViolHist.IsAbated = objInsViolation.IsAbated;
					    objInsViolHist.AbateDttm = objInsViolation.AbateDttm;
					    objInsViolHist.PenaltyAmt = objInsViolation.PenaltyAmt;
					    objInsViolHist.Reason = objInsViolation.Reason;
					    objInsViolHist.InsPFID = objInsViolation.InsPFID;
					    objInsViolHist.InsDttm = objInsViolation.InsDttm;
                        objInsViolHist.InsDueID = objInsViolation.InsDueID;
                        objInsViolHist.InsSysType = objInsViolation.InsSysType;

					    objInsViolHistDB.Insert(ref objDAL ,objInsViolHist );

				    }
				    catch (Exception)
				    {
				    }
				    finally
				    {
					    objInsViolHist = null;
					    objInsViolation=null;
						objInsViolHistDB = null;

						// This closes the caller's DALUtil when UseGlobalConnection is set. A
						// caller that keeps using objDAL after ViolHistory must be ready for it to
						// be closed.
						if (objDAL != null && objDAL.UseGlobalConnection)
						{
							objDAL.Close();
						}
				    }
        
		}

        /// <summary>
        /// Returns the InsParameter that InsViolationDB.GetParamValue finds for paramID; exceptions
        /// are rethrown.
        /// </summary>
        public InsParameter GetParamValue(Int32 paramID)
        {
            DALUtil objDAL = new DALUtil();

            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetParamValue(paramID);                
            }
            catch (Exception ex)
            {

                throw ex;
            }


            finally
            {
                objInsViolationDB = null;

                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
 
        }

        /// <summary>
        /// Returns the count from InsViolationDB.GetViolationCount unchanged; exceptions propagate
        /// to the caller.
        /// </summary>
        public Int32 GetViolationCount(Int32 JurisID, long RegID, Int32 iInsSysType)
        {
            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetViolationCount(JurisID, RegID, iInsSysType);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }


            finally
            {
                objInsViolationDB = null;
            }

        }

		/// <summary>
		/// Returns an InsViolation rather than a bool, so existence is read from what
		/// InsViolationDB.IsInsNoExist returns for the InsNo and JurisID pair.
		/// </summary>
		public InsViolation IsInsNoExist(Int64 InsNo, int JurisID)
        {
            InsViolation objInsViolation = null;
            try
            {

                InsViolationDB objInsViolationDB = new InsViolationDB();

                try
                {
                    objInsViolation = objInsViolationDB.IsInsNoExist(InsNo, JurisID);
                }
                catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
                {
                    throw zendatroEx;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    objInsViolationDB = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsViolation;

		}

		/// <summary>
		/// Fills an InsViolationHist from the violation and inserts it on the caller's DALUtil.
		/// InsViolationHistDB.Insert draws the row's id from ZENDATROCounter again, so the id
		/// drawn here is replaced and its counter value goes unused.
		/// </summary>
		public void CreateViolHistory(InsViolation objInsViolation, ref DALUtil objDAL)
		{

			InsViolationHist objInsViolationHist = new InsViolationHist();

			// Unlike ViolHistory, failures here are rethrown, so the caller sees an error from the
			// counter draw or from the history insert.
			try
			{
				objInsViolationHist.InsViolHistID = ZENDATROCounter.GetCounterID(objInsViolation.JurisID, ref objDAL);
				objInsViolationHist.ViolationID = objInsViolation.ViolationID;
				objInsViolationHist.JurisID = objInsViolation.JurisID;
				objInsViolationHist.ViolationID = objInsViolation.ViolationID;
				objInsViolationHist.SeqNo = objInsViolation.SeqNo;
				objInsViolationHist.ViolSeqNo = objInsViolation.ViolSeqNo;
				objInsViolationHist.InsNo = objInsViolation.InsNo;
				objInsViolationHist.InsType = objInsViolation.InsType;
				objInsViolationHist.RefID = objInsViolation.RefID;
				objInsViolationHist.ViolLocation = objInsViolation.ViolLocation;
				objInsViolationHist.Floor = objInsViolation.Floor;
				objInsViolationHist.ViolSectID = objInsViolation.ViolSectID;
				objInsViolationHist.ActRequired = objInsViolation.ActRequired;
				objInsViolationHist.IsAbated = objInsViolation.IsAbated;
				objInsViolationHist.AbateDttm = objInsViolation.AbateDttm;
				objInsViolationHist.PenaltyAmt = objInsViolation.PenaltyAmt;
				objInsViolationHist.Reason = objInsViolation.Reason;
				objInsViolationHist.InsPFID = objInsViolation.InsPFID;
				objInsViolationHist.InsDttm = objInsViolation.InsDttm;
				objInsViolationHist.InsDueID = objInsViolation.InsDueID;
				// RegID and the IsDaily, IsInspected, IsAppReq and IsApproved flags are copied
				// here but not by ViolHistory. InsSysType, which ViolHistory copies, is not set
				// here.
				objInsViolationHist.RegID = objInsViolation.RegID;
				objInsViolationHist.IsDaily = objInsViolation.IsDaily;
				objInsViolationHist.IsInspected = objInsViolation.IsInspected;
				objInsViolationHist.IsAppReq = objInsViolation.IsAppReq;
				objInsViolationHist.IsApproved = objInsViolation.IsApproved;  
				new InsViolationHistDB().Insert(ref objDAL, objInsViolationHist);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolation = null;

				// Closes the caller's DALUtil when UseGlobalConnection is set, the same as
				// ViolHistory does.
				if (objDAL != null && objDAL.UseGlobalConnection)
				{
					objDAL.Close();
				}
			}

		}

		/// <summary>
		/// Runs on the caller's DALUtil. The finally block closes it when UseGlobalConnection is
		/// set, so further calls on the same objDAL must expect that.
		/// </summary>
		public void DeleteLatestViol(ref DALUtil objDAL, Int32 JurisID, long InsViolID)
		{

			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				objInsViolationDB.DeleteLatestViol(ref objDAL, JurisID, InsViolID);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationDB = null;

				if (objDAL != null && objDAL.UseGlobalConnection)
				{
					objDAL.Close();
				}
			}

		}

		/// <summary>
		/// Returns the Int32 from InsViolationDB.IsLatestViol unchanged; what its values mean is
		/// set there. The caller's DALUtil is closed afterwards under UseGlobalConnection.
		/// </summary>
		public Int32 IsLatestViol(ref DALUtil objDAL, Int32 JurisID, long InsHistoryID)
		{

			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				return objInsViolationDB.IsLatestViol(ref objDAL, JurisID, InsHistoryID);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationDB = null;

				if (objDAL != null && objDAL.UseGlobalConnection)
				{
					objDAL.Close();
				}
			}


		}

		/// <summary>
		/// Runs on the caller's DALUtil and closes it under UseGlobalConnection, like
		/// DeleteLatestViol.
		/// </summary>
		public void UpdateISAbated(ref DALUtil objDAL, Int32 JurisID, long InsViolID)
		{

			InsViolationDB objInsViolationDB = new InsViolationDB();

			try
			{
				objInsViolationDB.UpdateISAbated(ref objDAL, JurisID, InsViolID);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objInsViolationDB = null;

				if (objDAL != null && objDAL.UseGlobalConnection)
				{
					objDAL.Close();
				}
			}


		}

		/// <summary>
		/// Builds its own DALUtil, unlike DeleteLatestViol and UpdateISAbated, which take the
		/// caller's. The caller's connection state is therefore not touched.
		/// </summary>
		public void DeleteDeviceViolation(long RegID)
		{

			InsViolationDB objDB = new InsViolationDB();
			DALUtil objDAL = new DALUtil();

			try
			{
				objDB.DeleteDeviceViolation(ref objDAL, RegID);
			}
			catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDB = null;
				if (objDAL != null && objDAL.UseGlobalConnection)
				{
					objDAL.Close();
				}
			}

		}

        /// <summary>
        /// Only this delete writes non-ZENDATRO exceptions to ZENDATROLog before rethrowing.
        /// ZENDATROException passes through without being logged.
        /// </summary>
        public void DeleteDeviceViolationByViolID(long ViolationID)
        {

            InsViolationDB objDB = new InsViolationDB();
            DALUtil objDAL = new DALUtil();

            try
            {
                objDB.DeleteDeviceViolationByViolID(ref objDAL, ViolationID);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                objDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }
        }

        /// <summary>
        /// Same own-DALUtil shape as DeleteDeviceViolation, routed to
        /// InsViolationDB.RevertSystemViolation by RegID.
        /// </summary>
        public void RevertSystemViolation(long RegID)
        {

            InsViolationDB objDB = new InsViolationDB();
            DALUtil objDAL = new DALUtil();

            try
            {
                objDB.RevertSystemViolation(ref objDAL, RegID);
            }
            catch (Belrinia.Global.Device.ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
                if (objDAL != null && objDAL.UseGlobalConnection)
                {
                    objDAL.Close();
                }
            }

        }

        /// <summary>
        /// Read-only call with no DALUtil and no arguments; all exceptions are rethrown.
        /// </summary>
        public InsParameterList GetParamList()
        {
            InsViolationDB objInsViolationDB = new InsViolationDB();

            try
            {
                return objInsViolationDB.GetParamList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsViolationDB = null;
            }
        }
	}
}
