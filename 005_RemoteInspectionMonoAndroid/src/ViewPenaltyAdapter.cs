/*
 * Binds a CRInvoiceDtlList of penalty invoice lines to rows of the ListViewPenaltyItem layout,
 * inflated through the MvvmCross view's BindingInflate. GetView reuses recycled rows through a
 * holder kept in the row's Tag. It then turns raw fields into display text: a dedicated flag
 * becomes Yes or No, unset dates become empty, and known sequence and type codes become words.
 * Amounts are shown only when positive.
 */
using System;

using Android.App;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class ViewPenaltyAdapter : BaseAdapter<CRInvoiceDtl>
    {
        CRInvoiceDtlList items;
        Activity context;
        IMvxAndroidView objactivity;

        /// <summary>
        /// Count and the indexer read items directly, so it must not be null.
        /// </summary>
        public ViewPenaltyAdapter(IMvxAndroidView objactivity, CRInvoiceDtlList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override CRInvoiceDtl this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            CRInvoiceDtl item = items[position];
            ViewHolder view = null;

            View row = convertView;
            // Inflating with a null parent, and only when nothing is recycled; the holder saved in
            // Tag lets later binds skip the lookups.
            if (row == null)
            {
                view = new ViewHolder();
                row = this.objactivity.BindingInflate(Resource.Layout.ListViewPenaltyItem, null);
                view.txt_Pseq = row.FindViewById<TextView>(Resource.Id.txtPseq);
                view.txt_Bpenalty = row.FindViewById<TextView>(Resource.Id.txtBpen);
                view.txt_type = row.FindViewById<TextView>(Resource.Id.txtptype);
                view.txt_invoice = row.FindViewById<TextView>(Resource.Id.txtiNo);
                view.txt_Bpenalty = row.FindViewById<TextView>(Resource.Id.txtBpen);
                view.txt_type = row.FindViewById<TextView>(Resource.Id.txtptype);
                view.txt_invoice = row.FindViewById<TextView>(Resource.Id.txtiNo);
                view.txt_cmts = row.FindViewById<TextView>(Resource.Id.txtpcmt);
                view.txt_dedAmt = row.FindViewById<TextView>(Resource.Id.txtdedamt);
                view.txt_dedicate = row.FindViewById<TextView>(Resource.Id.txtdeda);
                view.txt_Datebilled = row.FindViewById<TextView>(Resource.Id.txtdbill);
                view.txt_totpen = row.FindViewById<TextView>(Resource.Id.txttotpenamt);
                view.txt_pdue = row.FindViewById<TextView>(Resource.Id.txtduedate);
                row.Tag = view;
            }
            else
            {
                view = (ViewHolder)row.Tag;
            }

            // Raw codes are written first and only known codes are overwritten below, so an
            // unknown sequence such as "3" is shown as "3".
            view.txt_Pseq.Text = item.PenaltySeq;
            view.txt_type.Text = item.PenaltyType;
            view.txt_cmts.Text = item.CompAmt;

            view.txt_invoice.Text = item.InvioceNo;

            // Only exactly 1 gives "Yes"; 0 or any other value gives "No".
            if (item.IsDedicated == 1)
            {
                view.txt_dedicate.Text = "Yes";
            }
            else
            {
                view.txt_dedicate.Text = "No";
            }
            view.txt_dedAmt.Text = item.DediAmt;
            // DateTime.MinValue counts as no date and shows empty text; any other date uses the
            // current culture's short date format.
            view.txt_pdue.Text = item.OriginalDueDttm != DateTime.MinValue
                              ? item.OriginalDueDttm.ToShortDateString() : "";
            view.txt_Datebilled.Text = item.InvoiceDttm != DateTime.MinValue
                             ? item.InvoiceDttm.ToShortDateString() : "";

            view.txt_type.Text = item.PenaltyType;

            // Both penalty columns show the amount only when it is positive; with zero or less
            // they are left empty.
            if (item.ItemAmt > 0)
            {
                view.txt_Bpenalty.Text = item.ItemAmt.ToString();

                view.txt_totpen.Text = item.ItemAmt.ToString();

            }
            else
            {
                view.txt_Bpenalty.Text = "";
                view.txt_totpen.Text = "";
            }
            // Sequence "1" reads "Initial" and "2" reads "Additional"; any other value keeps the
            // raw text set earlier.
            if (item.PenaltySeq == "1")
            {
                view.txt_Pseq.Text = "Initial";
            }
            else if (item.PenaltySeq == "2")
            {
                view.txt_Pseq.Text = "Additional";
            }

            // An exact string match, so "01" gives "Flat" and "02" gives "Daily", while "1" or
            // "03" stays as written.
            if (item.PenaltyType == "01")
            {
                view.txt_type.Text = "Flat";
            }
            else if (item.PenaltyType == "02")
            {
                view.txt_type.Text = "Daily";
            }
            return row;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, and it holds one field
        /// for each text view filled in GetView.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_cmts;
            public TextView txt_Pseq;
            public TextView txt_Bpenalty;
            public TextView txt_type;
            public TextView txt_invoice;
            public TextView txt_dedAmt;
            public TextView txt_dedicate;
            public TextView txt_Datebilled;
            public TextView txt_totpen;
            public TextView txt_pdue;
        }
    }
}
