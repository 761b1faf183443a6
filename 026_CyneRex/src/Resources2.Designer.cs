using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2 {
  private static ResourceManager resourceManager;
  private static CultureInfo resourceCulture;

  internal static ResourceManager GetResourceManager() {
    if (Resources2.resourceManager == null)
      Resources2.resourceManager = new ResourceManager(EncodedStrings.GetString(1369972682), typeof (Resources2).Assembly);
    return Resources2.resourceManager;
  }

  internal static CultureInfo GetCulture() {
    return Resources2.resourceCulture;
  }

  internal static void SetCulture(CultureInfo pValue) {
    Resources2.resourceCulture = pValue;
  }
}
