namespace CyneRex.VsExt.VsTools.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CyneRex_VsExt_VsToolsStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CyneRex_VsExt_VsToolsStringResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyneRex.VsExt.VsTools.Properties.CyneRex_VsExt_VsToolsStringResources", typeof(CyneRex_VsExt_VsToolsStringResources).Assembly);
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
        
        internal static string конфигурация_solutionconfiguratio {
            get {
                return ResourceManager.GetString("конфигурация_solutionconfiguratio", resourceCulture);
            }
        }
        
        internal static string проект_projectname_не_найден_в_ре {
            get {
                return ResourceManager.GetString("проект_projectname_не_найден_в_ре", resourceCulture);
            }
        }
        
        internal static string конфигурация_projconfigname_не_на {
            get {
                return ResourceManager.GetString("конфигурация_projconfigname_не_на", resourceCulture);
            }
        }
        
        internal static string не_удалось_определить_assemblynam {
            get {
                return ResourceManager.GetString("не_удалось_определить_assemblynam", resourceCulture);
            }
        }
        
        internal static string не_удалось_определить_outputpath_ {
            get {
                return ResourceManager.GetString("не_удалось_определить_outputpath_", resourceCulture);
            }
        }
        
        internal static string не_удалось_найти_visual_studio {
            get {
                return ResourceManager.GetString("не_удалось_найти_visual_studio", resourceCulture);
            }
        }
        
        internal static string ошибка_сборки_решения_pathtosolut {
            get {
                return ResourceManager.GetString("ошибка_сборки_решения_pathtosolut", resourceCulture);
            }
        }
        
        internal static string apiзапросов_не_зарегистрировано_п {
            get {
                return ResourceManager.GetString("apiзапросов_не_зарегистрировано_п", resourceCulture);
            }
        }
    }
}
