namespace ObsaVo
{
    /// <summary>
    /// Hidden strings of the macro. They stay hidden: GetValue hands its text back unchanged.
    /// </summary>
    public static class m
    {
        public static string GetValue(string text, int key)
        {
            return text;
        }
    }
}
