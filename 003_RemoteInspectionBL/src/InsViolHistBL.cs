/*
 * Forwards violation history writes and reads to InsViolHistDB, naming a history row by both
 * ViolHistID and ViolationID in Delete and Select. Insert, Update and Delete each create and close
 * their own DALUtil, while DeleteLatestViol works on a DALUtil supplied by the caller and leaves
 * it open, so it can run alongside other data work on that same DALUtil. Every catch rethrows the
 * same exception object.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;
using RemoteInspection.DB;
namespace RemoteInspection.BL
{
    public class InsViolHistBL
    {
        #region Public Method Definitions

        /// <summary>
        /// The DALUtil created here is passed by reference to InsViolHistDB and closed in the
        /// finally block whether the insert succeeds or throws; constructor failures reach only the
        /// outer handlers.
        /// </summary>
        public void Insert(InsViolHist objInsViolHist)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolHistDB objViolHistDB = new InsViolHistDB();
                try
                {
                    objViolHistDB.Insert(ref objDAL, objInsViolHist);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        public void Update(InsViolHist objInsViolHist)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolHistDB objViolHistDB = new InsViolHistDB();
                try
                {
                    objViolHistDB.Update(ref objDAL, objInsViolHist);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Both IDs are passed together to InsViolHistDB.Delete; neither is checked here.
        /// </summary>
        public void Delete(long ViolHistID, long ViolationID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolHistDB objViolHistDB = new InsViolHistDB();
                try
                {
                    objViolHistDB.Delete(ref objDAL, ViolHistID, ViolationID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Makes no DALUtil; InsViolHistDB.Select receives only the two IDs, and its result, null
        /// included, is returned as is.
        /// </summary>
        public InsViolHist Select(long ViolHistID, long ViolationID)
        {
            InsViolHist objInsViolHist = null;
            try
            {
                InsViolHistDB objViolHistDB = new InsViolHistDB();
                try
                {
                    objInsViolHist = objViolHistDB.Select(ViolHistID, ViolationID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objInsViolHist;
        }

        /// <summary>
        /// objDAL belongs to the caller: it is passed on by reference and never closed here, so the
        /// caller must close it after this call and any others that share it. If InsViolHistDB
        /// reassigns it, the change reaches the caller's variable through ref.
        /// </summary>
        public void DeleteLatestViol(ref DALUtil objDAL, int JurisID, long InsViolID)
        {
            // Created outside the try, so a constructor failure propagates without passing through
            // these handlers.
            InsViolHistDB objViolHistDB = new InsViolHistDB();
            try
            {
                objViolHistDB.DeleteLatestViol(ref objDAL, JurisID, InsViolID);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        #endregion
    }
}
