/*
 * List adapter that shows GcContacts from a plain List in nameslookup_row rows inflated through
 * the MvvmCross activity's BindingInflate. A ViewHolder stored as a tag under the layout id lets
 * recycled rows skip repeated FindViewById lookups. Only the per-row text is recomputed for each
 * position.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class NameslookupAdapter : BaseAdapter<GcContacts>
    {
        List<GcContacts> items;
        IMvxAndroidView objactivity;
        public NameslookupAdapter(IMvxAndroidView objactivity, List<GcContacts> items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override GcContacts this[int position]
        {
            get
            {
                return items[position];
            }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder holder = null;
            View view = convertView;
            // Holder creation happens only for a new row. For a recycled convertView, the holder
            // is read back from its tag.
            if (view == null)
            {
                holder = new ViewHolder();

                view = this.objactivity.BindingInflate(Resource.Layout.nameslookup_row, null);

                holder.txt_name = view.FindViewById<TextView>(Resource.Id.txt_name);
                holder.txt_dob = view.FindViewById<TextView>(Resource.Id.txt_dob);
                holder.txt_sex = view.FindViewById<TextView>(Resource.Id.txt_sex);
                holder.txt_race = view.FindViewById<TextView>(Resource.Id.txt_race);
                holder.txt_NameID = view.FindViewById<TextView>(Resource.Id.txt_NameID);

                view.SetTag(Resource.Layout.nameslookup_row, holder);

            }
            else
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.nameslookup_row);


            // Builds the name as "Last, First Middle". For example, Last "A", First "B" and Middle
            // "C" give "A, B C". With no middle name the trailing space is dropped, giving "A, B".
            // The ", " separator is always added, even when the last name is empty.
            string strname = null;

            strname = !string.IsNullOrEmpty(item.LastName) ? item.LastName : "";
            strname += ", ";
            strname += !string.IsNullOrEmpty(item.FirstName) ? item.FirstName : "";
            strname += !string.IsNullOrEmpty(item.MiddleName) ? " " + item.MiddleName : "";
            holder.txt_name.Text = strname;

            // Date of birth uses ToShortDateString, so its format follows the current culture;
            // DateTime.MinValue shows as empty.
            holder.txt_dob.Text = item.DOBDttm != DateTime.MinValue ? item.DOBDttm.ToShortDateString() : "";
            // Gender and race show only their first character, for any non-empty value. Empty or
            // null values show as empty strings.
            holder.txt_sex.Text = !string.IsNullOrEmpty(item.Gender) ? item.Gender.Substring(0, 1) : "";
            holder.txt_race.Text = !string.IsNullOrEmpty(item.Race) ? item.Race.Substring(0, 1) : "";
            holder.txt_NameID.Text = !string.IsNullOrEmpty(item.NameTypeID) ? item.NameTypeID : "";

            return view;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_name, txt_dob, txt_sex, txt_race, txt_NameID;
        }


    }
}
