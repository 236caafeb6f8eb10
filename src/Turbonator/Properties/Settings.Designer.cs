using System.CodeDom.Compiler;
using System.Configuration;

namespace Turbonator.Properties;

[global::System.Runtime.CompilerServices.CompilerGenerated]
[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.2.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
    private static Settings defaultInstance =
        (Settings)Synchronized(new Settings());

    public static Settings Default => defaultInstance;
}
