using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Turbonator.Properties;

/// <summary>
/// Strongly typed access to the images in Resources.resx.
/// </summary>
internal class Resources
{
    private static ResourceManager resourceMan;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager =>
        resourceMan ??= new ResourceManager("Turbonator.Properties.Resources", typeof(Resources).Assembly);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture { get; set; }

    internal static Bitmap home => (Bitmap)ResourceManager.GetObject("home", Culture);

    internal static Bitmap SOLROTIA_1 => (Bitmap)ResourceManager.GetObject("SOLROTIA_1", Culture);
}
