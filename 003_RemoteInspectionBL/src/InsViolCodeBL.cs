/*
 * Forwards violation code inserts, updates, deletes, lookups and searches to InsViolCodeDB. The
 * three writes create a DALUtil, pass it by reference to the data layer and, in the finally block,
 * close it only when the variable is still non-null and its UseGlobalConnection flag is true;
 * otherwise this class does not call Close. Lookups and searches create only an InsViolCodeDB and
 * return its result unchanged, several through overloads that narrow by book, parent, index or
 * search text. GetMaxIndexInsCodeBook uses int.MinValue as its no-result value, and the finally
 * blocks null out locals and parameters, which changes only this method's own copies.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    public class InsViolCodeBL
    {
        #region Public Method Definitions

        public void Insert(InsViolCode objInsViolCode)
        {
            try
            {
                // Both constructors sit in the outer try, so their failures reach only the outer
                // handlers and never the finally that may close the DALUtil.
                DALUtil objDAL = new DALUtil();
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    // objDAL goes by reference, so InsViolCodeDB can reassign it; that is why the
                    // finally block tests it for null before reading UseGlobalConnection.
                    objViolCodeDB.Insert(ref objDAL, objInsViolCode);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                    // Setting the parameter to null changes only this method's copy of the
                    // reference; the caller's variable and its InsViolCode object are untouched.
                    objInsViolCode = null;
                    // Close is called only when UseGlobalConnection is true; with the flag false
                    // this method leaves the DALUtil as InsViolCodeDB left it.
                    if ((objDAL != null) && (objDAL.UseGlobalConnection))
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        public void Update(InsViolCode objInsViolCode)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    objViolCodeDB.Update(ref objDAL, objInsViolCode);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                    objInsViolCode = null;
                    if ((objDAL != null) && (objDAL.UseGlobalConnection))
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Deletes by ViolCodeID with the same conditional close as Insert and Update; there is no
        /// InsViolCode parameter to clear here.
        /// </summary>
        public void Delete(long ViolCodeID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    objViolCodeDB.Delete(ref objDAL, ViolCodeID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                    if ((objDAL != null) && (objDAL.UseGlobalConnection))
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// The result stays null only if the data layer returns null, since any exception leaves
        /// the method before the return.
        /// </summary>
        public InsViolCode Select(long ViolCodeID)
        {
            InsViolCode objInsViolCode = null;
            try
            {
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    objInsViolCode = objViolCodeDB.Select(ViolCodeID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objInsViolCode;
        }

        /// <summary>
        /// Takes no filter argument; the overload that takes a ViolBookID narrows the list to one
        /// book.
        /// </summary>
        public InsViolCodeList GetViolCodeList()
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetViolCodeList();
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }

        }

        /// <summary>
        /// Passes ViolBookID and ParentID straight through; neither value is checked here.
        /// </summary>
        public InsViolCodeList GetViolationCodeList(long ViolBookID, long ParentID)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetViolationCodeList(ViolBookID, ParentID);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }

        }

        /// <summary>
        /// Returns the codes of the violation book ViolBookID.
        /// </summary>
        public InsViolCodeList GetViolCodeList(long ViolBookID)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetViolCodeList(ViolBookID);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }

        }

        /// <summary>
        /// Nulling ViolationCode and ViolationDesc in the finally block clears only the parameters,
        /// not the strings the caller still holds.
        /// </summary>
        public InsViolCodeList GetViolCodeListSearch(string ViolationCode, string ViolationDesc)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetViolCodeListSearch(ViolationCode, ViolationDesc);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                ViolationCode = null;
                ViolationDesc = null;
                objViolCodeDB = null;
            }

        }

        /// <summary>
        /// Shares its name with the next method: this one takes an int Index, the next a string
        /// SearchText, and the compiler picks between them by the type of the second argument.
        /// </summary>
        public InsViolCodeList GetFilterInsCodeBook(long ViolBookID, int Index)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetFilterInsCodeBook(ViolBookID, Index);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }

        }
        public InsViolCodeList GetFilterInsCodeBook(long ViolBookID, string SearchText)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
            try
            {
                return objViolCodeDB.GetFilterInsCodeBook(ViolBookID, SearchText);
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }

        }

        /// <summary>
        /// Returns the data layer's value when it is not int.MinValue and int.MinValue otherwise,
        /// so both paths give back what the data layer returned: 12 returns 12 from inside the try,
        /// while int.MinValue falls past the finally to the last line. Callers receive int.MinValue
        /// as the no-index case.
        /// </summary>
        public int GetMaxIndexInsCodeBook(long ViolBookID)
        {
            InsViolCodeDB objViolCodeDB = new InsViolCodeDB();

            try
            {
                int iMaxIndex = objViolCodeDB.GetMaxIndexInsCodeBook(ViolBookID);
                if (iMaxIndex != int.MinValue)
                    return iMaxIndex;
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }
            finally
            {
                objViolCodeDB = null;
            }
            // Reached only when the data layer returned int.MinValue, since every exception is
            // rethrown above.
            return int.MinValue;
        }

        /// <summary>
        /// Shares its name with the next overload: this one takes ViolBookID and SearchTxt and
        /// returns an InsViolCodeList, the other takes one ViolCodeID and returns a single
        /// InsViolCode.
        /// </summary>
        public InsViolCodeList GetViolCodeListByGivenTxt(long ViolBookID, string SearchTxt)
        {
            InsViolCodeList objViolCodeList = null;
            try
            {
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    objViolCodeList = objViolCodeDB.GetViolCodeListByGivenTxt(ViolBookID, SearchTxt);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objViolCodeList;
        }

        /// <summary>
        /// Looks up one code by ID through the data layer's method of the same name; a null result
        /// is returned as null.
        /// </summary>
        public InsViolCode GetViolCodeListByGivenTxt(long ViolCodeID)
        {
            InsViolCode objInsViolCode = null;
            try
            {
                InsViolCodeDB objViolCodeDB = new InsViolCodeDB();
                try
                {
                    objInsViolCode = objViolCodeDB.GetViolCodeListByGivenTxt(ViolCodeID);
                }
                catch (ZENDATROException ZENDATROEx)
                { throw ZENDATROEx; }
                catch (Exception Ex)
                { throw Ex; }
                finally
                {
                    objViolCodeDB = null;
                }
            }
            catch (ZENDATROException ZENDATROEx)
            { throw ZENDATROEx; }
            catch (Exception Ex)
            { throw Ex; }

            return objInsViolCode;
        }

        #endregion


    }
}
