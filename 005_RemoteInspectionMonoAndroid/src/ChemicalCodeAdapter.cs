/*
 * Supplies an Android list with one row per HazMat in a HazmatList, showing its DotID and
 * ChemicalName. Rows are inflated through the MvvmCross view's BindingInflate and recycled with a
 * holder kept in the view's Tag.
 */
namespace RemoteInspection.MonoAndroid
{
	using Android.Views;
	using Android.Widget;
	using MvvmCross.Platforms.Android.Views;
	using ZENDATRO.Phoenix.Object.Inspection;
	public class ChemicalCodeAdapter : BaseAdapter<HazMat>
	{
		HazmatList items;
		IMvxAndroidView objactivity;
		public ChemicalCodeAdapter(IMvxAndroidView objactivity, HazmatList items)
		{
			this.objactivity = objactivity;
			this.items = items;
		}

		/// <summary>
		/// The position serves as the id, so an item's id changes if the list is reordered.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override HazMat this[int position]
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
			ViewHolder holder = null;
			var view = convertView;
			// A null convertView means no recycled row exists; otherwise its Tag already holds the
			// holder stored below.
			if (view == null)
			{
				holder = new ViewHolder();
				view = objactivity.BindingInflate(RemoteInspection.MonoAndroid.Resource.Layout.chemicalcodelayout, null);

				holder.txt_chemcode = view.FindViewById<TextView>(Resource.Id.txt_chemcode);
				holder.txt_chemdesc = view.FindViewById<TextView>(Resource.Id.txt_chemdesc);

				view.Tag = holder;
			}
			else
			{
				holder = (ViewHolder)view.Tag;
			}

			//fill in your items
			holder.txt_chemcode.Text = !string.IsNullOrEmpty(item.DotID) ? item.DotID : "";
			holder.txt_chemdesc.Text = !string.IsNullOrEmpty(item.ChemicalName) ? item.ChemicalName : "";


			return view;
		}

		public class ViewHolder : Java.Lang.Object
		{
			public TextView txt_chemcode;
			public TextView txt_chemdesc;
		}
	}
}
