// Stand-in for the program's hidden string table. The real strings are not part of this
// source and stay hidden: this class holds none and returns each key as its text
// (Get(6514) gives "6514"), so dialogs show keys and names built from keys.
internal static class StringTable
{
    public static string Get(int key)
    {
        return key.ToString();
    }
}
