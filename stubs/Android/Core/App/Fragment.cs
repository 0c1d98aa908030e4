// Stand-in for the Android platform: Android.App.Fragment, FragmentManager and FragmentTransaction. A
// committed transaction adds or removes fragments by tag; a fragment draws nothing here.
using System;
using System.Collections.Generic;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        /// <summary>The id of the container view the fragment was added to.</summary>
        public int ContainerId { get; internal set; }

        public string Tag { get; internal set; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly List<Fragment> fragments = new List<Fragment>();

        /// <summary>Stand-in: the fragments added and not removed (what the device host shows).</summary>
        public IList<Fragment> Fragments { get { return fragments.AsReadOnly(); } }

        public Fragment FindFragmentByTag(string tag) { return fragments.Find(f => f.Tag == tag); }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            steps.Add(() => { fragment.ContainerId = containerViewId; fragment.Tag = tag; manager.fragments.Add(fragment); });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            steps.Add(() => manager.fragments.Remove(fragment));
            return this;
        }

        public int Commit()
        {
            foreach (var step in steps) step();
            steps.Clear();
            return 0;
        }
    }
}
