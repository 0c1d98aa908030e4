namespace RemoteInspection.VM
{
    /// <summary>
    /// Values the view models compare AppGlobal.Is2018 and AppGlobal.DefaultTab with.
    /// </summary>
    public class AppData
    {
        // AppGlobal.Is2018 as LoginViewModel sets it: 1 for a 2018 data version, 4 for 202002 (NJ 2020).
        public enum Is2018 { YES = 1, PartialNJ2020 = 4 }

        // Tabs of the registration screen, in the order of AppGlobal._regTitles.
        public enum InspectionTab { Registration = 0 }
    }

    /// <summary>
    /// Repository ids of the permit inspection labels (the ids PermitInspectionViewModel reads).
    /// </summary>
    public static class PageControlID
    {
        public const int eSRPermitInspectionCustomLabel = 7410012;
        public const int eSRPermitInspectionSystemIDLabel = 7456001;
    }

    /// <summary>
    /// Record types of TxtDtl rows (107: address flag text, as AddAddressFlagViewModel writes it).
    /// </summary>
    public enum REC_TYPE : short
    {
        TXT_DTL_GC_ADDR_FLAG = 107
    }
}
