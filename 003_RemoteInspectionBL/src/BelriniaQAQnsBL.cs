/*
 * Passes question records between callers and BelriniaQAQnsDB, making one data-layer call per
 * method. The write methods (Insert, Update, Delete) create a fresh DALUtil and hand it to the
 * data layer by reference. In finally, they close it only when its UseGlobalConnection flag is
 * true. The read methods create just a BelriniaQAQnsDB and pass their arguments straight through.
 * Every method nests two try blocks whose catches rethrow ZENDATROException and any other
 * Exception as the same object, and the class has no fields, so calls need no particular order.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;


namespace RemoteInspection.BL
{
   /// <summary>
   /// Business wrapper over BelriniaQAQnsDB for question rows; every call creates its own data objects
   /// and rethrows whatever the data layer raises.
   /// </summary>
   public class BelriniaQAQnsBL
    {
        /// <summary>
        /// Inserts one question through a new DALUtil. The outer try means a failure while
        /// constructing DALUtil or BelriniaQAQnsDB is rethrown the same way as a failure inside the
        /// data layer.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQns objBelriniaQAQns)
        {

            try
            {

                DALUtil objDALUtil = new DALUtil();
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {

                    // Passed by ref, so whatever DALUtil the data layer leaves in objDALUtil,
                    // possibly a replacement or null, is the one the finally block inspects.
                    objBelriniaQAQnsDB.Insert(ref objDALUtil, objBelriniaQAQns);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    // Rethrowing with "throw objZENDATROEx" restarts the stack trace at this line,
                    // so the data-layer frame is lost from the trace.
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    // Clears only this method's copy of the reference; the caller still holds its
                    // question object.
                    objBelriniaQAQns = null;
                    objBelriniaQAQnsDB = null;
                    // The null check covers a ref argument the data layer may have cleared. Close
                    // runs only when UseGlobalConnection is true; otherwise the DALUtil is left as
                    // the data layer left it.
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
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
        }
        /// <summary>
        /// Same flow as Insert, but calls the data layer's Update with the whole question object;
        /// this method adds no field checks of its own.
        /// </summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQns objBelriniaQAQns)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    
                    objBelriniaQAQnsDB.Update(ref objDALUtil, objBelriniaQAQns);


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
                    objBelriniaQAQns = null;
                    objBelriniaQAQnsDB = null;
                    if (objDALUtil != null)
                    {
                        // Same conditional close as Insert, evaluated after the Update call has
                        // finished or thrown.
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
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
        }
        /// <summary>
        /// Deletes by QnID alone. No existence check happens here, so a missing ID has whatever
        /// effect BelriniaQAQnsDB.Delete gives it.
        /// </summary>
        public void Delete(long QnID)
        {

            try
            {

                DALUtil objDALUtil = new DALUtil();
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();

                try
                {
                    
                    objBelriniaQAQnsDB.Delete(ref objDALUtil, QnID);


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

                    // There is no object parameter to clear here, so only the data object is
                    // dropped before the conditional close.
                    objBelriniaQAQnsDB = null;
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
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
        }
        /// <summary>
        /// Reads one question by QnID without creating a DALUtil. Because objBelriniaQAQns starts
        /// as null and is replaced only by the data layer's result, a null from
        /// BelriniaQAQnsDB.Select reaches the caller as null.
        /// </summary>
        public BelriniaQAQns Select(long QnID)
        {
            BelriniaQAQns objBelriniaQAQns = null;
            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();
                try
                {
                    objBelriniaQAQns = objBelriniaQAQnsDB.Select(QnID);
                  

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

                    objBelriniaQAQnsDB = null;
                 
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
            // Reached only when no exception escaped, so the value is exactly what
            // BelriniaQAQnsDB.Select returned.
            return objBelriniaQAQns;
        }


        /// <summary>
        /// Passes Qn unchanged to BelriniaQAQnsDB.SelectByQn and returns its list; no trimming or
        /// null check is done here, so a null Qn reaches the data layer as null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList SelectByQn(string Qn)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList objBelriniaQAQnsList = null;
            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();
                try
                {
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectByQn(Qn);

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
                    // Qn has already been passed to the data layer by the time finally runs, and
                    // nulling it changes only the local copy.
                    Qn = null;
                    objBelriniaQAQnsDB = null;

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
            return objBelriniaQAQnsList;
        }

        /// <summary>
        /// Returns the questions together with their answers for CurrentAnsMaterID, exactly as
        /// BelriniaQAQnsDB.SelectQuestionWithAns fills the list.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList SelectQuestionWithAns(long CurrentAnsMaterID)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList objBelriniaQAQnsList = null;
            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();
                try
                {
                    // No DALUtil is created for this read; the data object is used once and
                    // dropped in finally.
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectQuestionWithAns(CurrentAnsMaterID);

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


                    objBelriniaQAQnsDB = null;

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
            return objBelriniaQAQnsList;
        }


        /// <summary>
        /// Returns only question and answer ID pairs for the answer master, as a BelriniaQAAnsList
        /// rather than a question list.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsList SelectQnandAnsID(long CurrentAnsMaterID)
        {
            // Starts as null, so the method returns null only when the data layer itself returns
            // null.
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsList objBelriniaQAAnsList = null;
            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();
                try
                {
                    objBelriniaQAAnsList = objBelriniaQAQnsDB.SelectQnandAnsID(CurrentAnsMaterID);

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


                    objBelriniaQAQnsDB = null;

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
            return objBelriniaQAAnsList;
        }


        /// <summary>
        /// Returns all questions for the form QAFormID; the list is built entirely by
        /// BelriniaQAQnsDB.SelectAllQns.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList SelectAllQns(long QAFormID)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList objBelriniaQAQnsList = null;
            try
            {
                BelriniaQAQnsDB objBelriniaQAQnsDB = new BelriniaQAQnsDB();
                try
                {
                    objBelriniaQAQnsList = objBelriniaQAQnsDB.SelectAllQns(QAFormID);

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


                    objBelriniaQAQnsDB = null;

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
            // Reached only after the data-layer call returned without throwing.
            return objBelriniaQAQnsList;
        }
    }
}
