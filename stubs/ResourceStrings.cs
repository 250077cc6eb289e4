// Stand-in, not the real class: the program hides its own strings behind ResourceStrings and
// nothing here decodes them. Each call returns the key's own digits, so every caller runs.
internal static class ResourceStrings
{
    public static string DecodeString(int id)
    {
        return id.ToString();
    }
}
