/*
 * Supplies a ViewPager with its fragments and tab titles. Two lists run in parallel, so index i
 * gives both the page and its title. Count comes from the fragment list alone.
 */
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Java.Lang;

namespace DroidApp
{
    public class TabAdapter : FragmentPagerAdapter
    {
        /// <summary>
        /// Because this list and FragmentNames have public setters, both can be replaced.
        /// GetPageTitleFormatted relies on them staying the same length.
        /// </summary>
        public List<Fragment> Fragments { get; set; }

        public List<string> FragmentNames { get; set; }

        public TabAdapter(FragmentManager sfm) : base(sfm)
        {
            this.Fragments = new List<Fragment>();
            FragmentNames = new List<string>();
        }

        /// <summary>
        /// Adding to both lists together keeps each name at the same index as its fragment.
        /// </summary>
        public void AddFragment(Fragment fragment, string name)
        {
            this.Fragments.Add(fragment);
            FragmentNames.Add(name);
        }

        public override int Count
        {
            get
            {
                return this.Fragments.Count;
            }
        }

        public override Fragment GetItem(int position)
        {
            return this.Fragments[position];
        }

        /// <summary>
        /// The title is wrapped in a Java string because the pager takes an ICharSequence, not a
        /// .NET string.
        /// </summary>
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(FragmentNames[position]);
        }
    }
}
