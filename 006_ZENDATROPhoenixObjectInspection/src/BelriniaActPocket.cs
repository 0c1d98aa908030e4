/*
 * Groups one BelriniaActivity with a list of BelriniaQAAnsMaster records and a list of
 * BelriniaQAAns answers in a single object.
 */
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class BelriniaActPocket
    {
        public BelriniaActivity ObjBelriniaActivity;
        public List<BelriniaQAAnsMaster> ListBelriniaQAAnsMaster;
        public List<BelriniaQAAns> ListBelriniaQAAnsList;
     

        /// <summary>
        /// All three fields start as new, empty objects, so callers can add to the lists without a
        /// null check. The fields are public and can still be replaced, including with null.
        /// </summary>
        public BelriniaActPocket()
        {
            ObjBelriniaActivity = new BelriniaActivity();
            ListBelriniaQAAnsMaster = new List<BelriniaQAAnsMaster>();
            ListBelriniaQAAnsList = new List<BelriniaQAAns>();
        }
    }
}
