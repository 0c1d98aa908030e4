
namespace ZENDATRO.Phoenix.Object.Inspection
{
    // BELRINIA Phoenix Table BelriniaQAAnsMaster -> C# Class, to be a setter/getter utility class.
    public partial class BelriniaQAAnsMaster
    {
        #region HTTPPOST Model Class (variables have the name approraiately so as to map to ModelBinding format)
        // This is the getter/setter class to reference and convert variables to viable data.
        public long Version { get; set; } = long.MinValue;
        /// <summary>
        /// Every numeric property starts at its type's MinValue, which marks it as unset. No IsNull
        /// check exists here, so callers have to compare against MinValue themselves.
        /// </summary>
        public long QASectionID { get; set; } = long.MinValue;
        /// <summary>
        /// The string properties have no initializer and start as null.
        /// </summary>
        public string FormNbr { get; set; }
        public string FormVersion { get; set; }
        public long QnID { get; set; } = long.MinValue;
        public long Answer { get; set; } = long.MinValue;
        public string FixReason { get; set; }
        #endregion
    }
}
