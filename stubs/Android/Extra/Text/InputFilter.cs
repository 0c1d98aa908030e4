// Stand-in for the Android platform: Android.Text input filters. A filter is given the text a view is about
// to hold and returns what the view keeps.
namespace Android.Text
{
    public interface IInputFilter
    {
        string Filter(string text);
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public int Max { get; }

        public InputFilterLengthFilter(int max) { Max = max; }

        public string Filter(string text) { return text != null && text.Length > Max ? text.Substring(0, Max) : text; }
    }
}
