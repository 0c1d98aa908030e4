/*
 * Passes QA section records between callers and BelriniaQASectionDB, which here comes from the
 * RemoteInspection.DB.iOS namespace. Single-record writes each open a new DALUtil and close it in
 * finally, whether the call succeeded or failed. Reads use only a BelriniaQASectionDB. Manage
 * applies a whole list of sections through one DALUtil: Begin, then one Insert, Update or Delete
 * per item chosen by its cMode, then Commit. It calls Abort on any failure and Close in every
 * case.
 */
using System;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using RemoteInspection.DB.iOS;


namespace RemoteInspection.BL
{
    /// <summary>
    /// Business wrapper over BelriniaQASectionDB. Unlike BelriniaQAQnsBL, the write methods close the DALUtil
    /// unconditionally.
    /// </summary>
    public class BelriniaQASectionBL
    {
        /// <summary>
        /// Closing in finally means the DALUtil is closed even when the data-layer Insert throws,
        /// and the exception still propagates after the close.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection)
        {

            try
            {

                DALUtil objDALUtil = new DALUtil();
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();

                try
                {

                    objBelriniaQASectionDB.Insert(ref objDALUtil, objBelriniaQASection);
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
                    objDALUtil.Close();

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
        /// Same flow as Insert; the section object is passed whole to the data layer's Update, and
        /// Close runs whatever the outcome.
        /// </summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection)
        {
            try
            {

                DALUtil objDALUtil = new DALUtil();
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();

                try
                {

                    objBelriniaQASectionDB.Update(ref objDALUtil, objBelriniaQASection);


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
                   
                    objDALUtil.Close();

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
        /// Deletes by QASectionID and closes the DALUtil afterwards, as Insert and Update do.
        /// </summary>
        public void Delete(long  QASectionID)
        {
         
            try
            {

                DALUtil objDALUtil = new DALUtil();
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();

                try
                {

                    objBelriniaQASectionDB.Delete(ref objDALUtil, QASectionID );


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
                    objDALUtil.Close();
                 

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
        /// Passes its argument, named QAFormTypeID, to BelriniaQASectionDB.Select and returns the
        /// single section it yields, or null if the data layer returns null. There is no finally
        /// block and no DALUtil here.
        /// </summary>
        public BelriniaQASection Select(long QAFormTypeID)
        {
            BelriniaQASection objBelriniaQASection = null;
            try
            {
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();
                try
                {
                    objBelriniaQASection = objBelriniaQASectionDB.Select(QAFormTypeID);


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
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objBelriniaQASection;

        }

        /// <summary>
        /// Passes JurisID along with QAFormTypeID to BelriniaQASectionDB.SelectHydrantQAForm and
        /// returns its single section unchanged.
        /// </summary>
        public BelriniaQASection SelectHydrantQAForm(long QAFormTypeID, int JurisID)
        {
            BelriniaQASection objBelriniaQASection = null;
            try
            {
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();
                try
                {
                    objBelriniaQASection = objBelriniaQASectionDB.SelectHydrantQAForm(QAFormTypeID, JurisID);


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
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objBelriniaQASection;

        }

        public void Manage (BelriniaQASectionList objBelriniaQASectionList)
        {
            // Created before the try so that the writes, Abort and Close all act on this same
            // DALUtil object.
            DALUtil objDALUtil = new DALUtil();


            try
            {
                // Begin must run before any write so that every write below falls between it and
                // the Commit or Abort that ends it.
                objDALUtil.Begin();
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();
                // A null or empty list skips the loop but still reaches Commit, so Begin and
                // Commit run with no writes between them.
                if (objBelriniaQASectionList != null)
                {
                    if (objBelriniaQASectionList.Count > 0)
                    {
                        for (int i = 0; i < objBelriniaQASectionList.Count; i++)
                        {
                            BelriniaQASection objTempBelriniaQASection = objBelriniaQASectionList[i];
                            // cMode selects the action: 'A' inserts, 'C' updates, 'D' deletes, and
                            // any other character matches no case and writes nothing. For example,
                            // items with modes A, X, D insert the first, skip the second and
                            // delete the third, then Commit runs once.
                            switch (objBelriniaQASectionList[i].cMode)
                            {
                                case 'A':
                                    {

                                        objBelriniaQASectionDB.Insert(ref objDALUtil, objTempBelriniaQASection);

                                        break;
                                    }

                                case 'C':
                                    {


                                        objBelriniaQASectionDB.Update(ref objDALUtil, objTempBelriniaQASection);


                                        break;
                                    }


                                case 'D':
                                    {

                                        // Only QASectionID is used for a delete; the item's other
                                        // fields are ignored.
                                        objBelriniaQASectionDB.Delete (ref objDALUtil, objTempBelriniaQASection.QASectionID);

                                        break;
                                    }
                            }
                        }
                    }
                }
                // Reached only after every item's write returned; a throw from any item sends
                // control to the catch instead, so Abort runs rather than Commit.
                objDALUtil.Commit();
            }
            catch (Exception objEx)
            {
                // This single catch also receives ZENDATROException, since every C# exception
                // derives from Exception. Abort runs before the rethrow, and finally still calls
                // Close afterwards.
                objDALUtil.Abort();
                throw objEx;
            }
            finally
            {
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Returns the list from BelriniaQASectionDB.SelectAllSections for form QAFormID, or null
        /// if the data layer returns null.
        /// </summary>
        public BelriniaQASectionList SelectAllQns(long QAFormID)
        {
            BelriniaQASectionList objBelriniaQASectionList = null;
            try
            {
                BelriniaQASectionDB objBelriniaQASectionDB = new BelriniaQASectionDB();
                try
                {
                    objBelriniaQASectionList = objBelriniaQASectionDB.SelectAllSections(QAFormID);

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


                    objBelriniaQASectionDB = null;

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
            return objBelriniaQASectionList;
        }
    }
}
