namespace CyneRex.ToolSet.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CyneRex_ToolSetStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CyneRex_ToolSetStringResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyneRex.ToolSet.Properties.CyneRex_ToolSetStringResources", typeof(CyneRex_ToolSetStringResources).Assembly);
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
        
        internal static string не_найдено_соответствие_для_назва {
            get {
                return ResourceManager.GetString("не_найдено_соответствие_для_назва", resourceCulture);
            }
        }
        
        internal static string не_найдено_соответствие_для_имени {
            get {
                return ResourceManager.GetString("не_найдено_соответствие_для_имени", resourceCulture);
            }
        }
        
        internal static string не_найдено_соответствие_для_типа_ {
            get {
                return ResourceManager.GetString("не_найдено_соответствие_для_типа_", resourceCulture);
            }
        }
    }
}
