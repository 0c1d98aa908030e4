/*
 * Reads and writes rows of the Repository table through DALUtil. Insert and Update put each stored
 * property of a Repository into a DALParamList, pairing each value with the object's matching
 * IsNull flag. They then hand that list to a DALUtil the caller owns and passes by ref. Update
 * differs from Insert only in leaving RepositoryID out of the written columns and using it as the
 * equality key. SelectAllRepositoryLists opens its own DALUtil, runs one query over a hard-coded
 * set of IDs and builds a RepositoryList from five of the columns.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Its only state is strColumns, which only SelectAllRepositoryLists writes; Insert and Update
    /// work purely on their arguments.
    /// </summary>
    public class RepositoryDB
    {
        /// <summary>
        /// Holds the query text of the most recent SelectAllRepositoryLists call and is replaced at
        /// the start of each call, so it is shared by every call made on one instance.
        /// </summary>
        StringBuilder strColumns = null;

        #region Construction

        public RepositoryDB()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes one new Repository row, key included, through the caller's DALUtil. Because the
        /// DALUtil comes in by ref, a caller can run several Insert and Update calls on one
        /// instance. The column names given here are the names DALUtil receives, so a renamed table
        /// column has to be changed in this list and again in Update.
        /// </summary>
        public void Insert(ref DALUtil objDAL, Repository objRepository)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                // RepositoryID is taken from the object, so the caller must set the key before
                // calling Insert.
                objParamList.Add("RepositoryID", objRepository.RepositoryID, objRepository.RepositoryIDIsNull);

                // Every Add below follows the same pattern: column name, property value, then that
                // property's IsNull flag.
                objParamList.Add("IDType", objRepository.IDType, objRepository.IDTypeIsNull);
                objParamList.Add("DefaultName", objRepository.DefaultName, objRepository.DefaultNameIsNull);
                objParamList.Add("CustomName", objRepository.CustomName, objRepository.CustomNameIsNull);
                objParamList.Add("AltLanguage", objRepository.AltLanguage, objRepository.AltLanguageIsNull);
                objParamList.Add("DefaultData", objRepository.DefaultData, objRepository.DefaultDataIsNull);
                objParamList.Add("CustomData", objRepository.CustomData, objRepository.CustomDataIsNull);
                objParamList.Add("DefaultOrder", objRepository.DefaultOrder, objRepository.DefaultOrderIsNull);
                objParamList.Add("CustomOrder", objRepository.CustomOrder, objRepository.CustomOrderIsNull);
                objParamList.Add("Image", objRepository.Image, objRepository.ImageIsNull);
                objParamList.Add("Help", objRepository.Help, objRepository.HelpIsNull);
                objParamList.Add("KLink", objRepository.KLink, objRepository.KLinkIsNull);
                objParamList.Add("Description", objRepository.Description, objRepository.DescriptionIsNull);
                objParamList.Add("CustomFlag", objRepository.CustomFlag, objRepository.CustomFlagIsNull);
                objParamList.Add("IsMenu", objRepository.IsMenu, objRepository.IsMenuIsNull);
                objParamList.Add("IsGoto", objRepository.IsGoTo, objRepository.IsGoToIsNull);
                objParamList.Add("IsLink", objRepository.IsLink, objRepository.IsLinkIsNull);
                objParamList.Add("Custom1", objRepository.Custom1, objRepository.Custom1IsNull);
                objParamList.Add("Custom2", objRepository.Custom2, objRepository.Custom2IsNull);
                objParamList.Add("DataType", objRepository.DataType, objRepository.DataTypeIsNull);
                objParamList.Add("MaxLength", objRepository.MaxLength, objRepository.MaxLengthIsNull);
                objParamList.Add("CodeID", objRepository.CodeID, objRepository.CodeIDIsNull);
                objParamList.Add("IsMandatory", objRepository.IsMandatory, objRepository.IsMandatoryIsNull);
                objParamList.Add("Category", objRepository.Category, objRepository.CategoryIsNull);
                objParamList.Add("IsActive", objRepository.IsActive, objRepository.IsActiveIsNull);
                objParamList.Add("InActiveDttm", objRepository.InActiveDttm, objRepository.InActiveDttmIsNull);
                objParamList.Add("IsAttachRpt", objRepository.IsAttachRpt, objRepository.IsAttachRptIsNull);
                objParamList.Add("IsSystem", objRepository.IsSystem, objRepository.IsSystemIsNull);
                objParamList.Add("NewLink", objRepository.NewLink, objRepository.NewLinkIsNull);
                objParamList.Add("FieldUsage", objRepository.FieldUsage, objRepository.FieldUsageIsNull);
                objParamList.Add("DefState", objRepository.DefState, objRepository.DefStateIsNull);
                objParamList.Add("IsWindow", objRepository.IsWindow, objRepository.IsWindowIsNull);
                objParamList.Add("ScrWidth", objRepository.ScrWidth, objRepository.ScrWidthIsNull);
                objParamList.Add("ScrHeight", objRepository.ScrHeight, objRepository.ScrHeightIsNull);

                // The table name is a literal, and the whole parameter list reaches the DAL in
                // this single call.
                objDAL.Insert("Repository", objParamList);
            }
            catch (ZENDATROException ZENDATROExc)
            {
                // Both handlers rethrow the caught exception object, so callers see the type the
                // DAL raised; nothing is logged or undone here.
                throw ZENDATROExc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Rewrites every non-key column of the row whose RepositoryID equals the object's. All
        /// properties are sent, not only changed ones, so a caller should start from a fully loaded
        /// object, or columns it never set are written from whatever the object holds.
        /// </summary>
        public void Update(ref DALUtil objDAL, Repository objRepository)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                // RepositoryID is absent from this SET list and appears only in the WHERE list
                // below, so Update cannot change a row's key.
                objParamList.Add("IDType", objRepository.IDType, objRepository.IDTypeIsNull);
                objParamList.Add("DefaultName", objRepository.DefaultName, objRepository.DefaultNameIsNull);
                objParamList.Add("CustomName", objRepository.CustomName, objRepository.CustomNameIsNull);
                objParamList.Add("AltLanguage", objRepository.AltLanguage, objRepository.AltLanguageIsNull);
                objParamList.Add("DefaultData", objRepository.DefaultData, objRepository.DefaultDataIsNull);
                objParamList.Add("CustomData", objRepository.CustomData, objRepository.CustomDataIsNull);
                objParamList.Add("DefaultOrder", objRepository.DefaultOrder, objRepository.DefaultOrderIsNull);
                objParamList.Add("CustomOrder", objRepository.CustomOrder, objRepository.CustomOrderIsNull);
                objParamList.Add("Image", objRepository.Image, objRepository.ImageIsNull);
                objParamList.Add("Help", objRepository.Help, objRepository.HelpIsNull);
                objParamList.Add("KLink", objRepository.KLink, objRepository.KLinkIsNull);
                objParamList.Add("Description", objRepository.Description, objRepository.DescriptionIsNull);
                objParamList.Add("CustomFlag", objRepository.CustomFlag, objRepository.CustomFlagIsNull);
                objParamList.Add("IsMenu", objRepository.IsMenu, objRepository.IsMenuIsNull);
                objParamList.Add("IsGoTo", objRepository.IsGoTo, objRepository.IsGoToIsNull);
                objParamList.Add("IsLink", objRepository.IsLink, objRepository.IsLinkIsNull);
                objParamList.Add("Custom1", objRepository.Custom1, objRepository.Custom1IsNull);
                objParamList.Add("Custom2", objRepository.Custom2, objRepository.Custom2IsNull);
                objParamList.Add("DataType", objRepository.DataType, objRepository.DataTypeIsNull);
                objParamList.Add("MaxLength", objRepository.MaxLength, objRepository.MaxLengthIsNull);
                objParamList.Add("CodeID", objRepository.CodeID, objRepository.CodeIDIsNull);
                objParamList.Add("IsMandatory", objRepository.IsMandatory, objRepository.IsMandatoryIsNull);
                objParamList.Add("Category", objRepository.Category, objRepository.CategoryIsNull);
                objParamList.Add("IsActive", objRepository.IsActive, objRepository.IsActiveIsNull);
                objParamList.Add("InActiveDttm", objRepository.InActiveDttm, objRepository.InActiveDttmIsNull);
                objParamList.Add("IsAttachRpt", objRepository.IsAttachRpt, objRepository.IsAttachRptIsNull);
                objParamList.Add("IsSystem", objRepository.IsSystem, objRepository.IsSystemIsNull);
                objParamList.Add("NewLink", objRepository.NewLink, objRepository.NewLinkIsNull);
                objParamList.Add("FieldUsage", objRepository.FieldUsage, objRepository.FieldUsageIsNull);
                objParamList.Add("DefState", objRepository.DefState, objRepository.DefStateIsNull);
                objParamList.Add("IsWindow", objRepository.IsWindow, objRepository.IsWindowIsNull);
                objParamList.Add("ScrWidth", objRepository.ScrWidth, objRepository.ScrWidthIsNull);
                objParamList.Add("ScrHeight", objRepository.ScrHeight, objRepository.ScrHeightIsNull);

                DALWhereList objWhereList = new DALWhereList();
                // There is a single equality condition on the key: an object with RepositoryID 5
                // updates only rows whose RepositoryID is 5.
                objWhereList.Add("RepositoryID", Operator.EQ, objRepository.RepositoryID);

                objDAL.Update("Repository", objParamList, objWhereList);
            }
            catch (ZENDATROException ZENDATROExc)
            {
                throw ZENDATROExc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This method gets the Repository records for a fixed set of repository IDs
        /// </summary>
        /// <returns></returns>
        public RepositoryList SelectAllRepositoryLists()
        {
            // This method creates a fresh DALUtil instead of taking one from the caller, so the
            // read does not go through any DALUtil passed to Insert or Update.
            DALUtil objDAL = new DALUtil();

            // The set of repositories is literal SQL, so changing which rows come back means
            // editing this string. There is no ORDER BY, so rows arrive in whatever order the
            // database returns them.
            strColumns = new StringBuilder(@"Select RepositoryID, IDType, DefaultName, CustomName,FieldUsage from Repository where RepositoryID in ('7410002','741003','741004','7410014','7410016','7410015','7410012','7410004','7410003','7410005','7410006','214000','214001')");

            System.Data.IDataReader objReader = null;
            RepositoryList returnRepositoryList = null;
            Repository objRepository = null;

            try
            {
                objReader = objDAL.GetCursor(strColumns.ToString());
                // If GetCursor gives no reader, the result stays null. A query that matches no
                // rows instead yields an empty RepositoryList.
                if (objReader != null)
                {
                    returnRepositoryList = new RepositoryList();
                    while (objReader.Read())
                    {
                        // Each row gets a new Repository. A DBNull column is skipped, which leaves
                        // that property as a new Repository has it.
                        objRepository = new Repository();
                        if (!objReader.IsDBNull(0))
                        {
                            // Column 0 is read with GetInt32, so the database must return it as a
                            // 32-bit integer or the reader throws.
                            objRepository.RepositoryID = objReader.GetInt32(0);
                        }
                        if (!objReader.IsDBNull(1))
                        {
                            // IDType is read as a 16-bit integer but stored as a string: a stored
                            // 3 becomes "3".
                            objRepository.IDType = Convert.ToString(objReader.GetInt16(1));
                        }
                        if (!objReader.IsDBNull(2))
                        {
                            objRepository.DefaultName = objReader.GetString(2);
                        }
                        if (!objReader.IsDBNull(3))
                        {
                            objRepository.CustomName = objReader.GetString(3);
                        }
                        if (!objReader.IsDBNull(4))
                        {
                            // FieldUsage is the fifth selected column. The indexes 0 to 4 here
                            // must follow the column order of the SELECT above.
                            objRepository.FieldUsage = objReader.GetString(4);
                        }
                      
                        returnRepositoryList.Add(objRepository);
                    }
                }
                // The reader is closed here only when the DAL reports UseGlobalConnection;
                // otherwise it is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed)
                {
                    objReader.Close();
                }
            }
            catch (ZENDATROException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            // Returns null when there was no reader; otherwise it holds one Repository per matched
            // row.
            return returnRepositoryList;
        }
        #endregion
    }
}
