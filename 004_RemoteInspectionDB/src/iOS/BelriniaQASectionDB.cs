/*
 * Reads and writes rows of the BelriniaQASection table for the inspection objects of the same
 * name. Insert, Update and Delete take the caller's DALUtil by reference and hand it a parameter
 * list or a where list, so they run on whatever connection the caller has set up. The three select
 * methods work differently: each builds SQL text, opens its own DALUtil and copies reader columns
 * into object properties by ordinal. Database nulls are skipped, so those properties keep their
 * defaults. The class has no fields, so an instance carries no state between calls.
 */
using System;
using System.Linq;
using System.Text;
using Belrinia.Global.Device.DAL;
using System.Data;



namespace RemoteInspection.DB.iOS
{
    public class BelriniaQASectionDB
    {
        public BelriniaQASectionDB()
        {
        }


        /// <summary>
        /// Adds one row from the object's five key and content fields. Each Add gets the value
        /// together with its IsNull flag, so the DAL can store a database null instead of the
        /// property's default value. CreatedPFID is not written here.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection)
        {
            try
            {
                DALParamList pl = new DALParamList();

                pl.Add("QASectionID", objBelriniaQASection.QASectionID, objBelriniaQASection.QASectionIDIsNull);
                pl.Add("JurisID", objBelriniaQASection.JurisID, objBelriniaQASection.JurisIDIsNull);
                pl.Add("QAFormID", objBelriniaQASection.QAFormID, objBelriniaQASection.QAFormIDIsNull);
                pl.Add("SectionName", objBelriniaQASection.SectionName, objBelriniaQASection.SectionNameIsNull);
                pl.Add("SectionSortSeq", objBelriniaQASection.SectionSortSeq, objBelriniaQASection.SectionSortSeqIsNull);
                // The creation time comes from the device's local clock at the moment of insert,
                // not from the object, so any CreatedDttm already set on the object is ignored.
                pl.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);

                // Passes the table name and parameter list to the caller's DAL, which performs the
                // write. Exceptions from it reach the caller through the catch blocks below.
                objDAL.Insert("BelriniaQASection", pl);
            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the same five columns as Insert but leaves CreatedDttm untouched, so an updated
        /// row keeps its original creation time. QASectionID is both written back with its own
        /// value and used to find the row.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection)
        {
            try
            {
                DALParamList pl = new DALParamList();

                pl.Add("QASectionID", objBelriniaQASection.QASectionID, objBelriniaQASection.QASectionIDIsNull);
                pl.Add("JurisID", objBelriniaQASection.JurisID, objBelriniaQASection.JurisIDIsNull);
                pl.Add("QAFormID", objBelriniaQASection.QAFormID, objBelriniaQASection.QAFormIDIsNull);
                pl.Add("SectionName", objBelriniaQASection.SectionName, objBelriniaQASection.SectionNameIsNull);
                pl.Add("SectionSortSeq", objBelriniaQASection.SectionSortSeq, objBelriniaQASection.SectionSortSeqIsNull);

                DALWhereList wl = new DALWhereList();

                // Rows are matched on QASectionID alone, so only rows carrying the object's ID are
                // targeted.
                wl.Add("QASectionID", Operator.EQ, objBelriniaQASection.QASectionID);

                objDAL.Update("BelriniaQASection", pl, wl);
            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes rows by QASectionID alone. Rows in other tables that refer to the section are
        /// not touched here.
        /// </summary>
        public void Delete(ref DALUtil objDAL, Int64 QASectionID)
        {
            try
            {
                DALWhereList wl = new DALWhereList();

                wl.Add("QASectionID", Operator.EQ, QASectionID);

                objDAL.Delete("BelriniaQASection", wl);
            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one section joined to its form and form type for the given form type, or null.
        /// Every row read replaces the previous object, so with the descending CreatedDttm order
        /// the result is the last row in that order.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection Select(Int64 QAFormTypeID)
        {
            StringBuilder strQuery = null;

            // The where clause filters on columns of b, so sections without a matching BelriniaQAForm
            // row drop out even though the joins are outer joins.
            strQuery = new StringBuilder("select a.QASectionID, a.JurisID, b.QAFormID, a.SectionName, a.SectionSortSeq, a.CreatedPFID, a.CreatedDttm,max(b.FormVersion),c.FormNbr,c.FormName from BelriniaQASection a");
            strQuery.Append(" left outer join BelriniaQAForm b on a.QAFormID = b.QAFormID ");
            strQuery.Append(" left outer join BelriniaQAFormType c on b.QAFormTypeID = c.QAFormTypeID where b.QAFormTypeID= '" + QAFormTypeID.ToString() + "' order by a.CreatedDttm desc");
            IDataReader dr = null;

            ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                dr = objDAL.GetCursor(strQuery.ToString());

                if (dr != null)
                {
                   
                    while (dr.Read())
                    {
                        // A fresh object for each row means a column that is null in this row
                        // leaves the property at its class default rather than at the previous
                        // row's value.
                        objBelriniaQASection = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection();

                        // Ordinals follow the select list: 0 QASectionID, 1 JurisID, 2 QAFormID
                        // (taken from form table b), 3 SectionName, 4 SectionSortSeq, 5
                        // CreatedPFID, 6 CreatedDttm, 7 max(FormVersion), 8 FormNbr, 9 FormName.
                        // Changing the select list means changing these indexes.
                        if (!dr.IsDBNull(0))
                        {
                            objBelriniaQASection.QASectionID = dr.GetInt64(0);
                        }

                        if (!dr.IsDBNull(1))
                        {
                            objBelriniaQASection.JurisID = dr.GetInt32(1);
                        }

                        if (!dr.IsDBNull(2))
                        {
                            objBelriniaQASection.QAFormID = dr.GetInt64(2);
                        }

                        if (!dr.IsDBNull(3))
                        {
                            objBelriniaQASection.SectionName = dr.GetString(3);
                        }

                        if (!dr.IsDBNull(4))
                        {
                            objBelriniaQASection.SectionSortSeq = dr.GetInt16(4);
                        }

                        if (!dr.IsDBNull(5))
                        {
                            objBelriniaQASection.CreatedPFID = dr.GetInt64(5);
                        }

                        if (!dr.IsDBNull(6))
                        {
                            // Convert.ToDateTime takes the raw value whether the provider returns
                            // a DateTime or a string that parses as a date.
                            objBelriniaQASection.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                        }

                        if (!dr.IsDBNull(7))
                        {

                            // The max(FormVersion) column is read with GetString, so the form
                            // version is handled as text.
                            objBelriniaQASection.FormVersion = dr.GetString(7);
                        }
                        if (!dr.IsDBNull(8))
                        {
                            objBelriniaQASection.FormNbr = dr.GetString(8);
                        }
                        if (!dr.IsDBNull(9))
                        {
                            objBelriniaQASection.FormName = dr.GetString(9);
                        }
                    }
                }

                // The reader is closed here only when the DAL reports that it uses the global
                // connection. Otherwise it is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();


            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Null when the reader was null or produced no rows.
            return objBelriniaQASection;
        }


        /// <summary>
        /// Uses the same joins and column mapping as Select, narrowed to locked forms of the given
        /// jurisdiction.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection SelectHydrantQAForm(Int64 QAFormTypeID,int JurisID)
        {
            StringBuilder strQuery = null;

            strQuery = new StringBuilder("select a.QASectionID, a.JurisID, b.QAFormID, a.SectionName, a.SectionSortSeq, a.CreatedPFID, a.CreatedDttm,max(b.FormVersion),c.FormNbr,c.FormName from BelriniaQASection a");
            strQuery.Append(" left outer join BelriniaQAForm b on a.QAFormID = b.QAFormID ");
            // Ordering by the form's creation time descending with limit 1 leaves at most one row.
            // The loop below therefore runs at most once and returns the section of the most
            // recently created locked form.
            strQuery.Append(" left outer join BelriniaQAFormType c on b.QAFormTypeID = c.QAFormTypeID where b.QAFormTypeID= '" + QAFormTypeID.ToString() + "' and b.islocked=1 and b.jurisid="+ JurisID.ToString() +" order by b.createddttm desc limit 1");
            IDataReader dr = null;

            ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                dr = objDAL.GetCursor(strQuery.ToString());

                if (dr != null)
                {

                    while (dr.Read())
                    {
                        objBelriniaQASection = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection();

                        if (!dr.IsDBNull(0))
                        {
                            objBelriniaQASection.QASectionID = dr.GetInt64(0);
                        }

                        if (!dr.IsDBNull(1))
                        {
                            objBelriniaQASection.JurisID = dr.GetInt32(1);
                        }

                        if (!dr.IsDBNull(2))
                        {
                            objBelriniaQASection.QAFormID = dr.GetInt64(2);
                        }

                        if (!dr.IsDBNull(3))
                        {
                            objBelriniaQASection.SectionName = dr.GetString(3);
                        }

                        if (!dr.IsDBNull(4))
                        {
                            objBelriniaQASection.SectionSortSeq = dr.GetInt16(4);
                        }

                        if (!dr.IsDBNull(5))
                        {
                            objBelriniaQASection.CreatedPFID = dr.GetInt64(5);
                        }

                        if (!dr.IsDBNull(6))
                        {
                            objBelriniaQASection.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                        }

                        if (!dr.IsDBNull(7))
                        {

                            objBelriniaQASection.FormVersion = dr.GetString(7);
                        }
                        if (!dr.IsDBNull(8))
                        {
                            objBelriniaQASection.FormNbr = dr.GetString(8);
                        }
                        if (!dr.IsDBNull(9))
                        {
                            objBelriniaQASection.FormName = dr.GetString(9);
                        }
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();


            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Null when no locked form of this type matched for the jurisdiction, or when the
            // reader was null.
            return objBelriniaQASection;
        }


        /// <summary>
        /// Returns every section of one form, ordered by SectionSortSeq ascending. Only the seven
        /// BelriniaQASection columns are read, so FormVersion, FormNbr and FormName stay unset on
        /// these objects.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.BelriniaQASectionList SelectAllSections(Int64 QAFormID)
        {
            StringBuilder strQuery = new StringBuilder("select QASectionID, JurisID, QAFormID, SectionName, SectionSortSeq, CreatedPFID, CreatedDttm from BelriniaQASection  where QAFormID= '" + QAFormID.ToString() + "' order by sectionsortseq asc ");
            
            IDataReader dr = null;

            ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection objBelriniaQASection = null;

            ZENDATRO.Phoenix.Object.Inspection.BelriniaQASectionList strQASection = null;


            try
            {
                DALUtil objDAL = new DALUtil();

                dr = objDAL.GetCursor(strQuery.ToString());

                if (dr != null)
                {
                    // The list is created only once a reader exists. A form with no sections gives
                    // an empty list, while a null reader leaves the method returning null.
                    strQASection = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQASectionList();
                    while (dr.Read())
                    {
                        objBelriniaQASection = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQASection();

                        if (!dr.IsDBNull(0))
                        {
                            objBelriniaQASection.QASectionID = dr.GetInt64(0);
                        }

                        if (!dr.IsDBNull(1))
                        {
                            objBelriniaQASection.JurisID = dr.GetInt32(1);
                        }

                        if (!dr.IsDBNull(2))
                        {
                            objBelriniaQASection.QAFormID = dr.GetInt64(2);
                        }

                        if (!dr.IsDBNull(3))
                        {
                            objBelriniaQASection.SectionName = dr.GetString(3);
                        }

                        if (!dr.IsDBNull(4))
                        {
                            objBelriniaQASection.SectionSortSeq = dr.GetInt16(4);
                        }

                        if (!dr.IsDBNull(5))
                        {
                            objBelriniaQASection.CreatedPFID = dr.GetInt64(5);
                        }

                        if (!dr.IsDBNull(6))
                        {
                            objBelriniaQASection.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                        }
                        // Objects are added in the order the reader returns them, which is
                        // ascending SectionSortSeq. Each entry is a distinct instance created for
                        // its row.
                        strQASection.Add(objBelriniaQASection);
                    }
                }

                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();


            }

            catch (Exception ex)
            {
                // This method has no separate ZENDATROException handler, so those exceptions are
                // caught here along with every other exception.
                throw ex;
            }
            finally
            {
                // Runs after both success and failure. It only drops the local builder reference
                // and does not affect the returned list.
                strQuery = null;
            }

            return strQASection;

        }



    }
}
