namespace CyneRex.CodeConverter.Properties {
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
    internal class CyneRex_CodeConverterStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CyneRex_CodeConverterStringResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyneRex.CodeConverter.Properties.CyneRex_CodeConverterStringResources", typeof(CyneRex_CodeConverterStringResources).Assembly);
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
        
        internal static string параметр_объекта_инстанса {
            get {
                return ResourceManager.GetString("параметр_объекта_инстанса", resourceCulture);
            }
        }
        
        internal static string параметр_объекта_проекта {
            get {
                return ResourceManager.GetString("параметр_объекта_проекта", resourceCulture);
            }
        }
        
        internal static string переменная_главной_вкладки_инстан {
            get {
                return ResourceManager.GetString("переменная_главной_вкладки_инстан", resourceCulture);
            }
        }
        
        internal static string переменная_главного_документа_стр {
            get {
                return ResourceManager.GetString("переменная_главного_документа_стр", resourceCulture);
            }
        }
        
        internal static string переменная_документа_страницы {
            get {
                return ResourceManager.GetString("переменная_документа_страницы", resourceCulture);
            }
        }
        
        internal static string переменная_документов_страницы {
            get {
                return ResourceManager.GetString("переменная_документов_страницы", resourceCulture);
            }
        }
        
        internal static string переменная_html_элемента {
            get {
                return ResourceManager.GetString("переменная_html_элемента", resourceCulture);
            }
        }
        
        internal static string переменная_коллекции_html_элемент {
            get {
                return ResourceManager.GetString("переменная_коллекции_html_элемент", resourceCulture);
            }
        }
        
        internal static string переменная_результата_распознован {
            get {
                return ResourceManager.GetString("переменная_результата_распознован", resourceCulture);
            }
        }
        
        internal static string переменная_для_id_результата_расп {
            get {
                return ResourceManager.GetString("переменная_для_id_результата_расп", resourceCulture);
            }
        }
        
        internal static string переменная_получения_source_text {
            get {
                return ResourceManager.GetString("переменная_получения_source_text", resourceCulture);
            }
        }
        
        internal static string переменная_получения_dom_text {
            get {
                return ResourceManager.GetString("переменная_получения_dom_text", resourceCulture);
            }
        }
        
        internal static string переменная_получения_текста_стран {
            get {
                return ResourceManager.GetString("переменная_получения_текста_стран", resourceCulture);
            }
        }
        
        internal static string переменная_получения_url {
            get {
                return ResourceManager.GetString("переменная_получения_url", resourceCulture);
            }
        }
        
        internal static string переменная_получения_аттрибута_ht {
            get {
                return ResourceManager.GetString("переменная_получения_аттрибута_ht", resourceCulture);
            }
        }
        
        internal static string переменная_результата_работы_с_по {
            get {
                return ResourceManager.GetString("переменная_результата_работы_с_по", resourceCulture);
            }
        }
        
        internal static string переменная_наличие_текста {
            get {
                return ResourceManager.GetString("переменная_наличие_текста", resourceCulture);
            }
        }
        
        internal static string переменная_координаты_по_x_для_dr {
            get {
                return ResourceManager.GetString("переменная_координаты_по_x_для_dr", resourceCulture);
            }
        }
        
        internal static string переменная_координаты_по_y_для_dr {
            get {
                return ResourceManager.GetString("переменная_координаты_по_y_для_dr", resourceCulture);
            }
        }
        
        internal static string переменная_объекта_ресурсов {
            get {
                return ResourceManager.GetString("переменная_объекта_ресурсов", resourceCulture);
            }
        }
        
        internal static string переменная_разбора_строк {
            get {
                return ResourceManager.GetString("переменная_разбора_строк", resourceCulture);
            }
        }
        
        internal static string переменная_координатной_области {
            get {
                return ResourceManager.GetString("переменная_координатной_области", resourceCulture);
            }
        }
        
        internal static string переменная_регулярного_выражения {
            get {
                return ResourceManager.GetString("переменная_регулярного_выражения", resourceCulture);
            }
        }
        
        internal static string переменная_совпадений_регулярного {
            get {
                return ResourceManager.GetString("переменная_совпадений_регулярного", resourceCulture);
            }
        }
        
        internal static string переменная_коллекции_совпадений_р {
            get {
                return ResourceManager.GetString("переменная_коллекции_совпадений_р", resourceCulture);
            }
        }
    }
}
