namespace ZenbeNor.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ZenbeNorStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZenbeNorStringResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenbeNor.Properties.ZenbeNorStringResources", typeof(ZenbeNorStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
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
        ///   Ищет локализованную строку, похожую на , попыток: .
        /// </summary>
        internal static string _попыток {
            get {
                return ResourceManager.GetString("_попыток", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на попыток.
        /// </summary>
        internal static string попыток {
            get {
                return ResourceManager.GetString("попыток", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на попытка.
        /// </summary>
        internal static string попытка {
            get {
                return ResourceManager.GetString("попытка", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на попытки.
        /// </summary>
        internal static string попытки {
            get {
                return ResourceManager.GetString("попытки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} сработал {1} {2}, {3} - {4} {5}.
        /// </summary>
        internal static string guid_сработал_scheduletimetoshort {
            get {
                return ResourceManager.GetString("guid_сработал_scheduletimetoshort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} сработал {1} {2}, {3} {4}.
        /// </summary>
        internal static string guid_сработал_scheduletimetoshort9071fe3f_ba65_4d5b_8479_a0a387aff0aa {
            get {
                return ResourceManager.GetString("guid_сработал_scheduletimetoshort9071fe3f_ba65_4d5b_8479_a0a387aff0aa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} сработал {1} {2}, {3} - {4} {5}, задача отключена.
        /// </summary>
        internal static string guid_сработал_scheduletimetoshort9a60b9c2_6e2e_44c9_883f_e119fdc3117c {
            get {
                return ResourceManager.GetString("guid_сработал_scheduletimetoshort9a60b9c2_6e2e_44c9_883f_e119fdc3117c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} сработал {1} {2}, {3} {4}, задача отключена.
        /// </summary>
        internal static string guid_сработал_scheduletimetoshortddd06a98_7d4f_45f2_84c5_9125195f950e {
            get {
                return ResourceManager.GetString("guid_сработал_scheduletimetoshortddd06a98_7d4f_45f2_84c5_9125195f950e", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Calculate: найденное время {0} пропущено.
        /// </summary>
        internal static string calculate_найденное_время_time_пр {
            get {
                return ResourceManager.GetString("calculate_найденное_время_time_пр", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Calculate: следующее время .
        /// </summary>
        internal static string calculate_следующее_время {
            get {
                return ResourceManager.GetString("calculate_следующее_время", resourceCulture);
            }
        }
    }
}
