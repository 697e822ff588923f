// Stand-in for the obfuscator's hidden-string decoder (EncryptedStrings / StringTable), which is absent from the tree
// together with its data. It never returns the hidden text: each id gives a stable token made from the id.
internal static class EncryptedStrings
{
    public static string DecodeString(int id)
    {
        return "s" + id;
    }
}
