/*
 * Loads registration rows from the InsMaster table into InsMaster objects through three lookups
 * that differ in which columns they fill. Each lookup builds a column list or a full SQL statement
 * and asks a fresh DALUtil for a reader. It reads at most one row by position and copies each
 * column that passes DALUtil.IsValueNull onto a new object. Columns that fail the check keep the
 * object's defaults. A lookup returns null when Read finds no row. When
 * DALUtil.UseGlobalConnection is true, the method closes the reader itself, and DAL errors are
 * passed on to the caller.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Text;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {                
        /// <summary>
        /// Returns the full record for one registration, or null when no row has this RegID. Each
        /// field is read by position, so the index in every GetValue/GetXxx call must match this
        /// column's place in ColumnList.
        /// </summary>
        public InsMaster Select(long RegID)
        {
            // The order here fixes the reader indexes used below, from RegID at 0 to SqFeet at 58.
            // To add or move a column, renumber every later read, or the wrong value or type lands
            // in a property.
            StringBuilder ColumnList = new StringBuilder("RegID, JurisID, RegNo, RegNbr, BuildStatus, RegDttm, Location, StreetID, Premise, AptNo, NameID, InsZone, LastInsDttm, NextInsDttm, RegAmt, InsCycle, BaseMonth, LicenseNbr, StateRegNbr, LandUse, LHUCode, PropUse, Complex, MixedUse, FixPropUse, Const, ConstYear, RoofCover, Truss, Height, FootprintSize, TotalSqFeet, StoriesAbove, StoriesBelow, Exits, Comments, Stairwells, IsSkylights, Enclosed, IsApt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, IsEmailNotice, Dist, SubDist, OtherMonth, InspectedDttm, TrussRoof, City, State, Zip, StoriesLocation,RangeID,IsZoneUpdate, SqFeet");
            // Declared before the try so the close check and the final return can reach them.
            // InsMaster starts as null, and that null is what the caller gets when no row is read.
            IDataReader IDataReader = null;
            InsMaster InsMaster = null;
            try
            {                
                // A new DALUtil is made on each call. Its UseGlobalConnection setting later
                // decides whether this method closes the reader itself.
                DALUtil DALUtil = new DALUtil();
                var DALWhere = new DALWhereList();
                // The where list holds one equality test. With RegID 1050, the cursor is asked
                // only for rows whose RegID equals 1050. DALWhereList and GetCursor decide how
                // that condition reaches the database.
                DALWhere.Add("RegID", Operator.EQ, RegID);
                // Filters on RegID only, so at most the first matching row is used.
                IDataReader = DALUtil.GetCursor("InsMaster", ColumnList.ToString(), DALWhere);                
                               
                // With no row, InsMaster stays null and the method returns null rather than an
                // empty object.
                if (IDataReader != null && IDataReader.Read())
                {
                    // If any getter below throws, the exception leaves the method and this partly
                    // filled object is dropped, not returned.
                    InsMaster = new InsMaster();

                    // Each property is set only when DALUtil.IsValueNull passes for that column.
                    // Otherwise the property keeps the default from the InsMaster constructor.
                    if (DALUtil.IsValueNull(IDataReader.GetValue(0)))
                    {
                        // RegID is read with GetInt64 to match the long parameter. The stored
                        // value must convert to a 64-bit integer or the getter throws.
                        InsMaster.RegID = IDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(1)))
                    {
                        // JurisID uses GetInt32, while RegNo, StreetID and NameID use GetInt64.
                        // Each getter has to agree with both the property type and the stored
                        // column type. A mismatch with the property fails to compile, and a
                        // mismatch with the column throws at run time.
                        InsMaster.JurisID = IDataReader.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(2)))
                    {
                        InsMaster.RegNo = IDataReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(3)))
                    {
                        // RegNbr is the text value read with GetString. It is kept apart from the
                        // numeric RegNo at index 2, and the two are filled independently.
                        InsMaster.RegNbr = IDataReader.GetString(3);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(4)))
                    {
                        InsMaster.BuildStatus = IDataReader.GetString(4);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(5)))
                    {
                        // Date columns go through GetValue and Convert.ToDateTime instead of a
                        // typed getter. Convert accepts several stored forms, for example a
                        // DateTime or a parsable string.
                        InsMaster.RegDttm = Convert.ToDateTime(IDataReader.GetValue(5));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(6)))
                    {
                        InsMaster.Location = IDataReader.GetString(6);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(7)))
                    {
                        InsMaster.StreetID = IDataReader.GetInt64(7);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(8)))
                    {
                        InsMaster.Premise = IDataReader.GetString(8);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(9)))
                    {
                        InsMaster.AptNo = IDataReader.GetString(9);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(10)))
                    {
                        InsMaster.NameID = IDataReader.GetInt64(10);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(11)))
                    {
                        InsMaster.InsZone = IDataReader.GetString(11);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(12)))
                    {
                        // LastInsDttm and NextInsDttm go through the same Convert path as RegDttm.
                        // A value that Convert cannot turn into a date raises FormatException or
                        // InvalidCastException, and the catch blocks pass that on.
                        InsMaster.LastInsDttm = Convert.ToDateTime(IDataReader.GetValue(12));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(13)))
                    {
                        InsMaster.NextInsDttm = Convert.ToDateTime(IDataReader.GetValue(13));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(14)))
                    {
                        // RegAmt is read with GetDecimal, so the amount keeps its decimal places
                        // and never passes through a floating-point type.
                        InsMaster.RegAmt = IDataReader.GetDecimal(14);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(15)))
                    {
                        InsMaster.InsCycle = IDataReader.GetString(15);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(16)))
                    {
                        // Short columns such as BaseMonth, ConstYear and the Is* flags are read
                        // with GetInt16. The stored value has to fit a 16-bit integer or the
                        // getter throws.
                        InsMaster.BaseMonth = IDataReader.GetInt16(16);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(17)))
                    {
                        InsMaster.LicenseNbr = IDataReader.GetString(17);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(18)))
                    {
                        InsMaster.StateRegNbr = IDataReader.GetString(18);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(19)))
                    {
                        InsMaster.LandUse = IDataReader.GetString(19);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(20)))
                    {
                        InsMaster.LHUCode = IDataReader.GetString(20);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(21)))
                    {
                        InsMaster.PropUse = IDataReader.GetString(21);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(22)))
                    {
                        InsMaster.Complex = IDataReader.GetString(22);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(23)))
                    {
                        InsMaster.MixedUse = IDataReader.GetString(23);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(24)))
                    {
                        InsMaster.FixPropUse = IDataReader.GetString(24);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(25)))
                    {
                        InsMaster.Const = IDataReader.GetString(25);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(26)))
                    {
                        // A construction year such as 1998 sits well inside the Int16 range of
                        // -32768 to 32767 that GetInt16 requires.
                        InsMaster.ConstYear = IDataReader.GetInt16(26);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(27)))
                    {
                        InsMaster.RoofCover = IDataReader.GetString(27);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(28)))
                    {
                        InsMaster.Truss = IDataReader.GetString(28);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(29)))
                    {
                        // Height through StoriesBelow, at indexes 29 to 33, are 32-bit integers.
                        // TotalSqFeet at 31 and SqFeet at 58 are separate columns, each checked
                        // and read on its own.
                        InsMaster.Height = IDataReader.GetInt32(29);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(30)))
                    {
                        InsMaster.FootprintSize = IDataReader.GetInt32(30);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(31)))
                    {
                        InsMaster.TotalSqFeet = IDataReader.GetInt32(31);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(32)))
                    {
                        InsMaster.StoriesAbove = IDataReader.GetInt32(32);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(33)))
                    {
                        InsMaster.StoriesBelow = IDataReader.GetInt32(33);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(34)))
                    {
                        InsMaster.Exits = IDataReader.GetString(34);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(35)))
                    {
                        InsMaster.Comments = IDataReader.GetString(35);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(36)))
                    {
                        InsMaster.Stairwells = IDataReader.GetInt16(36);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(37)))
                    {
                        // The Is* flags are read as short numbers with GetInt16, not with
                        // GetBoolean. The object therefore holds whatever number is stored, such
                        // as 0 or 1, rather than true or false.
                        InsMaster.IsSkylights = IDataReader.GetInt16(37);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(38)))
                    {
                        InsMaster.Enclosed = IDataReader.GetInt16(38);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(39)))
                    {
                        InsMaster.IsApt = IDataReader.GetInt16(39);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(40)))
                    {
                        // CreatedPFID and ModifiedPFID at 40 and 42 pair with CreatedDttm and
                        // ModifiedDttm at 41 and 43. Each of the four is checked separately, so an
                        // ID can be set while its date keeps the default.
                        InsMaster.CreatedPFID = IDataReader.GetInt64(40);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(41)))
                    {
                        InsMaster.CreatedDttm = Convert.ToDateTime(IDataReader.GetValue(41));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(42)))
                    {
                        InsMaster.ModifiedPFID = IDataReader.GetInt64(42);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(43)))
                    {
                        InsMaster.ModifiedDttm = Convert.ToDateTime(IDataReader.GetValue(43));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(44)))
                    {
                        InsMaster.Custom1 = IDataReader.GetString(44);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(45)))
                    {
                        InsMaster.Custom2 = IDataReader.GetString(45);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(46)))
                    {
                        InsMaster.IsEmailNotice = IDataReader.GetInt16(46);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(47)))
                    {
                        InsMaster.Dist = IDataReader.GetString(47);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(48)))
                    {
                        InsMaster.SubDist = IDataReader.GetString(48);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(49)))
                    {
                        // OtherMonth is read as text with GetString, unlike BaseMonth at index 16,
                        // which is a short number.
                        InsMaster.OtherMonth = IDataReader.GetString(49);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(50)))
                    {
                        InsMaster.InspectedDttm = Convert.ToDateTime(IDataReader.GetValue(50));
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(51)))
                    {
                        InsMaster.TrussRoof = IDataReader.GetString(51);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(52)))
                    {
                        InsMaster.City = IDataReader.GetString(52);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(53)))
                    {
                        InsMaster.State = IDataReader.GetString(53);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(54)))
                    {
                        InsMaster.Zip = IDataReader.GetString(54);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(55)))
                    {
                        InsMaster.StoriesLocation = IDataReader.GetString(55);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(56)))
                    {
                        InsMaster.RangeID = IDataReader.GetInt64(56);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(57)))
                    {
                        InsMaster.IsZoneUpdate = IDataReader.GetInt16(57);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(58)))
                    {
                        // SqFeet is the last index, 58. A new column appended after it in
                        // ColumnList and read at 59 leaves every existing index valid. Inserting
                        // it earlier would shift all later reads.
                        InsMaster.SqFeet = IDataReader.GetInt32(58);
                    }

                }
                // The reader is closed here only when the shared connection is in use, and only on
                // the success path. Otherwise closing is left to DALUtil.
                if (DALUtil.UseGlobalConnection == true && IDataReader.IsClosed == false)
                {
                    // The IsClosed check keeps Close from running on a reader that is already
                    // closed. No using block wraps the reader here, so this call is the method's
                    // only release of it.
                    IDataReader.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                // Both catch blocks hand the same exception object to the caller without wrapping
                // or logging. The ZENDATROException block must come first, because C# rejects a
                // specific catch placed after a general Exception catch it derives from.
                throw exp;
            }
            catch (Exception exp1)
            {
                throw exp1;
            }
            finally
            {
                // Releases only the column builder. The reader and DALUtil are not touched here.
                ColumnList = null;
            }

            // Reached only when no exception was raised. It holds either the filled object or
            // null.
            return InsMaster;
        }

        /// <summary>
        /// Returns a short record with RegID, JurisID, RegNo and BusinessName for one registration,
        /// or null when no row matches. All other properties keep their defaults.
        /// </summary>
        public InsMaster SelectByRegID(long RegID)
        {
            // The reads below use indexes 0 to 3 in this order. Column 3 goes into the
            // BusinessName property.
            StringBuilder ColumnList = new StringBuilder("RegID, JurisID, RegNo, Businessname");
            // Same flow as Select but with four columns. Every other property, including address,
            // dates and flags, stays at the InsMaster constructor's default, so callers should not
            // rely on those fields from this result.
            IDataReader IDataReader = null;
            InsMaster InsMaster = null;
            try
            {
                DALUtil DALUtil = new DALUtil();
                var DALWhere = new DALWhereList();

                // This is the only filter, the same single RegID equality test that Select uses.
                DALWhere.Add("RegID", Operator.EQ, RegID);

                IDataReader = DALUtil.GetCursor("InsMaster", ColumnList.ToString(), DALWhere);

                // With no matching row, the method returns null.
                if (IDataReader != null && IDataReader.Read())
                {
                    InsMaster = new InsMaster();

                    if (DALUtil.IsValueNull(IDataReader.GetValue(0)))
                    {
                        InsMaster.RegID = IDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(1)))
                    {
                        InsMaster.JurisID = IDataReader.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(2)))
                    {
                        InsMaster.RegNo = IDataReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(3)))
                    {
                        // The column list spells it Businessname. The value is taken by position
                        // 3, so the property name and the column spelling need not match here.
                        InsMaster.BusinessName = IDataReader.GetString(3);
                    }
                }
                // Same close rule as in Select: the reader is closed only under the shared
                // connection.
                if (DALUtil.UseGlobalConnection == true && IDataReader.IsClosed == false)
                {
                    // As in Select, the reader is left to DALUtil when the shared connection is
                    // not in use.
                    IDataReader.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                // Errors reach the caller unchanged, and the finally block below still runs before
                // they leave the method.
                throw exp;
            }
            catch (Exception exp1)
            {
                throw exp1;
            }
            finally
            {
                ColumnList = null;
            }

            return InsMaster;
        }

        // Get Bulding address and Name for Insp list
        public InsMaster SelectByParentID(long ParentID)
        {
            // The parent building is itself an InsMaster row, so ParentID is matched against
            // RegID.
            InsMaster InsMaster = null;
            // Unlike the two lookups above, this method creates DALUtil before the try and has no
            // finally block. It also passes complete SQL text to GetCursor instead of a table
            // name, a column list and a where list.
            IDataReader IDataReader = null;
            DALUtil DALUtil = new DALUtil();
            try
            {
                // ParentID is a long, so ToString yields only digits and an optional minus sign.
                // This column list sets the indexes 0 to 11 read below.
                string SQL = "Select  RegNo,BusinessName,BaseStreetID,BasePremise,BaseAptNo,RegID,Location,NameID,RegID,StreetID,Premise,AptNo from InsMaster where  RegID= " + ParentID.ToString();
                // This GetCursor overload takes the whole statement. The row filter lives only
                // inside the SQL string, not in a DALWhereList.
                IDataReader = DALUtil.GetCursor(SQL);
                // Returns null when the parent row does not exist.
                if (IDataReader != null && IDataReader.Read())
                {
                    // Filled the same way as the other lookups. Only the columns named in this SQL
                    // text can be set, and all other properties keep their defaults.
                    InsMaster = new InsMaster();
                    if (DALUtil.IsValueNull(IDataReader.GetValue(0)))
                    {
                        // Index 0 is RegNo here, not RegID as in Select. The indexes in this
                        // method follow this SQL text only, so editing the statement means
                        // renumbering these reads.
                        InsMaster.RegNo = IDataReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(1)))
                    {
                        // BusinessName, together with the two address groups below, gives the
                        // caller the parent's name and address in a single object.
                        InsMaster.BusinessName = IDataReader.GetString(1);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(2)))
                    {
                        // The Base* columns are kept separate from StreetID, Premise and AptNo,
                        // and both sets are copied onto the result.
                        InsMaster.BaseStreetID = IDataReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(3)))
                    {
                        InsMaster.BasePremise = IDataReader.GetString(3);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(4)))
                    {
                        InsMaster.BaseAptNo = IDataReader.GetString(4);
                    }


                    if (DALUtil.IsValueNull(IDataReader.GetValue(5)))
                    {
                        // The matched row's RegID equals ParentID, so with ParentID 700 the
                        // returned object has RegID 700 whether it is read at index 5 or index 8.
                        InsMaster.RegID = IDataReader.GetInt64(5);
                    }

                    if (DALUtil.IsValueNull(IDataReader.GetValue(6)))
                    {
                        // Location and NameID, at indexes 6 and 7, come from the parent row, not
                        // from the child that holds the ParentID.
                        InsMaster.Location = IDataReader.GetString(6);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(7)))
                    {
                        InsMaster.NameID = IDataReader.GetInt64(7);
                    }


                    // Column 8 is RegID again, so this read sets RegID a second time from the same
                    // row after index 5.
                    if (DALUtil.IsValueNull(IDataReader.GetValue(8)))
                    {
                        InsMaster.RegID = IDataReader.GetInt64(8);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(9)))
                    {
                        // StreetID, Premise and AptNo at 9 to 11 form one address group.
                        // BaseStreetID, BasePremise and BaseAptNo at 2 to 4 form a second group
                        // read from the same row. A null in one group does not affect the other.
                        InsMaster.StreetID = IDataReader.GetInt64(9);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(10)))
                    {
                        InsMaster.Premise = IDataReader.GetString(10);
                    }
                    if (DALUtil.IsValueNull(IDataReader.GetValue(11)))
                    {
                        InsMaster.AptNo = IDataReader.GetString(11);
                    }
                }
                // Same close rule as the other selects. This method has no finally block.
                if (DALUtil.UseGlobalConnection == true && IDataReader.IsClosed == false)
                {
                    // Closed under the shared connection only, exactly as in Select and
                    // SelectByRegID.
                    IDataReader.Close();
                }
            }
            catch (ZENDATROException exp)
            {
                // The exception is passed on unchanged. With no finally block, nothing else runs
                // in this method once an exception leaves the try.
                throw exp;
            }
            catch (Exception exp1)
            {
                throw exp1;
            }
            // Returns the parent record, or null when ParentID matches no RegID in InsMaster.
            return InsMaster;
        }
    }
}
