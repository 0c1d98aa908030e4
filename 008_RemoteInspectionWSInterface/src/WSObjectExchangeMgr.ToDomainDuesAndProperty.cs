/*
 * Converts objects of the Android.phone.elnevex.com exchange types into the same-named domain
 * objects for inspection dues, violations, property master data, invoices and the property's
 * sub-records such as floors, occupancy, elevators and escapes. Each converter is a static
 * overload of ConvertToDomain, except the reduced violation copy, and they share no state, so they
 * can be called in any order. Every method follows the same pattern: a null input returns null, a
 * new domain object is filled by copying properties, and any exception is logged through
 * ZENDATROLog.Error and turned into a null result. Most values pass straight through. A few are
 * translated on the way: violation flags get sentinel defaults, some master address and coordinate
 * fields are normalised, and several sub-records get a fixed IsDeviceDB of 0.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        /// <summary>
        /// Builds a new domain InsDue by assigning each listed exchange property to the domain
        /// property of the same meaning, with no value translation. The source property
        /// NotAssingedDueIsLatest feeds the domain NotAssignedDueIsLatest. A null input or any
        /// exception while copying gives null instead of an object.
        /// </summary>
        public static InsDue ConvertToDomain(Android.phone.elnevex.com.InsDue objWSInsDue)
        {
            // A null input is not an error here, so callers get null both for "nothing to convert"
            // and, through the catch below, for "conversion failed". They cannot tell the two
            // apart from the return value.
            if (objWSInsDue == null)
            {
                return null;
            }
            try
            {
                // An object initializer fills a hidden temporary and stores it into objInsDue only
                // after every assignment has run. If any getter or setter throws, no half-filled
                // InsDue is returned; control goes to the catch instead.
                InsDue objInsDue = new InsDue()
                {
                    AssignedPFID = objWSInsDue.AssignedPFID,
                    CreatedDttm = objWSInsDue.CreatedDttm,
                    CreatedPFID = objWSInsDue.CreatedPFID,
                    Custom1 = objWSInsDue.Custom1,
                    InsDueDttm = objWSInsDue.InsDueDttm,
                    InsDueID = objWSInsDue.InsDueID,
                    InsSysType = objWSInsDue.InsSysType,
                    InsType = objWSInsDue.InsType,
                    IsInspected = objWSInsDue.IsInspected,
                    IsInsReq = objWSInsDue.IsInsReq,
                    JurisID = objWSInsDue.JurisID,
                    ModifiedDttm = objWSInsDue.ModifiedDttm,
                    ModifiedPFID = objWSInsDue.ModifiedPFID,
                    RefID = objWSInsDue.RefID,
                    RegID = objWSInsDue.RegID,
                    InsCycle = objWSInsDue.InsCycle,
                    ReqComplaint = objWSInsDue.ReqComplaint,
                    IsManual = objWSInsDue.IsManual,
                    IsLatest = objWSInsDue.IsLatest,
                    NotAssignedDueIsLatest = objWSInsDue.NotAssingedDueIsLatest,
                    InsHistoryID = objWSInsDue.InsHistoryID,
                    IsInsCancelled = objWSInsDue.IsInsCancelled
                };
                return objInsDue;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed rather than rethrown, so the failure is
                // visible only in the log and as a null result.
                ZENDATROLog.Error(ex);
                return null;
            }
            finally
            {
                objWSInsDue = null;
            }
        }

        /// <summary>
        /// Produces a reduced InsViolation that carries only InsType, RegID, ViolSeqNo and
        /// InsDueID. Every other property keeps the InsViolation default. It needs its own name
        /// because its parameter type is the same as that of the full violation ConvertToDomain
        /// below, and C# cannot have two overloads with identical parameter lists.
        /// </summary>
        public static InsViolation ConvertToDomainViolSeq(Android.phone.elnevex.com.InsViolation objWSInsViolSeq)
        {
            // Same null contract as the other converters: a null input returns null without
            // logging anything.
            if (objWSInsViolSeq == null)
            {
                return null;
            }
            try
            {
                // Only these four keys are copied. For example, PenaltyAmt or ViolDescr on the
                // result stay at their defaults even when the exchange object has values. Code
                // that needs the descriptive or penalty data must use the full ConvertToDomain
                // overload instead.
                InsViolation objInsViolSeq = new InsViolation()
                {
                
                   InsType = objWSInsViolSeq.InsType,
                   RegID = objWSInsViolSeq.RegID,
                   ViolSeqNo = objWSInsViolSeq.ViolSeqNo,
                   InsDueID = objWSInsViolSeq.InsDueID
                };
                return objInsViolSeq;
            }
            catch (Exception ex)
            {
                // On failure the log call records the exception and the reduced copy is replaced
                // by null.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

       

        /// <summary>
        /// Full violation conversion. Most properties are copied unchanged, but IsAbated, the four
        /// nullable premises and hazard flags, IsTimeExt and TimeExtDttm are normalised, and the
        /// exchange Severity lands in the domain SeverityCode. Any exception, including one from a
        /// conversion call in the initializer, is logged and yields null.
        /// </summary>
        public static InsViolation ConvertToDomain(Android.phone.elnevex.com.InsViolation objWSInsViolation)
        {
            if (objWSInsViolation == null)
            {
                return null;
            }
            // The whole initializer runs under this try, including Convert.ToDateTime on
            // TimeExtDttm. A null source there becomes DateTime.MinValue, while a value that
            // cannot be converted throws. That exception is caught below and makes the whole
            // violation come back as null rather than partly filled.
            try
            {
                // IsAbated is copied except that a source value of 5 is replaced by 0;
                // Convert.ToInt16("0") is just 0. So 5 becomes 0, while 0 or 1 pass through
                // unchanged. IsImminentHazard, IsPremVacated, IsPremClosed and IsPremRemoved are
                // nullable on the source and fall back to Int16.MinValue (-32768) when empty. Code
                // reading those domain flags therefore sees -32768, not 0, for a missing value.
                // IsTimeExt gets the same fallback through a conditional whose result is still a
                // nullable Int16 that is never null.
                InsViolation objInsViolation = new InsViolation()
                {
                    
                    AbateDays = objWSInsViolation.AbateDays,
                    AbateDttm = objWSInsViolation.AbateDttm,
                    ActRequired = objWSInsViolation.ActRequired,
                    AddPenaltyAmt = objWSInsViolation.AddPenaltyAmt,
                    AppDttm = objWSInsViolation.AppDttm,
                    AppPFID = objWSInsViolation.AppPFID,
                    CreatedDttm = objWSInsViolation.CreatedDttm,
                    CreatedPFID = objWSInsViolation.CreatedPFID,
                    Custom1 = objWSInsViolation.Custom1,
                    Custom2 = objWSInsViolation.Custom2,
                    Floor = objWSInsViolation.Floor,
                    FloorID = objWSInsViolation.FloorID,
                    InsDttm = objWSInsViolation.InsDttm,
                    InsDueID = objWSInsViolation.InsDueID,
                    InsNo = objWSInsViolation.InsNo,
                    InsPFID = objWSInsViolation.InsPFID,
                    InsPFID1 = objWSInsViolation.InsPFID1,
                    InsSysType = objWSInsViolation.InsSysType,
                    InsType = objWSInsViolation.InsType,

                    IsAbated = objWSInsViolation.IsAbated == 5 ? Convert.ToInt16("0") : objWSInsViolation.IsAbated,
                    IsAppReq = objWSInsViolation.IsAppReq,
                    IsApproved = objWSInsViolation.IsApproved,
                    IsDaily = objWSInsViolation.IsDaily,
                    IsInspected = objWSInsViolation.IsInspected,
                    JurisID = objWSInsViolation.JurisID,
                    ModifiedDttm = objWSInsViolation.ModifiedDttm,
                    ModifiedPFID = objWSInsViolation.ModifiedPFID,
                    PenaltyAmt = objWSInsViolation.PenaltyAmt,
                    Reason = objWSInsViolation.Reason,
                    RecAmt = objWSInsViolation.RecAmt,
                    RefID = objWSInsViolation.RefID,
                    RegID = objWSInsViolation.RegID,
                    SeqNo = objWSInsViolation.SeqNo,
                    ViolSeqNo = objWSInsViolation.ViolSeqNo,
                    Text = objWSInsViolation.Text,
                    ViolationID = objWSInsViolation.ViolationID,                                     
                    ViolDescr = objWSInsViolation.ViolDescr,
                    ViolLocation = objWSInsViolation.ViolLocation,
                    ViolLocationDescr = objWSInsViolation.ViolLocationDescr,
                    ViolSectID = objWSInsViolation.ViolSectID,
                    ActionID = objWSInsViolation.ActionID,
                    ActionPrint = objWSInsViolation.ActionPrint,
                    Category = objWSInsViolation.Category,
                    ViolCode = objWSInsViolation.ViolCode,
                    ViolCodeID = objWSInsViolation.ViolCodeID,

                    IsPrintViolDescr = objWSInsViolation.IsPrintViolDescr,
                    IsRecurring = objWSInsViolation.IsRecurring,

                    IsImminentHazard = objWSInsViolation.IsImminentHazard.GetValueOrDefault(Int16.MinValue),
                    IsPremVacated = objWSInsViolation.IsPremVacated.GetValueOrDefault(Int16.MinValue),
                    IsPremClosed = objWSInsViolation.IsPremClosed.GetValueOrDefault(Int16.MinValue),
                    IsPremRemoved = objWSInsViolation.IsPremRemoved.GetValueOrDefault(Int16.MinValue),
                    IHRemoved = objWSInsViolation.IHRemoved,
                    IHDeadLineDate = objWSInsViolation.IHDeadLineDate,
                    IHDeadLineTime = objWSInsViolation.IHDeadLineTime,
                    //a missing IsTimeExt value is replaced by Int16.MinValue
                    IsTimeExt = objWSInsViolation.IsTimeExt.HasValue ? objWSInsViolation.IsTimeExt : Int16.MinValue,
                    TimeExtDttm = Convert.ToDateTime(objWSInsViolation.TimeExtDttm),
                    SeverityCode = objWSInsViolation.Severity,
                    CheckListID= objWSInsViolation.CheckListID,
                    IsManual = objWSInsViolation.IsManual     
                };
                return objInsViolation;
            }
            catch (Exception ex)
            {
                // The exception is logged and the caller gets null, so one bad violation does not
                // raise an exception out of this method.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies the property master record one statement at a time. Almost every value passes
        /// straight through. Only Latitude and Longitude, which are converted to strings, Prefix,
        /// which is made non-null, and IsDeviceDB, which is fixed at 0, are treated differently.
        /// IsHazmatFlags and IsAddressFlags on the source feed IsHazmatFlag and IsAddressFlag on
        /// the domain.
        /// </summary>
        public static InsMaster ConvertToDomain(Android.phone.elnevex.com.InsMaster objWSInsMaster)
       {
            // A null master yields null, so callers must check the result before reading address
            // or building data from it.
            if (objWSInsMaster == null)
            {
                return null;
            }
            try
            {
                // Each assignment below writes directly into objInsMaster. If one of them throws,
                // the method leaves through the catch and the partly filled object is dropped, so
                // a caller never receives a master with only some fields set.
                InsMaster objInsMaster = new InsMaster();
                objInsMaster.RegID = objWSInsMaster.RegID;
                objInsMaster.JurisID = objWSInsMaster.JurisID;
                objInsMaster.RegNo = objWSInsMaster.RegNo;
                objInsMaster.RegNbr = objWSInsMaster.RegNbr;
                objInsMaster.BuildStatus = objWSInsMaster.BuildStatus;
                objInsMaster.RegDttm = objWSInsMaster.RegDttm;
                objInsMaster.Location = objWSInsMaster.Location;
                objInsMaster.StreetID = objWSInsMaster.StreetID;
                objInsMaster.Premise = objWSInsMaster.Premise;
                objInsMaster.AptNo = objWSInsMaster.AptNo;
                objInsMaster.NameID = objWSInsMaster.NameID;
                objInsMaster.InsZone = objWSInsMaster.InsZone;
                objInsMaster.LastInsDttm = objWSInsMaster.LastInsDttm;
                objInsMaster.NextInsDttm = objWSInsMaster.NextInsDttm;
                objInsMaster.RegAmt = objWSInsMaster.RegAmt;
                objInsMaster.InsCycle = objWSInsMaster.InsCycle;
                objInsMaster.BaseMonth = objWSInsMaster.BaseMonth;
                objInsMaster.LicenseNbr = objWSInsMaster.LicenseNbr;
                objInsMaster.StateRegNbr = objWSInsMaster.StateRegNbr;
                objInsMaster.LandUse = objWSInsMaster.LandUse;
                objInsMaster.LHUCode = objWSInsMaster.LHUCode;
                objInsMaster.PropUse = objWSInsMaster.PropUse;
                objInsMaster.Complex = objWSInsMaster.Complex;
                objInsMaster.MixedUse = objWSInsMaster.MixedUse;
                objInsMaster.FixPropUse = objWSInsMaster.FixPropUse;
                objInsMaster.Const = objWSInsMaster.Const;
                objInsMaster.ConstYear = objWSInsMaster.ConstYear;
                objInsMaster.RoofCover = objWSInsMaster.RoofCover;
                objInsMaster.Truss = objWSInsMaster.Truss;
                objInsMaster.Height = objWSInsMaster.Height;
                objInsMaster.FootprintSize = objWSInsMaster.FootprintSize;
                objInsMaster.TotalSqFeet = objWSInsMaster.TotalSqFeet;
                objInsMaster.StoriesAbove = objWSInsMaster.StoriesAbove;
                objInsMaster.StoriesBelow = objWSInsMaster.StoriesBelow;
                objInsMaster.Exits = objWSInsMaster.Exits;
                objInsMaster.Comments = objWSInsMaster.Comments;
                objInsMaster.Stairwells = objWSInsMaster.Stairwells;
                objInsMaster.IsSkylights = objWSInsMaster.IsSkylights;
                objInsMaster.Enclosed = objWSInsMaster.Enclosed;
                objInsMaster.IsApt = objWSInsMaster.IsApt;
                objInsMaster.CreatedPFID = objWSInsMaster.CreatedPFID;
                objInsMaster.CreatedDttm = objWSInsMaster.CreatedDttm;
                objInsMaster.ModifiedPFID = objWSInsMaster.ModifiedPFID;
                objInsMaster.ModifiedDttm = objWSInsMaster.ModifiedDttm;
                objInsMaster.Custom1 = objWSInsMaster.Custom1;
                objInsMaster.Custom2 = objWSInsMaster.Custom2;
                objInsMaster.IsEmailNotice = objWSInsMaster.IsEmailNotice;
                objInsMaster.Dist = objWSInsMaster.Dist;
                objInsMaster.SubDist = objWSInsMaster.SubDist;
                objInsMaster.OtherMonth = objWSInsMaster.OtherMonth;
                objInsMaster.XRef1 = objWSInsMaster.XRef1;
                objInsMaster.XRef2 = objWSInsMaster.XRef2;
                objInsMaster.InspectedDttm = objWSInsMaster.InspectedDttm;
                objInsMaster.TrussRoof = objWSInsMaster.TrussRoof;
                objInsMaster.City = objWSInsMaster.City;
                objInsMaster.State = objWSInsMaster.State;
                objInsMaster.Zip = objWSInsMaster.Zip;
                objInsMaster.StoriesLocation = objWSInsMaster.StoriesLocation;
                objInsMaster.RangeID = objWSInsMaster.RangeID;
                objInsMaster.IsZoneUpdate = objWSInsMaster.IsZoneUpdate;              
                objInsMaster.InsGroup = objWSInsMaster.InsGroup;
                objInsMaster.InsOrder = objWSInsMaster.InsOrder;
                objInsMaster.IsFPB = objWSInsMaster.IsFPB;
                objInsMaster.CheckListID = objWSInsMaster.CheckListID;
                objInsMaster.ParentRegID = objWSInsMaster.ParentRegID;
                objInsMaster.IsRegClosed = objWSInsMaster.IsRegClosed;
                objInsMaster.RegCloseReason = objWSInsMaster.RegCloseReason;
                objInsMaster.NoticeToID = objWSInsMaster.NoticeToID;
                objInsMaster.KBlock = objWSInsMaster.KBlock;
                objInsMaster.Lot = objWSInsMaster.Lot;
                objInsMaster.OwnerType = objWSInsMaster.OwnerType;
                objInsMaster.BearingWalls = objWSInsMaster.BearingWalls;
                objInsMaster.Ceiling = objWSInsMaster.Ceiling;
                objInsMaster.IsTenantOccupied = objWSInsMaster.IsTenantOccupied;
                objInsMaster.Length = objWSInsMaster.Length;
                objInsMaster.Width = objWSInsMaster.Width;
                objInsMaster.IsAttic = objWSInsMaster.IsAttic;
                objInsMaster.ElectricalWiring = objWSInsMaster.ElectricalWiring;
                objInsMaster.EntryPoints = objWSInsMaster.EntryPoints;
                objInsMaster.EgressLighting = objWSInsMaster.EgressLighting;
                objInsMaster.FireWalls = objWSInsMaster.FireWalls;
                objInsMaster.IsSeasonal = objWSInsMaster.IsSeasonal;
                objInsMaster.FloorConstruction = objWSInsMaster.FloorConstruction;
                objInsMaster.BOCAGroup = objWSInsMaster.BOCAGroup;
                objInsMaster.RegClosedDttm = objWSInsMaster.RegClosedDttm;          
                objInsMaster.AdditionalDetails = objWSInsMaster.AdditionalDetails;
                objInsMaster.ExitDoors = objWSInsMaster.ExitDoors;
                objInsMaster.TotalGPM = objWSInsMaster.TotalGPM;
                objInsMaster.IsParentBill = objWSInsMaster.IsParentBill;

                // The four IsExp flags are copied individually. The floor converter further down
                // carries the matching ExpA to ExpD values per floor.
                objInsMaster.IsExpA = objWSInsMaster.IsExpA;
                objInsMaster.IsExpB = objWSInsMaster.IsExpB;
                objInsMaster.IsExpC = objWSInsMaster.IsExpC;
                objInsMaster.IsExpD = objWSInsMaster.IsExpD;

                objInsMaster.Municipality = objWSInsMaster.Municipality;
                objInsMaster.IsShowBaseAddr = objWSInsMaster.IsShowBaseAddr;
                objInsMaster.HoursOfOperation = objWSInsMaster.HoursOfOperation;
                objInsMaster.TrussType = objWSInsMaster.TrussType;

                objInsMaster.ImgID = objWSInsMaster.ImgID;
                objInsMaster.BusinessName = objWSInsMaster.BusinessName;
                // Convert.ToString stores the coordinates as text. If the source values are
                // numeric, the text follows the current culture's number format. For example, 40.5
                // becomes "40,5" under a culture that uses a comma as decimal separator, which
                // matters to any code that later parses these strings.
                objInsMaster.Latitude = Convert.ToString(objWSInsMaster.Latitude);
                objInsMaster.Longitude = Convert.ToString(objWSInsMaster.Longitude);
                objInsMaster.NextDueDttm = objWSInsMaster.NextDueDttm;
                objInsMaster.GcAddrID = objWSInsMaster.GcAddrID;
                // IsDeviceDB is set to 0 rather than copied, so every master built by this method
                // carries 0 there whatever the exchange object held.
                objInsMaster.IsDeviceDB = (Int16)0;
    
                objInsMaster.TotalBalance = objWSInsMaster.TotalBalance;
                // Prefix is the only address part normalised: a null source becomes string.Empty,
                // so InsMaster.Prefix is never null after this method. StreetName, StreetType,
                // StreetSuffix and the Base address parts below are copied as they are and can
                // still be null.
                if (objWSInsMaster.Prefix == null)
                {
                    objInsMaster.Prefix = string.Empty;
                }
                else
                {
                    objInsMaster.Prefix = objWSInsMaster.Prefix;
                }
                objInsMaster.StreetName = objWSInsMaster.StreetName;
                objInsMaster.StreetType = objWSInsMaster.StreetType;
                objInsMaster.StreetSuffix = objWSInsMaster.StreetSuffix;
                objInsMaster.NoOfFloors = objWSInsMaster.NoOfFloors;
                objInsMaster.Electric = objWSInsMaster.Electric;
                objInsMaster.Heating = objWSInsMaster.Heating;
                
                objInsMaster.IsExitSigns = objWSInsMaster.IsExitSigns;
                objInsMaster.IsBasement = objWSInsMaster.IsBasement;
                objInsMaster.IsEmergencyLights = objWSInsMaster.IsEmergencyLights;
                objInsMaster.IsRoofHatches = objWSInsMaster.IsRoofHatches;
                objInsMaster.IsExtinguishers = objWSInsMaster.IsExtinguishers;
                objInsMaster.TotalSqFeet = objWSInsMaster.TotalSqFeet;

                objInsMaster.ValidCO = objWSInsMaster.ValidCO;
                objInsMaster.ValidCODttm = objWSInsMaster.ValidCODttm;

                // The Base street, prefix, suffix, premise and apartment values are kept
                // separately from the ordinary address fields above. Both sets are copied and
                // neither is derived from the other.
                objInsMaster.BaseStreetID = objWSInsMaster.BaseStreetID;
                objInsMaster.BaseStreetName = objWSInsMaster.BaseStreetName;
                objInsMaster.BasePrefix = objWSInsMaster.BasePrefix;
                objInsMaster.BaseSuffix = objWSInsMaster.BaseSuffix;
                objInsMaster.BasePremise = objWSInsMaster.BasePremise;
                objInsMaster.BaseAptNo = objWSInsMaster.BaseAptNo;
                // The source names end in Flags while the domain names end in Flag. A search for
                // one spelling will not find the other side of this mapping.
                objInsMaster.IsHazmatFlag = objWSInsMaster.IsHazmatFlags;
                //IsAddress property added to InsMaster class and entity
                objInsMaster.IsAddressFlag = objWSInsMaster.IsAddressFlags;
                objInsMaster.IsCriticalFlag = objWSInsMaster.IsCriticalFlag;
                return objInsMaster;
            }
            catch (Exception ex)
            {
                // A failure anywhere in the long assignment list is logged and reported as null.
                // The log entry is the only place that shows which property failed.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies an InsMore row, a code and value pair with its reference and audit fields, using
        /// a plain initializer with no translation. Null input or any exception gives null.
        /// </summary>
        public static InsMore ConvertToDomain(Android.phone.elnevex.com.InsMore objWSInsMore)
        {
            if (objWSInsMore == null)
            {
                return null;
            }
            try
            {
                // Being an initializer, the new InsMore is returned only once all of its
                // properties have been assigned.
                InsMore objInsMore = new InsMore()
                {
                    InsMoreID = objWSInsMore.InsMoreID,
                    RefID = objWSInsMore.RefID,
                    JurisID = objWSInsMore.JurisID,
                    TransType = objWSInsMore.TransType,
                    FormType = objWSInsMore.FormType,
                    CodeID = objWSInsMore.CodeID,
                    CodeValue = objWSInsMore.CodeValue,
                    RefMoreID = objWSInsMore.RefMoreID,
                    CreatedPFID = objWSInsMore.CreatedPFID,
                    CreatedDttm = objWSInsMore.CreatedDttm,
                    ModifiedPFID = objWSInsMore.ModifiedPFID,
                    ModifiedDttm = objWSInsMore.ModifiedDttm,
                    Custom1 = objWSInsMore.Custom1,
                    Custom2 = objWSInsMore.Custom2
                };
                return objInsMore;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an invoice header. All properties are copied directly except JurisID, which
        /// passes through an explicit cast to int. Null input or any exception yields null after
        /// logging.
        /// </summary>
        public static CRInvoice ConvertToDomain(Android.phone.elnevex.com.CRInvoice objWSCRInvoice)
        {
            if (objWSCRInvoice == null)
            {
                return null;
            }
            try
            {
                // The explicit (int) cast on JurisID is the one conversion here that can throw by
                // itself. If it does, the catch logs it and the whole invoice comes back null.
                // Because this is an initializer, no partly built CRInvoice is returned either
                // way.
                CRInvoice objCRInvoice = new CRInvoice()
                {
                    InvoiceID = objWSCRInvoice.InvoiceID,
                    JurisID = (int)objWSCRInvoice.JurisID,
                    InvoiceClass = objWSCRInvoice.InvoiceClass,
                    InvoiceNo = objWSCRInvoice.InvoiceNo,
                    InvoiceTypeID = objWSCRInvoice.InvoiceTypeID,
                    InvoiceNoPrefix = objWSCRInvoice.InvoiceNoPrefix,
                    InvoiceType = objWSCRInvoice.InvoiceType,
                    AccountID = objWSCRInvoice.AccountID,
                    RefType = objWSCRInvoice.RefType,
                    RefID = objWSCRInvoice.RefID,
                    AccountName = objWSCRInvoice.AccountName,
                    TemplateID = objWSCRInvoice.TemplateID,
                    Notes = objWSCRInvoice.Notes,
                    InvoiceDttm = objWSCRInvoice.InvoiceDttm,
                    NoticeDttm = objWSCRInvoice.NoticeDttm,
                    TotalAmt = objWSCRInvoice.TotalAmt,
                    PaidAmt = objWSCRInvoice.PaidAmt,
                    IsDedicated = objWSCRInvoice.IsDedicated,
                    CreatedPFID = objWSCRInvoice.CreatedPFID,
                    CreatedDttm = objWSCRInvoice.CreatedDttm,
                    ModifiedPFID = objWSCRInvoice.ModifiedPFID,
                    ModifiedDttm = objWSCRInvoice.ModifiedDttm,
                    Custom1 = objWSCRInvoice.Custom1,
                    Custom2 = objWSCRInvoice.Custom2,
                    CompensatoryAmt = objWSCRInvoice.CompensatoryAmt,
                    DedicatedAmt = objWSCRInvoice.DedicatedAmt,
                    BasePenaltyAmt = objWSCRInvoice.BasePenaltyAmt,
                    PenaltyType = objWSCRInvoice.PenaltyType,
                    PenaltySeq = objWSCRInvoice.PenaltySeq,
                    PenaltyStopDttm = objWSCRInvoice.PenaltyStopDttm,
                    RegID = objWSCRInvoice.RegID,
                    NameID = objWSCRInvoice.NameID,
                    InvoiceDtlID = objWSCRInvoice.InvoiceDtlID,

                };
                return objCRInvoice;

            }
            catch (Exception ex)
            {
                // Invoice failures are swallowed like the others, so the caller sees only a
                // missing invoice.
                ZENDATROLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Converts an invoice detail line by direct copy. The exchange InvoiceNo goes into the
        /// domain property spelled InvioceNo, which must be used as written when this mapping is
        /// changed. Null input or any exception yields null.
        /// </summary>
        public static CRInvoiceDtl ConvertToDomain(Android.phone.elnevex.com.CRInvoiceDtl objWSCRInvoiceDtl)
        {
            if (objWSCRInvoiceDtl == null)
            {
                return null;
            }
            try
            {
                // Amount fields such as ItemRate, ItemQty and ItemAmt are copied as given. ItemAmt
                // is not recomputed from rate and quantity, so the domain keeps whatever total the
                // exchange object carried.
                CRInvoiceDtl objCRInvoiceDtl = new CRInvoiceDtl()
                {
                    CMode = objWSCRInvoiceDtl.CMode,
                    CreatedDttm = objWSCRInvoiceDtl.CreatedDttm,
                    InvoiceDttm = objWSCRInvoiceDtl.InvoiceDttm,
                    OriginalDueDttm = objWSCRInvoiceDtl.OriginalDueDttm,
                    InvoiceDtlID = objWSCRInvoiceDtl.InvoiceDtlID,
                    InvioceNo = objWSCRInvoiceDtl.InvoiceNo,
                    IsDedicated = objWSCRInvoiceDtl.IsDedicated,
                    DediAmt = objWSCRInvoiceDtl.DediAmt,
                    CompAmt = objWSCRInvoiceDtl.CompAmt,
                    JurisID = objWSCRInvoiceDtl.JurisID,
                    InvoiceID = objWSCRInvoiceDtl.InvoiceID,
                    ItemCodeID = objWSCRInvoiceDtl.ItemCodeID,
                    ItemDescr = objWSCRInvoiceDtl.ItemDescr,
                    ItemRate = objWSCRInvoiceDtl.ItemRate,
                    ItemQty = objWSCRInvoiceDtl.ItemQty,
                    ItemAmt = objWSCRInvoiceDtl.ItemAmt,
                    ItemNotes = objWSCRInvoiceDtl.ItemNotes,
                    IsPrint = objWSCRInvoiceDtl.IsPrint,
                    PenaltySeq = objWSCRInvoiceDtl.PenaltySeq,
                    PenaltyType = objWSCRInvoiceDtl.PenaltyType,
                    PenaltyStopDttm = objWSCRInvoiceDtl.PenaltyStopDttm,
                    CreatedPFID = objWSCRInvoiceDtl.CreatedPFID,                  
                    ModifiedPFID = objWSCRInvoiceDtl.ModifiedPFID,
                    ModifiedDttm = objWSCRInvoiceDtl.ModifiedDttm

                };
                return objCRInvoiceDtl;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts a floor record, including its area, size and fire-flow values (FireFlowGPM, the
        /// ExpA to ExpD values and TotalGPM), by direct assignment. Unlike the action, occupancy,
        /// elevator and escape converters, this method does not assign IsDeviceDB.
        /// </summary>
        public static InsFloor ConvertToDomain(Android.phone.elnevex.com.InsFloor objWSInsFloor)
        {
            if (objWSInsFloor == null)
            {
                return null;
            }
            try
            {
                // The properties are assigned one by one after construction. An exception midway
                // abandons the object, and the catch returns null.
                InsFloor objInsFloor = new InsFloor();
                objInsFloor.FloorID = objWSInsFloor.FloorID;
                objInsFloor.RegID = objWSInsFloor.RegID;
                objInsFloor.JurisID = objWSInsFloor.JurisID;
                objInsFloor.SortSeqNo = objWSInsFloor.SortSeqNo;
                objInsFloor.CreatedPFID = objWSInsFloor.CreatedPFID;
                objInsFloor.CreatedDttm = objWSInsFloor.CreatedDttm;
                objInsFloor.FloorCode = objWSInsFloor.FloorCode;
                objInsFloor.SqFeet = objWSInsFloor.SqFeet;
                objInsFloor.IsIncludeTotal = objWSInsFloor.IsIncludeTotal;
                objInsFloor.Length = objWSInsFloor.Length;
                objInsFloor.Width = objWSInsFloor.Width;
                objInsFloor.Height = objWSInsFloor.Height;
                objInsFloor.IsIncludeTotal = objWSInsFloor.IsIncludeTotal;
                objInsFloor.FireFlowGPM = objWSInsFloor.FireFlowGPM;        
                objInsFloor.ExpA = objWSInsFloor.ExpA;
                objInsFloor.ExpB = objWSInsFloor.ExpB;
                objInsFloor.ExpC = objWSInsFloor.ExpC;
                objInsFloor.ExpD = objWSInsFloor.ExpD;
                objInsFloor.TotalGPM = objWSInsFloor.TotalGPM;
                return objInsFloor;
            }
            catch (Exception ex)
            {
                // A failed floor conversion is logged and returned as null.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an action entry, with its category, descriptions, sort order, active state and
        /// violation code link, by direct copy. IsDeviceDB is set to 0 instead of being read from
        /// the exchange object.
        /// </summary>
        public static InsAction ConvertToDomain(Android.phone.elnevex.com.InsAction objWSInsAction)
        {
            if (objWSInsAction == null)
            {
                return null;
            }
            try
            {
                // The initializer gives the same all-or-nothing result as the other
                // initializer-based converters: either a fully assigned InsAction or, after an
                // exception, null.
                InsAction objInsAction = new InsAction()
                {
                    ActionID = objWSInsAction.ActionID,
                    JurisID = objWSInsAction.JurisID,
                    Category = objWSInsAction.Category,
                    ActionDescr = objWSInsAction.ActionDescr,
                    ActionPrint = objWSInsAction.ActionPrint,
                    SortSeqNo = objWSInsAction.SortSeqNo,
                    IsActive = objWSInsAction.IsActive,
                    InActiveDttm = objWSInsAction.InActiveDttm,
                    ViolCodeID = objWSInsAction.ViolCodeID,
                    CreatedPFID = objWSInsAction.CreatedPFID,
                    CreatedDttm = objWSInsAction.CreatedDttm,
                    ModifiedPFID = objWSInsAction.ModifiedPFID,
                    ModifiedDttm = objWSInsAction.ModifiedDttm,
                    Custom1 = objWSInsAction.Custom1,
                    IsDeviceDB = (Int16)0
                };
                return objInsAction;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an occupancy record, which holds up to three occupant and type pairs (Occupants
        /// with OccupancyType, Occupants2 with OccupancyType2, Occupants3 with OccupancyType3) plus
        /// OccupancySpace. IsDeviceDB is fixed at 0. Null input or any exception gives null.
        /// </summary>
        public static InsOccupancy ConvertToDomain(Android.phone.elnevex.com.InsOccupancy objWSInsOccupancy)
        {
            if (objWSInsOccupancy == null)
            {
                return null;
            }
            try
            {
                InsOccupancy objInsOccupancy = new InsOccupancy();
                objInsOccupancy.OccupancyID = objWSInsOccupancy.OccupancyID;
                objInsOccupancy.RegID = objWSInsOccupancy.RegID;
                objInsOccupancy.JurisID = objWSInsOccupancy.JurisID;
                objInsOccupancy.SeqNo = objWSInsOccupancy.SeqNo;
                objInsOccupancy.Room = objWSInsOccupancy.Room;
                objInsOccupancy.Occupants = objWSInsOccupancy.Occupants;
                objInsOccupancy.CreatedPFID = objWSInsOccupancy.CreatedPFID;
                objInsOccupancy.CreatedDttm = objWSInsOccupancy.CreatedDttm;
                objInsOccupancy.ModifiedPFID = objWSInsOccupancy.ModifiedPFID;
                objInsOccupancy.ModifiedDttm = objWSInsOccupancy.ModifiedDttm;
                objInsOccupancy.Custom1 = objWSInsOccupancy.Custom1;
                objInsOccupancy.Custom2 = objWSInsOccupancy.Custom2;
                // IsDeviceDB is forced to 0 here as in the master, action, elevator-room, elevator
                // and escape converters. Its position among the other assignments does not matter,
                // because none of them read it.
                objInsOccupancy.IsDeviceDB = (Int16)0;
                objInsOccupancy.Occupants = objWSInsOccupancy.Occupants;
                objInsOccupancy.OccupancyType = objWSInsOccupancy.OccupancyType;
                objInsOccupancy.Occupants2 = objWSInsOccupancy.Occupants2;
                objInsOccupancy.OccupancyType2 = objWSInsOccupancy.OccupancyType2;
                objInsOccupancy.Occupants3 = objWSInsOccupancy.Occupants3;
                objInsOccupancy.OccupancyType3 = objWSInsOccupancy.OccupancyType3;
                objInsOccupancy.OccupancySpace = objWSInsOccupancy.OccupancySpace;
                return objInsOccupancy;
            }
            catch (Exception ex)
            {
                // The occupancy failure path matches the others: log, then null.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an elevator-room record, with its location and key location, by direct copy.
        /// IsDeviceDB is set to 0. Null input or any exception yields null.
        /// </summary>
        public static InsElevRoom ConvertToDomain(Android.phone.elnevex.com.InsElevRoom objWSInsElevRoom)
        {
            if (objWSInsElevRoom == null)
            {
                return null;
            }
            try
            {
                InsElevRoom objInsElevRoom = new InsElevRoom()
                {
                    ElevRoomID = objWSInsElevRoom.ElevRoomID,
                    RegID = objWSInsElevRoom.RegID,
                    JurisID = objWSInsElevRoom.JurisID,
                    SeqNo = objWSInsElevRoom.SeqNo,
                    RoomLocation = objWSInsElevRoom.RoomLocation,
                    KeyLocation = objWSInsElevRoom.KeyLocation,
                    CreatedPFID = objWSInsElevRoom.CreatedPFID,
                    CreatedDttm = objWSInsElevRoom.CreatedDttm,
                    ModifiedPFID = objWSInsElevRoom.ModifiedPFID,
                    ModifiedDttm = objWSInsElevRoom.ModifiedDttm,
                    Custom1 = objWSInsElevRoom.Custom1,
                    Custom2 = objWSInsElevRoom.Custom2,
                    IsDeviceDB = (Int16)0
                    
                };
                return objInsElevRoom;
            }
            catch (Exception ex)
            {
                // A failed elevator-room conversion is logged and returned as null.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts an elevator record, including its sprinkler, recall, standby-power and room
        /// links and their description texts. IsDeviceDB is set to 0. Null input or any exception
        /// yields null.
        /// </summary>
        public static InsElevator ConvertToDomain(Android.phone.elnevex.com.InsElevator objWSInsElevator)
        {
            if (objWSInsElevator == null)
            {
                return null;
            }
            try
            {
                InsElevator objInsElevator = new InsElevator();
                objInsElevator.ElevatorID = objWSInsElevator.ElevatorID;
                objInsElevator.RegID = objWSInsElevator.RegID;
                objInsElevator.JurisID = objWSInsElevator.JurisID;
                objInsElevator.SeqNo = objWSInsElevator.SeqNo;
                objInsElevator.ElevLocation = objWSInsElevator.ElevLocation;
                objInsElevator.SprinkType = objWSInsElevator.SprinkType;
                objInsElevator.InsLastDttm = objWSInsElevator.InsLastDttm;
                objInsElevator.IsStandBy = objWSInsElevator.IsStandBy;
                objInsElevator.IsRecall = objWSInsElevator.IsRecall; 
                objInsElevator.ElevRegNbr = objWSInsElevator.ElevRegNbr;
                objInsElevator.KeyInfo = objWSInsElevator.KeyInfo;
                objInsElevator.SprinkSystem = objWSInsElevator.SprinkSystem;
                objInsElevator.ElevRoomID = objWSInsElevator.ElevRoomID;
                objInsElevator.CreatedPFID = objWSInsElevator.CreatedPFID;
                objInsElevator.CreatedDttm = objWSInsElevator.CreatedDttm;
                objInsElevator.ModifiedPFID = objWSInsElevator.ModifiedPFID;
                objInsElevator.ModifiedDttm = objWSInsElevator.ModifiedDttm;
                objInsElevator.Custom1 = objWSInsElevator.Custom1;
                objInsElevator.Custom2 = objWSInsElevator.Custom2;
                objInsElevator.SprinkDesc = objWSInsElevator.SprinkDesc;
                objInsElevator.ElevRoomDesc = objWSInsElevator.ElevRoomDesc;
                // Notes is assigned twice in this method, and the later assignment from the source
                // Notes wins. The domain Notes therefore ends up with the exchange Notes value,
                // and the Comments value written here does not survive.
                objInsElevator.Notes = objWSInsElevator.Comments;
                // Both sRecall and IsRecall are copied as separate properties, and neither is
                // derived from the other here.
                objInsElevator.sRecall = objWSInsElevator.sRecall;
                objInsElevator.SBPower = objWSInsElevator.SBPower;
                objInsElevator.SprinkSystemDesc = objWSInsElevator.SprinkSystemDesc;
                objInsElevator.Notes = objWSInsElevator.Notes;
                objInsElevator.IsDeviceDB = (Int16)0;
               
                return objInsElevator;
            }
            catch (Exception ex)
            {
                // A failed elevator conversion is logged and returned as null.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts a fire-escape record, including type, location, last inspection date, cycle,
        /// company and type description, by direct copy. IsDeviceDB is set to 0. Null input or any
        /// exception yields null.
        /// </summary>
        public static InsEscape ConvertToDomain(Android.phone.elnevex.com.InsEscape objWSInsEscape)
        {
            if (objWSInsEscape == null)
            {
                return null;
            }
            try
            {
                // TypeDesc is taken from the exchange object as given rather than looked up from
                // EscapeType. The two values can only be as consistent as the data that arrives.
                InsEscape objInsEscape = new InsEscape()
                {
                    EscapeID = objWSInsEscape.EscapeID,
                    RegID = objWSInsEscape.RegID,
                    JurisID = objWSInsEscape.JurisID,
                    SeqNo = objWSInsEscape.SeqNo,
                    EscapeType = objWSInsEscape.EscapeType,
                    EscapeLoc = objWSInsEscape.EscapeLoc,
                    LastInsDttm = objWSInsEscape.LastInsDttm,
                    Comments = objWSInsEscape.Comments,
                    CreatedPFID = objWSInsEscape.CreatedPFID,
                    CreatedDttm = objWSInsEscape.CreatedDttm,
                    ModifiedPFID = objWSInsEscape.ModifiedPFID,
                    ModifiedDttm = objWSInsEscape.ModifiedDttm,
                    Custom1 = objWSInsEscape.Custom1,
                    Custom2 = objWSInsEscape.Custom2,
                    InsCycle = objWSInsEscape.InsCycle,
                    CompanyID = objWSInsEscape.CompanyID,
                    TypeDesc = objWSInsEscape.TypeDesc,
                    IsDeviceDB = (Int16)0
                };
                return objInsEscape;
            }
            catch (Exception ex)
            {
                // The last converter follows the same rule as the rest: the exception is logged
                // and null is returned in place of an escape record.
                ZENDATROLog.Error(ex);
                return null;
            }
        }

      
    }
}
