// Stand-in for the Android platform: Android.Widget.DatePicker and TimePicker; they keep the picked values
// (month zero-based, as on Android).
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
            var today = DateTime.Today;
            UpdateDate(today.Year, today.Month - 1, today.Day);
        }

        public int Year { get; private set; }

        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        public long MinDate { get; set; }

        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }

        public Java.Lang.Integer CurrentHour { get; set; } = new Java.Lang.Integer(DateTime.Now.Hour);

        public Java.Lang.Integer CurrentMinute { get; set; } = new Java.Lang.Integer(DateTime.Now.Minute);

        /// <summary>
        /// The flag is ignored here; on Android it switches the picker's clock format.
        /// </summary>
        public void SetIs24HourView(Java.Lang.Boolean is24HourView) { }
    }
}
