/*
 * Gives typed access to two sound streams, BlockBuy and BlockSell, in the assembly's "Class13"
 * resource set. The ResourceManager is built on first access and then cached in a static field.
 * Each lookup passes the Culture property, and a null culture lets ResourceManager use the current
 * UI culture.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class BlockSoundResources
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

internal BlockSoundResources()
    {
    }

[EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (BlockSoundResources.resourceMan == null)
            {
                ResourceManager manager = new ResourceManager("Class13", typeof(BlockSoundResources).Assembly);
                BlockSoundResources.resourceMan = manager;
            }
            return BlockSoundResources.resourceMan;
        }
    }

[EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return BlockSoundResources.resourceCulture;
        }
        set
        {
            BlockSoundResources.resourceCulture = value;
        }
    }

internal static UnmanagedMemoryStream BlockBuy()
    {
        // GetStream returns null when the resource set has no entry with this name, so a caller
        // that plays the sound must check for null.
        return BlockSoundResources.ResourceManager.GetStream("BlockBuy", BlockSoundResources.resourceCulture);
    }

internal static UnmanagedMemoryStream BlockSell()
    {
        return BlockSoundResources.ResourceManager.GetStream("BlockSell", BlockSoundResources.resourceCulture);
    }
}
