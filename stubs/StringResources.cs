// Stand-in, not the real class: the program hides its own strings behind StringResources and
// nothing here decodes them. Each call returns the key's own digits, so every caller runs.
internal static class StringResources
{
    public static string GetString(int id)
    {
        return id.ToString();
    }
}
