// Stands in for the inspection server: the small store it keeps. It starts from the seed file (users,
// instances, registrations, inspections due, histories, permits, hydrants, attachments, codes for the static
// data database) and keeps what uploads add in store.xml beside the copy of the seed, in the WS types of 008,
// so what is kept is what goes on the wire.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Proxy = RemoteInspection.WSInterface.Android.phone.elnevex.com;

namespace InspectionServer
{
    [XmlRoot("Store", Namespace = Ns)]
    [XmlType(Namespace = Ns)]
    public class Store
    {
        public const string Ns = "http://ezfireremoteinspection.elnevex.com/";

        [XmlArrayItem("Instance")] public List<string> Instances = new List<string>();
        public List<User> Users = new List<User>();
        public List<Proxy.InsMaster> Registrations = new List<Proxy.InsMaster>();
        public List<Proxy.InsDue> Dues = new List<Proxy.InsDue>();
        public List<Proxy.InsHistory> Histories = new List<Proxy.InsHistory>();
        public List<Proxy.InsViolation> Violations = new List<Proxy.InsViolation>();
        public List<Proxy.InsViolationHist> ViolationHistory = new List<Proxy.InsViolationHist>();
        public List<Proxy.GcContacts> Contacts = new List<Proxy.GcContacts>();
        public List<Proxy.TxtDtl> Notes = new List<Proxy.TxtDtl>();
        public List<Proxy.TxtAttach> Attachments = new List<Proxy.TxtAttach>();
        public List<Proxy.ZENDATROImageStore> Images = new List<Proxy.ZENDATROImageStore>();
        public List<Proxy.GcHazMatFlag> HazmatFlags = new List<Proxy.GcHazMatFlag>();
        public List<Proxy.GcAddrFlag> AddressFlags = new List<Proxy.GcAddrFlag>();
        public List<Proxy.InsPermit> Permits = new List<Proxy.InsPermit>();
        public List<Proxy.InsPermitDtl> PermitDetails = new List<Proxy.InsPermitDtl>();
        public List<Proxy.InsPermitInspection> PermitInspections = new List<Proxy.InsPermitInspection>();
        public List<Proxy.Hydrant> Hydrants = new List<Proxy.Hydrant>();
        public List<Proxy.HydrantTest> HydrantTests = new List<Proxy.HydrantTest>();
        public List<Proxy.BelriniaActPocket> Activities = new List<Proxy.BelriniaActPocket>();
        public List<Proxy.PFLocation> Locations = new List<Proxy.PFLocation>();
        /// <summary>Rows of the static data database: table name and column values.</summary>
        public List<StaticRow> StaticRows = new List<StaticRow>();
        /// <summary>Last id handed out for a new record.</summary>
        public long LastID = 100000;

        [XmlIgnore] public string FilePath;

        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Store));

        /// <summary>
        /// The store kept in dataDir (store.xml), or, the first time, a copy of the seed file there.
        /// </summary>
        public static Store Load(string seedFile, string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            string path = Path.Combine(dataDir, "store.xml");
            if (!File.Exists(path))
                File.Copy(seedFile, path);
            Store store;
            using (FileStream stream = File.OpenRead(path))
                store = (Store)Serializer.Deserialize(stream);
            store.FilePath = path;
            return store;
        }

        public void Save()
        {
            string temp = FilePath + ".tmp";
            using (FileStream stream = File.Create(temp))
                Serializer.Serialize(stream, this);
            if (File.Exists(FilePath))
                File.Delete(FilePath);
            File.Move(temp, FilePath);
        }

        public long NewID()
        {
            return ++LastID;
        }
    }

    [XmlType(Namespace = Store.Ns)]
    public class User
    {
        public string UserName;
        public string Password;
        public long PFID;
        public string PFCode;
        public string FirstName;
        public string LastName;
        public int JurisID;
        public string Email;
        /// <summary>Version of the inspection data (code book year), sent back at log on.</summary>
        public string DataVersion;
    }

    [XmlType(Namespace = Store.Ns)]
    public class StaticRow
    {
        [XmlAttribute] public string Table;
        [XmlAnyAttribute] public XmlAttribute[] Values;
    }
}
