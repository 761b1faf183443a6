namespace CyneRex.ProductUpdater.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CyneRex_ProductUpdaterStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CyneRex_ProductUpdaterStringResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyneRex.ProductUpdater.Properties.CyneRex_ProductUpdaterStringResources", typeof(CyneRex_ProductUpdaterStringResources).Assembly);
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
        ///   Ищет локализованную строку, похожую на "Ошибка при получении данных об обновлении".
        /// </summary>
        internal static string ошибка_при_получении_данных_об_об {
            get {
                return ResourceManager.GetString("ошибка_при_получении_данных_об_об", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на "Не удалось получить информацию об обновлении".
        /// </summary>
        internal static string не_удалось_получить_информацию_об {
            get {
                return ResourceManager.GetString("не_удалось_получить_информацию_об", resourceCulture);
            }
        }
    }
}
