using System;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// A question's index on the QA form and whether its prompt hides (1) or shows (0) it.
    /// </summary>
    public class PositionValue
    {
        public int Position { get; set; }
        public Int16 IsHide { get; set; }
    }
}
