// Stand-in for the Android platform: Android.App.DatePickerDialog and TimePickerDialog. The dialog holds
// its picker; its "OK" button (the device host's `dialog OK`) raises DateSet / TimeSet with the picked values.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetContentView(DatePicker);
            AddButton("OK", () => callBack?.Invoke(this, new DateSetEventArgs(DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth)));
            AddButton("Cancel", null);
        }

        public DatePicker DatePicker { get; private set; }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth;
            }

            public int Year { get; private set; }
            public int MonthOfYear { get; private set; }
            public int DayOfMonth { get; private set; }

            /// <summary>The month as the picker gives it (zero-based), like MonthOfYear.</summary>
            public int Month { get { return MonthOfYear; } }

            /// <summary>The picked day (the month is zero-based in the other members).</summary>
            public DateTime Date { get { return new DateTime(Year, MonthOfYear + 1, DayOfMonth); } }
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            var picker = new TimePicker(context);
            picker.CurrentHour = new Java.Lang.Integer(hourOfDay);
            picker.CurrentMinute = new Java.Lang.Integer(minute);
            SetContentView(picker);
            AddButton("OK", () => callBack?.Invoke(this, new TimeSetEventArgs(picker.CurrentHour.IntValue(), picker.CurrentMinute.IntValue())));
            AddButton("Cancel", null);
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }

            public int HourOfDay { get; private set; }
            public int Minute { get; private set; }
        }
    }
}
