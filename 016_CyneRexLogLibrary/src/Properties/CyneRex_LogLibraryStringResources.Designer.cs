namespace CyneRex.LogLibrary.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CyneRex_LogLibraryStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CyneRex_LogLibraryStringResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyneRex.LogLibrary.Properties.CyneRex_LogLibraryStringResources", typeof(CyneRex_LogLibraryStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        internal static string _0_строка_1_колонка_2 {
            get {
                return ResourceManager.GetString("_0_строка_1_колонка_2", resourceCulture);
            }
        }
        
        internal static string _2ошибка_в_модуле_0_0_сообщение_1 {
            get {
                return ResourceManager.GetString("_2ошибка_в_модуле_0_0_сообщение_1", resourceCulture);
            }
        }
        
        internal static string _2событие_в_модуле_0_0_сообщение_ {
            get {
                return ResourceManager.GetString("_2событие_в_модуле_0_0_сообщение_", resourceCulture);
            }
        }
        
        internal static string _колонка_ {
            get {
                return ResourceManager.GetString("_колонка_", resourceCulture);
            }
        }
        
        internal static string строка_ {
            get {
                return ResourceManager.GetString("строка_", resourceCulture);
            }
        }
        
        internal static string строка_0_колонка_1 {
            get {
                return ResourceManager.GetString("строка_0_колонка_1", resourceCulture);
            }
        }
    }
}
