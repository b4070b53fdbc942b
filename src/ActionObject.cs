using System.Collections.Generic;

namespace WinPrivacyFixLibrary
{
    /// <summary>
    /// One entry of WPAntiSpy.ActionObjects: a feature with its registry values, or with a store
    /// package for an APP entry, its category and the range of Windows builds it applies to.
    /// </summary>
    public class ActionObject
    {
        /// <summary>
        /// The state an entry is given in the catalog.
        /// </summary>
        public enum States
        {
            On,
            Off,
            None
        }

        /// <summary>
        /// The group an entry belongs to.
        /// </summary>
        public enum CategoryType
        {
            DataProtection,
            Advertisement,
            Explorer,
            System,
            Tweak,
            App
        }

        /// <summary>
        /// Which of each RegKeyValue's two values the entry sets.
        /// </summary>
        public enum SetStates
        {
            on,
            off
        }

        public States State;
        public WPAntiSpy.Feature Feature;
        /// <summary>
        /// The registry values of the entry; empty for an APP entry.
        /// </summary>
        public List<RegKeyValue> RegKeyValues;
        public CategoryType Category;
        /// <summary>
        /// The flag given after the category in both constructors.
        /// </summary>
        public bool Recommended;
        public SetStates SetState;
        /// <summary>
        /// The store package's name, a key of Pshell.Packages; null for a registry entry.
        /// </summary>
        public string PackageName;
        /// <summary>
        /// The lowest and highest Windows build the entry applies to (WindowsMinMax), or 0 where
        /// there is no bound.
        /// </summary>
        public int WindowsMin;
        public int WindowsMax;

        /// <summary>
        /// A registry entry.
        /// </summary>
        public ActionObject(States state, WPAntiSpy.Feature feature, List<RegKeyValue> regKeyValues, CategoryType category,
            bool recommended, SetStates setState, int windowsMin, int windowsMax)
        {
            State = state;
            Feature = feature;
            RegKeyValues = regKeyValues;
            Category = category;
            Recommended = recommended;
            SetState = setState;
            WindowsMin = windowsMin;
            WindowsMax = windowsMax;
        }

        /// <summary>
        /// An APP entry for the installed store package named packageName.
        /// </summary>
        public ActionObject(States state, WPAntiSpy.Feature feature, CategoryType category, bool recommended,
            SetStates setState, string packageName, int windowsMin, int windowsMax)
            : this(state, feature, new List<RegKeyValue>(), category, recommended, setState, windowsMin, windowsMax)
        {
            PackageName = packageName;
        }
    }
}
