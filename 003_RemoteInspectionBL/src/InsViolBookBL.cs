/*
 * Passes violation book records between callers and InsViolBookDB, adding no rules of its own.
 * Insert, Update and Delete each make a new DALUtil, hand it by reference to the matching
 * InsViolBookDB call, and close it in a finally block, so each write gets its own DALUtil that is
 * closed whether the write succeeds or throws. The read methods make no DALUtil and pass only
 * their arguments, leaving any connection work to InsViolBookDB. Every catch rethrows the same
 * exception object, so callers see the exception type the data layer raised.
 */
using System;

using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    public class InsViolBookBL
    {
        #region Public Method Definitions

        /// <summary>
        /// Both constructors sit inside the outer try but outside the inner one, so a failure in
        /// either reaches only the outer handlers and the finally that closes the DALUtil does not
        /// run.
        /// </summary>
        public void Insert(InsViolBook objInsViolBook)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolBookDB objInsViolBookDB = new InsViolBookDB();
                try
                {
                    // objDAL is passed by reference, so InsViolBookDB can use or reassign the very
                    // variable that the finally block then closes.
                    objInsViolBookDB.Insert(ref objDAL, objInsViolBook);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    // Runs on success and on failure, so the DALUtil made for this write is closed
                    // before any exception leaves the method.
                    objDAL.Close();
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        public void Update(InsViolBook objInsViolBook)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolBookDB objInsViolBookDB = new InsViolBookDB();
                try
                {
                    objInsViolBookDB.Update(ref objDAL, objInsViolBook);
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
        /// Removes the book with the given ViolBookID through the same create, call and close
        /// sequence as Insert and Update.
        /// </summary>
        public void Delete(long ViolBookID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolBookDB objInsViolBookDB = new InsViolBookDB();
                try
                {
                    objInsViolBookDB.Delete(ref objDAL, ViolBookID);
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
        /// The local starts as null and is overwritten only by a successful Select, because any
        /// exception leaves the method before the return; a null from the data layer is returned as
        /// null.
        /// </summary>
        public InsViolBook Select(long ViolBookID)
        {
            InsViolBook objInsViolBook = null;
            try
            {
                InsViolBookDB objInsViolBookDB = new InsViolBookDB();
                try
                {
                    objInsViolBook = objInsViolBookDB.Select(ViolBookID);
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
            return objInsViolBook;
        }

        /// <summary>
        /// Asks InsViolBookDB for the default book and returns its result unchanged, with no
        /// DALUtil of its own.
        /// </summary>
        public InsViolBook GetDefaultViolBookName()
        {
            InsViolBook objInsViolBook = null;
            try
            {
                InsViolBookDB objInsViolBookDB = new InsViolBookDB();
                try
                {
                    objInsViolBook = objInsViolBookDB.GetDefaultViolBookName();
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
            return objInsViolBook;

        }

        /// <summary>
        /// The InsViolBookDB is created before the try, so a constructor failure does not pass
        /// through this catch; the finally only clears the local reference after the result has
        /// been taken.
        /// </summary>
        public InsViolBookList GetInsViolBookName()
        {
            InsViolBookDB objInsBookDB = new InsViolBookDB();
            try
            {
                return objInsBookDB.GetInsViolBookName();
            }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objInsBookDB = null;
            }
        }

        /// <summary>
        /// Only the general Exception catch is used here. An ZENDATROException still passes on to
        /// the caller, as a plain rethrow.
        /// </summary>
        public InsViolBookList GetInsViolBookList()
        {
            try
            {
                InsViolBookDB objInsBookDB = new InsViolBookDB();
                return objInsBookDB.GetInsViolBookList();
            }
            catch (Exception Ex)
            { throw Ex; }
        }
        #endregion
    }
}
