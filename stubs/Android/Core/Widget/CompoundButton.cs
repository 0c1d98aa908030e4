// Stand-in for the Android platform: Android.Widget.CompoundButton, CheckBox, RadioButton and RadioGroup.
// A tap toggles the check (a radio button only turns on; CheckedChange is raised) before the Click event; a
// radio group keeps one button checked and tells its listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value) (Parent as RadioGroup)?.OnChildChecked(this);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() { Checked = !Checked; }

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        protected internal override void ApplyLayoutAttributes(IDictionary<string, string> attributes)
        {
            base.ApplyLayoutAttributes(attributes);
            string value;
            if (attributes.TryGetValue("checked", out value)) isChecked = value == "true";
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

            public bool IsChecked { get; private set; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class RadioGroup : LinearLayout
    {
        IOnCheckedChangeListener listener;

        public RadioGroup(Context context) : base(context) { }

        public int CheckedRadioButtonId { get; private set; } = NoId;

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) { this.listener = listener; }

        internal void OnChildChecked(CompoundButton button)
        {
            foreach (var child in children)
                if (child != button && child is RadioButton) ((RadioButton)child).Checked = false;
            CheckedRadioButtonId = button.Id;
            listener?.OnCheckedChanged(this, button.Id);
        }

        public interface IOnCheckedChangeListener
        {
            void OnCheckedChanged(RadioGroup group, int checkedId);
        }
    }
}
