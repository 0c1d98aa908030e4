/*
 * Passes inspection-packet work from callers to InspectionPacketDB, plus one attachment list from
 * TxtAttachDB. The work covers listing completed, in-progress and cancelled inspection, permit and
 * hydrant IDs, loading packets by those IDs, and deleting or resetting stored data. Methods that
 * create a DALUtil hand it by ref to the DB method and close it in a finally, so each such call
 * uses its own DALUtil. Lookups, ResetReg and both ResetHydrant overloads create none here. Every
 * method rethrows DB-layer exceptions as the same objects, and the class has no fields, so calls
 * share no state.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    public class InspectionPacketBL
    {
        /// <summary>
        /// Returns whatever list InspectionPacketDB yields. RegID starts as null and stays null
        /// only if the DB call itself returns null, because every failure rethrows instead of
        /// falling through to the return.
        /// </summary>
        public List<long> RetrieveCompletedInspectionRegID()
        {
            List<long> RegID = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                RegID = objInspectionPacketDB.RetrieveCompletedInspectionRegID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return RegID;
        }
        /// <summary>
        /// Follows the same pattern as RetrieveCompletedInspectionRegID but for permit inspection
        /// IDs. The list is passed back without filtering, sorting or removing duplicates.
        /// </summary>
        public List<long> RetrieveCompletedPermitInsID()
        {
            List<long> PermitInsID = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                PermitInsID = objInspectionPacketDB.RetrieveCompletedPermitInsID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return PermitInsID;
        }

        /// <summary>
        /// Returns from inside the try. The finally still runs before control leaves and the catch
        /// blocks only rethrow, so the caller gets either the DB list or the DB exception.
        /// </summary>
        public List<long> RetrieveCompletedHydrantInsID()
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                return objInspectionPacketDB.RetrieveCompletedHydrantInsID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }
        /// <summary>
        /// Returns the DB layer's add-or-edit hydrant ID list unchanged. Unlike the delete and
        /// reset methods, no DALUtil is created here, so there is nothing for this method to close.
        /// </summary>
        public List<long> RetrieveAddorEditHydrantID()
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                return objInspectionPacketDB.RetrieveAddorEditHydrantID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }
        /// <summary>
        /// Is2018 is forwarded untouched with RegID. This layer neither checks nor maps its value,
        /// so any Int16 the caller passes reaches InspectionPacketDB as is.
        /// </summary>
        public InspectionPacket GetCompletedInspectionByRegID(long RegID,Int16 Is2018)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetCompletedInspectionByRegID(RegID, Is2018);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// This is the one-argument overload; a second overload also takes permitDtlID. C# picks
        /// between them by argument count, so a call with only RefID always lands here.
        /// </summary>
        public InspectionPacket GetCompletedPermitInspectionByRefID(long RefID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetCompletedPermitInspectionByRefID(RefID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// Hydrant counterpart of the permit lookup. RefID goes to the DB layer, and its packet, or
        /// null if that is what it returns, comes back unchanged.
        /// </summary>
        public InspectionPacket GetCompletedHydrantInspectionByRefID(long RefID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetCompletedHydrantInspectionByRefID(RefID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// Adds permitDtlID to the permit lookup. Both ids are passed through unchanged, with no
        /// check that they belong together.
        /// </summary>
        public InspectionPacket GetCompletedPermitInspectionByRefID(long RefID,long permitDtlID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetCompletedPermitInspectionByRefID(RefID, permitDtlID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// Callers choose this variant by name rather than by an Is2018 argument. Its parameters
        /// match the two-argument GetCompletedPermitInspectionByRefID, so only the DB method called
        /// differs.
        /// </summary>
        public InspectionPacket GetCompletedPermitInspectionByRefIDFor2018(long RefID, long permitDtlID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetCompletedPermitInspectionByRefIDFor2018(RefID, permitDtlID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }

        /// <summary>
        /// Forwards HydrantID to the add-or-edit packet query. objInspectionPacket keeps its null
        /// start value only if the DB call returns null.
        /// </summary>
        public InspectionPacket GetAddorEditHydrantByHydrantID(long HydrantID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetAddorEditHydrantByHydrantID(HydrantID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// Differs from GetAddorEditHydrantByHydrantID only in which DB method builds the packet.
        /// The id handling and the exception path are the same.
        /// </summary>
        public InspectionPacket GetAddHydrantPacket(long HydrantID)
        {
            InspectionPacket objInspectionPacket = null;
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacket = objInspectionPacketDB.GetAddHydrantPacket(HydrantID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
            return objInspectionPacket;

        }
        /// <summary>
        /// This is a write path. A DALUtil is made per call and passed by ref, so
        /// InspectionPacketDB may assign a different instance to the variable, and the close in the
        /// inner finally acts on whatever the variable holds after the call.
        /// </summary>
        public void ManageDelete(long InsRegID, Boolean IncludeRegData, Int16 Is2018)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                // The finally closes the DALUtil when the DB call returns or throws, before
                // the catch blocks run.
                DALUtil objDALUtil = new DALUtil(); try
                {
                    // InsRegID, IncludeRegData and Is2018 reach the DB call exactly as received;
                    // nothing here checks them.
                    objInspectionPacketDB.ManageDelete(ref objDALUtil, InsRegID, IncludeRegData, Is2018);
                }
                finally { objDALUtil.Close(); }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }

        /// <summary>
        /// Unlike ManageDelete, the DALUtil is built before the try. If its constructor throws,
        /// nothing here closes it and the exception leaves before any catch runs. Once it is built,
        /// the finally closes it after every outcome.
        /// </summary>
        public void ResetPermitData(long RefID)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            DALUtil objDALUtil = new DALUtil();
            try
            {
                objInspectionPacketDB.ResetPermitData(ref objDALUtil, RefID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                // Clearing the DB reference first does not affect the close. Close uses the
                // DALUtil variable, which the ref call may have reassigned.
                objInspectionPacketDB = null;
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Hydrant version of ResetPermitData, written with the nested try. The connection is
        /// closed before the outer catches rethrow, and a failing DALUtil constructor is also
        /// caught and rethrown.
        /// </summary>
        public void ResetHydrantData(long RefID)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                DALUtil objDALUtil = new DALUtil(); try
                {
                    objInspectionPacketDB.ResetHydrantData(ref objDALUtil, RefID);
                }
                finally { objDALUtil.Close(); }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }

        /// <summary>
        /// Each call builds its own DALUtil, so two ManageReset calls share no connection object
        /// from this layer. InsRegID and Is2018 are forwarded unchanged.
        /// </summary>
        public void ManageReset(long InsRegID,Int16 Is2018)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                DALUtil objDALUtil = new DALUtil(); try
                {
                    objInspectionPacketDB.ManageReset(ref objDALUtil, InsRegID, Is2018);
                }
                finally { objDALUtil.Close(); }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }
        /// <summary>
        /// Keyed by InsHistoryID rather than a registration ID. The connection handling matches
        /// ManageDelete: create, pass by ref, close in the inner finally.
        /// </summary>
        public void ManageDeleteInspector(long InsHistoryID)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                DALUtil objDALUtil = new DALUtil(); try
                {
                    objInspectionPacketDB.ManageDeleteInspector(ref objDALUtil, InsHistoryID);
                }
                finally { objDALUtil.Close(); }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }
        /// <summary>
        /// Overload resolution picks this method for an Int16 argument. An int constant such as 1
        /// converts implicitly to Int16 but not to Boolean, so ManageDeleteAll(1) lands here and
        /// ManageDeleteAll(true) picks the IsHydrant overload.
        /// </summary>
        public void ManageDeleteAll(Int16 Is2018)
        {
            try
            {
                // Both objects are created inside the outer try, so a failure in either
                // constructor reaches the outer catches. The inner finally runs only once both
                // exist.
                DALUtil objDALUtil = new DALUtil();
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.ManageDeleteAll(ref objDALUtil, Is2018);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                    // Close runs after the inner catches rethrow and before the outer catches see
                    // the exception, so the DALUtil is closed however the DB call ends.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Hydrant-flag overload. Its DALUtil lifecycle and double rethrow match the Int16 overload
        /// step for step; only the argument handed to the DB layer differs.
        /// </summary>
        public void ManageDeleteAll(Boolean IsHydrant)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.ManageDeleteAll(ref objDALUtil, IsHydrant);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Reads attachments through TxtAttachDB rather than InspectionPacketDB. IsDeviceDB is an
        /// Int32 forwarded as is, and no DALUtil is created here.
        /// </summary>
        public TxtAttachList GetDeviceAttachmentList(Int32 IsDeviceDB)
        {
            TxtAttachDB objTxtAttachDB = new TxtAttachDB();
            try
            {
                return objTxtAttachDB.GetDeviceAttachmentList(IsDeviceDB);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objTxtAttachDB = null;
            }
        }

        /// <summary>
        /// Only Exception is caught; it already covers ZENDATROException, so callers see the same
        /// exception types as from the two-catch methods. Premise and AptNo are strings passed
        /// unchanged, whether null or empty.
        /// </summary>
        public void ManageDeleteBYAddress(long StreetId, string Premise, string AptNo)
        {
            DALUtil objDALUtil = new DALUtil();
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                objInspectionPacketDB.ManageDeleteBYAddress(ref objDALUtil, StreetId, Premise, AptNo);
            }
            catch (Exception objExp)
            {
                throw objExp;
            }
            finally
            {
                objInspectionPacketDB = null;
                Premise = null;
                objDALUtil.Close();
            }
        }

        /// <summary>
        /// Deletes by ViolationID using the same nested try shape as ManageDeleteAll. The DALUtil
        /// is closed before either catch layer rethrows.
        /// </summary>
        public void DeleteImageStrore(long ViolationID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.DeleteImageStrore(ref objDALUtil, ViolationID);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// Despite the name, returns the DB layer's list of strings rather than a yes-or-no flag.
        /// Whether "nothing changed" comes back as an empty list or as null is decided by
        /// InspectionPacketDB.
        /// </summary>
        public List<string> IsRegistrationChanged()
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    return objInspectionPacketDB.IsRegistrationChanged();
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// Returns registration IDs as strings, not the longs used by the other ID methods, exactly
        /// as the DB layer gives them. Callers that need long keys must convert them.
        /// </summary>
        public List<string> GetModifiedRegIDs()
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    return objInspectionPacketDB.GetModifiedRegIDs();
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Builds an InsRegistrationPacket from RegID, JurisID and Is2018. The return inside the
        /// inner try means the inner finally runs after the packet is obtained and before it
        /// reaches the caller.
        /// </summary>
        public InsRegistrationPacket GetRegistrationChanges(long RegID, Int32 JurisID, Int16 Is2018)
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    return objInspectionPacketDB.GetRegistrationChanges(RegID, JurisID, Is2018);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// Takes no DALUtil, so unlike the delete methods this write path creates and closes no
        /// connection object in this layer. RegID is the only input.
        /// </summary>
        public void ResetReg(long RegID)
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.ResetReg(RegID);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Overloaded with the InsDue version. C# chooses between them by the static type of the
        /// second argument, and each overload calls the DB method with the matching signature.
        /// </summary>
        public void ResetHydrant(long HydrantID,InsResultPacket objInsResultPacket)
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.ResetHydrant(HydrantID, objInsResultPacket);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsResultPacket = null;
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// Same flow as the InsResultPacket overload, passing HydrantID and an InsDue to the
        /// matching DB overload.
        /// </summary>
        public void ResetHydrant(long HydrantID, InsDue objInsDue)
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                try
                {
                    objInspectionPacketDB.ResetHydrant(HydrantID, objInsDue);
                }
                catch (ZENDATROException objZENDATROException)
                {
                    throw objZENDATROException;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsDue = null;
                    objInspectionPacketDB = null;
                }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// This method checks for In Progress Inspection packet.
        /// Inspection status 3
        /// &
        /// it checks whether packet contains atleast one violation
        /// </summary>
        /// <returns>RegID indicating, need to resume packet</returns>
        public int RetrieveInProgressInspectionRegID()
        {
            // Returns int while the other RegID methods use long; the value is passed through
            // without conversion. There is no finally, but the catches still rethrow, so a value
            // comes back only when the DB call succeeds.
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                return objInspectionPacketDB.RetrieveInProgressInspectionRegID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// This method checks for cancelled Inspection packet.
        /// Inspection status 9
        /// </summary>
        /// <returns>RegID: cancelled inspection</returns>
        public int RetrieveCancelledInspectionRegID()
        {
            // Same shape as the in-progress lookup. The returned int is whatever the DB layer
            // reports for a cancelled inspection, with no check or mapping here.
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                return objInspectionPacketDB.RetrieveCancelledInspectionRegID();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// The RegID overload forwards one id. The parameterless overload asks the DB layer with no
        /// id, and both return its list of longs unchanged.
        /// </summary>
        public List<long> RetrieveDeviceViolationImageCount(long RegID)
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                return objInspectionPacketDB.RetrieveDeviceViolationImageCount(RegID);
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        public List<long> RetrieveDeviceViolationImageCount()
        {
            try
            {
                InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
                return objInspectionPacketDB.RetrieveDeviceViolationImageCount();
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }
        /// <summary>
        /// Uses a DALUtil per call that the inner finally closes before any catch runs. InsRegID,
        /// DeleteReg and Is2018 are forwarded to the DB call as received.
        /// </summary>
        public void ManageDeleteRegistration(long InsRegID, Boolean IncludeRegData,Boolean DeleteReg,Int16 Is2018)
        {
            InspectionPacketDB objInspectionPacketDB = new InspectionPacketDB();
            try
            {
                DALUtil objDALUtil = new DALUtil(); try
                {
                    objInspectionPacketDB.ManageDeleteRegistration(ref objDALUtil, InsRegID, DeleteReg, Is2018);
                }
                finally { objDALUtil.Close(); }
            }
            catch (ZENDATROException objZENDATROException)
            {
                throw objZENDATROException;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                objInspectionPacketDB = null;
            }
        }
    }
}
