/*
 * Provides a business layer for inspection dues, with each call passed on to a fresh InsDueDB and
 * the arguments forwarded unchanged. The write methods also create a new DALUtil and pass it to
 * the data layer by reference. Afterwards they close it only when its UseGlobalConnection flag is
 * set, and the other methods pass no DALUtil at all. Insert runs two such writes in sequence: the
 * main record first, then InsertInsDueTemp, each with its own DALUtil. Most methods rethrow
 * whatever the data layer raises, but SelectAllInsDueList, SelectViolDueMap and
 * SelectInsDueSelected return null on any exception. The class keeps no fields, so no call depends
 * on an earlier one and the methods can be called in any order.
 */
using System;
using System.Collections.Generic;

using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    /// <summary>
    /// Has no fields. Every method allocates its own data-layer objects and drops them before
    /// returning, so an instance carries nothing from one call to the next.
    /// </summary>
    public class InsDueBL
    {

        /// <summary>
        /// Writes the same InsDue twice: first through InsDueDB.Insert, then through
        /// InsDueDB.InsertInsDueTemp. If the first write throws, the exception leaves the method
        /// before the temp write starts. If the second write throws, the first write's outcome is
        /// not undone by anything in this method.
        /// </summary>
        public void Insert(InsDue objInsDue)
        {
            try
            {
                // Created for each call and passed by ref, so the data layer can use it as given
                // or assign a different instance back into this variable. That is why the finally
                // block checks it for null before reading its flag.
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.Insert(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    // Both catch clauses rethrow, so a ZENDATROException and any other exception
                    // reach the caller in the same way. The finally block below still runs before
                    // the exception leaves this block.
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Clearing the InsDueDB reference affects only this local; the connection is
                    // handled by the conditional close that follows.
                    objInsDueDB = null;

                    // The connection is closed only when UseGlobalConnection is true; otherwise
                    // this method leaves the DALUtil open. The outer null check matters because
                    // the ref call may have assigned null to objDALUtil.
                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // The outer catch pair also rethrows. It additionally covers a failure while
                // constructing DALUtil or InsDueDB, which happens inside the outer try but before
                // the inner try begins.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // For Temp
            try
            {
                // The temp write begins only after the main write's finally block has run. It uses
                // a second DALUtil and InsDueDB that are independent of the ones above.
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    // Receives the same objInsDue reference as the main insert. This method does
                    // not copy or reset the object between the two data-layer calls.
                    objInsDueDB.InsertInsDueTemp(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // objInsDue is set to null only here, after both writes have been attempted.
                    // Assigning null to the parameter changes this method's local reference, not
                    // the caller's variable.
                    objInsDue = null;
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counterpart of Insert that makes a single write through InsDueDB.Insert16. It has no
        /// second InsertInsDueTemp step, so only one DALUtil is created.
        /// </summary>
        public void Insert16(InsDue objInsDue)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    // A failure here leaves the method through the rethrowing catches after the
                    // finally block has run the conditional close.
                    objInsDueDB.Insert16(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Updates the due through InsDueDB.Update with its own DALUtil. Only this one call is
        /// made; UpdateTempDue is a separate public method and is not invoked from here.
        /// </summary>
        public void Update(InsDue objInsDue)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.Update(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The null assignments run after the data-layer call has returned or thrown,
                    // so that call always receives the caller's object.
                    objInsDue = null;
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same shape as Update, but the write is routed to InsDueDB.Update16 instead.
        /// </summary>
        public void Update16(InsDue objInsDue)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.Update16(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDue = null;
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes through InsDueDB.UpdateTempDue using the DALUtil pattern. Neither Update nor
        /// Update16 calls this method, so a caller that needs both writes must make both calls.
        /// </summary>
        public void UpdateTempDue(InsDue objInsDue)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.UpdateTempDue(ref objDALUtil, objInsDue);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDue = null;
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hands the whole InsDueList and RegisID to a single InsDueDB.InsertViolDueMap call that
        /// shares one DALUtil. Any per-item looping happens in the data layer, and a null or empty
        /// list is forwarded as is, with no check here.
        /// </summary>
        public void InsertViolDueMap(InsDueList objInsDueList, long RegisID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.InsertViolDueMap(ref objDALUtil, objInsDueList, RegisID);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueList = null;
                    objInsDueDB = null;
                    // RegisID is a by-value long, so setting it to long.MinValue changes only this
                    // method's copy. The caller's value stays the same.
                    RegisID = long.MinValue;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same pattern as InsertViolDueMap but forwards to
        /// InsDueDB.InsertInsDueSelected with the list and registration ID. The method makes one
        /// data-layer call, with no validation of the list beforehand.
        /// </summary>
        public void InsertInsDueSelected(InsDueList objInsDueList, long RegisID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.InsertInsDueSelected(ref objDALUtil, objInsDueList, RegisID);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueList = null;
                    objInsDueDB = null;
                    RegisID = long.MinValue;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes one due by InsDueID through the DALUtil path. Nothing here checks the ID, so
        /// values such as 0 or a negative number reach InsDueDB.Delete unchanged.
        /// </summary>
        public void Delete(long InsDueID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    // Any exception this call raises for a missing or invalid ID propagates to the
                    // caller after the conditional close.
                    objInsDueDB.Delete(ref objDALUtil, InsDueID);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueDB = null;
                    InsDueID = long.MinValue;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Reads one due without a DALUtil, so this method has no connection to close. objInsDue
        /// starts as null and is returned as null only when the data layer itself returns null.
        /// </summary>
        public InsDue Select(long InsDueID)
        {
            InsDue objInsDue = null;

            try
            {
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    // An exception here skips the assignment and the final return; the caller
                    // receives the exception, not a null result.
                    objInsDue = objInsDueDB.Select(InsDueID);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Resetting the ID and clearing the data-layer reference only tidies up locals
                    // before the return.
                    InsDueID = long.MinValue;
                    objInsDueDB = null;
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only after the inner try has completed normally, because every catch on the
            // way out rethrows.
            return objInsDue;
        }
        /// <summary>
        /// Removes dues through InsDueDB.DeleteAll with no filter argument. It uses the same
        /// create, call and conditional-close sequence as the other DALUtil writes.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.DeleteAll(ref objDALUtil);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueDB = null;

                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike most readers in this class, catches every exception and returns null instead.
        /// Callers must therefore treat null as a failed load, and the exception details are
        /// discarded.
        /// </summary>
        public InsDueList SelectAllInsDueList(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                // Returning from inside the try still runs the finally block, which only resets
                // locals and does not alter the returned list.
                return objInsDueDB.SelectAllInsDueList(AssignedPFID, JurisID);
            }
            catch (Exception ex)
            {
                // Also returns null for a ZENDATROException, since the single general catch
                // matches it as well.
                return null;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Reads the mapping list for one RegID. Like SelectAllInsDueList, it converts any
        /// exception into a null return.
        /// </summary>
        public InsDueList SelectViolDueMap(long RegID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectViolDueMap(RegID);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
            }
        }
        /// <summary>
        /// Reads the selected-due list for one RegID and likewise returns null on any exception, so
        /// a null result must be checked before use.
        /// </summary>
        public InsDueList SelectInsDueSelected(long RegID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectInsDueSelected(RegID);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
            }
        }
        /// <summary>
        /// Returns a short count directly from a temporary InsDueDB that no local variable holds.
        /// For that reason the finally block has only parameter copies to reset.
        /// </summary>
        public short SelectFilterBYBuildingCount(long AssignedPFID, Int32 JurisID)
        {
            try
            {
                return new InsDueDB().SelectFilterBYBuildingCount(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Permit counterpart of SelectFilterBYBuildingCount, with the same two arguments and also
        /// returned as a short.
        /// </summary>
        public short SelectFilterBYPermitCount(long AssignedPFID, Int32 JurisID)
        {
            try
            {
                return new InsDueDB().SelectFilterBYPermitCount(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Lists registrations for one JurisID. Exceptions propagate here, unlike in the three
        /// null-returning readers above.
        /// </summary>
        public InsDueList SelectAllRegistration(Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllRegistration(JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Same as SelectAllRegistration but backed by InsDueDB.SelectAllRegistration16.
        /// </summary>
        public InsDueList SelectAllRegistration16(Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllRegistration16(JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Index and OrderBy pass straight through to InsDueDB.SelectDueRegistration, and nothing
        /// here checks them. Their valid values, such as which page number or sort text is
        /// accepted, are determined by the data layer.
        /// </summary>
        public InsDueList SelectDueRegistration(long AssignedPFID, Int32 JurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectDueRegistration(AssignedPFID, JurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// Same as SelectDueRegistration but reads through InsDueDB.SelectDueRegistration16.
        /// </summary>
        public InsDueList SelectDueRegistration16(long AssignedPFID, Int32 JurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectDueRegistration16(AssignedPFID, JurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// List form of the permit filter. It takes the same two arguments as
        /// SelectFilterBYPermitCount and forwards them unchanged.
        /// </summary>
        public InsDueList SelectFilterBYPermit(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterBYPermit(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Forwards eight string filters after the two IDs, in declaration order. All of them are
        /// strings, so swapping two arguments would still compile but would filter on the wrong
        /// field. The finally block resets only the two numeric parameters.
        /// </summary>
        public InsDueList SelectFilterBYPermitList(long AssignedPFID, Int32 JurisID, String PermitNo, String PermitType, String Address, String Applicant, String Mail, String Phone, String RegNbr, String LocalID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterBYPermitList(AssignedPFID, JurisID, PermitNo, PermitType, Address, Applicant, Mail, Phone, RegNbr, LocalID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Delegates to InsDueDB.SelectFilterBYHydrant, and exceptions propagate to the caller.
        /// </summary>
        public InsDueList SelectFilerByHydrant(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterBYHydrant();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }

        }
        /// <summary>
        /// Takes the same filter values as SelectFilterRecord minus Index, with OrderBy included.
        /// When adding a filter, keep the parameter order of the two methods and their data-layer
        /// calls aligned.
        /// </summary>
        public Int32 GetDueFilterRecordCount(long AssignedPFID, Int32 JurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, string FireInspector, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.GetDueFilterRecordCount(AssignedPFID, JurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the string filters alongside the numbers affects only this method's
                // parameter copies; the caller's strings are untouched.
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Same filter count as GetDueFilterRecordCount but computed by
        /// InsDueDB.GetDueFilterRecordCount16.
        /// </summary>
        public Int32 GetDueFilterRecordCount16(long AssignedPFID, Int32 JurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, string FireInspector, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.GetDueFilterRecordCount16(AssignedPFID, JurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Uses the filters of GetDueFilterRecordCount plus Index, placed just before OrderBy, all
        /// forwarded unchanged to InsDueDB.SelectFilterRecord.
        /// </summary>
        public InsDueList SelectFilterRecord(long AssignedPFID, Int32 JurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterRecord(AssignedPFID, JurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Same as SelectFilterRecord but read through InsDueDB.SelectFilterRecord16.
        /// </summary>
        public InsDueList SelectFilterRecord16(long AssignedPFID, Int32 JurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterRecord16(AssignedPFID, JurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// RegIDList arrives as a single string and is passed to InsDueDB.SeachFilter untouched. No
        /// parsing, splitting or validation happens at this layer.
        /// </summary>
        public InsDueList SearchFilterRecord(String RegIDList, String OrderbySearch)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SeachFilter(RegIDList, OrderbySearch);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }

        }
        /// <summary>
        /// Same as SearchFilterRecord but routed to InsDueDB.SeachFilter16.
        /// </summary>
        public InsDueList SearchFilterRecord16(String RegIDList, String OrderbySearch)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SeachFilter16(RegIDList, OrderbySearch);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
        }
        /// <summary>
        /// Adds a jurisdiction ID in front of the same RegIDList string and sort text used by
        /// SearchFilterRecord.
        /// </summary>
        public InsDueList SearchFilterAllregistration(Int32 iJurisID, String RegIDList, String OrderbySearch)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SearchFilterAllregistration(iJurisID, RegIDList, OrderbySearch);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
        }
        /// <summary>
        /// Same as SearchFilterAllregistration but backed by
        /// InsDueDB.SearchFilterAllregistration16.
        /// </summary>
        public InsDueList SearchFilterAllregistration16(Int32 iJurisID, String RegIDList, String OrderbySearch)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SearchFilterAllregistration16(iJurisID, RegIDList, OrderbySearch);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
        }
        /// <summary>
        /// Registration-side counterpart of GetDueFilterRecordCount. It has no AssignedPFID, and
        /// the jurisdiction is passed as iJurisID.
        /// </summary>
        public Int32 GetFilterRegistrationCount(Int32 iJurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.GetFilterRegistrationCount(iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                iJurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Same count as GetFilterRegistrationCount but computed by
        /// InsDueDB.GetFilterRegistrationCount16.
        /// </summary>
        public Int32 GetFilterRegistrationCount16(Int32 iJurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.GetFilterRegistrationCount16(iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                iJurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Uses the filters of GetFilterRegistrationCount plus Index before OrderBy. It returns the
        /// matching list from InsDueDB.FilterRegistration.
        /// </summary>
        public InsDueList FilterRegistration(Int32 iJurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.FilterRegistration(iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                Index = int.MinValue;
                iJurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// Same as FilterRegistration but read through InsDueDB.FilterRegistration16.
        /// </summary>
        public InsDueList FilterRegistration16(Int32 iJurisID, String RegNo, String StateReg, String LicenseNo, String FilterAddress, String Occupancy, String Zone, String Group, String FireInspector, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.FilterRegistration16(iJurisID, RegNo, StateReg, LicenseNo, FilterAddress, Occupancy, Zone, Group, FireInspector, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                Index = int.MinValue;
                iJurisID = int.MinValue;
                RegNo = null;
                StateReg = null;
                LicenseNo = null;
                FilterAddress = null;
                Occupancy = null;
                Zone = null;
                Group = null;
                FireInspector = null;
            }
        }
        /// <summary>
        /// List form of SelectFilterBYBuildingCount, with the same AssignedPFID and JurisID pair.
        /// </summary>
        public InsDueList SelectFilterBYBuilding(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterBYBuilding(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Same as SelectFilterBYBuilding but backed by InsDueDB.SelectFilterBYBuilding16.
        /// </summary>
        public InsDueList SelectFilterBYBuilding16(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFilterBYBuilding16(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// retVal starts at 0, but that start value is never returned on failure because both
        /// catches rethrow. The caller sees 0 only when the data layer itself returns 0.
        /// </summary>
        public int GetAllInspectionCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVal = 0;
            try
            {
                retVal = objInsDueDB.GetAllInspectionCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }

            return retVal;
        }
        /// <summary>
        /// The first of two SelectShowall overloads. It takes Index and OrderBy and calls the
        /// four-argument InsDueDB.SelectShowall.
        /// </summary>
        public InsDueList SelectShowall(long AssignedPFID, Int32 JurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectShowall(AssignedPFID, JurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// Four-argument form of SelectShowall, routed to InsDueDB.SelectShowall16; there is no
        /// two-argument version of this one.
        /// </summary>
        public InsDueList SelectShowall16(long AssignedPFID, Int32 JurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectShowall16(AssignedPFID, JurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// C# overload resolution chooses this overload when only AssignedPFID and JurisID are
        /// supplied. It calls the two-argument InsDueDB.SelectShowall.
        /// </summary>
        public InsDueList SelectShowall(long AssignedPFID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectShowall(AssignedPFID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                AssignedPFID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Lists the dues for one RegID within a JurisID, forwarding both values unchanged.
        /// </summary>
        public InsDueList SelectAllDueByList(long RegID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllDueByList(RegID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Same as SelectAllDueByList but read through InsDueDB.SelectAllDueByList16.
        /// </summary>
        public InsDueList SelectAllDueByList16(long RegID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllDueByList16(RegID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Returns a jurisdiction's registrations for the given Index and OrderBy. Neither value is
        /// checked before it is forwarded.
        /// </summary>
        public InsDueList SelectAllRegistrationByList(Int32 iJurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllRegistrationByList(iJurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                iJurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// Same as SelectAllRegistrationByList but backed by
        /// InsDueDB.SelectAllRegistrationByList16.
        /// </summary>
        public InsDueList SelectAllRegistrationByList16(Int32 iJurisID, Int32 Index, String OrderBy)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectAllRegistrationByList16(iJurisID, Index, OrderBy);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                iJurisID = int.MinValue;
                Index = int.MinValue;
            }
        }
        /// <summary>
        /// Has no finally block, and objInsDueDB is cleared only on the general-exception path. On
        /// success or a ZENDATROException, the local simply goes out of scope.
        /// </summary>
        public InsDueList SelectDueInspectionByList()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            try
            {
                return objInsDueDB.SelectDueInspectionByList();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                objInsDueDB = null;
                throw ex;
            }
        }
        /// <summary>
        /// Looks up station entries for one JurisID through InsDueDB.SelectFireStationByList and
        /// returns the list as received.
        /// </summary>
        public InsDueList SelectFireStationByList(int JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFireStationByList(JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                JurisID = int.MinValue;
            }
        }
        /// <summary>
        /// Returns a single InsDue for one StationID, and any exception propagates to the caller.
        /// </summary>
        public InsDue SelectFireStationByID(long StationID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFireStationByID(StationID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                StationID = long.MinValue;
            }
        }
        /// <summary>
        /// Returns a single InsDue for a JurisID, not a list, and forwards the ID unchanged.
        /// </summary>
        public InsDue SelectFireDepartment(int JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                return objInsDueDB.SelectFireDepartment(JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                JurisID = int.MinValue;
            }
        }

        /// <summary>
        /// Writes through InsDueDB.RevertDue without a DALUtil, so unlike Update or Delete this
        /// method does not close any connection.
        /// </summary>
        public void RevertDue(long RegID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                objInsDueDB.RevertDue(RegID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
            }
        }
        /// <summary>
        /// Separate from RevertDue: neither method calls the other, so a caller needing both
        /// reversals makes both calls.
        /// </summary>
        public void RevertDueTemp(long RegID)
        {
            InsDueDB objInsDueDB = new InsDueDB();

            try
            {
                objInsDueDB.RevertDueTemp(RegID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
            }
        }
        /// <summary>
        /// Returns a count the same way as GetAllInspectionCount. The initial 0 is overwritten on
        /// success and never returned on failure.
        /// </summary>
        public int GetRegistrationCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetRegistrationCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same as GetRegistrationCount but backed by InsDueDB.GetRegistrationCount16.
        /// </summary>
        public int GetRegistrationCount16()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetRegistrationCount16();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same count pattern, using InsDueDB.GetPermitInspectionCount.
        /// </summary>
        public int GetPermitInspectionCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetPermitInspectionCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same count pattern, using InsDueDB.GetHydrantInspectionCount.
        /// </summary>
        public int GetHydrantInspectionCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetHydrantInspectionCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same count pattern, using InsDueDB.GetAllRegistrationCount.
        /// </summary>
        public int GetAllRegistrationCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetAllRegistrationCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same count pattern, using InsDueDB.GetDueCount.
        /// </summary>
        public int GetDueCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetDueCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same as GetDueCount but backed by InsDueDB.GetDueCount16.
        /// </summary>
        public int GetDueCount16()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetDueCount16();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Returns an InsDueList rather than a number. Its initial null reaches the caller only if
        /// the data layer returns null, because exceptions are rethrown.
        /// </summary>
        public InsDueList GetDueInspectionCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            InsDueList objInsDueList = null;
            try
            {
                objInsDueList = objInsDueDB.GetDueInspectionCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return objInsDueList;
        }
        /// <summary>
        /// Same as GetDueInspectionCount but backed by InsDueDB.GetDueInspectionCount16.
        /// </summary>
        public InsDueList GetDueInspectionCount16()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            InsDueList objInsDueList = null;
            try
            {
                objInsDueList = objInsDueDB.GetDueInspectionCount16();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return objInsDueList;
        }
        /// <summary>
        /// Same count pattern, using InsDueDB.GetCompletedDueCount.
        /// </summary>
        public int GetCompletedDueCount()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetCompletedDueCount();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Same as GetCompletedDueCount but backed by InsDueDB.GetCompletedDueCount16.
        /// </summary>
        public int GetCompletedDueCount16()
        {
            InsDueDB objInsDueDB = new InsDueDB();
            int retVale = 0;
            try
            {
                retVale = objInsDueDB.GetCompletedDueCount16();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
            }
            return retVale;
        }
        /// <summary>
        /// Returns the List&lt;String&gt; from InsDueDB.GetDistinctInsType for one RegID and
        /// JurisID exactly as received, with no further filtering or sorting here.
        /// </summary>
        public List<String> GetDistinctInsType(long RegID, Int32 JurisID)
        {
            InsDueDB objInsDueDB = new InsDueDB();
            List<String> strObjInsTypeList = null;
            try
            {
                strObjInsTypeList = objInsDueDB.GetDistinctInsType(RegID, JurisID);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInsDueDB = null;
                RegID = long.MinValue;
                JurisID = int.MinValue;
            }
            return strObjInsTypeList;
        }
        /// <summary>
        /// Uses the DALUtil write pattern with two long arguments passed by position. Because
        /// HistoryID and RefID share a type, swapping them would compile, so their order must match
        /// InsDueDB.UpdateHydrantDue.
        /// </summary>
        public void UpdateHydrantDue(long HistoryID, long RefID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsDueDB objInsDueDB = new InsDueDB();

                try
                {
                    objInsDueDB.UpdateHydrantDue(ref objDALUtil, HistoryID, RefID);
                }
                catch (Belrinia.Global.Device.ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objInsDueDB = null;
                    RefID = long.MinValue;
                    HistoryID = long.MinValue;

                    // Uses the same conditional close as the other writes. It is skipped when the
                    // ref call has left objDALUtil null or UseGlobalConnection is false.
                    if (objDALUtil != null)
                        if (objDALUtil.UseGlobalConnection)
                            objDALUtil.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
