// Stand-in for the Android platform: Android.App.AlertDialog, a dialog with buttons. Pressing a button
// (the device host's `dialog <button text>`) runs what it was given and closes the dialog.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class AlertDialog : Dialog
    {
        readonly List<KeyValuePair<string, Action>> buttons = new List<KeyValuePair<string, Action>>();

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>Stand-in: the texts of the dialog's buttons, in order.</summary>
        public IEnumerable<string> ButtonTexts { get { foreach (var b in buttons) yield return b.Key; } }

        internal void AddButton(string text, Action onClick) { buttons.Add(new KeyValuePair<string, Action>(text, onClick)); }

        /// <summary>Presses the button with that text; false when there is none.</summary>
        public bool PressButton(string text)
        {
            foreach (var b in buttons)
                if (string.Equals(b.Key, text, StringComparison.OrdinalIgnoreCase))
                {
                    b.Value?.Invoke();
                    Dismiss();
                    return true;
                }
            return false;
        }
    }
}
