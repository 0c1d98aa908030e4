/*
 * Holds public references to the Android widgets of one code-book entry, with no behaviour of its
 * own.
 */
using Android.Widget;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Inheriting Java.Lang.Object lets an instance go to Android APIs that take Java objects.
    /// </summary>
    public class CodeBookViewHolder : Java.Lang.Object
    {
        public TextView[] txt_codedesc;
        public TextView[] txt_codesubdesc;
        public TextView[] txt_violationCode;
        public Button[] btn_select;
        public Button[] btn_subselect;
        public TableLayout list_si;
        public TableRow[] list_row;
        public TableRow[] list_row1;
        public TableRow[] list_row2;
        public LinearLayout linear_bindvalues;
        public LinearLayout Line;

        /// <summary>
        /// Every field, arrays included, stays null until a caller assigns it.
        /// </summary>
        public CodeBookViewHolder()
        {
        }
    }
}
