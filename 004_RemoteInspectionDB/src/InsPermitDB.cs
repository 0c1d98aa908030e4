/*
 * Maps the InsPermit table to and from InsPermit objects through the DALUtil data layer. Insert,
 * Update, Delete and DeviceSelect take the caller's DALUtil by ref, so they run on the caller's
 * connection. Select, SelectPermitByIns, GetPermitApplicantEmail and GetPermitEmailContacts create
 * their own DALUtil. The read methods either name columns for DALUtil.GetCursor or build full SQL
 * text, then copy reader columns by position into InsPermit or Coded objects. Because of that, the
 * column order in each query and the index in each getter must stay in step.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields and an empty constructor, so one instance can serve any number of calls. Each
    /// connection comes from a DALUtil that is either passed in or created inside the call.
    /// </summary>
    public class InsPermitDB
    {
        /// <summary>
        /// Construct an InsPermitDB object
        /// </summary>
        public InsPermitDB()
        {
        }

        /// <summary>
        /// Insert an InsPermit object into the table "InsPermit"
        /// </summary>
        /// <param name="objInsPermit">InsPermit object to be inserted</param>
        public void Insert(ref DALUtil objDAL, InsPermit objInsPermit)
        {

            //Create a DALParamList object.
            DALParamList objDALParamList = new DALParamList();

            // Each column is paired with the object's matching IsNull flag, passed as the third
            // argument to DALParamList.Add. The column names must match the InsPermit table's
            // columns, because they go straight to objDAL.Insert.
            try
            {

                //Add value into objDALParamList
                objDALParamList.Add("PermitID", objInsPermit.PermitID, objInsPermit.PermitIDIsNull);
                objDALParamList.Add("RegID", objInsPermit.RegID, objInsPermit.RegIDIsNull);
                objDALParamList.Add("JurisID", objInsPermit.JurisID, objInsPermit.JurisIDIsNull);
                objDALParamList.Add("NameID", objInsPermit.NameID, objInsPermit.NameIDIsNull);
                objDALParamList.Add("PermitTypeID", objInsPermit.PermitTypeID, objInsPermit.PermitTypeIDIsNull);
                objDALParamList.Add("Quantity", objInsPermit.Quantity, objInsPermit.QuantityIsNull);
                // The two dates are the only Insert parameters given an explicit
                // DALDBType.DateTime. Every other parameter leaves its type to the overload that
                // matches the property.
                objDALParamList.Add("EffectDttm", objInsPermit.EffectDttm, objInsPermit.EffectDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ExpireDttm", objInsPermit.ExpireDttm, objInsPermit.ExpireDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("IsInsReq", objInsPermit.IsInsReq, objInsPermit.IsInsReqIsNull);
                objDALParamList.Add("Munic", objInsPermit.Munic, objInsPermit.MunicIsNull);
                objDALParamList.Add("ItemCodeID", objInsPermit.ItemCodeID, objInsPermit.ItemCodeIDIsNull);
                objDALParamList.Add("Custom1", objInsPermit.Custom1, objInsPermit.Custom1IsNull);
                objDALParamList.Add("Custom2", objInsPermit.Custom2, objInsPermit.Custom2IsNull);
                objDALParamList.Add("StreetID", objInsPermit.StreetID, objInsPermit.StreetIDIsNull);
                objDALParamList.Add("Location", objInsPermit.Location, objInsPermit.LocationIsNull);
                objDALParamList.Add("Premise", objInsPermit.Premise, objInsPermit.PremiseIsNull);
                objDALParamList.Add("AptNo", objInsPermit.AptNo, objInsPermit.AptNoIsNull);
                objDALParamList.Add("ApplicantName", objInsPermit.ApplicantName, objInsPermit.ApplicantNameIsNull);
                objDALParamList.Add("ApplicantAddr", objInsPermit.ApplicantAddr, objInsPermit.ApplicantAddrIsNull);
                objDALParamList.Add("PhoneNo", objInsPermit.PhoneNo, objInsPermit.PhoneNoIsNull);
                objDALParamList.Add("Latitude", objInsPermit.Latitude, objInsPermit.LatitudeIsNull);
                objDALParamList.Add("Longitude", objInsPermit.Longitude, objInsPermit.LongitudeIsNull);

                // PermitType uses the two-argument overload, so no null flag is supplied for it,
                // unlike every column around it.
                objDALParamList.Add("PermitType", objInsPermit.PermitType);
                objDALParamList.Add("KBlock", objInsPermit.KBlock, objInsPermit.KBlockIsNull);
                objDALParamList.Add("lot", objInsPermit.lot, objInsPermit.lotIsNull);
                objDALParamList.Add("CSZ", objInsPermit.CSZ, objInsPermit.CSZIsNull);
                objDALParamList.Add("CRItemDesc", objInsPermit.CRItemDesc, objInsPermit.CRItemDescIsNull);
                // The null flag is the constant false rather than a PermitNoIsNull property, so
                // PermitNo is never marked null, whatever the object holds.
                objDALParamList.Add("PermitNo", objInsPermit.PermitNo, false);
               objDALParamList.Add("InsPermitCloseAmt", objInsPermit.InsPermitCloseAmt, objInsPermit.InsPermitCloseAmtIsNull);

               // QAFormID is the last parameter. Insert sends none of CreatedDttm, CreatedPFID,
               // ModifiedPFID or ModifiedDttm.
               objDALParamList.Add("QAFormID", objInsPermit.QAFormID, objInsPermit.QAFormIDIsNull);

                //insert a row into the database
                objDAL.Insert("InsPermit", objDALParamList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
            }

        }

        /// <summary>
        /// Update an InsPermit object in the table "InsPermit"
        /// </summary>
        /// <param name="objInsPermit">InsPermit object to be updated</param>
        public void Update(ref DALUtil objDAL, InsPermit objInsPermit)
        {

            //Create a DALWhereList object.
            DALWhereList objDALWhereList = new DALWhereList();

            //Create a DALParamList object.
            DALParamList objDALParamList = new DALParamList();


            // Update sends a narrower set of columns than Insert. It adds ModifiedPFID and
            // ModifiedDttm. It leaves out ItemCodeID, ApplicantName, ApplicantAddr, PhoneNo,
            // Latitude, Longitude, PermitType, KBlock, lot, CSZ, CRItemDesc, PermitNo and
            // QAFormID.
            try
            {
                //Add value into objDALParamList
                objDALParamList.Add("PermitID", objInsPermit.PermitID, objInsPermit.PermitIDIsNull);
                objDALParamList.Add("RegID", objInsPermit.RegID, objInsPermit.RegIDIsNull);
                objDALParamList.Add("JurisID", objInsPermit.JurisID, objInsPermit.JurisIDIsNull);
                objDALParamList.Add("NameID", objInsPermit.NameID, objInsPermit.NameIDIsNull);
                objDALParamList.Add("PermitTypeID", objInsPermit.PermitTypeID, objInsPermit.PermitTypeIDIsNull);
                objDALParamList.Add("Quantity", objInsPermit.Quantity, objInsPermit.QuantityIsNull);
                objDALParamList.Add("EffectDttm", objInsPermit.EffectDttm, objInsPermit.EffectDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ExpireDttm", objInsPermit.ExpireDttm, objInsPermit.ExpireDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("IsInsReq", objInsPermit.IsInsReq, objInsPermit.IsInsReqIsNull);
                objDALParamList.Add("Munic", objInsPermit.Munic, objInsPermit.MunicIsNull);
                objDALParamList.Add("ModifiedPFID", objInsPermit.ModifiedPFID, objInsPermit.ModifiedPFIDIsNull);
                // ModifiedDttm is stamped from the running process's local clock, not from the
                // object. A ModifiedDttm set on the InsPermit is ignored here.
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objInsPermit.Custom1, objInsPermit.Custom1IsNull);
                objDALParamList.Add("Custom2", objInsPermit.Custom2, objInsPermit.Custom2IsNull);
                objDALParamList.Add("StreetID", objInsPermit.StreetID, objInsPermit.StreetIDIsNull);
                objDALParamList.Add("Location", objInsPermit.Location, objInsPermit.LocationIsNull);
                objDALParamList.Add("Premise", objInsPermit.Premise, objInsPermit.PremiseIsNull);
                objDALParamList.Add("AptNo", objInsPermit.AptNo, objInsPermit.AptNoIsNull);
                // The where list below matches the row by the object's PermitID. PermitID is also
                // in the SET list, so it is written back with the same value. An object whose
                // PermitID matches no row leaves the table unchanged.
                objDALParamList.Add("InsPermitCloseAmt", objInsPermit.InsPermitCloseAmt, objInsPermit.InsPermitCloseAmtIsNull);

                //Add where into objDALWhereList
                objDALWhereList.Add("PermitID", Operator.EQ, objInsPermit.PermitID);

                //update a row in to the database
                objDAL.Update("InsPermit", objDALParamList, objDALWhereList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
            }

        }

        /// <summary>
        /// Delete a row from the table "InsPermit" by using the primary key
        /// </summary>
        /// <param name="PermitID">PermitID</param>
        public void Delete(ref DALUtil objDAL, Int64 PermitID)
        {

            //Create a DALWhereList object.
            DALWhereList objDALWhereList = new DALWhereList();

            // Rows are matched on PermitID alone, through the caller's DALUtil, so the delete runs
            // on whatever connection the caller set up.
            try
            {
                //Add where into objDALWhereList
                objDALWhereList.Add("PermitID", Operator.EQ, PermitID);

                //delete a row from the database
                objDAL.Delete("InsPermit", objDALWhereList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
            }

        }

        /// <summary>
        /// Select a row from the table "InsPermit" by using the primary key
        /// </summary>
        /// <param name="PermitID">PermitID</param>
        /// <returns>InsPermit object</returns>
        public InsPermit Select(Int64 PermitID)
        {
            StringBuilder sbColumn = null;

            //Column
            sbColumn = new StringBuilder();
            // This column order fixes the reader indexes below: PermitID is 0, Munic is 9,
            // CreatedDttm is 10, AptNo is 19 and InsPermitCloseAmt is 20. Inserting a column
            // anywhere but the end shifts every later index.
            sbColumn.Append("PermitID, RegID, JurisID, NameID, PermitTypeID, Quantity, EffectDttm, ExpireDttm, IsInsReq, Munic, ");
            sbColumn.Append("CreatedDttm, ModifiedPFID, CreatedPFID, ModifiedDttm, Custom1, Custom2, Location, StreetID, Premise, AptNo ");
            // The leading comma joins this column onto the list, because the previous fragment
            // ends with AptNo and a space rather than a comma.
            sbColumn.Append(",InsPermitCloseAmt ");
            //Declare a IDataReader object for DB access
            IDataReader dreDataReader = null;

            //Declare an InsPermit object
            InsPermit objInsPermit = null;

            // Returns null when GetCursor gives no reader or the reader has no row. Only the first
            // row is read, which is enough because the where clause is on PermitID.
            try
            {
                //Create a DALUtil object
                DALUtil objDAL = new DALUtil();

                //Create a DALWhereList object.
                DALWhereList objDALWhereList = new DALWhereList();

                //Add value into objDALWhereList
                objDALWhereList.Add("PermitID", Operator.EQ, PermitID);

                //get data from the database to cursor
                dreDataReader = objDAL.GetCursor("InsPermit", sbColumn.ToString(), objDALWhereList);

                //if the record exists
                if (dreDataReader != null && dreDataReader.Read())
                {
                    //create an InsPermit object
                    objInsPermit = new InsPermit();

                    //retrieve database data and set into the InsPermit object
                    if (!dreDataReader.IsDBNull(0)) objInsPermit.PermitID = dreDataReader.GetInt64(0);
                    if (!dreDataReader.IsDBNull(1)) objInsPermit.RegID = dreDataReader.GetInt64(1);
                    // JurisID is read here with GetInt32. DeviceSelect reads the same property
                    // with GetInt16, so each call needs the column's provider type to match its
                    // getter.
                    if (!dreDataReader.IsDBNull(2)) objInsPermit.JurisID = dreDataReader.GetInt32(2);
                    if (!dreDataReader.IsDBNull(3)) objInsPermit.NameID = dreDataReader.GetInt64(3);
                    if (!dreDataReader.IsDBNull(4)) objInsPermit.PermitTypeID = dreDataReader.GetInt64(4);
                    // Quantity is fetched as a 32-bit integer and widened to Decimal. For example,
                    // a stored 5 becomes 5m.
                    if (!dreDataReader.IsDBNull(5)) objInsPermit.Quantity = (Decimal)dreDataReader.GetInt32(5);
                    if (!dreDataReader.IsDBNull(6)) objInsPermit.EffectDttm = dreDataReader.GetDateTime(6);
                    if (!dreDataReader.IsDBNull(7)) objInsPermit.ExpireDttm = dreDataReader.GetDateTime(7);
                    // IsInsReq is read as a 16-bit integer. DeviceSelect compares the same column
                    // with 1 to choose its status text.
                    if (!dreDataReader.IsDBNull(8)) objInsPermit.IsInsReq = dreDataReader.GetInt16(8);
                    if (!dreDataReader.IsDBNull(9)) objInsPermit.Munic = dreDataReader.GetString(9);
                    if (!dreDataReader.IsDBNull(10)) objInsPermit.CreatedDttm = dreDataReader.GetDateTime(10);
                    if (!dreDataReader.IsDBNull(11)) objInsPermit.ModifiedPFID = dreDataReader.GetInt64(11);
                    if (!dreDataReader.IsDBNull(12)) objInsPermit.CreatedPFID = dreDataReader.GetInt64(12);
                    if (!dreDataReader.IsDBNull(13)) objInsPermit.ModifiedDttm = dreDataReader.GetDateTime(13);
                    if (!dreDataReader.IsDBNull(14)) objInsPermit.Custom1 = dreDataReader.GetString(14);
                    if (!dreDataReader.IsDBNull(15)) objInsPermit.Custom2 = dreDataReader.GetString(15);
                    if (!dreDataReader.IsDBNull(16)) objInsPermit.Location = dreDataReader.GetString(16);
                    if (!dreDataReader.IsDBNull(17)) objInsPermit.StreetID = dreDataReader.GetInt64(17);
                    if (!dreDataReader.IsDBNull(18)) objInsPermit.Premise = dreDataReader.GetString(18);
                    if (!dreDataReader.IsDBNull(19)) objInsPermit.AptNo = dreDataReader.GetString(19);
                    // InsPermitCloseAmt is read with GetString, so the column must come back as
                    // text for this getter to succeed.
                    if (!dreDataReader.IsDBNull(20)) objInsPermit.InsPermitCloseAmt = dreDataReader.GetString(20);
                }

                //close the dreDataReader
                if (objDAL.UseGlobalConnection && !dreDataReader.IsClosed) { dreDataReader.Close(); }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbColumn = null;
            }

            // The reader was closed above only when objDAL.UseGlobalConnection is true. When it is
            // false, the reader is not closed in this method.
            return objInsPermit;

        }

        /// <summary>
        /// Select the permit of a permit inspection
        /// </summary>
        /// <param name="PermitInsID">PermitInsID</param>
        /// <returns>InsPermit object</returns>
        public InsPermit SelectPermitByIns(Int64 PermitInsID)
        {
            // Builds full SQL rather than a column list because it needs two joins. The inspection
            // id is appended as its numeric ToString text.
            StringBuilder sb = new StringBuilder("select IP.PermitID, IP.RegID, IP.JurisID, IP.NameID, IP.PermitTypeID, IP.Quantity, IP.EffectDttm, IP.ExpireDttm, IP.IsInsReq, IP.Munic,  ");
            // IP.location is selected twice, at index 12 and again at 16. IPI.InsName sits at 23,
            // IPD.permitDtlID at 25 and QAFormID, from the next line, at 28.
            sb.Append(" IP.Custom1, IP.Custom2, IP.Location, IP.StreetID, IP.Premise, IP.AptNo , IP.location , IP.ApplicantName , IP.ApplicantAddr , IP.PermitNo , IP.lot , IP.KBlock , IP.PermitType , IPI.InsName , IP.CSZ , IPD.permitDtlID , IP.PhoneNo , IP.InsPermitCloseAmt ");
            sb.Append(" ,IP.QAFormID");
            // The joins are left outer, but the where clause tests IPI.permitInspectionID for
            // equality. A permit with no matching inspection row therefore yields no result. If
            // InspermitDtl has several rows for the permit, the query returns several rows and
            // only the first is used.
            sb.Append(" from InsPermit IP left outer Join InspermitInspection IPI on IP.PermitID = IPI.PermitID left outer Join InspermitDtl IPD on IP.PermitID = IPD.PermitID where IPI.permitInspectionID = " + PermitInsID.ToString()); 
            //Declare a IDataReader object for DB access
            IDataReader dreDataReader = null;

            //Declare an InsPermit object
            InsPermit objInsPermit = null;

            // Returns null when there is no reader or no row. Otherwise it fills the object from
            // the first row only.
            try
            {
                //Create a DALUtil object
                DALUtil objDAL = new DALUtil();


                //get data from the database to cursor
                dreDataReader = objDAL.GetCursor(sb.ToString());

                //if the record exists
                if (dreDataReader != null && dreDataReader.Read())
                {
                    //create an InsPermit object
                    objInsPermit = new InsPermit();

                    //retrieve database data and set into the InsPermit object
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(0))) objInsPermit.PermitID = dreDataReader.GetInt64(0);
                    // Each column is copied only when DALUtil.IsValueNull returns true for its raw
                    // value. This is a different test from Select, which checks IsDBNull directly.
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(1))) objInsPermit.RegID = dreDataReader.GetInt64(1);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(2))) objInsPermit.JurisID = dreDataReader.GetInt32(2);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(3))) objInsPermit.NameID = dreDataReader.GetInt64(3);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(4))) objInsPermit.PermitTypeID = dreDataReader.GetInt64(4);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(5))) objInsPermit.Quantity = (Decimal)dreDataReader.GetInt32(5);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(6))) objInsPermit.EffectDttm = dreDataReader.GetDateTime(6);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(7))) objInsPermit.ExpireDttm = dreDataReader.GetDateTime(7);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(8))) objInsPermit.IsInsReq = dreDataReader.GetInt16(8);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(9))) objInsPermit.Munic = dreDataReader.GetString(9);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(10))) objInsPermit.Custom1 = dreDataReader.GetString(10);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(11))) objInsPermit.Custom2 = dreDataReader.GetString(11);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(12))) objInsPermit.Location = dreDataReader.GetString(12);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(13))) objInsPermit.StreetID = dreDataReader.GetInt64(13);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(14))) objInsPermit.Premise = dreDataReader.GetString(14);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(15))) objInsPermit.AptNo = dreDataReader.GetString(15);
                    // Index 16 is the second IP.location, so Location is assigned again from the
                    // same column that index 12 already supplied.
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(16))) objInsPermit.Location = dreDataReader.GetString(16);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(17))) objInsPermit.ApplicantName = dreDataReader.GetString(17);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(18))) objInsPermit.ApplicantAddr = dreDataReader.GetString(18);
                    // PermitNo goes through Convert.ToInt64 on the raw value instead of GetInt64,
                    // so any numeric type the provider returns is accepted. For example, a decimal
                    // 1042 becomes 1042L.
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(19))) objInsPermit.PermitNo = Convert.ToInt64(dreDataReader.GetValue(19));
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(20))) objInsPermit.lot = dreDataReader.GetString(20);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(21))) objInsPermit.KBlock = dreDataReader.GetString(21);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(22))) objInsPermit.PermitType = dreDataReader.GetString(22);
                    // The inspection's InsName from the InspermitInspection join becomes
                    // PermitInsType on the returned permit.
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(23))) objInsPermit.PermitInsType = dreDataReader.GetString(23);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(24))) objInsPermit.CSZ = dreDataReader.GetString(24);
                    // PermitDtlID comes from the first InspermitDtl row joined to the permit,
                    // converted with Convert.ToInt64 like PermitNo.
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(25))) objInsPermit.PermitDtlID = Convert.ToInt64(dreDataReader.GetValue(25));
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(26))) objInsPermit.PhoneNo = dreDataReader.GetString(26);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(27))) objInsPermit.InsPermitCloseAmt = dreDataReader.GetString(27);
                    if (DALUtil.IsValueNull(dreDataReader.GetValue(28))) objInsPermit.QAFormID = dreDataReader.GetInt64(28);

                }

                //close the dreDataReader
                if (objDAL.UseGlobalConnection && !dreDataReader.IsClosed) { dreDataReader.Close(); }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sb = null;
            }

            return objInsPermit;

        }

        /// <summary>
        /// Lists permit detail rows for one registration, with the highest PermitNo first, on the
        /// caller's DALUtil. The list is created before the query, so an empty list rather than
        /// null comes back when nothing matches.
        /// </summary>
        public InsPermitList DeviceSelect(ref DALUtil objDAL, Int64 RegID)
        {

            //Declare a IDataReader object for DB access
            IDataReader dreDataReader = null;
             StringBuilder sb = new StringBuilder();
             InsPermitList objInsPermitList = new InsPermitList();

            try
            {
                // The CASE yields 'Required' only when IsInsReq equals 1. Any other value, a null,
                // or a missing InsPermit row gives 'Not Required'.
                sb.Append("Select IPD.PermitDtlID, IPD.PermitNo, IPD.PermitAmt,IP.IsInsReq, Case when IP.IsInsReq=1 then 'Required' else 'Not Required' end as InspectionStatus, ");
                sb.Append("IPD.AppPFID,IPD.PermitID, IP.RegID, IM.Location, IPD.JurisID, IP.ItemCodeID,IPT.ItemDescr as PermitType, IPD.EffectDttm, ");
                sb.Append(" IPD.ExpireDttm, IPT.ItemCode,C.Description as PermitStatus , IP.InsPermitCloseAmt From InsPermitDtl IPD ");
                // Each join matches on both its key and JurisID, so rows only link within the same
                // jurisdiction.
                sb.Append(" LEFT OUTER JOIN InsPermit IP ON IP.PermitID = IPD.PermitID  and IP.JurisID = IPD.JurisID ");
                sb.Append(" LEFT OUTER JOIN InsMaster IM ON IM.RegID = IP.RegID  and IM.JurisID = IP.JurisID ");
                sb.Append(" LEFT OUTER JOIN CRItemCode IPT ON IPT.ItemCodeID = IP.ItemCodeID  and IPT.JurisID = IP.JurisID ");
                sb.Append(" LEFT OUTER JOIN Personnel P ON IPD.InsPFID = P.PFID  and IPT.JurisID = P.JurisID ");
                // PermitStatus text comes from the Coded row with the fixed CodeID 2665 whose
                // CodeValue equals the detail's PermitStatus. When no such row exists, the column
                // is null and PermitStatus is left unset.
                sb.Append(" LEFT OUTER JOIN Coded C ON C.CodeID=2665 and C.CodeValue = IPD.PermitStatus and C.JurisID=IPD.JurisID  ");
                // Filtering on IM.RegID drops detail rows whose InsPermit or InsMaster join found
                // nothing, because their IM.RegID is null.
                sb.Append(" where IM.RegID=" + RegID.ToString());
                sb.Append(" Order by IPD.PermitNo Desc ");
                //get data from the database to cursor
                dreDataReader = objDAL.GetCursor(sb.ToString());

                //if the record exists
                if (dreDataReader != null)
                {
                    // Each row becomes a new InsPermit appended in query order, so the list keeps
                    // the descending PermitNo order.
                    while (dreDataReader.Read())
                    {
                        InsPermit objPermit = new InsPermit();

                        //retrieve database data and set into the InsPermit object
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(0))) objPermit.PermitDtlID = dreDataReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(1))) objPermit.PermitNo = dreDataReader.GetInt64(1);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(2))) objPermit.PermitAmt = dreDataReader.GetDecimal(2);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(3))) objPermit.IsInsReq = dreDataReader.GetInt16(3);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(4))) objPermit.InspectionStatus = dreDataReader.GetString(4);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(5))) objPermit.AppPFID = dreDataReader.GetInt64(5);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(6))) objPermit.PermitID = dreDataReader.GetInt64(6);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(7))) objPermit.RegID = dreDataReader.GetInt64(7);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(8))) objPermit.Location = dreDataReader.GetString(8);
                        // JurisID comes from InsPermitDtl and is read with GetInt16 here, while
                        // Select reads InsPermit.JurisID with GetInt32.
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(9))) objPermit.JurisID = dreDataReader.GetInt16(9);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(10))) objPermit.ItemCodeID = dreDataReader.GetInt64(10);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(11))) objPermit.PermitType = dreDataReader.GetString(11);
                        // Both dates go through Convert.ToDateTime on the raw value, which accepts
                        // any type the provider returns that converts to DateTime.
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(12))) objPermit.EffectDttm = Convert.ToDateTime(dreDataReader.GetValue(12));
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(13))) objPermit.ExpireDttm = Convert.ToDateTime(dreDataReader.GetValue(13));
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(14))) objPermit.ItemCode = dreDataReader.GetString(14);
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(15))) objPermit.PermitStatus = dreDataReader.GetString(15);
                        // InsPermitCloseAmt, index 16, is the only InsPermit column read after the
                        // joined lookup values.
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(16))) objPermit.InsPermitCloseAmt = dreDataReader.GetString(16);
                        objInsPermitList.Add(objPermit);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Here the reader is closed in finally, so the UseGlobalConnection close also runs
                // when reading a row throws. Select and SelectPermitByIns close it only on
                // success.
                sb = null;
            
               
                //close the dreDataReader
                if (objDAL.UseGlobalConnection && !dreDataReader.IsClosed) { dreDataReader.Close(); }
            }

            return objInsPermitList;

        }

        /// <summary>
        /// Looks up the applicant's Email by joining ANAME on the permit's NameID, and reads a
        /// single value with GetUniq. Convert.ToString turns a null or DBNull result into an empty
        /// string instead of null.
        /// </summary>
        public string GetPermitApplicantEmail(long PermitID)
        {
            StringBuilder sb = new StringBuilder("SELECT AM.Email From ANAME AM Inner Join Inspermit IP on AM.Nameid = IP.NameID  where IP.PermitID  =" + PermitID.ToString());
            try
            {
                DALUtil objDAL = new DALUtil();

                return Convert.ToString(objDAL.GetUniq(sb.ToString()));
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sb = null;
            }

            
        }


        /// <summary>
        /// Collects distinct email and name pairs from GcContacts at one address. The address is
        /// given by street, optional premise and apartment.
        /// </summary>
        public CodedList GetPermitEmailContacts(Int64 RegID, Int64 StreetID, string Premise, string AptNo)
        {

            //Declare a IDataReader object for DB access
            DALUtil objDAL = new DALUtil();
            IDataReader dreDataReader = null;
            Coded objCoded = null;
            CodedList objCodedList = null;
            string strCondition = null;

            StringBuilder sb = null;

            // StreetID is compared as a quoted text literal. Name is built with || as first name,
            // a comma, then last name, with no space between them.
            sb = new StringBuilder("select distinct Email,Firstname||','||lastname as Name from GcContacts where StreetID='" + StreetID.ToString() + "' ");

            // The premise filter is added only when Premise is non-empty. Single quotes are
            // doubled so the value stays inside its SQL literal.
            if (!string.IsNullOrEmpty(Premise))
            {
                strCondition = strCondition + " and Premise = '" + Premise.Replace("'", "''") + "' ";
            }

            // With an AptNo, rows must match it exactly. Without one, only rows whose AptNo is
            // null or empty match. For example, Premise "12A" with no AptNo appends " and Premise
            // = '12A'  and ( AptNo IS NUll or AptNo = ''  ) ".
            if (!string.IsNullOrEmpty(AptNo))
            {
                strCondition = strCondition + " and AptNo  = '" + AptNo.Replace("'", "''") + "' ";
            }
            else
            {
                strCondition = strCondition +  " and ( AptNo IS NUll or AptNo = ''  ) ";
            }

            // strCondition starts as null, and C# string concatenation treats null as empty. The
            // AptNo branch always adds text, so a condition is always appended.
            sb.Append(strCondition);
 
            try
            {
                //get data from the database to cursor
                dreDataReader = objDAL.GetCursor(sb.ToString());

                //if the record exists
                if (dreDataReader != null)
                {
                    // The list is created only when a reader comes back, so the method returns
                    // null when GetCursor gives none and an empty list when no rows match.
                    objCodedList = new CodedList();

                    //read data and save to the objCodedList
                    while (dreDataReader.Read())
                    {
                        objCoded = new Coded();
                        // Rows are kept only when IsValueNull returns true for the Email value and
                        // GetString gives a non-empty email.
                        if (DALUtil.IsValueNull(dreDataReader.GetValue(0)) && !string.IsNullOrEmpty(dreDataReader.GetString(0)))
                        {
                            objCoded = new Coded();
                            // Email, index 0, goes into Description and the built Name, index 1,
                            // into CodeValue, so callers read the address from Description.
                            if (DALUtil.IsValueNull(dreDataReader.GetValue(0))) objCoded.Description = dreDataReader.GetString(0);
                            if (DALUtil.IsValueNull(dreDataReader.GetValue(1))) objCoded.CodeValue = dreDataReader.GetString(1);
                            objCodedList.Add(objCoded);
                        }
                     
                    }
                }

                //close the dreDataReader
                if (objDAL.UseGlobalConnection && !dreDataReader.IsClosed) { dreDataReader.Close(); }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                
                sb = null;
            }

            return objCodedList;

        }
    }
}
