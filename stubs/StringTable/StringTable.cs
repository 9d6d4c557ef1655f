// Stand-in for the agent's hidden string table: the project's strings are hidden behind this
// table and are not shipped, so Lookup returns null for every key.
internal static class StringTable
{
    public static string Lookup(int key)
    {
        return null;
    }
}
