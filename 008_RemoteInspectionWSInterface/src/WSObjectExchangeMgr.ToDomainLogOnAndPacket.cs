/*
 * Maps between the web-service proxy types (aliased WS) and the program's domain types, in both
 * directions. The pocket converter builds WS arrays of activity pockets from a domain list,
 * filling each pocket's answer arrays through element-level ConvertToWS overloads. The other
 * direction turns a logon response with its terminal, a full inspection packet, and history and
 * personnel records into new domain objects. The packet converter calls one ConvertToDomain
 * overload per list element. Every method here returns null for null input, but error handling
 * differs: one swallows exceptions, most log and return null, and the history-array overload
 * rethrows.
 */
using System;
using System.Collections.Generic;
using WS = RemoteInspection.WSInterface.Android.phone.elnevex.com;


namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        //Convert Object to webservice object (convert to web service object)
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaActPocket[] ConvertToWS(List<ZENDATRO.Phoenix.Object.Inspection.BelriniaActPocket> objBelriniaActPocketlist)
        {
            // A null list gives null rather than an empty array, so callers have to tell a null
            // result apart from a zero-length one.
            if (objBelriniaActPocketlist == null)
            {
                // This return happens before any array is allocated, so no partly built output
                // exists on this path.
                return null;
            }

            // The output has exactly one slot per input pocket, in the same order. For a list of
            // three pockets the array has length 3, and slot i always belongs to input index i.
            RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaActPocket[] arrayofPocket = new WS.BelriniaActPocket[objBelriniaActPocketlist.Count];
            // Any exception in the loop is swallowed by the empty catch below and the array is
            // still returned. Slots after the failing pocket stay null, and the failing pocket may
            // have only part of its answer arrays filled.
            try
            {
                // Walks the domain list by index so that each WS slot lines up with its source
                // pocket.
                for (int i = 0; i < objBelriniaActPocketlist.Count; i++)
                {

                    // A new WS pocket is created for each entry, and its members are filled only
                    // through the converters below.
                    arrayofPocket[i] = new WS.BelriniaActPocket();
                    // Both child arrays take their size from the source list count and fall back
                    // to length 0 when the source list is null, so a WS pocket never carries a
                    // null array here. For example, a pocket with a null answer list and 4 master
                    // rows gets arrays of length 0 and 4.
                    arrayofPocket[i].ListBelriniaQAAnsList = new RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaQAAns[objBelriniaActPocketlist[i].ListBelriniaQAAnsList == null ? 0 : objBelriniaActPocketlist[i].ListBelriniaQAAnsList.Count];
                    arrayofPocket[i].ListBelriniaQAAnsMaster = new RemoteInspection.WSInterface.Android.phone.elnevex.com.BelriniaQAAnsMaster[objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster == null ? 0 : objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster.Count];
                    // The activity goes through the ConvertToWS overload picked at compile time
                    // from the activity's static type.
                    arrayofPocket[i].ObjBelriniaActivity = ConvertToWS(objBelriniaActPocketlist[i].ObjBelriniaActivity);


                    // This guard matches the sizing above. When the list is null or empty, the
                    // zero-length array stays as it is and no element converter runs.
                    if (objBelriniaActPocketlist[i].ListBelriniaQAAnsList != null && objBelriniaActPocketlist[i].ListBelriniaQAAnsList.Count > 0)
                    {
                        for (int j = 0; j < objBelriniaActPocketlist[i].ListBelriniaQAAnsList.Count; j++)
                        {
                            // WS index j mirrors domain index j, and the sizing above guarantees
                            // it is in range.
                            arrayofPocket[i].ListBelriniaQAAnsList[j] = ConvertToWS(objBelriniaActPocketlist[i].ListBelriniaQAAnsList[j]);
                        }
                    }


                    // The master rows follow the same rule as the answer list: nothing is
                    // converted when the source is null or empty.
                    if (objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster != null && objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster.Count > 0)
                    {
                        for (int j = 0; j < objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster.Count; j++)
                        {
                            // Uses the same per-index copy as the answer list, through the
                            // ConvertToWS overload for master entries.
                            arrayofPocket[i].ListBelriniaQAAnsMaster[j] = ConvertToWS(objBelriniaActPocketlist[i].ListBelriniaQAAnsMaster[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }


            // This is also reached after a swallowed exception, so a non-null result does not
            // prove that every pocket converted.
            return arrayofPocket;
        }

        // Convert Web Service object to Domain object(convert to domain object)
        public static ZENDATRO.Phoenix.Object.CAD.LogOnResponse ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.LogOnResponse objWSLogOnResponse)
        {
            // Null in gives null out. The nested terminal conversion below follows the same rule,
            // so a response without a terminal yields a domain response whose objTerminal is null.
            if (objWSLogOnResponse == null)
            {
                return null;
            }

            // Builds a new domain response and copies the WS fields onto it one at a time; the WS
            // object itself is only read.
            ZENDATRO.Phoenix.Object.CAD.LogOnResponse objLogOnResponse = new ZENDATRO.Phoenix.Object.CAD.LogOnResponse();

            // Hands off to the Terminal overload in this file, which builds a new domain Terminal
            // from the WS one.
            objLogOnResponse.objTerminal = ConvertToDomain(objWSLogOnResponse.objTerminal);
            // Session, terminal and client connection values are copied unchanged, with no checks
            // on format or range.
            objLogOnResponse.sSessionID = objWSLogOnResponse.sSessionID;
            objLogOnResponse.sSessionInfoID = objWSLogOnResponse.sSessionInfoID;
            objLogOnResponse.sTerminalID = objWSLogOnResponse.sTerminalID;
            objLogOnResponse.sClientIP = objWSLogOnResponse.sClientIP;
            objLogOnResponse.iClientPort = objWSLogOnResponse.iClientPort;
            objLogOnResponse.iJurisID = objWSLogOnResponse.iJurisID;
            objLogOnResponse.gMultiJuris = objWSLogOnResponse.gMultiJuris;
            objLogOnResponse.gIsDispatchInTakeCall = objWSLogOnResponse.gIsDispatchInTakeCall;
            objLogOnResponse.PFID = objWSLogOnResponse.PFID;
            objLogOnResponse.sPFCode = objWSLogOnResponse.sPFCode;
            objLogOnResponse.RMSBaseURL = objWSLogOnResponse.RMSBaseURL;
            objLogOnResponse.FireRMSBaseURL = objWSLogOnResponse.FireRMSBaseURL;
            objLogOnResponse.sPFDivision = objWSLogOnResponse.sPFDivision;
            objLogOnResponse.sPFSection = objWSLogOnResponse.sPFSection;
            objLogOnResponse.sPFSquad = objWSLogOnResponse.sPFSquad;
            objLogOnResponse.sCADServer = objWSLogOnResponse.sCADServer;
            objLogOnResponse.sPFRank = objWSLogOnResponse.sPFRank;
            objLogOnResponse.sSessionID = objWSLogOnResponse.sSessionID;
            objLogOnResponse.sHazmaturl = objWSLogOnResponse.sHazmaturl;
            // The property names differ between the two types here: the domain Fullname is taken
            // from the WS sPFFullName.
            objLogOnResponse.Fullname = objWSLogOnResponse.sPFFullName;
            // The domain VehNbr is filled from the WS field ConfiuredRMSBaseURL. Anyone renaming
            // either property has to keep this pairing by hand.
            objLogOnResponse.VehNbr = objWSLogOnResponse.ConfiuredRMSBaseURL;

            return objLogOnResponse;
        }

        //Convert to domain object
        public static ZENDATRO.Framework.Object.Setup.Terminal ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.Terminal objWSTerminal)
        {
            // Returning null for a missing terminal is what leaves objTerminal null in the logon
            // conversion above.
            if (objWSTerminal == null)
            {
                return null;
            }
            // Straight field-by-field copy onto a new domain Terminal. Both types must keep
            // matching property names and assignable types for these lines to compile.
            ZENDATRO.Framework.Object.Setup.Terminal objTerminal = new ZENDATRO.Framework.Object.Setup.Terminal();

            // Convert Terminal
            objTerminal.blnTerminalDummy = objWSTerminal.blnTerminalDummy;
            objTerminal.blnInitialized = objWSTerminal.blnInitialized;

            objTerminal.TerminalID = objWSTerminal.TerminalID;
            objTerminal.JurisID = objWSTerminal.JurisID;
            objTerminal.TerminalName = objWSTerminal.TerminalName;
            objTerminal.Description = objWSTerminal.Description;
            objTerminal.Location = objWSTerminal.Location;
            objTerminal.DeviceName = objWSTerminal.DeviceName;
            objTerminal.IPAddr = objWSTerminal.IPAddr;
            objTerminal.ListenPort = objWSTerminal.ListenPort;
            objTerminal.IsActive = objWSTerminal.IsActive;
            objTerminal.InActiveDttm = objWSTerminal.InActiveDttm;
            objTerminal.IsCad = objWSTerminal.IsCad;
            objTerminal.IsPrimary = objWSTerminal.IsPrimary;
            objTerminal.e911Position = objWSTerminal.e911Position;
            objTerminal.NCICOri = objWSTerminal.NCICOri;
            objTerminal.NCICPSN = objWSTerminal.NCICPSN;
            objTerminal.NCICWksName = objWSTerminal.NCICWksName;
            objTerminal.IsRcvUnSol = objWSTerminal.IsRcvUnSol;
            objTerminal.IsRcvUndel = objWSTerminal.IsRcvUndel;
            objTerminal.IsPolDispatch = objWSTerminal.IsPolDispatch;
            objTerminal.IsPolRcvCall = objWSTerminal.IsPolRcvCall;
            objTerminal.IsFireDispatch = objWSTerminal.IsFireDispatch;
            objTerminal.IsFireRcvCall = objWSTerminal.IsFireRcvCall;
            objTerminal.IsEMSDispatch = objWSTerminal.IsEMSDispatch;
            objTerminal.IsEMSRcvCall = objWSTerminal.IsEMSRcvCall;

            // The custom slots are passed through exactly as received; nothing here gives them
            // meaning.
            objTerminal.Custom1 = objWSTerminal.Custom1;
            objTerminal.Custom2 = objWSTerminal.Custom2;

            objTerminal.DefaultPrinter = objWSTerminal.DefaultPrinter;
            objTerminal.IsPolACD = objWSTerminal.IsPolACD;
            objTerminal.IsFireACD = objWSTerminal.IsFireACD;
            objTerminal.IsEMSACD = objWSTerminal.IsEMSACD;
            objTerminal.IdentixLoc = objWSTerminal.IdentixLoc;
            objTerminal.BarCodePrinter = objWSTerminal.BarCodePrinter;
            objTerminal.ReceiptPrt = objWSTerminal.ReceiptPrt;
            objTerminal.ValidPrt = objWSTerminal.ValidPrt;
            objTerminal.ProductID = objWSTerminal.ProductID;
            objTerminal.IsFingerprint = objWSTerminal.IsFingerprint;
            objTerminal.IsOtherRcvCall = objWSTerminal.IsOtherRcvCall;
            objTerminal.ZetronDevice = objWSTerminal.ZetronDevice;
            objTerminal.DefBookmark = objWSTerminal.DefBookmark;
            objTerminal.CheckPrinterPrt = objWSTerminal.CheckPrinterPrt;

            return objTerminal;
        }

        //Convert to domain objects
        public static ZENDATRO.Phoenix.Object.Inspection.InspectionPacket ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InspectionPacket objWSInsPacket)
        {
            // The whole conversion sits in one try block, so a failure in any list throws away
            // everything built so far. The catch below logs and returns null rather than a partly
            // filled packet.
            try
            {
                // A null packet returns null from inside the try, and the finally block still runs
                // on this path.
                if (objWSInsPacket == null)
                    return null;

                ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objDInsPacket = new ZENDATRO.Phoenix.Object.Inspection.InspectionPacket();

                // The session ID is copied only when it has text, so a null or empty WS value
                // leaves the new packet's default in place.
                if (!string.IsNullOrEmpty(objWSInsPacket.BelriniaSessionID))
                    objDInsPacket.BelriniaSessionID = objWSInsPacket.BelriniaSessionID;

                // Each block below follows one pattern. It skips when the WS array is null or
                // empty. Otherwise it creates a new domain list, appends one converted element per
                // WS element in array order, and then sets that WS array to null. A skipped list
                // leaves the domain property at whatever the new packet holds by default.
                if (objWSInsPacket.ListInsMaster != null && objWSInsPacket.ListInsMaster.Length > 0)
                {
                    objDInsPacket.ListInsMaster = new ZENDATRO.Phoenix.Object.Inspection.InsMasterList();
                    for (int i = 0; i < objWSInsPacket.ListInsMaster.Length; i++)
                    {
                        // The element type of the WS array decides, at compile time, which
                        // ConvertToDomain overload runs.
                        objDInsPacket.ListInsMaster.Add(ConvertToDomain(objWSInsPacket.ListInsMaster[i]));

                    }
                    // The packet is a reference type, so nulling its array is visible to the
                    // caller, who afterwards sees ListInsMaster as null. This drops the packet's
                    // reference to data that has already been copied.
                    objWSInsPacket.ListInsMaster = null;
                }
                if (objWSInsPacket.ListInsMore != null && objWSInsPacket.ListInsMore.Length > 0)
                {
                    objDInsPacket.ListInsMoreDetail = new ZENDATRO.Phoenix.Object.Inspection.InsMoreList();
                    for (int i = 0; i < objWSInsPacket.ListInsMore.Length; i++)
                    {
                        objDInsPacket.ListInsMore.Add(ConvertToDomain(objWSInsPacket.ListInsMore[i]));
                    }
                    objWSInsPacket.ListInsMore = null;
                }
                // The order of these blocks matters when something fails. Lists already processed
                // have been nulled on the caller's packet even though the method then returns
                // null.
                if (objWSInsPacket.ListInsdue != null && objWSInsPacket.ListInsdue.Length > 0)
                {
                    objDInsPacket.ListInsdue = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                    for (int i = 0; i < objWSInsPacket.ListInsdue.Length; i++)
                    {
                        objDInsPacket.ListInsdue.Add(ConvertToDomain(objWSInsPacket.ListInsdue[i]));
                    }
                    objWSInsPacket.ListInsdue = null;
                }
                // Worked case: if an element of ListInsViolation throws, then ListInsMaster,
                // ListInsMore and ListInsdue are already null on the caller's packet, the error is
                // logged, and the result is null.
                if (objWSInsPacket.ListInsViolation != null && objWSInsPacket.ListInsViolation.Length > 0)
                {
                    objDInsPacket.ListInsViolation = new ZENDATRO.Phoenix.Object.Inspection.InsViolationList();
                    for (int i = 0; i < objWSInsPacket.ListInsViolation.Length; i++)
                    {
                        objDInsPacket.ListInsViolation.Add(ConvertToDomain(objWSInsPacket.ListInsViolation[i]));
                    }
                    objWSInsPacket.ListInsViolation = null;
                }
                if (objWSInsPacket.ListInsViolSeq != null && objWSInsPacket.ListInsViolSeq.Length > 0)
                {
                    // Sequenced violations reuse the InsViolationList type but go through
                    // ConvertToDomainViolSeq, a separately named converter, not the
                    // ConvertToDomain overload used for ListInsViolation.
                    objDInsPacket.ListInsViolSeq = new ZENDATRO.Phoenix.Object.Inspection.InsViolationList();
                    for (int i = 0; i < objWSInsPacket.ListInsViolSeq.Length; i++)
                    {
                        objDInsPacket.ListInsViolSeq.Add(ConvertToDomainViolSeq(objWSInsPacket.ListInsViolSeq[i]));
                    }
                    objWSInsPacket.ListInsViolSeq = null;
                }
                // Invoice headers and invoice detail lines are converted as two independent lists.
                // Nothing in this method links a detail row to its header, so any pairing has to
                // come from the data.
                if (objWSInsPacket.ListCRInvoice != null && objWSInsPacket.ListCRInvoice.Length > 0)
                {
                    objDInsPacket.ListCRInvoice = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceList();
                    for (int i = 0; i < objWSInsPacket.ListCRInvoice.Length; i++)
                    {
                        objDInsPacket.ListCRInvoice.Add(ConvertToDomain(objWSInsPacket.ListCRInvoice[i]));
                    }
                    objWSInsPacket.ListCRInvoice = null;
                }
                if (objWSInsPacket.ListCRInvoiceDtl != null && objWSInsPacket.ListCRInvoiceDtl.Length > 0)
                {
                    // The WS ListCRInvoiceDtl array fills the domain property named
                    // ListCRInvoiceDtlList.
                    objDInsPacket.ListCRInvoiceDtlList = new ZENDATRO.Phoenix.Object.Inspection.CRInvoiceDtlList();
                    for (int i = 0; i < objWSInsPacket.ListCRInvoiceDtl.Length; i++)
                    {
                        objDInsPacket.ListCRInvoiceDtlList.Add(ConvertToDomain(objWSInsPacket.ListCRInvoiceDtl[i]));
                    }
                    objWSInsPacket.ListCRInvoiceDtl = null;
                }
                // The floor, atrium, occupancy and elevator-room lists that follow are each
                // converted on their own. No order or count is enforced between them.
                if (objWSInsPacket.ListInsFloor != null && objWSInsPacket.ListInsFloor.Length > 0)
                {
                    objDInsPacket.ListInsFloor = new ZENDATRO.Phoenix.Object.Inspection.InsFloorList();
                    for (int i = 0; i < objWSInsPacket.ListInsFloor.Length; i++)
                    {
                        objDInsPacket.ListInsFloor.Add(ConvertToDomain(objWSInsPacket.ListInsFloor[i]));
                    }
                    objWSInsPacket.ListInsFloor = null;
                }
                if (objWSInsPacket.ListInsAtrium != null && objWSInsPacket.ListInsAtrium.Length > 0)
                {
                    objDInsPacket.ListInsAtrium = new ZENDATRO.Phoenix.Object.Inspection.InsAtriumList();
                    for (int i = 0; i < objWSInsPacket.ListInsAtrium.Length; i++)
                    {
                        objDInsPacket.ListInsAtrium.Add(ConvertToDomain(objWSInsPacket.ListInsAtrium[i]));
                    }
                    objWSInsPacket.ListInsAtrium = null;
                }
                if (objWSInsPacket.ListInsOccupancy != null && objWSInsPacket.ListInsOccupancy.Length > 0)
                {
                    objDInsPacket.ListInsOccupancy = new ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList();
                    for (int i = 0; i < objWSInsPacket.ListInsOccupancy.Length; i++)
                    {
                        objDInsPacket.ListInsOccupancy.Add(ConvertToDomain(objWSInsPacket.ListInsOccupancy[i]));
                    }
                    objWSInsPacket.ListInsOccupancy = null;
                }
                if (objWSInsPacket.ListInsElevRoom != null && objWSInsPacket.ListInsElevRoom.Length > 0)
                {
                    objDInsPacket.ListInsElevRoom = new ZENDATRO.Phoenix.Object.Inspection.InsElevRoomList();
                    for (int i = 0; i < objWSInsPacket.ListInsElevRoom.Length; i++)
                    {
                        objDInsPacket.ListInsElevRoom.Add(ConvertToDomain(objWSInsPacket.ListInsElevRoom[i]));
                    }
                    objWSInsPacket.ListInsElevRoom = null;
                }
                if (objWSInsPacket.ListInsElevator != null && objWSInsPacket.ListInsElevator.Length > 0)
                {
                    // The WS ListInsElevator array maps to the domain ListInsElev.
                    objDInsPacket.ListInsElev = new ZENDATRO.Phoenix.Object.Inspection.InsElevList();
                    for (int i = 0; i < objWSInsPacket.ListInsElevator.Length; i++)
                    {
                        objDInsPacket.ListInsElev.Add(ConvertToDomain(objWSInsPacket.ListInsElevator[i]));
                    }
                    objWSInsPacket.ListInsElevator = null;
                }
                if (objWSInsPacket.ListInsEscape != null && objWSInsPacket.ListInsEscape.Length > 0)
                {
                    objDInsPacket.ListInsEscape = new ZENDATRO.Phoenix.Object.Inspection.InsEscapeList();
                    for (int i = 0; i < objWSInsPacket.ListInsEscape.Length; i++)
                    {
                        objDInsPacket.ListInsEscape.Add(ConvertToDomain(objWSInsPacket.ListInsEscape[i]));
                    }
                    objWSInsPacket.ListInsEscape = null;
                }
                if (objWSInsPacket.ListInsLockbox != null && objWSInsPacket.ListInsLockbox.Length > 0)
                {
                    objDInsPacket.ListInsLockbox = new ZENDATRO.Phoenix.Object.Inspection.InsLockboxList();
                    for (int i = 0; i < objWSInsPacket.ListInsLockbox.Length; i++)
                    {
                        objDInsPacket.ListInsLockbox.Add(ConvertToDomain(objWSInsPacket.ListInsLockbox[i]));
                    }
                    objWSInsPacket.ListInsLockbox = null;
                }
                if (objWSInsPacket.ListInsUtility != null && objWSInsPacket.ListInsUtility.Length > 0)
                {
                    objDInsPacket.ListInsUtility = new ZENDATRO.Phoenix.Object.Inspection.InsUtilityList();
                    for (int i = 0; i < objWSInsPacket.ListInsUtility.Length; i++)
                    {
                        objDInsPacket.ListInsUtility.Add(ConvertToDomain(objWSInsPacket.ListInsUtility[i]));
                    }
                    objWSInsPacket.ListInsUtility = null;
                }
                if (objWSInsPacket.ListInsAlarm != null && objWSInsPacket.ListInsAlarm.Length > 0)
                {
                    objDInsPacket.ListInsAlarm = new ZENDATRO.Phoenix.Object.Inspection.InsAlarmList();
                    for (int i = 0; i < objWSInsPacket.ListInsAlarm.Length; i++)
                    {
                        objDInsPacket.ListInsAlarm.Add(ConvertToDomain(objWSInsPacket.ListInsAlarm[i]));
                    }
                    objWSInsPacket.ListInsAlarm = null;
                }
                if (objWSInsPacket.ListInsHood != null && objWSInsPacket.ListInsHood.Length > 0)
                {
                    objDInsPacket.ListInsHood = new ZENDATRO.Phoenix.Object.Inspection.InsHoodList();
                    for (int i = 0; i < objWSInsPacket.ListInsHood.Length; i++)
                    {
                        objDInsPacket.ListInsHood.Add(ConvertToDomain(objWSInsPacket.ListInsHood[i]));
                    }
                    objWSInsPacket.ListInsHood = null;
                }
                if (objWSInsPacket.ListInsSprinkler != null && objWSInsPacket.ListInsSprinkler.Length > 0)
                {
                    objDInsPacket.ListInsSprinkler = new ZENDATRO.Phoenix.Object.Inspection.InsSprinklerList();
                    for (int i = 0; i < objWSInsPacket.ListInsSprinkler.Length; i++)
                    {
                        objDInsPacket.ListInsSprinkler.Add(ConvertToDomain(objWSInsPacket.ListInsSprinkler[i]));
                    }
                    objWSInsPacket.ListInsSprinkler = null;
                }
                if (objWSInsPacket.ListInsFirepump != null && objWSInsPacket.ListInsFirepump.Length > 0)
                {
                    objDInsPacket.ListInsFirepump = new ZENDATRO.Phoenix.Object.Inspection.InsFirepumpList();
                    for (int i = 0; i < objWSInsPacket.ListInsFirepump.Length; i++)
                    {
                        objDInsPacket.ListInsFirepump.Add(ConvertToDomain(objWSInsPacket.ListInsFirepump[i]));
                    }
                    objWSInsPacket.ListInsFirepump = null;
                }
                if (objWSInsPacket.ListInsStandpipe != null && objWSInsPacket.ListInsStandpipe.Length > 0)
                {
                    objDInsPacket.ListInsStandpipe = new ZENDATRO.Phoenix.Object.Inspection.InsStandpipeList();
                    for (int i = 0; i < objWSInsPacket.ListInsStandpipe.Length; i++)
                    {
                        objDInsPacket.ListInsStandpipe.Add(ConvertToDomain(objWSInsPacket.ListInsStandpipe[i]));
                    }
                    objWSInsPacket.ListInsStandpipe = null;
                }
                if (objWSInsPacket.ListInsOther != null && objWSInsPacket.ListInsOther.Length > 0)
                {
                    objDInsPacket.ListInsOther = new ZENDATRO.Phoenix.Object.Inspection.InsOtherList();
                    for (int i = 0; i < objWSInsPacket.ListInsOther.Length; i++)
                    {
                        objDInsPacket.ListInsOther.Add(ConvertToDomain(objWSInsPacket.ListInsOther[i]));
                    }
                    objWSInsPacket.ListInsOther = null;
                }
                if (objWSInsPacket.ListInsGenerator != null && objWSInsPacket.ListInsGenerator.Length > 0)
                {
                    objDInsPacket.ListInsGenerator = new ZENDATRO.Phoenix.Object.Inspection.InsGeneratorList();
                    for (int i = 0; i < objWSInsPacket.ListInsGenerator.Length; i++)
                    {
                        objDInsPacket.ListInsGenerator.Add(ConvertToDomain(objWSInsPacket.ListInsGenerator[i]));
                    }
                    objWSInsPacket.ListInsGenerator = null;
                }
                // Text attachments go through the same pattern; each element is converted by its
                // own overload, one entry at a time.
                if (objWSInsPacket.ListTxtAttach != null && objWSInsPacket.ListTxtAttach.Length > 0)
                {
                    objDInsPacket.ListTxtAttach = new ZENDATRO.Phoenix.Object.Inspection.TxtAttachList();
                    for (int i = 0; i < objWSInsPacket.ListTxtAttach.Length; i++)
                    {
                        objDInsPacket.ListTxtAttach.Add(ConvertToDomain(objWSInsPacket.ListTxtAttach[i]));
                    }
                    objWSInsPacket.ListTxtAttach = null;
                }
                if (objWSInsPacket.ListInsPermit != null && objWSInsPacket.ListInsPermit.Length > 0)
                {
                    objDInsPacket.ListInsPermit = new ZENDATRO.Phoenix.Object.Inspection.InsPermitList();
                    for (int i = 0; i < objWSInsPacket.ListInsPermit.Length; i++)
                    {
                        objDInsPacket.ListInsPermit.Add(ConvertToDomain(objWSInsPacket.ListInsPermit[i]));
                    }
                    objWSInsPacket.ListInsPermit = null;
                }
                if (objWSInsPacket.ListInsPermitDtl != null && objWSInsPacket.ListInsPermitDtl.Length > 0)
                {
                    objDInsPacket.ListInsPermitDtl = new ZENDATRO.Phoenix.Object.Inspection.InsPermitDtlList();
                    for (int i = 0; i < objWSInsPacket.ListInsPermitDtl.Length; i++)
                    {
                        objDInsPacket.ListInsPermitDtl.Add(ConvertToDomain(objWSInsPacket.ListInsPermitDtl[i]));
                    }
                    objWSInsPacket.ListInsPermitDtl = null;
                }
                if (objWSInsPacket.ListCRItemCode != null && objWSInsPacket.ListCRItemCode.Length > 0)
                {
                    objDInsPacket.ListCRItemCode = new ZENDATRO.Phoenix.Object.Inspection.CRItemCodeList();
                    for (int i = 0; i < objWSInsPacket.ListCRItemCode.Length; i++)
                    {
                        objDInsPacket.ListCRItemCode.Add(ConvertToDomain(objWSInsPacket.ListCRItemCode[i]));
                    }
                    objWSInsPacket.ListCRItemCode = null;
                }
                if (objWSInsPacket.ListCRItemInspection != null && objWSInsPacket.ListCRItemInspection.Length > 0)
                {
                    objDInsPacket.ListCRItemInspection = new ZENDATRO.Phoenix.Object.Inspection.CRItemInspectionList();
                    for (int i = 0; i < objWSInsPacket.ListCRItemInspection.Length; i++)
                    {
                        objDInsPacket.ListCRItemInspection.Add(ConvertToDomain(objWSInsPacket.ListCRItemInspection[i]));
                    }
                    objWSInsPacket.ListCRItemInspection = null;
                }
                if (objWSInsPacket.ListHydrant != null && objWSInsPacket.ListHydrant.Length > 0)
                {
                    objDInsPacket.ListHydrant = new ZENDATRO.Phoenix.Object.Inspection.HydrantList();
                    for (int i = 0; i < objWSInsPacket.ListHydrant.Length; i++)
                    {
                        objDInsPacket.ListHydrant.Add(ConvertToDomain(objWSInsPacket.ListHydrant[i]));
                    }
                    objWSInsPacket.ListHydrant = null;
                }
                if (objWSInsPacket.ListGcContacts != null && objWSInsPacket.ListGcContacts.Length > 0)
                {
                    objDInsPacket.ListGcContacts = new ZENDATRO.Phoenix.Object.Inspection.GcContactsList();
                    for (int i = 0; i < objWSInsPacket.ListGcContacts.Length; i++)
                    {
                        objDInsPacket.ListGcContacts.Add(ConvertToDomain(objWSInsPacket.ListGcContacts[i]));
                    }
                    objWSInsPacket.ListGcContacts = null;
                }
                if (objWSInsPacket.ListPhoneNumber != null && objWSInsPacket.ListPhoneNumber.Length > 0)
                {
                    objDInsPacket.ListPhoneNumber = new ZENDATRO.Phoenix.Object.Inspection.PhoneNumberList();
                    for (int i = 0; i < objWSInsPacket.ListPhoneNumber.Length; i++)
                    {
                        objDInsPacket.ListPhoneNumber.Add(ConvertToDomain(objWSInsPacket.ListPhoneNumber[i]));
                    }
                    objWSInsPacket.ListPhoneNumber = null;
                }
                if (objWSInsPacket.ListGcAddrFlag != null && objWSInsPacket.ListGcAddrFlag.Length > 0)
                {
                    objDInsPacket.ListGcAddrFlag = new ZENDATRO.Phoenix.Object.Inspection.GcAddrFlagList();
                    for (int i = 0; i < objWSInsPacket.ListGcAddrFlag.Length; i++)
                    {
                        objDInsPacket.ListGcAddrFlag.Add(ConvertToDomain(objWSInsPacket.ListGcAddrFlag[i]));
                    }
                    objWSInsPacket.ListGcAddrFlag = null;
                }
                if (objWSInsPacket.ListHazMatFlagChemical != null && objWSInsPacket.ListHazMatFlagChemical.Length > 0)
                {
                    // The WS ListHazMatFlagChemical array fills the domain ListGcHazMatFlag, so
                    // the names on the two sides differ.
                    objDInsPacket.ListGcHazMatFlag = new ZENDATRO.Phoenix.Object.Inspection.HazMatFlagList();
                    for (int i = 0; i < objWSInsPacket.ListHazMatFlagChemical.Length; i++)
                    {
                        objDInsPacket.ListGcHazMatFlag.Add(ConvertToDomain(objWSInsPacket.ListHazMatFlagChemical[i]));
                    }
                    objWSInsPacket.ListHazMatFlagChemical = null;
                }
                // Image-store entries are converted like every other list, and afterwards the WS
                // packet keeps no reference to this array.
                if (objWSInsPacket.ListZENDATROImageStore != null && objWSInsPacket.ListZENDATROImageStore.Length > 0)
                {
                    objDInsPacket.ListZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStoreList();
                    for (int i = 0; i < objWSInsPacket.ListZENDATROImageStore.Length; i++)
                    {
                        objDInsPacket.ListZENDATROImageStore.Add(ConvertToDomain(objWSInsPacket.ListZENDATROImageStore[i]));
                    }
                    objWSInsPacket.ListZENDATROImageStore = null;
                }
                if (objWSInsPacket.ListInsFee != null && objWSInsPacket.ListInsFee.Length > 0)
                {
                    objDInsPacket.ListInsFee = new ZENDATRO.Phoenix.Object.Inspection.InsFeeList();
                    for (int i = 0; i < objWSInsPacket.ListInsFee.Length; i++)
                    {
                        objDInsPacket.ListInsFee.Add(ConvertToDomain(objWSInsPacket.ListInsFee[i]));
                    }
                    objWSInsPacket.ListInsFee = null;
                }
                if (objWSInsPacket.ListInsFeeTrigger != null && objWSInsPacket.ListInsFeeTrigger.Length > 0)
                {
                    objDInsPacket.ListInsFeeTrigger = new ZENDATRO.Phoenix.Object.Inspection.InsFeeTriggerList();
                    for (int i = 0; i < objWSInsPacket.ListInsFeeTrigger.Length; i++)
                    {
                        objDInsPacket.ListInsFeeTrigger.Add(ConvertToDomain(objWSInsPacket.ListInsFeeTrigger[i]));
                    }
                    objWSInsPacket.ListInsFeeTrigger = null;
                }
                if (objWSInsPacket.ListInsPermitInspection != null && objWSInsPacket.ListInsPermitInspection.Length > 0)
                {
                    objDInsPacket.ListInsPermitInspection = new ZENDATRO.Phoenix.Object.Inspection.InsPermitInspectionList();
                    for (int i = 0; i < objWSInsPacket.ListInsPermitInspection.Length; i++)
                    {
                        objDInsPacket.ListInsPermitInspection.Add(ConvertToDomain(objWSInsPacket.ListInsPermitInspection[i]));
                    }
                    objWSInsPacket.ListInsPermitInspection = null;
                }
                // This is the last list. Its WS array is cleared before the packet is returned,
                // like every list before it.
                if (objWSInsPacket.ListGcContRelation != null && objWSInsPacket.ListGcContRelation.Length > 0)
                {
                    objDInsPacket.ListGcContRelation = new ZENDATRO.Phoenix.Object.Inspection.GcContRelationList();
                    for (int i = 0; i < objWSInsPacket.ListGcContRelation.Length; i++)
                    {
                        objDInsPacket.ListGcContRelation.Add(ConvertToDomain(objWSInsPacket.ListGcContRelation[i]));
                    }
                    objWSInsPacket.ListGcContRelation = null;
                }

                // Reached only if every list converted without an exception. The finally block
                // runs after this return value has been fixed.
                return objDInsPacket;
            }
            catch (Exception Ex)
            {
                // The error is logged through the device-state log and not rethrown. A null result
                // can therefore mean either a null input or a failed conversion.
                Belrinia.Global.Device.State.ZENDATROLog.Error(Ex);
                return null;
            }
            finally
            {
                // Assigning null to the parameter changes only this method's local copy of the
                // reference. The caller's variable and packet are untouched by this line.
                objWSInsPacket = null;
                // Forces a garbage collection on every call, including the null-input and error
                // paths.
                GC.Collect();
            }

        }
        /// <summary>
        /// Converts an array of WS history records into a domain history list, one element per
        /// record in order, using the single-record overload below. A null array and a zero-length
        /// array both give null rather than an empty list: with length 0 the guard fails and
        /// objList stays null. Exceptions thrown inside are passed on to the caller instead of
        /// being logged here.
        /// </summary>
        public static ZENDATRO.Phoenix.Object.Inspection.InsHistoryList ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHistory[] objWSInsHistoryList)
        {
            if (objWSInsHistoryList == null)
                return null;
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.InsHistoryList objList = null;
                if (objWSInsHistoryList != null && objWSInsHistoryList.Length > 0)
                {
                    // The list is created only when there is at least one record, which is why an
                    // empty input returns null.
                    objList = new ZENDATRO.Phoenix.Object.Inspection.InsHistoryList();
                    for (int i = 0; i < objWSInsHistoryList.Length; i++)
                    {
                        // The single-record overload logs its own errors and returns null, so this
                        // list can hold null entries rather than stopping at a bad record.
                        objList.Add(ConvertToDomain(objWSInsHistoryList[i]));
                    }
                }
                return objList;
            }
            catch (Exception Ex)
            {
                // This is the only converter in this file that lets an exception leave the method;
                // the others either log and return null or swallow the error.
                throw Ex;
            }
        }
        /// <summary>
        /// Copies a WS personnel record onto a new domain Personnel. Null in gives null out, and
        /// any exception during the copy is logged and yields null.
        /// </summary>
        public static ZENDATRO.Phoenix.Object.Inspection.Personnel ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.Personnel objWSPersonnel)
        {

            if (objWSPersonnel == null)
                return null;
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Personnel objpersonnel = new ZENDATRO.Phoenix.Object.Inspection.Personnel();
                objpersonnel.Address1 = objWSPersonnel.Address1;
                // The e-mail fields are shifted by one between the types: WS Email1 goes to
                // PersonalEmail, Email2 to Email1, and Email3 to Email2. Keep this mapping in step
                // when either type changes.
                objpersonnel.PersonalEmail = objWSPersonnel.Email1;
                objpersonnel.Email1 = objWSPersonnel.Email2;
                objpersonnel.Email2 = objWSPersonnel.Email3;
                objpersonnel.PFID = objWSPersonnel.PFID;
                objpersonnel.PFCode = objWSPersonnel.PFCode;
                objpersonnel.Contacts = objWSPersonnel.Contacts;
                objpersonnel.Sex = objWSPersonnel.Sex;
                objpersonnel.Custom1 = objWSPersonnel.Custom1;
                objpersonnel.Custom2 = objWSPersonnel.Custom2;
                objpersonnel.Custom3 = objWSPersonnel.Custom3;
                objpersonnel.Custom4 = objWSPersonnel.Custom4;
                objpersonnel.Custom5 = objWSPersonnel.Custom5;
                objpersonnel.FullName = objWSPersonnel.FullName;
                // The domain PFUnitID is taken from the WS GradeID.
                objpersonnel.PFUnitID = objWSPersonnel.GradeID;
                objpersonnel.Rank = objWSPersonnel.Rank;
                objpersonnel.EmployeeNo = objWSPersonnel.EmployeeNo;
                objpersonnel.Sex = objWSPersonnel.Sex;
                // The returned object is new, and it shares only the string and value fields
                // copied above with the WS record.
                return objpersonnel;
            }
            catch (Exception exInput)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(exInput);
                return null;
            }
        }
        /// <summary>
        /// Copies one WS inspection history record onto a new domain InsHistory, field by field. A
        /// null record returns null, and any exception is logged and returns null, so the array
        /// overload above can receive null entries.
        /// </summary>
        public static ZENDATRO.Phoenix.Object.Inspection.InsHistory ConvertToDomain(RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHistory objWSInsHistory)
        {
            if (objWSInsHistory == null)
                return null;
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.InsHistory objInsHistory = new ZENDATRO.Phoenix.Object.Inspection.InsHistory();
                // Identifiers, dates and flags are copied as they are; no date range or status
                // value is checked here.
                objInsHistory.InsHistoryID = objWSInsHistory.InsHistoryID;
                objInsHistory.JurisID = objWSInsHistory.JurisID;
                objInsHistory.RegID = objWSInsHistory.RegID;
                objInsHistory.InsPFID = objWSInsHistory.InsPFID;
                objInsHistory.FireStationID = objWSInsHistory.FireStationID;
                objInsHistory.InsBeginDttm = objWSInsHistory.InsBeginDttm;
                objInsHistory.InsEndDttm = objWSInsHistory.InsEndDttm;
                objInsHistory.TotalMin = objWSInsHistory.TotalMin;
                objInsHistory.IsNoViolation = objWSInsHistory.IsNoViolation;
                objInsHistory.IsNoEntry = objWSInsHistory.IsNoEntry;
                objInsHistory.IsLatest = objWSInsHistory.IsLatest;
                objInsHistory.InsStatus = objWSInsHistory.InsStatus;
                objInsHistory.CreatedPFID = objWSInsHistory.CreatedPFID;
                objInsHistory.CreatedDttm = objWSInsHistory.CreatedDttm;
                objInsHistory.Custom1 = objWSInsHistory.Custom1;
                objInsHistory.InsPFID1 = objWSInsHistory.InsPFID1;
                objInsHistory.InsSysType = objWSInsHistory.InsSysType;
                objInsHistory.NameID = objWSInsHistory.NameID;
                objInsHistory.Location = objWSInsHistory.Location;
                objInsHistory.City = objWSInsHistory.City;
                objInsHistory.InsType = objWSInsHistory.InsType;
                objInsHistory.State = objWSInsHistory.State;
                objInsHistory.Zip = objWSInsHistory.Zip;
                objInsHistory.IsAllowSelf = objWSInsHistory.IsAllowSelf;
                objInsHistory.IsManual = objWSInsHistory.IsManual;
                objInsHistory.InsType = objWSInsHistory.InsType;
                objInsHistory.InsCycle = objWSInsHistory.InsCycle;
                objInsHistory.BuildStatus = objWSInsHistory.BuildStatus;
                objInsHistory.IsFPB = objWSInsHistory.IsFPB;
                objInsHistory.IsBatchPrint = objWSInsHistory.IsBatchPrint;
                objInsHistory.Remarks = objWSInsHistory.Remarks;
                objInsHistory.IsPrintRemarks = objWSInsHistory.IsPrintRemarks;
                objInsHistory.IsGenInvoice = objWSInsHistory.IsGenInvoice;
                objInsHistory.ReInsDttm = objWSInsHistory.ReInsDttm;
                objInsHistory.IsPrintCode = objWSInsHistory.IsPrintCode;
                objInsHistory.NoticeToID = objWSInsHistory.NoticeToID;
                objInsHistory.Inspector = objWSInsHistory.Inspector;
                objInsHistory.Status = objWSInsHistory.Status;
                // The domain InsTypeDesc comes from the WS field named Type, not from InsType.
                objInsHistory.InsTypeDesc = objWSInsHistory.Type;
                objInsHistory.IsInsCancelled = objWSInsHistory.IsInsCancelled;
                return objInsHistory;
            }
            catch (Exception exInput)
            {
                // Logging and returning null keeps one bad record from throwing out of the array
                // overload, which would otherwise pass the exception on to its caller.
                Belrinia.Global.Device.State.ZENDATROLog.Error(exInput);
                return null;
            }
        }

    }

}
