/*
 * Fills an Android list with one row per floor for fire flow figures, showing the floor
 * description, dimensions, square footage, an include-in-total flag, fire flow GPM, four exposure
 * values and total GPM. A row is inflated from the shared drilldwon_mipmap_custom layout only when
 * Android passes no recycled row. The unused sections are hidden at that point, and the twelve
 * TextViews are cached in a ViewHolder tag. Each GetView call then rewrites all twelve texts from
 * the floor at that position. Every numeric field treats int.MinValue as "no value" and shows it
 * as an empty string.
 */
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyFloorFireflowAdapter : BaseAdapter<InsFloor>
    {
        InsFloorList items;
        Activity context;

        IMvxAndroidView objactivity;

        public PropertyFloorFireflowAdapter(IMvxAndroidView objactivity,InsFloorList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// Returns the position as the id, so ids follow list order, not the floors.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsFloor this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsFloor item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // A null convertView means no recycled row is available, so a new one is built and
            // prepared here.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                // Unlike the other lists, this one keeps imgll visible and hides oil_l along with
                // the remaining optional sections.
                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;
             
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
             
                view.FindViewById<LinearLayout>(Resource.Id.oil_l4).Visibility = ViewStates.Gone;
             
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_Psno= view.FindViewById<TextView>(Resource.Id.txt_Psno);
                holder.txt_PLocation= view.FindViewById<TextView>(Resource.Id.txt_PLocation);
                holder.txt_PSType= view.FindViewById<TextView>(Resource.Id.txt_PSType);
                holder.txt_Power= view.FindViewById<TextView>(Resource.Id.txt_Power);
                holder.txt_pRecall= view.FindViewById<TextView>(Resource.Id.txt_pRecall);
                holder.txt_pKayInfo= view.FindViewById<TextView>(Resource.Id.txt_pKayInfo);
                holder.txt_PERoom= view.FindViewById<TextView>(Resource.Id.txt_PERoom);
                holder.txt_PExpA= view.FindViewById<TextView>(Resource.Id.txt_PExpA);
                holder.txt_PExpB= view.FindViewById<TextView>(Resource.Id.txt_PExpB);
                holder.txt_PExpC= view.FindViewById<TextView>(Resource.Id.txt_PExpC);
                holder.txt_PExpD= view.FindViewById<TextView>(Resource.Id.txt_PExpD);
                holder.txt_PTotGPM= view.FindViewById<TextView>(Resource.Id.txt_PTotGPM);
              
                // The holder is tagged under the layout's resource id, as Android requires; the
                // else branch reads it back with that key.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            // The floor description goes into the first column, where other lists show a sequence
            // number.
            holder.txt_Psno.Text = item.FloorDescr;
            // int.MinValue stands for a missing value in each numeric field below: Length 120
            // shows "120", zero shows "0", and int.MinValue shows an empty cell. Writing the empty
            // string, not skipping the field, clears text left on a recycled row.
            if(item.Length!=int.MinValue)
            {
                holder.txt_PLocation.Text = item.Length.ToString() ;
            }
            else
            {
                holder.txt_PLocation.Text = "" ;
            }
            if(item.Width!=int.MinValue)
            {
                holder.txt_PSType.Text = item.Width.ToString() ;
            }
            else
            {
                 holder.txt_PSType.Text = "" ;
            }
            if(item.Height!=int.MinValue)
            {
                holder.txt_Power.Text = item.Height.ToString() ;
            }
            else
            {
                holder.txt_Power.Text = "" ;
            }
            // SqFeet is shown as stored; it is not computed here from Length and Width.
            if(item.SqFeet!=int.MinValue)
            {
                holder.txt_pRecall.Text = item.SqFeet.ToString();
            }
            else
            {
                holder.txt_pRecall.Text = "";
            }
            // Any IsIncludeTotal above zero shows "Yes"; zero or a negative value shows "No".
            if(item.IsIncludeTotal>0)
            {
                holder.txt_pKayInfo.Text = "Yes";
            }
            else
            {
                 holder.txt_pKayInfo.Text = "No";
            }
            // FireFlowGPM goes into the TextView named txt_PERoom; the view names do not describe
            // these values.
            if(item.FireFlowGPM!=int.MinValue)
            {
                holder.txt_PERoom.Text = item.FireFlowGPM.ToString() ;
            }
            else
            {
                holder.txt_PERoom.Text = "" ;
            }
            // The four exposure values ExpA to ExpD each follow the same int.MinValue rule,
            // filling their own TextViews.
            if(item.ExpA!=int.MinValue)
            {
                holder.txt_PExpA.Text = item.ExpA.ToString() ;
            }
            else
            {
                holder.txt_PExpA.Text = "" ;
            }
             if(item.ExpB!=int.MinValue)
             {
                 holder.txt_PExpB.Text = item.ExpB.ToString() ;
             }
             else
            {
                holder.txt_PExpB.Text = "" ;
            }
            if(item.ExpC!=int.MinValue)
            {
                holder.txt_PExpC.Text = item.ExpC.ToString() ;
            }
            else
            {
                holder.txt_PExpC.Text = "" ;
            }
            if(item.ExpD!=int.MinValue)
            {
                holder.txt_PExpD.Text = item.ExpD.ToString() ;
            }
            else
            {
                 holder.txt_PExpD.Text = "" ;
            }
            // TotalGPM is displayed as stored; this adapter does not add up the per-floor or
            // exposure figures.
            if(item.TotalGPM!=int.MinValue)
            {
                 holder.txt_PTotGPM.Text = item.TotalGPM.ToString() ;
            }
            else
            {
                holder.txt_PTotGPM.Text = "" ;
            }

            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Psno;
            public TextView txt_PLocation;
             public TextView txt_PSType;
             public TextView txt_Power;
             public TextView txt_pRecall;
             public TextView txt_pKayInfo;
            public TextView txt_PERoom;
            public TextView txt_PExpA;
             public TextView txt_PExpB;
             public TextView txt_PExpC;
             public TextView txt_PExpD;
             public TextView txt_PTotGPM;

        }
    }
}
