namespace DllCheckingProcessor.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DllCheckingProcessorStringResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DllCheckingProcessorStringResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager 
        {
            get 
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DllCheckingProcessor.Properties.DllCheckingProcessorStringResources", typeof(DllCheckingProcessorStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture 
        {
            get 
            {
                return resourceCulture;
            }
            set 
            {
                resourceCulture = value;
            }
        }

        internal static string не_удалось_создать_чекинг_процесс {
            get {
                return ResourceManager.GetString("не_удалось_создать_чекинг_процесс", resourceCulture);
            }
        }

        internal static string ошибка_инициализация_чекинг_проце {
            get {
                return ResourceManager.GetString("ошибка_инициализация_чекинг_проце", resourceCulture);
            }
        }

        internal static string ошибка_удаления_выполненого_задан {
            get {
                return ResourceManager.GetString("ошибка_удаления_выполненого_задан", resourceCulture);
            }
        }
    }
}
