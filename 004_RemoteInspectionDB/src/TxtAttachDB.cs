/*
 * Reads and writes rows of the TxtAttach table and maps each row to a TxtAttach object. Methods
 * that change data take the caller's DALUtil by ref and hand a parameter or filter list to its
 * Insert, Update or Delete. Every read method instead creates its own DALUtil, runs a query and
 * copies columns into new TxtAttach objects by fixed reader ordinal. Rows are looked up by
 * TxtAttachID, by RegID (with AssocID as a second key in GetPreplanList) or by RefID, and DeviceDB
 * values pick out subsets. Every reader that maps FileName trims it at the first triple
 * underscore, and only some readers load the ZendatroFile content column.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so all state lives in the DALUtil that is passed in or created for each call.
    /// One instance can therefore serve any number of calls, in any order.
    /// </summary>
    public class TxtAttachDB
    {
        public TxtAttachDB() {}

        /// <summary>
        /// Adds one attachment row through the caller's DALUtil. New identifiers come from
        /// GetCounterID, keyed by the attachment's JurisID and run on the same DALUtil as the
        /// insert. The resulting values are written onto the object before any parameter is built.
        /// Exceptions from the counter, the parameter building or the insert all reach the caller.
        /// </summary>
        public void Insert(ref DALUtil objDAL, TxtAttach objTxtAttach)
        {
            DALParamList objDALParams = new DALParamList();

            try
            {
                // The key is always drawn from the counter, so any TxtAttachID already on the
                // object is replaced. This must come before the parameter list is filled, because
                // the TxtAttachID parameter below reads the new value.
                objTxtAttach.TxtAttachID = ZENDATROCounter.GetCounterID(objTxtAttach.JurisID, ref objDAL);

                // A TxtID above zero is kept, so the new row joins that TxtID, for example one
                // returned by GetTxtID. Zero or a negative value draws a second counter value.
                // With TxtID 0, two counter values are taken in a row. With TxtID 812, only the
                // TxtAttachID is drawn and 812 is stored.
                if (objTxtAttach.TxtID <= 0)
                {
                    objTxtAttach.TxtID = ZENDATROCounter.GetCounterID(objTxtAttach.JurisID, ref objDAL);
                }

                // Each Add passes the value together with the object's matching IsNull flag. The
                // names given here are column names, not property names: IsDeviceDB is written to
                // DeviceDB, and RefID pairs with the flag IsRefIDIsNull. Renaming a column means
                // changing the string here and in every query below.
                objDALParams.Add("TxtAttachID", objTxtAttach.TxtAttachID, objTxtAttach.TxtAttachIDIsNull);
                objDALParams.Add("TxtID", objTxtAttach.TxtID, objTxtAttach.TxtIDIsNull);
                objDALParams.Add("SeqNo", objTxtAttach.SeqNo, objTxtAttach.SeqNoIsNull);
                objDALParams.Add("JurisID", objTxtAttach.JurisID, objTxtAttach.JurisIDIsNull);
                objDALParams.Add("FileName", objTxtAttach.FileName, objTxtAttach.FileNameIsNull);
                objDALParams.Add("Category", objTxtAttach.Category, objTxtAttach.CategoryIsNull);
                objDALParams.Add("Description", objTxtAttach.Description, objTxtAttach.DescriptionIsNull);
                objDALParams.Add("ZendatroFile", objTxtAttach.ZendatroFile, objTxtAttach.ZendatroFileIsNull);
                objDALParams.Add("CreatedPFID", objTxtAttach.CreatedPFID);
                // Insert does not stamp times itself. CreatedDttm and ModifiedDttm are stored as
                // the caller set them on the object, so the caller must fill both before calling.
                objDALParams.Add("CreatedDttm", objTxtAttach.CreatedDttm, DALDBType.DateTime, 0);
                objDALParams.Add("ModifiedPFID", objTxtAttach.CreatedPFID);
                objDALParams.Add("ModifiedDttm", objTxtAttach.ModifiedDttm, DALDBType.DateTime, 0);
                objDALParams.Add("FolderName", objTxtAttach.FolderName, objTxtAttach.FolderNameIsNull);
                objDALParams.Add("IsPrivate", objTxtAttach.IsPrivate, objTxtAttach.IsPrivateIsNull);
                objDALParams.Add("FileSize", objTxtAttach.FileSize, objTxtAttach.FileSizeIsNull);
                objDALParams.Add("IsEref", objTxtAttach.IsEref, objTxtAttach.IsErefIsNull);
                objDALParams.Add("RefID", objTxtAttach.RefID, objTxtAttach.IsRefIDIsNull);
                // The value written to DeviceDB is the one DeviceDelete and IsAttachmentAdded
                // later test against 1. It is also the value GetDeviceAttachmentList tests against
                // zero.
                objDALParams.Add("DeviceDB", objTxtAttach.IsDeviceDB, objTxtAttach.IsDeviceDBIsNull);
                // RegID is the key that both GetAttachementList overloads,
                // GetRegDeviceAttachmentList, GetTxtID and GetSeqNo filter on. A row inserted with
                // RegID unset is not reached by any of them.
                objDALParams.Add("RegID", objTxtAttach.RegID, objTxtAttach.RegIDIsNull);

                // Insert writes no AssocID, so a row created here reaches GetPreplanList only
                // through its RegID. InsertServerAttachment is the writer that also sets AssocID.
                objDAL.Insert("TxtAttach", objDALParams);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objTxtAttach = null;
                objDALParams = null;
                // The caller's DALUtil is closed here after success and after failure alike. No
                // other method in this class closes a passed DALUtil. A caller that runs other
                // writes on the same DALUtil should therefore make Insert the last of them.
                objDAL.Close();
            }
        }

        /// <summary>
        /// Writes a row with the identifiers exactly as the object carries them. No counter is
        /// consulted, so the caller supplies both TxtAttachID and TxtID. Unlike Insert it also
        /// stores AssocID, and it leaves the caller's DALUtil open so more statements can follow on
        /// it.
        /// </summary>
        public void InsertServerAttachment(ref DALUtil objDAL, TxtAttach objTxtAttach)
        {
            DALParamList objDALParams = new DALParamList();

            try
            {
                objDALParams.Add("TxtAttachID", objTxtAttach.TxtAttachID, objTxtAttach.TxtAttachIDIsNull);
                objDALParams.Add("TxtID", objTxtAttach.TxtID, objTxtAttach.TxtIDIsNull);
                objDALParams.Add("SeqNo", objTxtAttach.SeqNo, objTxtAttach.SeqNoIsNull);
                objDALParams.Add("JurisID", objTxtAttach.JurisID, objTxtAttach.JurisIDIsNull);
                objDALParams.Add("FileName", objTxtAttach.FileName, objTxtAttach.FileNameIsNull);
                objDALParams.Add("Category", objTxtAttach.Category, objTxtAttach.CategoryIsNull);
                objDALParams.Add("Description", objTxtAttach.Description, objTxtAttach.DescriptionIsNull);
                objDALParams.Add("ZendatroFile", objTxtAttach.ZendatroFile, objTxtAttach.ZendatroFileIsNull);
                objDALParams.Add("CreatedPFID", objTxtAttach.CreatedPFID);
                // As in Insert, both time stamps come from the object unchanged. A caller copying
                // a row from elsewhere keeps its original creation and modification times this
                // way.
                objDALParams.Add("CreatedDttm", objTxtAttach.CreatedDttm, DALDBType.DateTime, 0);
                objDALParams.Add("ModifiedPFID", objTxtAttach.CreatedPFID);
                objDALParams.Add("ModifiedDttm", objTxtAttach.ModifiedDttm, DALDBType.DateTime, 0);
                objDALParams.Add("FolderName", objTxtAttach.FolderName, objTxtAttach.FolderNameIsNull);
                objDALParams.Add("IsPrivate", objTxtAttach.IsPrivate, objTxtAttach.IsPrivateIsNull);
                objDALParams.Add("FileSize", objTxtAttach.FileSize, objTxtAttach.FileSizeIsNull);
                objDALParams.Add("IsEref", objTxtAttach.IsEref, objTxtAttach.IsErefIsNull);
                objDALParams.Add("RefID", objTxtAttach.RefID, objTxtAttach.IsRefIDIsNull);
                // AssocID is the second key GetPreplanList matches, so a row written here can be
                // listed under either its RegID or its AssocID value.
                objDALParams.Add("AssocID", objTxtAttach.AssocID, objTxtAttach.AssocIDIsNull);
                objDALParams.Add("DeviceDB", objTxtAttach.IsDeviceDB, objTxtAttach.IsDeviceDBIsNull);
                objDALParams.Add("RegID", objTxtAttach.RegID, objTxtAttach.RegIDIsNull);
                objDAL.Insert("TxtAttach", objDALParams);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objTxtAttach = null;
                objDALParams = null;
            }
        }

        /// <summary>
        /// Rewrites the row whose TxtAttachID matches the object's. CreatedPFID and CreatedDttm are
        /// not in the list, so the creation stamp stays as stored. AssocID, DeviceDB and RegID are
        /// also absent, so changes to those properties on the object are not saved by this method.
        /// If no row matches, nothing is updated, and this code reports nothing back.
        /// </summary>
        public void Update(ref DALUtil objDAL, TxtAttach objTxtAttach)
        {
            DALParamList objDALParams = new DALParamList();

            try
            {
                // TxtAttachID appears both in the SET list and in the filter with the same value,
                // so the key itself never changes through Update.
                objDALParams.Add("TxtAttachID", objTxtAttach.TxtAttachID, objTxtAttach.TxtAttachIDIsNull);
                objDALParams.Add("TxtID", objTxtAttach.TxtID, objTxtAttach.TxtIDIsNull);
                objDALParams.Add("SeqNo", objTxtAttach.SeqNo, objTxtAttach.SeqNoIsNull);
                objDALParams.Add("JurisID", objTxtAttach.JurisID, objTxtAttach.JurisIDIsNull);
                objDALParams.Add("FileName", objTxtAttach.FileName, objTxtAttach.FileNameIsNull);
                objDALParams.Add("Category", objTxtAttach.Category, objTxtAttach.CategoryIsNull);
                objDALParams.Add("Description", objTxtAttach.Description, objTxtAttach.DescriptionIsNull);
                objDALParams.Add("ZendatroFile", objTxtAttach.ZendatroFile, objTxtAttach.ZendatroFileIsNull);
                objDALParams.Add("ModifiedPFID", objTxtAttach.CreatedPFID);
                // The modified time is the current local clock of this process at the call. Any
                // ModifiedDttm the caller set on the object is ignored here, unlike in Insert,
                // which stores the object's value.
                objDALParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParams.Add("FolderName", objTxtAttach.FolderName, objTxtAttach.FolderNameIsNull);
                objDALParams.Add("IsPrivate", objTxtAttach.IsPrivate, objTxtAttach.IsPrivateIsNull);
                objDALParams.Add("FileSize", objTxtAttach.FileSize, objTxtAttach.FileSizeIsNull);
                objDALParams.Add("IsEref", objTxtAttach.IsEref, objTxtAttach.IsErefIsNull);
                objDALParams.Add("RefID", objTxtAttach.RefID, objTxtAttach.IsRefIDIsNull);

                DALWhereList objDALWhereList = new DALWhereList();
                // Only rows with this exact TxtAttachID are affected. A TxtAttachID of zero or any
                // other unmatched value updates nothing.
                objDALWhereList.Add("TxtAttachID", Operator.EQ, objTxtAttach.TxtAttachID);

                objDAL.Update("TxtAttach", objDALParams, objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objTxtAttach = null;
                objDALParams = null;
            }
        }


        /// <summary>
        /// Removes rows with the given TxtAttachID through the caller's DALUtil, which stays open
        /// afterwards. It builds the same single-condition filter as DeleteByAttachID, so the two
        /// behave alike. An unknown ID deletes nothing, and this code raises nothing for it.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long TxtAttachID)
        {
            DALWhereList objDALWhereList = new DALWhereList();

            try
            {
                objDALWhereList.Add("TxtAttachID", Operator.EQ, TxtAttachID);

                objDAL.Delete("TxtAttach", objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                TxtAttachID = long.MinValue;
                objDALWhereList = null;
            }
        }

        /// <summary>
        /// Loads one attachment by TxtAttachID on a DALUtil of its own, so no caller connection is
        /// needed. Seventeen columns are read. AssocID, DeviceDB, RegID and CategoryDesc are not
        /// among them, so those properties keep whatever a new TxtAttach starts with.
        /// </summary>
        public TxtAttach Select(long TxtAttachID)
        {
            // The order of this column list fixes the reader ordinals used below, from TxtAttachID
            // at 0 to RefID at 16. Adding or moving a name here means shifting every GetValue and
            // GetXxx index after it.
            StringBuilder objSB = new StringBuilder("TxtAttachID, " +
                                                    "TxtID, " +
                                                    "SeqNo, " +
                                                    "JurisID, " +
                                                    "FileName, " +
                                                    "Category, " +
                                                    "Description, " +
                                                    "ZendatroFile, " +
                                                    "CreatedPFID, " +
                                                    "CreatedDttm, " +
                                                    "ModifiedPFID, " +
                                                    "ModifiedDttm, " +
                                                    "FolderName, " +
                                                    "IsPrivate, " +
                                                    "FileSize, " +
                                                    "IsEref, " +
                                                    "RefID");
            IDataReader objCursor = null;
            // Stays null unless a row is read, and null is what the method returns for a cursor
            // that is null or has no matching row.
            TxtAttach objTxtAttach = null;
            DALWhereList objDALWhereList = new DALWhereList();

            try
            {
                DALUtil objDAL = new DALUtil();
                objDALWhereList.Add("TxtAttachID", Operator.EQ, TxtAttachID);
                // This overload of GetCursor takes the table, the column list and the filter
                // separately. The other readers in this class pass a complete SQL string instead.
                objCursor = objDAL.GetCursor("TxtAttach", objSB.ToString(), objDALWhereList);

                if (objCursor != null)
                {
                    // Only the first row is taken. Filtering on TxtAttachID means at most one row
                    // is expected.
                    if (objCursor.Read())
                    {
                        objTxtAttach = new TxtAttach();

                        // Each property is assigned only when IsValueNull returns true for its
                        // column; otherwise it keeps its initial value. The typed getters that
                        // follow (GetInt64, GetInt16, GetInt32) need the provider type of the
                        // column to match, or the reader throws.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // A stored name holding a triple underscore is cut back to the part
                            // after that marker, so "abc___photo.jpg" becomes "photo.jpg".
                            // A name like "abc___my_photo.jpg" becomes "my_photo.jpg", because the
                            // cut is made at the marker and not at the last underscore.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        // Category, Description and ZendatroFile are all read with GetString, so
                        // the file content travels as text in a string property, not as a byte
                        // array.
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        if (DALUtil.IsValueNull(objCursor.GetValue(7))) objTxtAttach.ZendatroFile = objCursor.GetString(7);
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        // Dates go through Convert.ToDateTime on the raw value rather than
                        // GetDateTime, so a provider that hands back a string or another
                        // convertible type still maps.
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        // IsPrivate and IsEref are small integers read with GetInt16, not
                        // booleans. FileSize is read with GetDecimal, so that column must come
                        // back as a decimal-compatible number.
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);
                    }
                }
                // The reader is closed explicitly only when the DALUtil reports
                // UseGlobalConnection and the reader is still open.
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objDALWhereList = null;
                objSB = null;
                TxtAttachID = long.MinValue;
            }

            return objTxtAttach;
        }

        /// <summary>
        /// Lists every attachment stored under one RegID and adds each row's category text from
        /// Coded. JurisID and RegID are written into the SQL text as numeric literals. Rows come
        /// back in whatever order the database returns them.
        /// </summary>
        public TxtAttachList GetAttachementList(long RegID, int JurisID)
        {
            // The left outer join keeps attachments whose Category has no Coded match; for those,
            // CD.Description is NULL. Both sides are trimmed, so a stored Category of 'ABC '
            // matches a CodeValue of 'ABC'. If Coded held two rows with the same CodeValue, CodeID
            // and JurisID, the attachment would appear twice. RegID is compared as a quoted
            // literal, as in TA.RegID = '1042'.
            StringBuilder objSB = new StringBuilder(
                                                    "Select TA.TxtAttachID, " +
                                                    "TA.TxtID, "
                                                    + "TA.SeqNo, "
                                                    + "TA.JurisID, "
                                                    + "TA.FileName, "
                                                    + "TA.Category,"
                                                    + "TA.Description, "
                                                    + "TA.ZendatroFile, "
                                                    + "TA.CreatedPFID, "
                                                    + "TA.CreatedDttm, "
                                                    + "TA.ModifiedPFID, "
                                                    + "TA.ModifiedDttm, "
                                                    + "TA.FolderName, "
                                                    + "TA.IsPrivate, "
                                                    + "TA.FileSize,"
                                                    + "TA.IsEref , TA." 
                                                    + "RefID, CD.Description, TA.DeviceDB,TA.RegID from TxtAttach TA left Outer Join Coded CD on  trim(TA.Category) = trim(CD.CodeValue) and CD.CodeID= 3090 and CD.JurisID =  " +  JurisID.ToString() +" where TA.RegID = '"+RegID.ToString()+"' ");

            IDataReader objCursor = null;
            TxtAttach objTxtAttach = null;
            TxtAttachList objTxtAttachList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                // Reader ordinals 0 to 16 follow the same layout as Select. Ordinal 17 is
                // CD.Description, 18 is DeviceDB and 19 is RegID.
                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    // The list is created only once a cursor exists. No matching rows therefore
                    // yields an empty list, and null comes back only when GetCursor returns null.
                    objTxtAttachList = new TxtAttachList();
                    while (objCursor.Read())//While dataAvaiable
                    {
                        // A new TxtAttach is created for every row, so each list entry holds its
                        // own values.
                        objTxtAttach = new TxtAttach();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // Same name trimming as in Select: everything up to and including the
                            // first triple underscore is dropped when the name holds one.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        // Ordinal 7, the stored file contents, is selected but not read in this
                        // method, so ZendatroFile stays unset on these rows; use
                        // DoGetAttachmentFile to fetch it.
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);
                        // CategoryDesc comes from the joined Coded row, not from TxtAttach. It is
                        // the one field here that can stay unset even though the row's Category is
                        // set, whenever the join finds no code.
                        if (DALUtil.IsValueNull(objCursor.GetValue(17))) objTxtAttach.CategoryDesc = objCursor.GetString(17);
                        // DeviceDB and RegID are read only by the readers that select them.
                        // Select, GetDeviceAttachmentList and GetRegDeviceAttachmentList leave
                        // IsDeviceDB and RegID unset.
                        if (DALUtil.IsValueNull(objCursor.GetValue(18))) objTxtAttach.IsDeviceDB = objCursor.GetInt16(18);
                        if(DALUtil.IsValueNull(objCursor.GetValue(19))) objTxtAttach.RegID = objCursor.GetInt64(19);
                        objTxtAttachList.Add(objTxtAttach);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                JurisID = int.MinValue;
                RegID = long.MinValue;
                objSB = null;
            }

            return objTxtAttachList;
        }


        /// <summary>
        /// Same as the two-argument overload but keeps only rows whose DeviceDB equals the given
        /// value. It also fills ZendatroFile, so each row carries the file contents.
        /// </summary>
        public TxtAttachList GetAttachementList(long RegID, int JurisID, int IsDeviceDB)
        {
            // Unlike the two-argument overload, RegID and the DeviceDB value go in unquoted, as in
            // where TA.RegID = 1042 and TA.DeviceDB =1. The join and the ordinal layout 0 to 19
            // are the same as there.
            StringBuilder objSB = new StringBuilder(
                                                    "Select TA.TxtAttachID, " +
                                                    "TA.TxtID, "
                                                    + "TA.SeqNo, "
                                                    + "TA.JurisID, "
                                                    + "TA.FileName, "
                                                    + "TA.Category, "
                                                    + "TA.Description, "
                                                    + "TA.ZendatroFile, "
                                                    + "TA.CreatedPFID, "
                                                    + "TA.CreatedDttm, "
                                                    + "TA.ModifiedPFID, "
                                                    + "TA.ModifiedDttm, "
                                                    + "TA.FolderName, "
                                                    + "TA.IsPrivate, "
                                                    + "TA.FileSize, "
                                                    + "TA.IsEref , TA." 
                                                    + "RefID, CD.Description , TA.DeviceDB,TA.RegID from TxtAttach TA left Outer Join Coded CD on  trim(TA.Category) = trim(CD.CodeValue) and CD.CodeID= 3090 and CD.JurisID =  " + JurisID.ToString() +" where TA.RegID = " + RegID.ToString() + " and TA.DeviceDB =" + IsDeviceDB.ToString() );

            IDataReader objCursor = null;
            TxtAttach objTxtAttach = null;
            TxtAttachList objTxtAttachList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    // An empty list means nothing matched both RegID and DeviceDB. Null appears
                    // only when GetCursor returns null.
                    objTxtAttachList = new TxtAttachList();
                    while (objCursor.Read())//While dataAvaiable
                    {
                        objTxtAttach = new TxtAttach();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // Same name trimming as in Select: everything up to and including the
                            // first triple underscore is dropped when the name holds one.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        if (DALUtil.IsValueNull(objCursor.GetValue(7))) objTxtAttach.ZendatroFile = objCursor.GetString(7);
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);
                        if (DALUtil.IsValueNull(objCursor.GetValue(17))) objTxtAttach.CategoryDesc = objCursor.GetString(17);
                        if (DALUtil.IsValueNull(objCursor.GetValue(18))) objTxtAttach.IsDeviceDB = objCursor.GetInt16(18);
                        // RegID is read back at ordinal 19, so every returned row carries the
                        // RegID it was filtered on.
                        if (DALUtil.IsValueNull(objCursor.GetValue(19))) objTxtAttach.RegID = objCursor.GetInt64(19);

                        objTxtAttachList.Add(objTxtAttach);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                JurisID = int.MinValue;
                RegID = long.MinValue;
                IsDeviceDB = int.MinValue;
                objSB = null;
            }

            return objTxtAttachList;
        }

        /// <summary>
        /// Returns the TxtID of the first row the database yields for the RegID, or 0 when there is
        /// none. There is no ORDER BY, so if rows under one RegID carry different TxtIDs, which one
        /// comes back is not fixed.
        /// </summary>
        public long GetTxtID(long RegID)
        {
            StringBuilder objSB = new StringBuilder("select TxtID from TxtAttach where RegID = " + RegID.ToString());

            IDataReader objCursor = null;
            // Zero is the not-found result. Insert treats a TxtID of 0 as missing and draws a
            // fresh one, so this value can be handed straight to Insert.
            long TxtID = 0;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) TxtID = objCursor.GetInt64(0);
                    }

                    // Here the close sits inside the null check on the cursor, so it is only
                    // attempted on a reader that exists.
                    if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objSB = null;
            }
            return TxtID;
        }

        /// <summary>
        /// Returns the highest SeqNo stored for the RegID. With rows numbered 1, 2 and 5, the
        /// result is 5. MAX over no rows still returns one row holding NULL, and 0 is returned
        /// unless that value passes the IsValueNull check.
        /// </summary>
        public short GetSeqNo(long RegID)
        {
            StringBuilder objSB = new StringBuilder("select max(seqNo) from txtattach where RegID = "+ RegID.ToString());

            IDataReader objCursor = null;
            short SeqNo = 0;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        // The aggregate is read with GetInt16, so the MAX result must come back as
                        // a 16-bit integer. That holds when SeqNo is stored as one, matching how
                        // the readers above map it.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) SeqNo = objCursor.GetInt16(0);
                    }

                    if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objSB = null;
            }
            return SeqNo;
        }

        /// <summary>
        /// Fetches only the content column for one TxtAttachID. It returns null when no row matches
        /// or when the value does not pass the IsValueNull check.
        /// </summary>
        public string DoGetAttachmentFile(long TxtAttachID)
        {
            StringBuilder objSB = new StringBuilder("select ZendatroFile from TxtAttach where TxtAttachID = " + TxtAttachID.ToString());

            IDataReader objCursor = null;
            string ZendatroFile = null;
            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        // GetString means the stored content must be text. The same column is read
                        // as a string by the list readers that include it.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) ZendatroFile = objCursor.GetString(0);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                TxtAttachID = long.MinValue;
                objSB = null;
            }
            return ZendatroFile;
        }

        /// <summary>
        /// Writes the object's ZendatroFile into the Kpifile column of every TxtAttach row whose
        /// RefID equals the object's RefID. Several rows sharing a RefID all receive the same
        /// value. No other column changes, so modified stamps stay as stored. The update runs on
        /// the caller's DALUtil, which is left open.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, TxtAttach objTxtAttach)
        {

            DALParamList objDALParams = new DALParamList();
            objDALParams.Add("Kpifile", objTxtAttach.ZendatroFile, objTxtAttach.ZendatroFileIsNull);

            DALWhereList objDALWhereList = new DALWhereList();
            // The filter is RefID alone, with no DeviceDB or TxtAttachID condition, so it does not
            // narrow the update to a single attachment.
            objDALWhereList.Add("RefID", Operator.EQ, objTxtAttach.RefID);

            objDAL.Update("TxtAttach", objDALParams, objDALWhereList);
            try
            {
            }

            finally
            {
                objTxtAttach = null;
                objDALParams = null;
                objDALWhereList = null;
            }
        }

        /// <summary>
        /// Deletes through the caller's DALUtil using a filter of two conditions: RefID equal to
        /// the given id, and DeviceDB equal to 1. The value 1 is the same one IsAttachmentAdded
        /// looks for. The DALUtil stays open afterwards.
        /// </summary>
        public void DeviceDelete(ref DALUtil objDAL, long ViolationID)
        {
            DALWhereList objDALWhereList = new DALWhereList();

            try
            {
                objDALWhereList.Add("RefID", Operator.EQ, ViolationID);
                objDALWhereList.Add("DeviceDB", Operator.EQ, 1);

                objDAL.Delete("TxtAttach", objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objDALWhereList = null;
                ViolationID = long.MinValue;
            }
        }

        /// <summary>
        /// Uses the same filter and Delete call as Delete, so either method removes rows by
        /// TxtAttachID on the caller's DALUtil.
        /// </summary>
        public void DeleteByAttachID(ref DALUtil objDAL, long TxtAttachID)
        {
            DALWhereList objDALWhereList = new DALWhereList();

            try
            {
                objDALWhereList.Add("TxtAttachID", Operator.EQ, TxtAttachID);

                objDAL.Delete("TxtAttach", objDALWhereList);
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objDALWhereList = null;
                TxtAttachID = long.MinValue;
            }
        }


        /// <summary>
        /// Returns every attachment whose DeviceDB is above zero, across all RegIDs, with file
        /// content included. The 17-column layout matches Select, so CategoryDesc, IsDeviceDB and
        /// RegID stay unset on the returned rows.
        /// </summary>
        public TxtAttachList GetDeviceAttachmentList(int IsDeviceDB)
        {
            StringBuilder objSB = new StringBuilder("select TxtAttachID, TxtID, SeqNo, JurisID, FileName, Category,"+
                                                     " Description, ZendatroFile, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, FolderName,"+
                                                     " IsPrivate, FileSize, IsEref,RefID from TxtAttach where deviceDB > 0 ");

            IDataReader objCursor = null;
            TxtAttach objTxtAttach = null;
            TxtAttachList objTxtAttachList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    // No matching rows give an empty list. Null appears only when GetCursor
                    // returns null.
                    objTxtAttachList = new TxtAttachList();
                    while (objCursor.Read())//While dataAvaiable
                    {
                        objTxtAttach = new TxtAttach();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // Same name trimming as in Select: everything up to and including the
                            // first triple underscore is dropped when the name holds one.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        if (DALUtil.IsValueNull(objCursor.GetValue(7))) objTxtAttach.ZendatroFile = objCursor.GetString(7);
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);

                        objTxtAttachList.Add(objTxtAttach);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                IsDeviceDB = int.MinValue;
                objSB = null;
            }

            return objTxtAttachList;
        }


        /// <summary>
        /// Returns the attachments of Category 'PER' stored under a RegID, either directly or
        /// through AssocID, together with the Coded text for that category. Reader ordinals run
        /// from 0 to 18 and end at DeviceDB. RegID is not selected.
        /// </summary>
        public TxtAttachList GetPreplanList(long RegID, int JurisID)
        {
            // The parentheses around the OR matter. Without them, the Category test would bind
            // only to the AssocID branch, and rows of any category under the RegID would come
            // back. With RegID 1042 the filter reads (RegID = 1042 or AssocID = 1042) and
            // TA.Category = 'PER'.
            StringBuilder objSB = new StringBuilder(
                                                    "Select TA.TxtAttachID, " +
                                                    "TA.TxtID, "
                                                    + "TA.SeqNo, "
                                                    + "TA.JurisID, "
                                                    + "TA.FileName, "
                                                    + "TA.Category, "
                                                    + "TA.Description, "
                                                    + "TA.ZendatroFile, "
                                                    + "TA.CreatedPFID, "
                                                    + "TA.CreatedDttm, "
                                                    + "TA.ModifiedPFID, "
                                                    + "TA.ModifiedDttm, "
                                                    + "TA.FolderName, "
                                                    + "TA.IsPrivate, "
                                                    + "TA.FileSize, "
                                                    + "TA.IsEref , TA." 
                                                    + "RefID, CD.Description , TA.DeviceDB from TxtAttach TA left Outer Join Coded CD on  trim(TA.Category) = trim(CD.CodeValue) and CD.CodeID= 3090 and CD.JurisID =  "
                                                    + JurisID.ToString() 
                                                    + " where (RegID = " + RegID.ToString() 
                                                    + " or AssocID = " 
                                                    + RegID.ToString() + ") and TA.Category = 'PER'");

            IDataReader objCursor = null;
            TxtAttach objTxtAttach = null;
            TxtAttachList objTxtAttachList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    // Rows matching both through RegID and through AssocID are returned once,
                    // because the OR sits in a single query. An empty list means no 'PER' rows
                    // were found.
                    objTxtAttachList = new TxtAttachList();
                    while (objCursor.Read())//While dataAvaiable
                    {
                        objTxtAttach = new TxtAttach();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // Same name trimming as in Select: everything up to and including the
                            // first triple underscore is dropped when the name holds one.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        // Ordinal 7 is skipped here as well, so ZendatroFile stays unset; RegID is
                        // not selected, so it is not filled either.
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);
                        if (DALUtil.IsValueNull(objCursor.GetValue(17))) objTxtAttach.CategoryDesc = objCursor.GetString(17);
                        if (DALUtil.IsValueNull(objCursor.GetValue(18))) objTxtAttach.IsDeviceDB = objCursor.GetInt16(18);

                        objTxtAttachList.Add(objTxtAttach);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objSB = null;
                JurisID = int.MinValue;
                RegID = long.MinValue;
            }

            return objTxtAttachList;
        }

        /// <summary>
        /// Returns the content of the first row whose RefID equals the given id, or null. There is
        /// no ordering, so when several rows share that RefID, which one's content comes back is
        /// left to the database.
        /// </summary>
        public string DoGetViolationImage(long ViolationID)
        {
            StringBuilder objSB = new StringBuilder("select ZendatroFile from TxtAttach where RefID = " + ViolationID.ToString());

            IDataReader objCursor = null;
            string ZendatroFile = null;
            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) ZendatroFile = objCursor.GetString(0);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                objSB = null;
                ViolationID = long.MinValue;
            }
            return ZendatroFile;
        }

        /// <summary>
        /// Reports whether any row in the whole table has DeviceDB equal to 1, regardless of RegID.
        /// Only the first returned row is looked at. Status becomes true only when that row's value
        /// passes the IsValueNull check; with no such row it stays false.
        /// </summary>
        public bool IsAttachmentAdded()
        {
            bool Status = false;
            DALUtil objDAL = new DALUtil();
            IDataReader objCursor = null;
            try
            {
                objCursor = objDAL.GetCursor("Select DeviceDB from TxtAttach where DeviceDB = 1 ");

                if (objCursor != null)
                {
                    if (objCursor.Read() && DALUtil.IsValueNull(objCursor.GetValue(0)))
                    {
                        Status = true;
                    }
                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            return Status;
        }

        /// <summary>
        /// Returns a plain List of TxtAttach, not a TxtAttachList, holding the rows that match both
        /// RegID and DeviceDB, with file content included. Both numbers go in as quoted literals,
        /// as in RegID='1042' and DeviceDB ='1'. That is the quoting used by the two-argument
        /// GetAttachementList, while the three-argument overload leaves them unquoted.
        /// </summary>
        public List<TxtAttach> GetRegDeviceAttachmentList(long RegID, int IsDeviceDB)
        {
            StringBuilder objSB = new StringBuilder("select TxtAttachID, TxtID, SeqNo, JurisID, FileName, Category,"+
                                                     " Description, ZendatroFile, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, FolderName,"+
                                                     " IsPrivate, FileSize, IsEref,RefID from TxtAttach where RegID='" 
                                                     + RegID.ToString()+"' and  DeviceDB ='" +IsDeviceDB.ToString() +"' ");

            IDataReader objCursor = null;
            TxtAttach objTxtAttach = null;
            List<TxtAttach> objTxtAttachList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                objCursor = objDAL.GetCursor(objSB.ToString());

                if (objCursor != null)
                {
                    // As in the other list readers, no matches give an empty list and null means
                    // GetCursor returned null. The 17-column layout leaves CategoryDesc,
                    // IsDeviceDB and RegID unset.
                    objTxtAttachList = new List<TxtAttach>();
                    while (objCursor.Read())//While dataAvaiable
                    {
                        objTxtAttach = new TxtAttach();
                        if (DALUtil.IsValueNull(objCursor.GetValue(0))) objTxtAttach.TxtAttachID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1))) objTxtAttach.TxtID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2))) objTxtAttach.SeqNo = objCursor.GetInt16(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3))) objTxtAttach.JurisID = objCursor.GetInt32(3);                        
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                        {
                            objTxtAttach.FileName = objCursor.GetString(4);
                            // Same name trimming as in Select: everything up to and including the
                            // first triple underscore is dropped when the name holds one.
                            if (objTxtAttach.FileName.Contains("___"))
                            {
                                objTxtAttach.FileName = objTxtAttach.FileName.Substring(objTxtAttach.FileName.IndexOf("___") + 3);
                            }
                        }
                        if (DALUtil.IsValueNull(objCursor.GetValue(5))) objTxtAttach.Category = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6))) objTxtAttach.Description = objCursor.GetString(6);
                        if (DALUtil.IsValueNull(objCursor.GetValue(7))) objTxtAttach.ZendatroFile = objCursor.GetString(7);
                        if (DALUtil.IsValueNull(objCursor.GetValue(8))) objTxtAttach.CreatedPFID = objCursor.GetInt64(8);
                        if (DALUtil.IsValueNull(objCursor.GetValue(9))) objTxtAttach.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10))) objTxtAttach.ModifiedPFID = objCursor.GetInt64(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11))) objTxtAttach.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(11));
                        if (DALUtil.IsValueNull(objCursor.GetValue(12))) objTxtAttach.FolderName = objCursor.GetString(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13))) objTxtAttach.IsPrivate = objCursor.GetInt16(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14))) objTxtAttach.FileSize = objCursor.GetDecimal(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15))) objTxtAttach.IsEref = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16))) objTxtAttach.RefID = objCursor.GetInt64(16);

                        objTxtAttachList.Add(objTxtAttach);
                    }
                }
                if (objDAL.UseGlobalConnection && !objCursor.IsClosed) objCursor.Close();
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw (objZENDATROEx);
            }
            catch (Exception objEx)
            {
                throw (objEx);
            }
            finally
            {
                IsDeviceDB = int.MinValue;
                objSB = null;
            }

            return objTxtAttachList;
        }
    }
}
