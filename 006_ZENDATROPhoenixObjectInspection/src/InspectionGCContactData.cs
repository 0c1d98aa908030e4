/*
 * Bundles a List<GcContacts>, a List<PhoneNumber> and a GcContRelationList. The constructor
 * creates each one empty, so none of them is null on a new instance.
 */
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InspectionGCContactData
    {
        public List<GcContacts> ListGcContacts;
        public List<PhoneNumber> ListPhoneNumber;
        public GcContRelationList ListGcContRelation;

        public InspectionGCContactData()
        {
            ListGcContacts = new List<GcContacts>();
            ListPhoneNumber = new List<PhoneNumber>();
            ListGcContRelation = new GcContRelationList();
        }
    }
}
