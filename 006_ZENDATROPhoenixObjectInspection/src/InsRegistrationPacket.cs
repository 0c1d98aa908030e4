/*
 * Groups a master object, an image-store object, many typed lists and a few key fields into one
 * container. Every reference member is created in the constructor, so none starts null. Callers
 * fill the lists and keys and pass the packet around as a unit, and the class has no behaviour
 * beyond construction.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsRegistrationPacket
    {
        public InsMaster objInsMaster;
        public List<InsMore> ListInsMore;
        public List<InsOccupancy> ListInsOccupancy;
        public List<InsElevRoom> ListInsElevRoom;
        public List<InsElevator> ListInsElevator;
        public List<InsEscape> ListInsEscape;
        public List<InsLockbox> ListInsLockbox;
        public List<InsAtrium> ListInsAtrium;
        public List<InsFloor> ListInsFloor;
        public List<InsUtility> ListInsUtility;
        public List<InsAlarm> ListInsAlarm;
        public List<InsHood> ListInsHood;
        public List<InsSprinkler> ListInsSprinkler;
        public List<InsFirepump> ListInsFirepump;
        public List<InsStandpipe> ListInsStandpipe;
        public List<InsGenerator> ListInsGenerator;
        public List<InsOther> ListInsOther;
        public ZENDATROImageStore objZENDATROImageStore;
        public List<TxtDtl> ListTxtDtl;
        public List<TxtMaster> ListTxtMaster;
        public List<GcAddrFlag> ListGcAddrFlag;
        public List<GcHazMatFlag> ListGcHazMatFlag;
        public List<TxtAttach> ListTxtAttach;
        /// <summary>
        /// Unlike the property-based classes, these keys are plain public fields without IsNull
        /// helpers. The numeric ones start at their type's MinValue, and callers compare against
        /// that value directly.
        /// </summary>
        public int JurisID = int.MinValue;
        public Int64 RegID = Int64.MinValue;
        public Int64 StreetID = Int64.MinValue;
        /// <summary>
        /// AptNo and Premise start as string.Empty rather than null, so a check for null alone will
        /// not detect that they are unset.
        /// </summary>
        public string AptNo = string.Empty;
        public string Premise = string.Empty;

        /// <summary>
        /// Gives each list field its own new empty List, so separate packets never share a list.
        /// The order in which the lists are created has no effect.
        /// </summary>
        public InsRegistrationPacket()
        {
            objInsMaster = new InsMaster();
            ListInsOccupancy = new List<InsOccupancy>();
            ListInsElevRoom = new List<InsElevRoom>();
            ListInsElevator = new List<InsElevator>();
            ListInsEscape = new List<InsEscape>();
            ListInsLockbox = new List<InsLockbox>();
            ListInsAtrium = new List<InsAtrium>();
            ListInsFloor = new List<InsFloor>();
            ListInsMore = new List<InsMore>();
            ListInsUtility = new List<InsUtility>();
            ListInsAlarm = new List<InsAlarm>();
            ListInsHood = new List<InsHood>();
            ListInsSprinkler = new List<InsSprinkler>();
            ListInsFirepump = new List<InsFirepump>();
            ListInsStandpipe = new List<InsStandpipe>();
            ListInsGenerator = new List<InsGenerator>();
            ListInsOther = new List<InsOther>();
            objZENDATROImageStore = new ZENDATROImageStore();
            ListTxtDtl = new List<TxtDtl>();
            ListTxtMaster = new List<TxtMaster>();
            ListGcAddrFlag = new List<GcAddrFlag>();
            ListGcHazMatFlag = new List<GcHazMatFlag>();
            ListTxtAttach = new List<TxtAttach>();
        }
    }
}
