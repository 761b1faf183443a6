namespace CommonTypes.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CommonTypesStringResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CommonTypesStringResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CommonTypes.Properties.CommonTypesStringResources", typeof(CommonTypesStringResources).Assembly);
                }
                return resourceMan;
            }
        }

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

        internal static string не_содержит_текст {
            get {
                return ResourceManager.GetString("не_содержит_текст", resourceCulture);
            }
        }

        internal static string ошибка_в_checkingprocessorsetting {
            get {
                return ResourceManager.GetString("ошибка_в_checkingprocessorsetting", resourceCulture);
            }
        }

        internal static string settingslist_должен_содержать_хот {
            get {
                return ResourceManager.GetString("settingslist_должен_содержать_хот", resourceCulture);
            }
        }

        internal static string содержит_текст {
            get {
                return ResourceManager.GetString("содержит_текст", resourceCulture);
            }
        }
    }
}
