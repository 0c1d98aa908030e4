// Stand-in for the Android platform: Java.Util.Locale.
namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public static Locale Default { get { return new Locale(System.Globalization.CultureInfo.CurrentCulture.Name); } }

        readonly string name;

        Locale(string name) { this.name = name; }

        /// <summary>
        /// Gives "en-US" here; Java gives "en_US".
        /// </summary>
        public override string ToString() { return name; }
    }
}
