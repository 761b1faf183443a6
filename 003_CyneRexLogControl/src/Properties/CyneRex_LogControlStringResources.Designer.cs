namespace CyneRex.LogControl.Properties {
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
    internal class CyneRex_LogControlStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CyneRex_LogControlStringResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyneRex.LogControl.Properties.CyneRex_LogControlStringResources", typeof(CyneRex_LogControlStringResources).Assembly);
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
        
        internal static string автоподбор_высоты_строк {
            get {
                return ResourceManager.GetString("автоподбор_высоты_строк", resourceCulture);
            }
        }
        
        internal static string автопрокрутка {
            get {
                return ResourceManager.GetString("автопрокрутка", resourceCulture);
            }
        }
        
        internal static string бирюзовый {
            get {
                return ResourceManager.GetString("бирюзовый", resourceCulture);
            }
        }
        
        internal static string восстановление_настроек_фильтра {
            get {
                return ResourceManager.GetString("восстановление_настроек_фильтра", resourceCulture);
            }
        }
        
        internal static string время {
            get {
                return ResourceManager.GetString("время", resourceCulture);
            }
        }
        
        internal static string вывод_элементов_на_экран {
            get {
                return ResourceManager.GetString("вывод_элементов_на_экран", resourceCulture);
            }
        }
        
        internal static string голубой {
            get {
                return ResourceManager.GetString("голубой", resourceCulture);
            }
        }
        
        internal static string группы_действий_id_ {
            get {
                return ResourceManager.GetString("группы_действий_id_", resourceCulture);
            }
        }
        
        internal static string действие_id__ {
            get {
                return ResourceManager.GetString("действие_id__", resourceCulture);
            }
        }
        
        internal static string действия_id__ {
            get {
                return ResourceManager.GetString("действия_id__", resourceCulture);
            }
        }
        
        internal static string дейтсвие_id__ {
            get {
                return ResourceManager.GetString("дейтсвие_id__", resourceCulture);
            }
        }
        
        internal static string добавление_сообщения_в_лог {
            get {
                return ResourceManager.GetString("добавление_сообщения_в_лог", resourceCulture);
            }
        }
        
        internal static string желтый {
            get {
                return ResourceManager.GetString("желтый", resourceCulture);
            }
        }
        
        internal static string зеленый {
            get {
                return ResourceManager.GetString("зеленый", resourceCulture);
            }
        }
        
        internal static string красный {
            get {
                return ResourceManager.GetString("красный", resourceCulture);
            }
        }
        
        internal static string обновление_лога {
            get {
                return ResourceManager.GetString("обновление_лога", resourceCulture);
            }
        }
        
        internal static string оранжевый {
            get {
                return ResourceManager.GetString("оранжевый", resourceCulture);
            }
        }
        
        internal static string очистить_лог {
            get {
                return ResourceManager.GetString("очистить_лог", resourceCulture);
            }
        }
        
        internal static string очистка_лога {
            get {
                return ResourceManager.GetString("очистка_лога", resourceCulture);
            }
        }
        
        internal static string ошибки {
            get {
                return ResourceManager.GetString("ошибки", resourceCulture);
            }
        }
        
        internal static string показать_действие {
            get {
                return ResourceManager.GetString("показать_действие", resourceCulture);
            }
        }
        
        internal static string показать_действие_в_pm {
            get {
                return ResourceManager.GetString("показать_действие_в_pm", resourceCulture);
            }
        }
        
        internal static string предупреждения {
            get {
                return ResourceManager.GetString("предупреждения", resourceCulture);
            }
        }
        
        internal static string розовый {
            get {
                return ResourceManager.GetString("розовый", resourceCulture);
            }
        }
        
        internal static string серый {
            get {
                return ResourceManager.GetString("серый", resourceCulture);
            }
        }
        
        internal static string синий {
            get {
                return ResourceManager.GetString("синий", resourceCulture);
            }
        }
        
        internal static string скопировать_id_внутреннего_действ {
            get {
                return ResourceManager.GetString("скопировать_id_внутреннего_действ", resourceCulture);
            }
        }
        
        internal static string скопировать_id_действия {
            get {
                return ResourceManager.GetString("скопировать_id_действия", resourceCulture);
            }
        }
        
        internal static string скопировать_сообщение {
            get {
                return ResourceManager.GetString("скопировать_сообщение", resourceCulture);
            }
        }
        
        internal static string сообщение {
            get {
                return ResourceManager.GetString("сообщение", resourceCulture);
            }
        }
        
        internal static string сообщения {
            get {
                return ResourceManager.GetString("сообщения", resourceCulture);
            }
        }
        
        internal static string стандартный {
            get {
                return ResourceManager.GetString("стандартный", resourceCulture);
            }
        }
        
        internal static string тип {
            get {
                return ResourceManager.GetString("тип", resourceCulture);
            }
        }
        
        internal static string фильтры_лога {
            get {
                return ResourceManager.GetString("фильтры_лога", resourceCulture);
            }
        }
        
        internal static string фиолетовый {
            get {
                return ResourceManager.GetString("фиолетовый", resourceCulture);
            }
        }
        
        internal static string цвет_сообщения {
            get {
                return ResourceManager.GetString("цвет_сообщения", resourceCulture);
            }
        }
    }
}
