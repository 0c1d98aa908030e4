
/*
 * Groups arrays of text views, image buttons and table rows with a single table layout and row;
 * because it derives from Java.Lang.Object, an instance can be stored where Android takes a Java
 * object, such as a view's Tag.
 */
namespace RemoteInspection.MonoAndroid
{
    public class ViewBindHolder : Java.Lang.Object
    {
        public Android.Widget.TextView[] txt_no;
        public Android.Widget.TextView[] txt_floor;
        public Android.Widget.TextView[] txt_performlocation;
        public Android.Widget.TextView[] txt_natureaction;
        public Android.Widget.TextView[] txt_abateby;
        public Android.Widget.ImageButton[] ib_edit;
        public Android.Widget.ImageButton[] txt_status;
        public Android.Widget.TableRow[] list_row;
        public Android.Widget.TableLayout list_si;
        public Android.Widget.TableRow linerow;
    }
}
