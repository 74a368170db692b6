namespace Server.Tools
{
    public static class StringUtil
    {
        /// <summary>Puts each argument in the place of its {index} in the format.</summary>
        public static string substitute(string format, params object[] args)
        {
            for (int i = 0; i < args.Length; i++)
                format = format.Replace("{" + i + "}", args[i] == null ? "" : args[i].ToString());
            return format;
        }
    }
}
