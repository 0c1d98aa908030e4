// Stands in for the inspection server: its web methods, one per method of the app's client (008
// BelriniaSecurity) that the app calls, same name and parameters. Each answer is computed from the request
// and the store; uploads are kept in the store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Proxy = RemoteInspection.WSInterface.Android.phone.elnevex.com;

namespace InspectionServer
{
    /// <summary>A refusal, sent to the client as a SOAP fault with this message.</summary>
    public class ServerFault : Exception
    {
        public ServerFault(string message) : base(message) { }
    }

    public class Service
    {
        readonly Store store;
        readonly Dictionary<string, User> sessions = new Dictionary<string, User>();

        public Service(Store store)
        {
            this.store = store;
        }

        /// <summary>
        /// Runs the web method of that name. Every method that takes a session id (as BelriniaSessionID or
        /// inside BelriniaWebParam) needs one given out by LogOn.
        /// </summary>
        public object Call(SoapMethod method, object[] args)
        {
            MethodInfo handler = GetType().GetMethod(method.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (handler == null)
                throw new ServerFault("Web method " + method.Name + " is not offered by this server.");
            if (method.Name != "IsUserSessionActive")
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (method.Parameters[i].Name == "BelriniaSessionID")
                        SessionUser((string)args[i]);
                    else if (args[i] is Proxy.BelriniaWebParam)
                        SessionUser(((Proxy.BelriniaWebParam)args[i]).BelriniaSessionID);
                }
            }
            lock (store)
            {
                try
                {
                    return handler.Invoke(this, args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        User SessionUser(string session)
        {
            lock (sessions)
            {
                User user;
                if (session == null || !sessions.TryGetValue(session, out user))
                    throw new ServerFault("Session is not active. Log on again.");
                return user;
            }
        }

        #region Log on, session, personnel

        public string LogOnDBCheck(string URLName)
        {
            return string.Join(",", store.Instances);
        }

        public Proxy.LogOnResponse LogOn(Proxy.ClientInfo objClientInfo, string sInstanceDBName)
        {
            if (!store.Instances.Any(i => string.Equals(i, sInstanceDBName, StringComparison.OrdinalIgnoreCase)))
                throw new ServerFault("Instance database '" + sInstanceDBName + "' is not known to this server.");
            User user = store.Users.FirstOrDefault(u => objClientInfo != null
                && string.Equals(u.UserName, objClientInfo.sUserName, StringComparison.OrdinalIgnoreCase)
                && u.Password == objClientInfo.sPwd);
            if (user == null)
                throw new ServerFault("Invalid User name/ password");
            string session = Guid.NewGuid().ToString("N");
            lock (sessions)
                sessions[session] = user;
            return new Proxy.LogOnResponse
            {
                sSessionID = session,
                sClientIP = objClientInfo.clientIP,
                PFID = user.PFID,
                sPFCode = user.PFCode,
                sPFFullName = FullName(user),
                iJurisID = user.JurisID,
                ConfiuredRMSBaseURL = user.DataVersion
            };
        }

        public bool IsUserSessionActive(string BelriniaSessionID)
        {
            lock (sessions)
                return BelriniaSessionID != null && sessions.ContainsKey(BelriniaSessionID);
        }

        public Proxy.Personnel GetPFDetails(string BelriniaSessionID, string sInstanceDBname, long PFID)
        {
            User user = store.Users.FirstOrDefault(u => u.PFID == PFID);
            if (user == null)
                throw new ServerFault("Personnel " + PFID + " not found.");
            Proxy.ZENDATROImageStore signature = store.Images.LastOrDefault(i => i.RefType == SignatureRefType && i.RefID == PFID);
            return new Proxy.Personnel
            {
                PFID = user.PFID,
                PFCode = user.PFCode,
                JurisID = user.JurisID,
                UserName = user.UserName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                FullName = FullName(user),
                Email1 = user.Email,
                IsActive = 1,
                // The signature screen reads the kept signature (base64) from Custom4.
                Custom4 = signature != null && signature.ImageData != null ? Convert.ToBase64String(signature.ImageData) : null
            };
        }

        /// <summary>Reference type under which a personnel signature image is kept.</summary>
        const short SignatureRefType = 99;

        public bool UploadPFSignature(string BelriniaSessionID, string sInstanceDBname, Proxy.ZENDATROImageStore objZENDATROImageStore)
        {
            User user = SessionUser(BelriniaSessionID);
            objZENDATROImageStore.RefType = SignatureRefType;
            if (objZENDATROImageStore.RefID <= 0)
                objZENDATROImageStore.RefID = user.PFID;
            return UploadZendatroImageStore(BelriniaSessionID, sInstanceDBname, objZENDATROImageStore);
        }

        public bool UpdatePFLocation(string BelriniaSessionID, string sInstanceDBname, Proxy.PFLocation objPFLocation)
        {
            store.Locations.RemoveAll(l => l.PFID == objPFLocation.PFID);
            objPFLocation.LastUpdDttm = DateTime.Now;
            store.Locations.Add(objPFLocation);
            store.Save();
            return true;
        }

        public bool InsertDeviceActivity(Proxy.BelriniaActPocket[] objBelriniaActPocketList, string sInstanceDBname, string BelriniaSessionID)
        {
            foreach (Proxy.BelriniaActPocket pocket in objBelriniaActPocketList ?? new Proxy.BelriniaActPocket[0])
                store.Activities.Add(pocket);
            store.Save();
            return true;
        }

        static string FullName(User user)
        {
            return (user.FirstName + " " + user.LastName).Trim();
        }

        #endregion

        #region Inspections due, registrations, upload, history, reports

        /// <summary>
        /// The open inspections due of the jurisdiction whose type and zone are among those asked (no type asked:
        /// any but hydrants', which the hydrant mode asks by type HY) and whose date is in the window asked; with
        /// assignments included (loginPfid given), also those assigned to that inspector. Each comes with its
        /// registration, open violations, history and contacts.
        /// </summary>
        public Proxy.InspectionPacket GetRemoteInsDuesEx(Proxy.BelriniaWebParam objBelriniaWebParam, Proxy.BelriniaSearchWebParam objBelriniaSearchWebParam)
        {
            Proxy.BelriniaSearchWebParam search = objBelriniaSearchWebParam;
            string[] zones = search.InsZones ?? new string[0];
            string[] types = search.InsTypes ?? new string[0];
            List<Proxy.InsDue> dues = store.Dues.Where(d =>
            {
                if (d.IsInspected == 1 || d.IsInsCancelled == 1 || (search.JurisID > 0 && d.JurisID != search.JurisID))
                    return false;
                if (search.loginPfid != long.MinValue && search.loginPfid > 0 && d.AssignedPFID == search.loginPfid)
                    return true;
                return (types.Length == 0 ? d.InsType != "HY" : types.Contains(d.InsType))
                    && (zones.Length == 0 || zones.Contains(Zone(d)))
                    && (search.StartDttm == DateTime.MinValue || d.InsDueDttm >= search.StartDttm)
                    && (search.EndDttm == DateTime.MinValue || d.InsDueDttm <= search.EndDttm);
            }).ToList();
            foreach (Proxy.InsDue due in dues)
            {
                due.DownloadedDttm = DateTime.Now;
                due.LockedPFID = objBelriniaWebParam.PfID;
            }
            store.Save();
            return Packet(dues.Select(d => d.RegID), dues);
        }

        /// <summary>
        /// The zone of a due: a hydrant's (HY) is its hydrant's inspection zone, a permit inspection's (7) that
        /// inspection's zone, any other its registration's.
        /// </summary>
        string Zone(Proxy.InsDue due)
        {
            if (due.InsType == "HY")
                return store.Hydrants.FirstOrDefault(h => h.HydrantID == due.RefID)?.InspectZone;
            if (due.InsType == "7")
                return store.PermitInspections.FirstOrDefault(p => p.PermitInspectionID == due.RefID)?.InsZone;
            return Registration(due.RegID)?.InsZone;
        }

        /// <summary>The registration with that number, or those whose location holds the text given (an empty packet when none does).</summary>
        public Proxy.InspectionPacket GetRegistrationDetails(long lAssignedPfid, int iJurisID, long iRegNo, string sLocation, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP)
        {
            List<long> regIDs = store.Registrations.Where(r => (iJurisID <= 0 || r.JurisID == iJurisID)
                && ((iRegNo > 0 && r.RegNo == iRegNo)
                    || (iRegNo <= 0 && !string.IsNullOrEmpty(sLocation) && r.Location != null && r.Location.IndexOf(sLocation.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)))
                .Select(r => r.RegID).ToList();
            return Packet(regIDs, store.Dues.Where(d => regIDs.Contains(d.RegID) && d.IsInspected != 1 && d.IsInsCancelled != 1));
        }

        /// <summary>
        /// The dues with their registrations (violations, histories, contacts, hazmat remarks, attachments),
        /// the permit inspections, permits and permit details of permit dues (InsType 7, RefID the permit
        /// inspection) and the hydrants and hydrant tests of hydrant dues (HY, RefID the hydrant).
        /// </summary>
        Proxy.InspectionPacket Packet(IEnumerable<long> regIDList, IEnumerable<Proxy.InsDue> dueList)
        {
            HashSet<long> regIDs = new HashSet<long>(regIDList);
            Proxy.InsDue[] dues = dueList.ToArray();
            HashSet<long> permitInspectionIDs = new HashSet<long>(dues.Where(d => d.InsType == "7").Select(d => d.RefID));
            HashSet<long> hydrantIDs = new HashSet<long>(dues.Where(d => d.InsType == "HY").Select(d => d.RefID));
            Proxy.InsPermitInspection[] permitInspections = store.PermitInspections.Where(p => permitInspectionIDs.Contains(p.PermitInspectionID)).ToArray();
            HashSet<long> permitIDs = new HashSet<long>(permitInspections.Select(p => p.PermitID));
            return new Proxy.InspectionPacket
            {
                ListInsdue = dues,
                ListInsMaster = store.Registrations.Where(r => regIDs.Contains(r.RegID)).ToArray(),
                ListInsViolation = store.Violations.Where(v => regIDs.Contains(v.RegID) && v.IsAbated != 1).ToArray(),
                ListInsHist = store.Histories.Where(h => regIDs.Contains(h.RegID)).ToArray(),
                ListGcContacts = store.Contacts.Where(c => regIDs.Contains(c.RegID)).ToArray(),
                ListHazMatFlagRemarks = store.HazmatFlags.Where(f => regIDs.Contains(f.RegID)).ToArray(),
                ListTxtAttach = store.Attachments.Where(a => regIDs.Contains(a.RegID)).ToArray(),
                ListInsPermitInspection = permitInspections,
                ListInsPermit = store.Permits.Where(p => permitIDs.Contains(p.PermitID)).ToArray(),
                ListInsPermitDtl = store.PermitDetails.Where(p => permitIDs.Contains(p.PermitID)).ToArray(),
                ListHydrant = store.Hydrants.Where(h => hydrantIDs.Contains(h.HydrantID)).ToArray(),
                ListHydrantTest = store.HydrantTests.Where(t => hydrantIDs.Contains(t.HydrantID)).ToArray(),
                DBNameList = string.Join(",", store.Instances)
            };
        }

        Proxy.InsMaster Registration(long regID)
        {
            return store.Registrations.FirstOrDefault(r => r.RegID == regID);
        }

        /// <summary>
        /// Keeps the inspection: its history (new id), violations (new ids for new ones, and a copy in the
        /// violation history), registration changes, contacts, attachments and images; the dues it answers
        /// are marked inspected.
        /// </summary>
        public Proxy.InsResultPacket UploadCompletedInspection(Proxy.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, int jurisID)
        {
            Proxy.InspectionPacket packet = objInspectionPacket;
            if (packet == null || packet.ListInsHist == null || packet.ListInsHist.Length == 0)
                throw new ServerFault("The inspection packet holds no inspection history.");
            User user = SessionUser(BelriniaSessionID);
            Proxy.InsResultPacket result = new Proxy.InsResultPacket { BelriniaSessionID = BelriniaSessionID };
            foreach (Proxy.InsHistory history in packet.ListInsHist)
            {
                history._RemoteInsHistoryID = history.InsHistoryID;
                history.InsHistoryID = store.NewID();
                if (history.JurisID <= 0)
                    history.JurisID = jurisID;
                if (history.InsPFID <= 0)
                    history.InsPFID = loginPfid;
                if (string.IsNullOrEmpty(history.PFName))
                    history.PFName = FullName(user);
                history.CreatedPFID = loginPfid;
                history.CreatedDttm = DateTime.Now;
                history.IsLatest = 1;
                foreach (Proxy.InsHistory older in store.Histories.Where(h => h.RegID == history.RegID))
                    older.IsLatest = 0;
                foreach (Proxy.InsInspector inspector in history.ListInsInspector ?? new Proxy.InsInspector[0])
                    inspector.InsHistoryID = history.InsHistoryID;
                store.Histories.Add(history);
                result.InsHistoryID = history.InsHistoryID;
                result.RegID = history.RegID;
            }
            Proxy.InsHistory latest = packet.ListInsHist.Last();
            List<string> violationIDs = new List<string>();
            foreach (Proxy.InsViolation violation in packet.ListInsViolation ?? new Proxy.InsViolation[0])
            {
                long deviceID = violation.ViolationID;
                if (violation.ViolationID <= 0 || !store.Violations.Any(v => v.ViolationID == violation.ViolationID))
                    violation.ViolationID = store.NewID();
                store.Violations.RemoveAll(v => v.ViolationID == violation.ViolationID);
                store.Violations.Add(violation);
                violationIDs.Add(deviceID.ToString(CultureInfo.InvariantCulture) + "," + violation.ViolationID.ToString(CultureInfo.InvariantCulture));
                Proxy.InsViolationHist hist = CopyAs<Proxy.InsViolationHist>(violation);
                hist.InsViolHistID = store.NewID();
                hist.InsHistoryID = violation.RegID == latest.RegID ? latest.InsHistoryID : result.InsHistoryID;
                store.ViolationHistory.Add(hist);
            }
            foreach (Proxy.InsMaster reg in packet.ListInsMaster ?? new Proxy.InsMaster[0])
            {
                if (store.Registrations.RemoveAll(r => r.RegID == reg.RegID) > 0)
                {
                    reg.LastInsDttm = latest.InsEndDttm;
                    store.Registrations.Add(reg);
                }
            }
            int uploaded = 0;
            foreach (Proxy.InsDue due in packet.ListInsdue ?? new Proxy.InsDue[0])
            {
                Proxy.InsDue kept = store.Dues.FirstOrDefault(d => d.InsDueID == due.InsDueID);
                if (kept == null)
                    continue;
                kept.IsInspected = 1;
                kept.InsHistoryID = packet.ListInsHist.FirstOrDefault(h => h.RegID == kept.RegID)?.InsHistoryID ?? result.InsHistoryID;
                kept.ModifiedPFID = loginPfid;
                kept.ModifiedDttm = DateTime.Now;
                uploaded++;
            }
            foreach (Proxy.GcContacts contact in packet.ListGcContacts ?? new Proxy.GcContacts[0])
                KeepContact(contact);
            foreach (Proxy.TxtAttach attachment in packet.ListTxtAttach ?? new Proxy.TxtAttach[0])
                KeepAttachment(attachment);
            foreach (Proxy.ZENDATROImageStore image in packet.ListZENDATROImageStore ?? new Proxy.ZENDATROImageStore[0])
                KeepImage(image);
            Proxy.InsMaster registration = Registration(result.RegID);
            result.RegNo = registration != null ? registration.RegNo : 0;
            result.TotalDueCount = packet.ListInsdue != null ? packet.ListInsdue.Length : 0;
            result.UploadedDueCount = uploaded;
            result.SkippedDueCount = result.TotalDueCount - uploaded;
            result.ViolationIDList = violationIDs.ToArray();
            result.IsUploadedStatus = true;
            store.Save();
            return result;
        }

        public Proxy.InsHistory[] GetRemoteInsHistory(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname)
        {
            return store.Histories.Where(h => h.RegID == RegID).OrderByDescending(h => h.InsEndDttm).ToArray();
        }

        public Proxy.InsViolationHistList RetrieveViolationHistdtls(int JurisID, string sInstanceDBname, string BelriniaSessionID, long HistoryID)
        {
            return new Proxy.InsViolationHistList { ViolationHistList = store.ViolationHistory.Where(v => v.InsHistoryID == HistoryID).ToArray() };
        }

        /// <summary>A violation's penalty as an invoice line (base and added penalty).</summary>
        public Proxy.CRInvoiceDtlList RetrieveInsViolationPenalty(int JurisID, string sInstanceDBname, string BelriniaSessionID, long ViolationID, long RegID)
        {
            List<Proxy.CRInvoiceDtl> lines = new List<Proxy.CRInvoiceDtl>();
            foreach (Proxy.InsViolation v in store.Violations.Where(v => v.ViolationID == ViolationID && (RegID <= 0 || v.RegID == RegID) && v.PenaltyAmt + v.AddPenaltyAmt > 0))
            {
                lines.Add(new Proxy.CRInvoiceDtl
                {
                    JurisID = v.JurisID,
                    ItemDescr = (v.ViolCode + " " + v.ViolDescr).Trim(),
                    ItemQty = 1,
                    ItemRate = v.PenaltyAmt,
                    ItemAmt = v.PenaltyAmt + v.AddPenaltyAmt,
                    PenaltyType = v.IsDaily == 1 ? "Daily" : "Once",
                    InvoiceDttm = v.InsDttm,
                    OriginalDueDttm = v.AbateDttm
                });
            }
            return new Proxy.CRInvoiceDtlList { objCRInvoiceDtlList = lines.ToArray() };
        }

        /// <summary>
        /// The report of a kept inspection, as a PDF (base64) built from what was uploaded; asked from the
        /// registration screen the id is a RegID (InspectionReportViewModel sends it so), and the report is the
        /// registration's.
        /// </summary>
        public Proxy.InsResultPacket GetRemoteInspectionRpt(long LHistoryID, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string TerminalName, string ClientIP, long loginPfid, string ToEmailIDs, long FormID, string[] sArrparam)
        {
            Proxy.InsHistory history = store.Histories.FirstOrDefault(h => h.InsHistoryID == LHistoryID);
            if (history == null)
            {
                Proxy.InsMaster asked = Registration(LHistoryID);
                if (asked != null)
                    return RegistrationReport(asked, BelriniaSessionID);
                throw new ServerFault("Inspection history " + LHistoryID + " not found.");
            }
            Proxy.InsMaster reg = Registration(history.RegID);
            List<string> lines = new List<string>
            {
                "RegNo: " + (reg != null ? reg.RegNo.ToString(CultureInfo.InvariantCulture) : "") + "   Location: " + (reg != null ? reg.Location : history.Location),
                "Occupancy: " + (reg != null ? reg.BusinessName : ""),
                "Inspection type: " + history.InsType + "   Status: " + (history.InsStatus ?? history.Status),
                "Inspected: " + Day(history.InsBeginDttm) + " - " + Day(history.InsEndDttm) + "   Inspector: " + (history.PFName ?? history.Inspector),
                "Re-inspection: " + Day(history.ReInsDttm),
                "Remarks: " + history.Remarks,
                "",
                "Violations:"
            };
            List<Proxy.InsViolationHist> violations = store.ViolationHistory.Where(v => v.InsHistoryID == LHistoryID).ToList();
            foreach (Proxy.InsViolationHist v in violations)
                lines.Add("  " + v.ViolCode + "  " + v.ViolDescr + (string.IsNullOrEmpty(v.ViolLocation) ? "" : "  at " + v.ViolLocation) + "  abate by " + Day(v.AbateDttm));
            if (violations.Count == 0)
                lines.Add("  none");
            return new Proxy.InsResultPacket
            {
                BelriniaSessionID = BelriniaSessionID,
                InsHistoryID = LHistoryID,
                RegID = history.RegID,
                RegNo = reg != null ? reg.RegNo : 0,
                IsUploadedStatus = true,
                sInsRptFile = Convert.ToBase64String(Report.Pdf("Inspection Report", lines))
            };
        }

        /// <summary>A registration's report: its details and its kept inspections, latest first.</summary>
        Proxy.InsResultPacket RegistrationReport(Proxy.InsMaster reg, string session)
        {
            List<string> lines = new List<string>
            {
                "RegNo: " + reg.RegNo.ToString(CultureInfo.InvariantCulture) + "   Location: " + reg.Location + ", " + reg.City + ", " + reg.State + " " + reg.Zip,
                "Occupancy: " + reg.BusinessName + "   Use: " + reg.PropUse,
                "Zone: " + reg.InsZone + "   Cycle: " + reg.InsCycle + "   Base month: " + reg.BaseMonth,
                "",
                "Inspections:"
            };
            List<Proxy.InsHistory> histories = store.Histories.Where(h => h.RegID == reg.RegID).OrderByDescending(h => h.InsEndDttm).ToList();
            foreach (Proxy.InsHistory h in histories)
                lines.Add("  " + Day(h.InsEndDttm) + "  " + h.InsType + "  " + (h.InsStatus ?? h.Status) + "  " + (h.PFName ?? h.Inspector));
            if (histories.Count == 0)
                lines.Add("  none");
            return new Proxy.InsResultPacket
            {
                BelriniaSessionID = session,
                RegID = reg.RegID,
                RegNo = reg.RegNo,
                IsUploadedStatus = true,
                sInsRptFile = Convert.ToBase64String(Report.Pdf("Registration Report", lines))
            };
        }

        /// <summary>Report parameters asked for a form: this server keeps none.</summary>
        public string[] IsRptParamExist(int JurisID, long FormID, string sInstanceDBname, string BelriniaSessionID)
        {
            return new string[0];
        }

        static string Day(DateTime value)
        {
            return value == DateTime.MinValue ? "" : value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Registrations, contacts, notes

        /// <summary>Adds (mode A, or no RegID) or updates a registration and its contact.</summary>
        public Proxy.InspectionPacket SaveRegistration(Proxy.InsMaster ObjMaster, Proxy.GcContacts objGcContacts, string Mode, bool rdoPerson, bool Validaddress, long RegphoneId, string sInstanceDBname, string BelriniaSessionID)
        {
            KeepRegistration(ObjMaster, Mode == "A");
            if (objGcContacts != null)
            {
                objGcContacts.RegID = ObjMaster.RegID;
                objGcContacts.JurisID = ObjMaster.JurisID;
                KeepContact(objGcContacts);
            }
            store.Save();
            return new Proxy.InspectionPacket
            {
                ListInsMaster = new[] { ObjMaster },
                ListGcContacts = objGcContacts != null ? new[] { objGcContacts } : new Proxy.GcContacts[0]
            };
        }

        /// <summary>Adds or updates a registration; an update keeps the stored texts (the business name, say) that the device does not send.</summary>
        void KeepRegistration(Proxy.InsMaster reg, bool isNew)
        {
            if (isNew || reg.RegID <= 0)
            {
                reg.RegID = store.NewID();
                reg.RegNo = store.Registrations.Select(r => r.RegNo).DefaultIfEmpty(0).Max() + 1;
                reg.RegNbr = reg.RegNo.ToString(CultureInfo.InvariantCulture);
                reg.CreatedDttm = DateTime.Now;
            }
            else if (Registration(reg.RegID) is Proxy.InsMaster stored)
                foreach (PropertyInfo text in typeof(Proxy.InsMaster).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite && p.GetValue(reg) == null))
                    text.SetValue(reg, text.GetValue(stored));
            store.Registrations.RemoveAll(r => r.RegID == reg.RegID);
            reg.ModifiedDttm = DateTime.Now;
            store.Registrations.Add(reg);
        }

        /// <summary>A copy of a registration under a new number, with its contacts, attachments and flags as asked.</summary>
        public Proxy.InsMaster CopyRegistrationEntrydtls(string BelriniaSessionID, string sInstanceDBname, Proxy.InsMaster objInsMaster)
        {
            long from = objInsMaster.OldRegID > 0 ? objInsMaster.OldRegID : objInsMaster.RegID;
            if (Registration(from) == null)
                throw new ServerFault("Registration " + from + " not found.");
            Proxy.InsMaster copy = CopyAs<Proxy.InsMaster>(objInsMaster);
            copy.OldRegID = from;
            KeepRegistration(copy, true);
            if (objInsMaster.IsCopyContact == 1)
                foreach (Proxy.GcContacts c in store.Contacts.Where(c => c.RegID == from).ToList())
                {
                    Proxy.GcContacts n = CopyAs<Proxy.GcContacts>(c);
                    n.GCContactID = store.NewID();
                    n.RegID = copy.RegID;
                    store.Contacts.Add(n);
                }
            if (objInsMaster.IsCopyAttachment == 1)
                foreach (Proxy.TxtAttach a in store.Attachments.Where(a => a.RegID == from).ToList())
                {
                    Proxy.TxtAttach n = CopyAs<Proxy.TxtAttach>(a);
                    n.TxtAttachID = store.NewID();
                    n.RegID = copy.RegID;
                    store.Attachments.Add(n);
                }
            if (objInsMaster.IsCopyHazmat == 1)
                foreach (Proxy.GcHazMatFlag f in store.HazmatFlags.Where(f => f.RegID == from).ToList())
                {
                    Proxy.GcHazMatFlag n = CopyAs<Proxy.GcHazMatFlag>(f);
                    n.HazMatFlagID = store.NewID();
                    n.RegID = copy.RegID;
                    store.HazmatFlags.Add(n);
                }
            store.Save();
            return copy;
        }

        public bool IsLinkRegClosed(string BelriniaSessionID, string sInstanceDBname, long RegID)
        {
            Proxy.InsMaster reg = Registration(RegID);
            if (reg == null)
                throw new ServerFault("Registration " + RegID + " not found.");
            return reg.IsRegClosed == 1 || reg.RegClosed == 1;
        }

        /// <summary>Keeps the registration and the notes, attachments and flags sent with it.</summary>
        public bool UploadRegistrationdtls(Proxy.InsRegistrationPacket objInsRegistrationPacket, string BelriniaSessionID, string sInstanceDBname)
        {
            Proxy.InsRegistrationPacket packet = objInsRegistrationPacket;
            if (packet.objInsMaster != null)
                KeepRegistration(packet.objInsMaster, false);
            long regID = packet.objInsMaster != null ? packet.objInsMaster.RegID : packet.RegID;
            foreach (Proxy.TxtDtl note in packet.objTxtDtlList ?? new Proxy.TxtDtl[0])
            {
                if (note.RefID <= 0)
                    note.RefID = regID;
                store.Notes.RemoveAll(n => n.RefID == note.RefID && n.SeqNo == note.SeqNo && n.Rectype == note.Rectype);
                store.Notes.Add(note);
            }
            foreach (Proxy.TxtAttach attachment in packet.objTxtAttachList ?? new Proxy.TxtAttach[0])
            {
                if (attachment.RegID <= 0)
                    attachment.RegID = regID;
                KeepAttachment(attachment);
            }
            KeepHazmatFlags(packet.ListHazMatFlagRemarks);
            KeepHazmatFlags(packet.ListHazMatFlagChemical);
            KeepAddressFlags(packet.ListGcAddrFlag);
            if (packet.objZENDATROImageStore != null)
                KeepImage(packet.objZENDATROImageStore);
            store.Save();
            return true;
        }

        public Proxy.TxtDtl[] GetInspectionNotes(long RegID, int iJurisID, string BelriniaSessionID, long loginPfid, string TerminalName, string ClientIP, string sInstanceDBname, short RefType, bool showAll)
        {
            return store.Notes.Where(n => n.RefID == RegID && (RefType <= 0 || n.Rectype == RefType) && (showAll || n.IsDelete != 1))
                .OrderByDescending(n => n.TxtDttm).ToArray();
        }

        /// <summary>Keeps the contacts the device sends and answers with all kept for their registrations.</summary>
        public Proxy.InspectionGCContactData GetDeviceGCContacts(string BelriniaSessionID, string sInstanceDBname, Proxy.GcContacts[] objContactsList)
        {
            Proxy.GcContacts[] sent = objContactsList ?? new Proxy.GcContacts[0];
            foreach (Proxy.GcContacts contact in sent)
                KeepContact(contact);
            store.Save();
            HashSet<long> regIDs = new HashSet<long>(sent.Select(c => c.RegID));
            return new Proxy.InspectionGCContactData { ListGcContacts = store.Contacts.Where(c => regIDs.Contains(c.RegID)).ToArray() };
        }

        void KeepContact(Proxy.GcContacts contact)
        {
            if (contact.cMode == 'D')
            {
                store.Contacts.RemoveAll(c => c.GCContactID == contact.GCContactID);
                return;
            }
            if (contact.GCContactID <= 0 || !store.Contacts.Any(c => c.GCContactID == contact.GCContactID))
                contact.GCContactID = store.NewID();
            store.Contacts.RemoveAll(c => c.GCContactID == contact.GCContactID);
            if (string.IsNullOrEmpty(contact.FullName))
                contact.FullName = string.Join(" ", new[] { contact.FirstName, contact.MiddleName, contact.LastName }.Where(s => !string.IsNullOrEmpty(s)));
            store.Contacts.Add(contact);
        }

        public Proxy.InspectionPacket DownloadGcContacts(long RegID, int JurisID, string sInstanceDBname, string BelriniaSessionID)
        {
            return new Proxy.InspectionPacket { ListGcContacts = store.Contacts.Where(c => c.RegID == RegID).ToArray() };
        }

        /// <summary>Contacts of the registration, or of the address (street, premise, apartment).</summary>
        public Proxy.InspectionPacket DownloadPermitGcContacts(long RegID, int JurisID, long StreetID, string Premise, string Aptno, string sInstanceDBname, string BelriniaSessionID)
        {
            return new Proxy.InspectionPacket
            {
                ListGcContacts = store.Contacts.Where(c => (RegID > 0 && c.RegID == RegID)
                    || (StreetID > 0 && c.StreetID == StreetID && Same(c.Premise, Premise) && Same(c.AptNo, Aptno))).ToArray()
            };
        }

        public string[] NamesSearch(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string BelriniaSessionID)
        {
            return FindContacts(FirstName, Lastname, null).Select(c => c.FullName).Distinct().ToArray();
        }

        public Proxy.GcContacts[] GccontactNameSearch(string JurisId, string FirstName, string Lastname, string sInstanceDBname, string MiddleName, string NameSuffix, string NameTpe, string BelriniaSessionID)
        {
            return FindContacts(FirstName, Lastname, MiddleName).ToArray();
        }

        IEnumerable<Proxy.GcContacts> FindContacts(string first, string last, string middle)
        {
            return store.Contacts.Where(c => Starts(c.FirstName, first) && Starts(c.LastName, last) && Starts(c.MiddleName, middle));
        }

        /// <summary>Addresses of kept contacts that match the address given.</summary>
        public string[] VerifyGccontactAddress(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID)
        {
            return store.Contacts.Where(c => Starts(c.NameAddress1, AddrLocation) && Starts(c.NameCity, City) && Starts(c.NameState, state) && Starts(c.NameZip, Zipcode))
                .Select(c => string.Join(", ", new[] { c.NameAddress1, c.NameCity, c.NameState, c.NameZip }.Where(s => !string.IsNullOrEmpty(s))))
                .Distinct().ToArray();
        }

        /// <summary>Whether a registration is kept at that address, and its details.</summary>
        public Proxy.ValidateAddressResults ValidateAddress(string AddrLocation, string City, string state, string Zipcode, string sInstanceDBname, string BelriniaSessionID)
        {
            Proxy.InsMaster reg = store.Registrations.FirstOrDefault(r => Same(r.Location, AddrLocation?.Trim()) && Starts(r.City, City) && Starts(r.Zip, Zipcode));
            if (reg == null)
                return new Proxy.ValidateAddressResults { IsRegExists = "False", IsRegClosed = "False", StreetId = "0", RangeId = "0", objGcContacts = new Proxy.GcContacts() };
            Proxy.GcContacts contact = store.Contacts.FirstOrDefault(c => c.RegID == reg.RegID);
            return new Proxy.ValidateAddressResults
            {
                objGcContacts = contact ?? new Proxy.GcContacts(),
                IsRegExists = "True",
                IsRegClosed = reg.IsRegClosed == 1 ? "True" : "False",
                RangeId = reg.RangeID.ToString(CultureInfo.InvariantCulture),
                StreetId = reg.StreetID.ToString(CultureInfo.InvariantCulture),
                OccupancyName = reg.BusinessName,
                InspectionZone = reg.InsZone,
                InsCycle = reg.InsCycle,
                BaseMonth = reg.BaseMonth.ToString(CultureInfo.InvariantCulture),
                OldRegId = reg.RegID,
                OccupanyNameId = reg.NameID,
                Premise = reg.Premise,
                Aptno = reg.AptNo
            };
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when nothing is asked, or the value starts with what is asked.</summary>
        static bool Starts(string value, string asked)
        {
            return string.IsNullOrWhiteSpace(asked) || (value != null && value.StartsWith(asked.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Attachments and images

        public Proxy.TxtAttach UploadRemoteAttachment(string BelriniaSessionID, string sInstanceDBname, Proxy.TxtAttach objTxtAttach)
        {
            KeepAttachment(objTxtAttach);
            store.Save();
            return objTxtAttach;
        }

        void KeepAttachment(Proxy.TxtAttach attachment)
        {
            if (attachment.TxtAttachID <= 0 || !store.Attachments.Any(a => a.TxtAttachID == attachment.TxtAttachID))
                attachment.TxtAttachID = store.NewID();
            if (attachment.TxtID <= 0)
                attachment.TxtID = attachment.TxtAttachID;
            if (attachment.ZendatroFile != null)
                attachment.FileSize = attachment.ZendatroFile.Length;
            attachment.CreatedDttm = DateTime.Now;
            store.Attachments.RemoveAll(a => a.TxtAttachID == attachment.TxtAttachID);
            store.Attachments.Add(attachment);
        }

        public string[] GetAttachment(string BelriniaSessionID, long AttachmentID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid, int jurisID)
        {
            Proxy.TxtAttach attachment = store.Attachments.FirstOrDefault(a => a.TxtAttachID == AttachmentID);
            if (attachment == null)
                throw new ServerFault("Attachment " + AttachmentID + " not found.");
            return new[] { attachment.FileName, Convert.ToBase64String(attachment.ZendatroFile ?? new byte[0]) };
        }

        public string GetDeviceAttachment(string BelriniaSessionID, long TxtID, string TxtAttachID, int iJurisID)
        {
            long id;
            long.TryParse(TxtAttachID, NumberStyles.Integer, CultureInfo.InvariantCulture, out id);
            Proxy.TxtAttach attachment = store.Attachments.FirstOrDefault(a => a.TxtAttachID == id && (TxtID <= 0 || a.TxtID == TxtID));
            if (attachment == null)
                throw new ServerFault("Attachment " + TxtAttachID + " not found.");
            return Convert.ToBase64String(attachment.ZendatroFile ?? new byte[0]);
        }

        public bool UploadZendatroImageStore(string BelriniaSessionID, string sInstanceDBname, Proxy.ZENDATROImageStore ZENDATROImageStore)
        {
            KeepImage(ZENDATROImageStore);
            store.Save();
            return true;
        }

        void KeepImage(Proxy.ZENDATROImageStore image)
        {
            if (image.ImgID <= 0 || !store.Images.Any(i => i.ImgID == image.ImgID))
                image.ImgID = store.NewID();
            image.CreatedDttm = DateTime.Now;
            store.Images.RemoveAll(i => i.ImgID == image.ImgID);
            store.Images.Add(image);
        }

        /// <summary>The latest image kept for that reference (a violation), base64.</summary>
        public string GetZENDATROImageStoreData(string BelriniaSessionID, long RefID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid)
        {
            Proxy.ZENDATROImageStore image = store.Images.LastOrDefault(i => i.RefID == RefID && i.RefType != SignatureRefType && i.IsDelete != 1);
            return image != null && image.ImageData != null ? Convert.ToBase64String(image.ImageData) : null;
        }

        public string GetZENDATROImageDataByImgID(string BelriniaSessionID, long ImgID, int jurisID, string sInstanceDBname, string TerminalName, string ClientIP, long loginPfid)
        {
            Proxy.ZENDATROImageStore image = store.Images.FirstOrDefault(i => i.ImgID == ImgID);
            return image != null && image.ImageData != null ? Convert.ToBase64String(image.ImageData) : null;
        }

        #endregion

        #region Flags

        public Proxy.HazMatFlagList HazmatFlagSearch(string BelriniaSessionID, string sInstanceDBname, int iJurisID, long StreetID, string AptNo, string Premise, long RegID)
        {
            return new Proxy.HazMatFlagList
            {
                objHazMatFlagList = store.HazmatFlags.Where(f => (RegID > 0 && f.RegID == RegID)
                    || (StreetID > 0 && f.StreetID == StreetID && Same(f.Premise, Premise) && Same(f.AptNo, AptNo))).ToArray()
            };
        }

        public Proxy.GcAddrFlagList AddressFlagSearch(string BelriniaSessionID, string sInstanceDBname, long StreetID, string Premise, string AptNo, int JurisID, int IntStreetID)
        {
            return new Proxy.GcAddrFlagList
            {
                objGcAddrFlagList = store.AddressFlags.Where(f => f.IsDelete != 1
                    && ((StreetID > 0 && f.StreetID == StreetID && Same(f.Premise, Premise) && (string.IsNullOrEmpty(f.AptNo) || Same(f.AptNo, AptNo)))
                        || (IntStreetID > 0 && f.IntStreetID == IntStreetID))).ToArray()
            };
        }

        public bool UploadHazmatFlag(Proxy.HazMatFlagList objHazMatFlagList, string BelriniaSessionID, string sInstanceDBname)
        {
            KeepHazmatFlags(objHazMatFlagList != null ? objHazMatFlagList.objHazMatFlagList : null);
            store.Save();
            return true;
        }

        void KeepHazmatFlags(Proxy.GcHazMatFlag[] flags)
        {
            foreach (Proxy.GcHazMatFlag flag in flags ?? new Proxy.GcHazMatFlag[0])
            {
                store.HazmatFlags.RemoveAll(f => f.HazMatFlagID == flag.HazMatFlagID && flag.HazMatFlagID > 0);
                if (flag.cMode == 'D')
                    continue;
                if (flag.HazMatFlagID <= 0)
                    flag.HazMatFlagID = store.NewID();
                store.HazmatFlags.Add(flag);
            }
        }

        public bool UploadGCAddressFlag(Proxy.GcAddrFlagList objGcAddrFlagList, string BelriniaSessionID, string sInstanceDBname)
        {
            KeepAddressFlags(objGcAddrFlagList != null ? objGcAddrFlagList.objGcAddrFlagList : null);
            store.Save();
            return true;
        }

        void KeepAddressFlags(Proxy.GcAddrFlag[] flags)
        {
            foreach (Proxy.GcAddrFlag flag in flags ?? new Proxy.GcAddrFlag[0])
            {
                store.AddressFlags.RemoveAll(f => f.AddrFlagID == flag.AddrFlagID && flag.AddrFlagID > 0);
                if (flag.cMode == 'D')
                    continue;
                if (flag.AddrFlagID <= 0)
                    flag.AddrFlagID = store.NewID();
                store.AddressFlags.Add(flag);
            }
        }

        #endregion

        #region Permits

        /// <summary>Keeps the permit inspections (and permits) of the packet; with isGenReport, answers the permit report.</summary>
        public Proxy.InsResultPacket UploadPermitInspection(Proxy.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID, bool IsGenReport, string ToEmailID)
        {
            Proxy.InspectionPacket packet = objInspectionPacket;
            if (packet == null || packet.ListInsPermitInspection == null || packet.ListInsPermitInspection.Length == 0)
                throw new ServerFault("The packet holds no permit inspection.");
            User user = SessionUser(BelriniaSessionID);
            foreach (Proxy.InsPermit permit in packet.ListInsPermit ?? new Proxy.InsPermit[0])
            {
                store.Permits.RemoveAll(p => p.PermitID == permit.PermitID);
                store.Permits.Add(permit);
            }
            foreach (Proxy.InsPermitInspection inspection in packet.ListInsPermitInspection)
            {
                if (inspection.PermitInspectionID <= 0 || !store.PermitInspections.Any(p => p.PermitInspectionID == inspection.PermitInspectionID))
                    inspection.PermitInspectionID = store.NewID();
                if (inspection.PerformedPFID <= 0)
                    inspection.PerformedPFID = user.PFID;
                foreach (Proxy.InsPermitInsReason reason in inspection.objListInsPermitInsReason ?? new Proxy.InsPermitInsReason[0])
                    reason.PermitInspectionID = inspection.PermitInspectionID;
                store.PermitInspections.RemoveAll(p => p.PermitInspectionID == inspection.PermitInspectionID);
                store.PermitInspections.Add(inspection);
            }
            foreach (Proxy.InsDue due in packet.ListInsdue ?? new Proxy.InsDue[0])
            {
                Proxy.InsDue kept = store.Dues.FirstOrDefault(d => d.InsDueID == due.InsDueID);
                if (kept != null)
                    kept.IsInspected = 1;
            }
            store.Save();
            Proxy.InsPermit first = store.Permits.FirstOrDefault(p => p.PermitID == packet.ListInsPermitInspection[0].PermitID);
            Proxy.InsResultPacket result = IsGenReport && first != null
                ? GetPermitReport(first.PermitNo.ToString(CultureInfo.InvariantCulture), first.JurisID, sInstanceDBname, BelriniaSessionID, ToEmailID, user.PFID)
                : new Proxy.InsResultPacket { BelriniaSessionID = BelriniaSessionID };
            result.IsUploadedStatus = true;
            result.UploadedDueCount = packet.ListInsPermitInspection.Length;
            result.TotalDueCount = packet.ListInsPermitInspection.Length;
            return result;
        }

        public Proxy.InsResultPacket GetPermitReport(string PermitNo, int iJurisID, string sInstanceDBname, string BelriniaSessionID, string ToEmailID, long loginPfid)
        {
            long number;
            long.TryParse(PermitNo, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
            Proxy.InsPermit permit = store.Permits.FirstOrDefault(p => p.PermitNo == number);
            if (permit == null)
                throw new ServerFault("Permit " + PermitNo + " not found.");
            List<string> lines = new List<string>
            {
                "Permit No: " + permit.PermitNo + "   Type: " + permit.PermitType,
                "Location: " + permit.Location + "   RegNo: " + permit.RegNo,
                "Applicant: " + permit.ApplicantName,
                "Effective: " + Day(permit.EffectDttm) + "   Expires: " + Day(permit.ExpireDttm),
                "",
                "Inspections:"
            };
            foreach (Proxy.InsPermitInspection i in store.PermitInspections.Where(p => p.PermitID == permit.PermitID).OrderBy(p => p.SeqNo))
                lines.Add("  " + i.SeqNo + "  " + i.InspectionName + "  " + Day(i.EndDttm) + "  " + (i.IsPass == 1 ? "Pass" : "Fail") + "  " + i.Notes);
            return new Proxy.InsResultPacket
            {
                BelriniaSessionID = BelriniaSessionID,
                RegID = permit.RegID,
                RegNo = permit.RegNo,
                IsUploadedStatus = true,
                sInsRptFile = Convert.ToBase64String(Report.Pdf("Permit Report", lines))
            };
        }

        public Proxy.InsPermitInspection[] GetPermitInspectionReasonHistory(long PermitID, string sInstanceDBname, string BelriniaSessionID)
        {
            return store.PermitInspections.Where(p => p.PermitID == PermitID).OrderBy(p => p.SeqNo).ToArray();
        }

        #endregion

        #region Hydrants

        public Proxy.InsResultPacket UploadHydrant(Proxy.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            Proxy.Hydrant hydrant = KeepHydrants(objInspectionPacket);
            store.Save();
            return new Proxy.InsResultPacket { BelriniaSessionID = BelriniaSessionID, IsUploadedStatus = true, HydrantID = hydrant.HydrantID, HydrantNo = hydrant.HydrantNbr };
        }

        /// <summary>Keeps the hydrant tests and the inspection history; the due of the hydrant the tests name is marked inspected.</summary>
        public Proxy.InsResultPacket UploadHydrantInspection(Proxy.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            User user = SessionUser(BelriniaSessionID);
            Proxy.HydrantTest[] tests = objInspectionPacket?.ListHydrantTest ?? new Proxy.HydrantTest[0];
            if (tests.Length == 0)
                throw new ServerFault("The packet holds no hydrant test.");
            Proxy.Hydrant hydrant = store.Hydrants.FirstOrDefault(h => h.HydrantID == tests[0].HydrantID);
            if (hydrant == null)
                throw new ServerFault("Hydrant " + tests[0].HydrantID + " not found.");
            KeepTests(tests, hydrant.HydrantID);
            Proxy.InsResultPacket result = new Proxy.InsResultPacket { BelriniaSessionID = BelriniaSessionID, IsUploadedStatus = true, HydrantID = hydrant.HydrantID, HydrantNo = hydrant.HydrantNbr };
            foreach (Proxy.InsHistory history in objInspectionPacket.ListInsHist ?? new Proxy.InsHistory[0])
            {
                history._RemoteInsHistoryID = history.InsHistoryID;
                history.InsHistoryID = store.NewID();
                if (history.InsPFID <= 0)
                    history.InsPFID = user.PFID;
                history.CreatedDttm = DateTime.Now;
                store.Histories.Add(history);
                result.InsHistoryID = history.InsHistoryID;
            }
            foreach (Proxy.InsDue due in store.Dues.Where(d => d.InsType == "HY" && d.RefID == hydrant.HydrantID && d.IsInspected != 1))
            {
                due.IsInspected = 1;
                due.InsHistoryID = result.InsHistoryID;
                result.UploadedDueCount++;
            }
            store.Save();
            return result;
        }

        /// <summary>Keeps the hydrant and answers its open inspection due (made when there is none).</summary>
        public Proxy.InsDue UploadHydrant_RtInsdue(Proxy.InspectionPacket objInspectionPacket, string sInstanceDBname, string BelriniaSessionID)
        {
            User user = SessionUser(BelriniaSessionID);
            Proxy.Hydrant hydrant = KeepHydrants(objInspectionPacket);
            Proxy.InsDue due = store.Dues.FirstOrDefault(d => d.InsType == "HY" && d.RefID == hydrant.HydrantID && d.IsInspected != 1);
            if (due == null)
            {
                due = new Proxy.InsDue
                {
                    InsDueID = store.NewID(),
                    RegID = hydrant.RegID,
                    RefID = hydrant.HydrantID,
                    JurisID = hydrant.JurisID > 0 ? hydrant.JurisID : user.JurisID,
                    InsType = "HY",
                    InsDueDttm = hydrant.NextInsDttm != DateTime.MinValue ? hydrant.NextInsDttm : DateTime.Today,
                    AssignedPFID = user.PFID,
                    InsHistoryID = long.MinValue,
                    CreatedPFID = user.PFID,
                    CreatedDttm = DateTime.Now,
                    IsLatest = 1
                };
                store.Dues.Add(due);
            }
            store.Save();
            return due;
        }

        Proxy.Hydrant KeepHydrants(Proxy.InspectionPacket packet)
        {
            if (packet == null || packet.ListHydrant == null || packet.ListHydrant.Length == 0)
                throw new ServerFault("The packet holds no hydrant.");
            foreach (Proxy.Hydrant hydrant in packet.ListHydrant)
            {
                if (hydrant.HydrantID <= 0 || !store.Hydrants.Any(h => h.HydrantID == hydrant.HydrantID))
                    hydrant.HydrantID = store.NewID();
                if (string.IsNullOrEmpty(hydrant.HydrantNbr))
                    hydrant.HydrantNbr = hydrant.HydrantID.ToString(CultureInfo.InvariantCulture);
                store.Hydrants.RemoveAll(h => h.HydrantID == hydrant.HydrantID);
                store.Hydrants.Add(hydrant);
            }
            Proxy.Hydrant last = packet.ListHydrant.Last();
            KeepTests(packet.ListHydrantTest ?? new Proxy.HydrantTest[0], last.HydrantID);
            return last;
        }

        /// <summary>Keeps the tests; a test without a hydrant is given hydrantID.</summary>
        void KeepTests(Proxy.HydrantTest[] tests, long hydrantID)
        {
            foreach (Proxy.HydrantTest test in tests)
            {
                if (test.HydrantID <= 0)
                    test.HydrantID = hydrantID;
                if (test.HydrantTestID <= 0 || !store.HydrantTests.Any(t => t.HydrantTestID == test.HydrantTestID))
                    test.HydrantTestID = store.NewID();
                store.HydrantTests.RemoveAll(t => t.HydrantTestID == test.HydrantTestID);
                store.HydrantTests.Add(test);
            }
        }

        #endregion

        /// <summary>A new object of type T with the same-named, same-typed properties of source.</summary>
        static T CopyAs<T>(object source) where T : new()
        {
            T copy = new T();
            foreach (PropertyInfo to in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                PropertyInfo from = source.GetType().GetProperty(to.Name);
                if (from != null && from.CanRead && from.PropertyType == to.PropertyType && from.GetIndexParameters().Length == 0)
                    to.SetValue(copy, from.GetValue(source));
            }
            return copy;
        }
    }
}
