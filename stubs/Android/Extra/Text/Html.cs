// Stand-in for the Android platform: Android.Text (Html, ISpanned). Markup is read into plain text:
// tags are dropped, <br> and </p> end a line, entities are decoded. No styling is kept.
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;
            public Spanned(string text) { this.text = text; }
            public override string ToString() { return text; }
        }

        public static ISpanned FromHtml(string source)
        {
            string text = Regex.Replace(source ?? "", @"<\s*br\s*/?\s*>|<\s*/\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return new Spanned(System.Net.WebUtility.HtmlDecode(text));
        }
    }
}
