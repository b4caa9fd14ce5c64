namespace geninfo.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("geninfo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HLP_ScanningProfiles.
        /// </summary>
        internal static string IDS_HelpTopicID_1 {
            get {
                return ResourceManager.GetString("IDS_HelpTopicID_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HLP_AutoDeployPatches.
        /// </summary>
        internal static string IDS_HelpTopicID_2 {
            get {
                return ResourceManager.GetString("IDS_HelpTopicID_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HLP_AutoUninstallApplications.
        /// </summary>
        internal static string IDS_HelpTopicID_3 {
            get {
                return ResourceManager.GetString("IDS_HelpTopicID_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HLP_FAQ.
        /// </summary>
        internal static string IDS_HelpTopicID_4 {
            get {
                return ResourceManager.GetString("IDS_HelpTopicID_4", resourceCulture);
            }
        }
    }
}
