namespace Controls.Properties {
    /// <summary>
    ///   用於查詢當地語系化字串等的強類型資源類別。
    /// </summary>
    // 這個類別是由 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具自動產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (以 /str 作為命令選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LKey {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LKey() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Controls.Properties.LKey", typeof(LKey).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此強類型資源類別，為所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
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
        ///   查閱類似 Question 的當地語系化字串。
        /// </summary>
        internal static string P_2_QuestionCaption {
            get {
                return ResourceManager.GetString("P_2_QuestionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 儲存 的當地語系化字串。
        /// </summary>
        internal static string P_27_Save {
            get {
                return ResourceManager.GetString("P_27_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 取消 的當地語系化字串。
        /// </summary>
        internal static string P_29_Cancel {
            get {
                return ResourceManager.GetString("P_29_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 Confirm 的當地語系化字串。
        /// </summary>
        internal static string P_61_Confirm {
            get {
                return ResourceManager.GetString("P_61_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 是 的當地語系化字串。
        /// </summary>
        internal static string P_70_Yes {
            get {
                return ResourceManager.GetString("P_70_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 否 的當地語系化字串。
        /// </summary>
        internal static string P_71_No {
            get {
                return ResourceManager.GetString("P_71_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 尚未儲存,是否離開? 的當地語系化字串。
        /// </summary>
        internal static string P_72_UnSave {
            get {
                return ResourceManager.GetString("P_72_UnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 錯誤 的當地語系化字串。
        /// </summary>
        internal static string Q_Error {
            get {
                return ResourceManager.GetString("Q_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 訊息 的當地語系化字串。
        /// </summary>
        internal static string Q_Prompt {
            get {
                return ResourceManager.GetString("Q_Prompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 確認 的當地語系化字串。
        /// </summary>
        internal static string Q_Query {
            get {
                return ResourceManager.GetString("Q_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 成功 的當地語系化字串。
        /// </summary>
        internal static string Q_Success {
            get {
                return ResourceManager.GetString("Q_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 警告 的當地語系化字串。
        /// </summary>
        internal static string Q_Warning {
            get {
                return ResourceManager.GetString("Q_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 正排列 的當地語系化字串。
        /// </summary>
        internal static string SortByAscending {
            get {
                return ResourceManager.GetString("SortByAscending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查閱類似 反排列 的當地語系化字串。
        /// </summary>
        internal static string SortByDescending {
            get {
                return ResourceManager.GetString("SortByDescending", resourceCulture);
            }
        }
    }
}
