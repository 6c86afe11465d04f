namespace Global.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Global.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connected device has no model number..
        /// </summary>
        internal static string P_DeviceNoModelNo {
            get {
                return ResourceManager.GetString("P_DeviceNoModelNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connected device does not support key loading..
        /// </summary>
        internal static string P_DeviceNotSupportKVL {
            get {
                return ResourceManager.GetString("P_DeviceNotSupportKVL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The model number of the connected device is invalid..
        /// </summary>
        internal static string P_ModelNoInvalid {
            get {
                return ResourceManager.GetString("P_ModelNoInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This model does not support key loading..
        /// </summary>
        internal static string P_ModelNotSupport {
            get {
                return ResourceManager.GetString("P_ModelNotSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No device is connected..
        /// </summary>
        internal static string P_NoDeviceConnected {
            get {
                return ResourceManager.GetString("P_NoDeviceConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unencrypted.
        /// </summary>
        internal static string P_Unencrypted {
            get {
                return ResourceManager.GetString("P_Unencrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The key file has expired..
        /// </summary>
        internal static string P_EKFFileExpired {
            get {
                return ResourceManager.GetString("P_EKFFileExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file is not a valid key file..
        /// </summary>
        internal static string P_InvalidEKFFile {
            get {
                return ResourceManager.GetString("P_InvalidEKFFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password is not correct..
        /// </summary>
        internal static string P_WrongPassword {
            get {
                return ResourceManager.GetString("P_WrongPassword", resourceCulture);
            }
        }
    }
}
