namespace ObsaVo
{
    /// <summary>
    /// Hidden strings of the macro. They stay hidden: each is empty, and xp hands its text back unchanged.
    /// </summary>
    public static class t
    {
        public static readonly string t_compare = string.Empty;
        public static readonly string t_doubleFormat = string.Empty;
        public static readonly string t_general_delete = string.Empty;
        public static readonly string t_error_doubleIsSmallerThanTheMinimumLimit = string.Empty;
        public static readonly string t_error_emptyString = string.Empty;
        public static readonly string t_error_invalidRebarClasses = string.Empty;
        public static readonly string t_error_triedToConvertStringToDouble = string.Empty;
        public static readonly string t_error_triedToConvertStringToInt = string.Empty;

        public static string xp(string text, int key)
        {
            return text;
        }
    }
}
