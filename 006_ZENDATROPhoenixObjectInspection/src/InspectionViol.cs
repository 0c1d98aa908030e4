/*
 * Groups a due-history list, a history record and a violation list in one holder; the constructor
 * leaves all three null, so callers must assign them before use.
 */
#region Directives
#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InspectionViol
    {
        #region Properties
        public InsDueHistoryList		objInsDueHistoryList;
        public InsHistory				objInsHistory;
        public InsViolationList			objInsViolationList;
        #endregion

        #region Constructor & Destructor
        public InspectionViol()
        {
            objInsDueHistoryList			= null;
            objInsHistory					= null;
            objInsViolationList				= null;
        }
        #endregion
    }
}
