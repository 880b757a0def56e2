namespace BRAROVO
{
    /// <summary>
    /// The program's table of hidden strings. Its contents stay hidden: every id gives the
    /// placeholder "#" + id.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "#" + id;
        }
    }
}
