using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;

namespace DroidApp.Fragments
{
    /// <summary>
    /// Product data screen: the import page and the new product form as tabs in a pager.
    /// </summary>
    public class ViewHolderFragment : AndroidX.Fragment.App.Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout._view_holder_fragment, container, false);

            // The pages are children of this screen, so they live in its child fragment manager.
            TabAdapter adapter = new TabAdapter(ChildFragmentManager);
            adapter.AddFragment(new ProductImportFragment(), GetString(Resource.String.FragTabs1));
            adapter.AddFragment(new NewProductFragment(), GetString(Resource.String.FragTabs2));

            ViewPager viewPager = view.FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPager.Adapter = adapter;

            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);
            tabLayout.SetupWithViewPager(viewPager);

            // This screen keeps the action bar to itself, as MainActivity expects.
            ((AndroidX.AppCompat.App.AppCompatActivity)Activity).SupportActionBar.Hide();

            return view;
        }
    }
}
