namespace FaultInsertionSwitchSFP.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("FaultInsertionSwitchSFP.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string ErrorSettingLoadedState
        {
            get { return ResourceManager.GetString("ErrorSettingLoadedState"); }
        }

        internal static string HELP_FILE_NAME
        {
            get { return ResourceManager.GetString("HELP_FILE_NAME"); }
        }

        internal static string IncompatibleCardVersion
        {
            get { return ResourceManager.GetString("IncompatibleCardVersion"); }
        }

        internal static string InvalidCardType
        {
            get { return ResourceManager.GetString("InvalidCardType"); }
        }

        internal static string SwitchTooltip
        {
            get { return ResourceManager.GetString("SwitchTooltip"); }
        }
    }
}
