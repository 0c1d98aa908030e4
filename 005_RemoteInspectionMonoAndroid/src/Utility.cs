/*
 * Eight Android list adapters each show one collection of inspection records as ListView rows. The
 * collections hold utilities, alarms, hood systems, sprinklers, fire pumps, standpipes, generators
 * and other equipment. In every adapter, the list passed to the constructor is the only data
 * store: Count and the indexer read it on each call, and GetItemId is just the row position.
 * GetView inflates a row layout through the MvvmCross view's BindingInflate only when Android
 * hands over no recycled view. It caches the row's TextViews in a nested ViewHolder kept in the
 * view's Tag, then writes every field from the record at that position. Date columns show
 * DateTime.MinValue as a placeholder string and format other dates as MM-dd-yy.
 */
using System;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Adapter for utility rows, with four text columns per row.
    /// </summary>
    public class Utility : BaseAdapter<InsUtility>
    {
        /// <summary>
        /// Backing list read directly by Count, the indexer and GetView. There is no null check, so
        /// a null list makes the first Count call throw.
        /// </summary>
        InsUtilityList items;
        /// <summary>
        /// MvvmCross Android view whose BindingInflate builds new rows. It must outlive the
        /// adapter's use, because every non-recycled row is inflated through it.
        /// </summary>
        IMvxAndroidView objactivity;


        /// <summary>
        /// Both arguments are stored as given, with no copy, so later changes to the list are seen
        /// on the next Count or GetView call.
        /// </summary>
        public Utility(IMvxAndroidView objactivity, InsUtilityList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// The id is the position itself, so ids shift whenever a record is inserted or removed
        /// before a row; nothing here ties an id to a record.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Indexes straight into the backing list, so an out-of-range position fails in the list's
        /// own indexer.
        /// </summary>
        public override InsUtility this[int position]
        {
            get { return items[position]; }
        }
        /// <summary>
        /// The ListView uses this value to decide how many positions it asks GetView for, reading
        /// the list's current size each time.
        /// </summary>
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Builds or refreshes one row: first reuse or create the view and its holder, then
        /// overwrite every cached TextView from the record at this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The record is fetched before any view work, so a bad position throws before anything
            // is inflated.
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            // A null convertView means Android has no recycled row to offer; only then are the
            // layout inflated and the child lookups done.
            if (v == null)
            {
                h = new ViewHolder();
                // Inflation goes through the MvvmCross view rather than a plain LayoutInflater,
                // and no parent view group is passed.
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_utility_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_utilitytype = v.FindViewById<TextView>(Resource.Id.txt_utilitytype);
                h.txt_servicecompany = v.FindViewById<TextView>(Resource.Id.txt_servicecompany);
                h.txt_comment = v.FindViewById<TextView>(Resource.Id.txt_comment);
                // Storing the holder in Tag lets later recycled passes skip the four FindViewById
                // lookups. ViewHolder derives from Java.Lang.Object because Tag holds a Java
                // object.
                v.Tag = h;
            }
            else
            {
                // Recycled views are expected to be rows this adapter inflated earlier, because
                // only those carry this ViewHolder in Tag; the `as` cast gives null for anything
                // else.
                h = v.Tag as ViewHolder;
            }

            // Every column is rewritten on each call so a recycled row never shows text left from
            // the record it displayed before. For example, SeqNo 3 shows as "3".
            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_utilitytype.Text = item.TypeDescr;
            h.txt_servicecompany.Text = item.SCompanyDescr;
            h.txt_comment.Text = item.Comments;

            return v;
        }

        //Holder function for the utility Row item
        public class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// The fields are filled once at inflation and reused for every later record bound to
            /// the same row view.
            /// </summary>
            public TextView txt_sno;
            public TextView txt_utilitytype;
            public TextView txt_servicecompany;
            public TextView txt_comment;
        }


    }




    /// <summary>
    /// Adapter for alarm rows, with seven columns including a last-test date.
    /// </summary>
    public class Alarms : BaseAdapter<InsAlarm>
    {
        InsAlarmList items;
        IMvxAndroidView objactivity;

        public Alarms(IMvxAndroidView objactivity, InsAlarmList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsAlarm this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Same reuse-or-inflate flow as the utility adapter, using the alarm row layout and seven
        /// cached TextViews.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                // The alarm row layout must contain all seven ids looked up below; a missing id
                // leaves that holder field null.
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_alarms_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_type = v.FindViewById<TextView>(Resource.Id.txt_type);
                h.txt_panellocation = v.FindViewById<TextView>(Resource.Id.txt_panellocation);
                h.txt_annuallocation = v.FindViewById<TextView>(Resource.Id.txt_annuallocation);
                h.txt_alarmcom = v.FindViewById<TextView>(Resource.Id.txt_alarmcom);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                h.txt_lasttest = v.FindViewById<TextView>(Resource.Id.txt_lasttest);



                // The holder is attached only after all seven lookups, so a recycled alarm row
                // always carries a fully filled holder.
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_type.Text = item.TypeDescr;
            h.txt_panellocation.Text = item.MainPanel;
            h.txt_annuallocation.Text = item.AnnucLocation;
            h.txt_alarmcom.Text = item.ACompanyDescr;
            h.txt_cycle.Text = item.InsCycleDesc;
            // An unset date equal to DateTime.MinValue shows an empty string instead of a
            // formatted value. Any other value gives two-digit month, day and year joined by
            // literal hyphens.
            h.txt_lasttest.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "";


            return v;
        }

        //Holder function for the Alarms Row item
        public class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// Field order here follows the lookups in GetView, one field per column of the alarm
            /// row.
            /// </summary>
            public TextView txt_sno;
            public TextView txt_type;
            public TextView txt_panellocation;
            public TextView txt_annuallocation;
            public TextView txt_alarmcom;
            public TextView txt_cycle;
            public TextView txt_lasttest;
        }


    }

    /// <summary>
    /// Adapter for hood system rows, with seven columns including a last-test date and comments.
    /// </summary>
    public class HoodSystems : BaseAdapter<InsHood>
    {
        InsHoodList items;
        IMvxAndroidView objactivity;

        public HoodSystems(IMvxAndroidView objactivity, InsHoodList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsHood this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                // Uses the hood row layout; its ids overlap the other layouts (txt_sno, txt_type,
                // txt_cycle), but each holder only ever reads its own inflated row.
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_hoods_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_type = v.FindViewById<TextView>(Resource.Id.txt_type);
                h.txt_location = v.FindViewById<TextView>(Resource.Id.txt_location);
                h.txt_testcom = v.FindViewById<TextView>(Resource.Id.txt_testcom);
                h.txt_lasttestdate = v.FindViewById<TextView>(Resource.Id.txt_lasttestdate);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                h.txt_comments = v.FindViewById<TextView>(Resource.Id.txt_comments);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_type.Text = item.TypeDescr;
            h.txt_location.Text = item.HoodLocation;
            h.txt_testcom.Text = item.CompanyDescr;
            // Same MinValue rule as the alarm adapter: an unset date gives an empty cell, and any
            // other date is formatted as MM-dd-yy.
            h.txt_lasttestdate.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "";
            h.txt_cycle.Text = item.InsCycleDesc;
            h.txt_comments.Text = item.Comments;

            return v;
        }

        //Holder function for the HoodSystems list
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_type;
            public TextView txt_location;
            public TextView txt_testcom;
            public TextView txt_lasttestdate;
            public TextView txt_cycle;
            public TextView txt_comments;
        }


    }

    /// <summary>
    /// Adapter for sprinkler rows. It is the only adapter whose unset date shows a visible
    /// placeholder instead of a blank.
    /// </summary>
    public class Sprinklers : BaseAdapter<InsSprinkler>
    {
        InsSprinklerList items;
        IMvxAndroidView objactivity;

        public Sprinklers(IMvxAndroidView objactivity, InsSprinklerList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsSprinkler this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                // Inflates the sprinkler row, whose lookups include separate FDC and valve
                // location columns.
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_sprinklers_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_type = v.FindViewById<TextView>(Resource.Id.txt_type);
                h.txt_fdcloc = v.FindViewById<TextView>(Resource.Id.txt_fdcloc);
                h.txt_valloc = v.FindViewById<TextView>(Resource.Id.txt_valloc);
                h.txt_maincompany = v.FindViewById<TextView>(Resource.Id.txt_maincompany);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                h.txt_lastinsdate = v.FindViewById<TextView>(Resource.Id.txt_lastinsdate);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            h.txt_sno.Text = item.SeqNo.ToString();
            // The type text comes from SprinkTypeDesc rather than TypeDescr as in the other
            // adapters.
            h.txt_type.Text = item.SprinkTypeDesc;
            h.txt_fdcloc.Text = item.DFCLocation;
            h.txt_valloc.Text = item.ValveLocation;
            h.txt_maincompany.Text = item.CompanyIDDesc;
            h.txt_cycle.Text = item.InsCycleDesc;
            // Unlike the other date columns, DateTime.MinValue shows "--", so a sprinkler row
            // never shows an empty last-inspection cell.
            h.txt_lastinsdate.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "--";


            return v;
        }


        //Holder function the List item Sprinkler
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_type;
            public TextView txt_fdcloc;
            public TextView txt_valloc;
            public TextView txt_maincompany;
            public TextView txt_cycle;
            public TextView txt_lastinsdate;
        }


    }

    //Firepump List
    public class Firepumps : BaseAdapter<InsFirepump>
    {
        /// <summary>
        /// Backing list of fire pump records; this adapter has no type column, so rows start with
        /// the sequence number and pump location.
        /// </summary>
        InsFirepumpList items;
        IMvxAndroidView objactivity;

        public Firepumps(IMvxAndroidView objactivity, InsFirepumpList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsFirepump this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Six columns are bound, and the date comes from LastTestDttm instead of the LastInsDttm
        /// used elsewhere.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_firepumps_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_location = v.FindViewById<TextView>(Resource.Id.txt_location);
                h.txt_testcom = v.FindViewById<TextView>(Resource.Id.txt_testcom);
                h.txt_lasttestdate = v.FindViewById<TextView>(Resource.Id.txt_lasttestdate);
                h.txt_comments = v.FindViewById<TextView>(Resource.Id.txt_comments);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_location.Text = item.PumpLocation;
            // The test company text comes from the Companydescr property as spelled on the fire
            // pump record.
            h.txt_testcom.Text = item.Companydescr;
            // An unset LastTestDttm equal to DateTime.MinValue gives an empty cell; other values
            // use the shared MM-dd-yy format.
            h.txt_lasttestdate.Text = item.LastTestDttm != DateTime.MinValue ? item.LastTestDttm.ToString("MM-dd-yy") : "";
            h.txt_comments.Text = item.Comments;
            h.txt_cycle.Text = item.InsCycleDesc;


            return v;
        }

        //Holder Class for the child list Firepump
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_location;
            public TextView txt_testcom;
            public TextView txt_lasttestdate;
            public TextView txt_comments;
            public TextView txt_cycle;
        }


    }


    //Standpipe List
    public class StandPipes : BaseAdapter<InsStandpipe>
    {
        /// <summary>
        /// Backing list of standpipe records; this row has the most columns of the eight adapters,
        /// nine in all.
        /// </summary>
        InsStandpipeList items;
        IMvxAndroidView objactivity;

        public StandPipes(IMvxAndroidView objactivity, InsStandpipeList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsStandpipe this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// The nine lookups and nine assignments must stay paired by id; the holder's field order
        /// differs from the lookup order, which has no effect since fields are set by name.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_standpipe_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_spiptype = v.FindViewById<TextView>(Resource.Id.txt_spiptype);
                h.txt_fdcom = v.FindViewById<TextView>(Resource.Id.txt_fdcom);
                h.txt_housecom = v.FindViewById<TextView>(Resource.Id.txt_housecom);
                h.txt_minorpress = v.FindViewById<TextView>(Resource.Id.txt_minorpress);
                h.txt_lasttestdt = v.FindViewById<TextView>(Resource.Id.txt_lasttestdt);
                h.txt_class = v.FindViewById<TextView>(Resource.Id.txt_class);
                h.txt_presloc = v.FindViewById<TextView>(Resource.Id.txt_presloc);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            h.txt_sno.Text = item.SeqNo.ToString();
            // Only the type description gets an explicit null check, with null shown as an empty
            // string; the other standpipe fields are assigned as they come.
            h.txt_spiptype.Text = item.StandpipeTypeDesc != null ? item.StandpipeTypeDesc : "";
            h.txt_fdcom.Text = item.FireDept;
            h.txt_housecom.Text = item.HoseConn;
            h.txt_minorpress.Text = item.MinOprPresDesc;
            // An unset date equal to DateTime.MinValue shows blank, and any other date is
            // formatted as MM-dd-yy.
            h.txt_lasttestdt.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "";
            h.txt_class.Text = item.SystemClassDesc;
            h.txt_presloc.Text = item.ValveLocation;
            h.txt_cycle.Text = item.InsCycleDesc;



            return v;
        }

        //View Holder class for the childlist item StandPipes
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_fdcom;
            public TextView txt_spiptype;
            public TextView txt_housecom;
            public TextView txt_minorpress;
            public TextView txt_lasttestdt;
            public TextView txt_class;
            public TextView txt_presloc;
            public TextView txt_cycle;
        }


    }

    /// <summary>
    /// Adapter for generator rows. It has no date column, so every cell is a direct copy of a
    /// record property except the sequence number.
    /// </summary>
    public class Generators : BaseAdapter<InsGenerator>
    {
        InsGeneratorList items;
        IMvxAndroidView objactivity;

        public Generators(IMvxAndroidView objactivity, InsGeneratorList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsGenerator this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Binds eight columns from the generator record, using the generator row layout.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                // Inflated only for a new row; recycled generator rows reuse the holder from Tag.
                v = objactivity.BindingInflate(Resource.Layout.inspection_details_generator_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                h.txt_manufac = v.FindViewById<TextView>(Resource.Id.txt_manufac);
                h.txt_model = v.FindViewById<TextView>(Resource.Id.txt_model);
                h.txt_power = v.FindViewById<TextView>(Resource.Id.txt_power);
                h.txt_fueltype = v.FindViewById<TextView>(Resource.Id.txt_fueltype);
                h.txt_engine = v.FindViewById<TextView>(Resource.Id.txt_engine);
                h.txt_enclosure = v.FindViewById<TextView>(Resource.Id.txt_enclosure);
                h.txt_cycle = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            // Power, Engine and ModelNbr are shown as they are stored on the record, with no
            // formatting or null handling.
            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_manufac.Text = item.ManufactureDesc;
            h.txt_model.Text = item.ModelNbr;
            h.txt_power.Text = item.Power;
            h.txt_fueltype.Text = item.FuelDesc;
            h.txt_engine.Text = item.Engine;
            h.txt_enclosure.Text = item.EnclosureDesc;
            h.txt_cycle.Text = item.InsCycleDesc;



            return v;
        }

        //Holder Class for the child item Generator
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_manufac;
            public TextView txt_model;
            public TextView txt_power;
            public TextView txt_fueltype;
            public TextView txt_engine;
            public TextView txt_enclosure;
            public TextView txt_cycle;
        }


    }

    /// <summary>
    /// Adapter for other equipment rows. It reuses holder field names matching the generator
    /// adapter while binding different columns.
    /// </summary>
    public class OthersAdaptor : BaseAdapter<InsOther>
    {
        InsOtherList items;
        IMvxAndroidView objactivity;

        public OthersAdaptor(IMvxAndroidView objactivity, InsOtherList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsOther this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Binds seven columns; the holder field names do not match the view ids, so the lookups
        /// below define which column each field drives.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder h = null;

            View v = convertView;
            if (v == null)
            {
                h = new ViewHolder();
                v = objactivity.BindingInflate(Resource.Layout.inspection_otherequipments_row, null);
                h.txt_sno = v.FindViewById<TextView>(Resource.Id.txt_sno);
                // Mapping used from here on: txt_manufac drives the system type view, txt_model
                // the location, txt_power the test company, txt_fueltype the last inspection date,
                // txt_engine the comments, and txt_enclosure the cycle.
                h.txt_manufac = v.FindViewById<TextView>(Resource.Id.txt_systemtype);
                h.txt_model = v.FindViewById<TextView>(Resource.Id.txt_location);
                h.txt_power = v.FindViewById<TextView>(Resource.Id.txt_testco);
                h.txt_fueltype = v.FindViewById<TextView>(Resource.Id.txt_lstinsdate);
                h.txt_engine = v.FindViewById<TextView>(Resource.Id.txt_comments);
                h.txt_enclosure = v.FindViewById<TextView>(Resource.Id.txt_cycle);
                v.Tag = h;
            }
            else
            {
                h = v.Tag as ViewHolder;
            }

            // Assignments follow the same mapping as the lookups above: TypeDescr goes to the
            // system type view, and OtherLocation to the location view.
            h.txt_sno.Text = item.SeqNo.ToString();
            h.txt_manufac.Text = item.TypeDescr;
            h.txt_model.Text = item.OtherLocation;
            h.txt_power.Text = item.CompanyDescr;
            // txt_fueltype holds the last inspection date view, so it receives the date, shown
            // blank when it equals DateTime.MinValue and as MM-dd-yy otherwise.
            h.txt_fueltype.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "";
            h.txt_engine.Text = item.Comments;
            h.txt_enclosure.Text = item.InsCycleDesc;



            return v;
        }

        //Holder Class for the child item Others
        public class ViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// Field names here only key into the lookups in GetView. A change to the other
            /// equipment row must follow the id mapping there, not these names.
            /// </summary>
            public TextView txt_sno;
            public TextView txt_manufac;
            public TextView txt_model;
            public TextView txt_power;
            public TextView txt_fueltype;
            public TextView txt_engine;
            public TextView txt_enclosure;
        }


    }
}
