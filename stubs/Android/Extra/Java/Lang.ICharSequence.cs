// Stand-in for the Android platform: Java.Lang.ICharSequence, text a view can be given (ToString gives it).
namespace Java.Lang
{
    public interface ICharSequence { }
}

namespace Java.Lang
{
    /// <summary>A plain string as a Java char sequence.</summary>
    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(value) { }
    }
}
