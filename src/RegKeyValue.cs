namespace WinPrivacyFixLibrary
{
    /// <summary>
    /// One registry value of an ActionObject: the key path as given (any of the hive spellings
    /// used in WPAntiSpy), the value name, and the values for on and off. A null value name
    /// stands for the whole subkey in FolderToCreate, with true and false as its on and off.
    /// </summary>
    public class RegKeyValue
    {
        public string KeyPath;
        public string ValueName;
        /// <summary>
        /// An int, a string or, for a whole subkey, a bool.
        /// </summary>
        public object OnValue;
        public object OffValue;
        /// <summary>
        /// The flag given after the two values, false where it is left out.
        /// </summary>
        public bool Protected;
        /// <summary>
        /// The name of the value to delete when the setting is removed.
        /// </summary>
        public string KeysToDelete;
        /// <summary>
        /// A subkey of KeyPath that holds the value and is created for it.
        /// </summary>
        public string FolderToCreate;
        /// <summary>
        /// A subkey of KeyPath that is removed as a whole when the setting is reverted.
        /// </summary>
        public string FolderToDelete;
        public bool RestartRequired;

        public RegKeyValue(string keyPath, string valueName, object onValue, object offValue, bool @protected = false)
        {
            KeyPath = keyPath;
            ValueName = valueName;
            OnValue = onValue;
            OffValue = offValue;
            Protected = @protected;
        }
    }
}
