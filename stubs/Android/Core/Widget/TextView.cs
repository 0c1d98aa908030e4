// Stand-in for the Android platform: Android.Widget.TextView, EditText, AutoCompleteTextView and Button.
// The text is kept; setting it (from code or typed) raises TextChanged and AfterTextChanged as on a device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        IInputFilter[] filters;

        public TextView(Context context) : base(context) { }

        public virtual string Text
        {
            get { return text; }
            set
            {
                var next = value ?? "";
                if (filters != null) foreach (var f in filters) next = f.Filter(next);
                var before = text;
                text = next;
                // Setting the same text again raises no events here, unlike Android, whose setText
                // notifies its text watchers on every call.
                if (before == next) return;
                TextChanged?.Invoke(this, new TextChangedEventArgs(next, 0, before.Length, next.Length));
                AfterTextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Hint { get; set; }

        public string Error { get; set; }

        public float TextSize { get; set; } = 14f;

        public GravityFlags Gravity { get; set; }

        /// <summary>Stand-in: the text colour last set (kept, not drawn).</summary>
        public Color TextColor { get; private set; }

        public Android.Content.Res.ColorStateList TextColors { get { return new Android.Content.Res.ColorStateList { Color = TextColor }; } }

        public Typeface Typeface { get; private set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler AfterTextChanged;

        public int Length() { return text.Length; }

        public void SetText(string value, BufferType type) { Text = value; }

        public void SetText(Java.Lang.ICharSequence value, BufferType type) { Text = value?.ToString(); }

        public void SetText(Java.Lang.ICharSequence value) { Text = value?.ToString(); }

        public void SetTextColor(Color color) { TextColor = color; }

        public void SetTextColor(Android.Content.Res.ColorStateList colors) { TextColor = colors.Color; }

        /// <summary>
        /// The hint colour is ignored here, unlike Android, which applies it to the hint.
        /// </summary>
        public void SetHintTextColor(Color color) { }

        /// <summary>
        /// The size is kept as given whatever the unit, unlike Android, which converts it to pixels
        /// by the unit and display metrics.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }

        /// <summary>
        /// The style is ignored here, unlike Android, which picks or fakes bold and italic from it.
        /// </summary>
        public void SetTypeface(Typeface typeface, TypefaceStyle style) { Typeface = typeface; }

        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }

        public void SetSingleLine(bool singleLine) { }

        public void SetMarqueeRepeatLimit(int marqueeLimit) { }

        public void SetFilters(IInputFilter[] value) { filters = value; }

        protected internal override void ApplyLayoutAttributes(IDictionary<string, string> attributes)
        {
            string value;
            if (attributes.TryGetValue("text", out value)) text = ResourceText(value);
            if (attributes.TryGetValue("hint", out value)) Hint = ResourceText(value);
        }

        /// <summary>A layout text: literal, or "@string/name" looked up in the app's values/strings.xml.</summary>
        internal string ResourceText(string value)
        {
            if (!value.StartsWith("@string/")) return value;
            int id = Android.App.Host.GetResourceId("String", value.Substring(8));
            return id != 0 ? Context.GetString(id) : value;
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }
}
