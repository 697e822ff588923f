/*
 * Gives typed access to six sound streams in the assembly's "RalraVia.SummaryTapeV5.Resource2"
 * resource set, with one method for each resource name: ask and bid ice, ask and bid volume, and
 * bull and bear divergence. The ResourceManager is built on first access and cached in a static
 * field. Every lookup passes the Culture property, and a null culture lets ResourceManager use the
 * current UI culture.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class SoundResources
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal SoundResources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (SoundResources.resourceMan == null)
            {
                // The base name must match the embedded resources name exactly; otherwise a lookup
                // throws MissingManifestResourceException.
                ResourceManager manager = new ResourceManager("RalraVia.SummaryTapeV5.Resource2", typeof(SoundResources).Assembly);
                SoundResources.resourceMan = manager;
            }
            return SoundResources.resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return SoundResources.resourceCulture;
        }
        set
        {
            SoundResources.resourceCulture = value;
        }
    }

    /// <summary>
    /// Names are looked up case-sensitively unless IgnoreCase is set on the manager, so these
    /// lower-case keys must match the stored entries as written.
    /// </summary>
    internal static UnmanagedMemoryStream AskIce()
    {
        return SoundResources.ResourceManager.GetStream("askice", SoundResources.resourceCulture);
    }

    internal static UnmanagedMemoryStream AskVolume()
    {
        return SoundResources.ResourceManager.GetStream("askvolume", SoundResources.resourceCulture);
    }

    internal static UnmanagedMemoryStream BearDivergence()
    {
        return SoundResources.ResourceManager.GetStream("beardivergence", SoundResources.resourceCulture);
    }

    internal static UnmanagedMemoryStream BidIce()
    {
        return SoundResources.ResourceManager.GetStream("bidice", SoundResources.resourceCulture);
    }

    internal static UnmanagedMemoryStream BidVolume()
    {
        return SoundResources.ResourceManager.GetStream("bidvolume", SoundResources.resourceCulture);
    }

    internal static UnmanagedMemoryStream BullDivergence()
    {
        // Like the other accessors, this returns null when the set has no entry with this name.
        return SoundResources.ResourceManager.GetStream("bulldivergence", SoundResources.resourceCulture);
    }
}
