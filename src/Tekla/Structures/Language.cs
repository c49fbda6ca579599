namespace Tekla.Structures
{
    /// <summary>
    /// Hidden strings of the macro, under the names the code gives them. They stay hidden: each is empty.
    /// </summary>
    public static class Language
    {
        public static readonly string LONG_STRING_266 = string.Empty;
        public static readonly string LONG_STRING_267 = string.Empty;
        public static readonly string LONG_STRING_268 = string.Empty;
        public static readonly string LONG_STRING_275 = string.Empty;
        public static readonly string LONG_STRING_278 = string.Empty;
    }
}
