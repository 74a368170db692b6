namespace Server.Tools
{
    public static class StringUtil
    {
        /// <summary>Puts each argument in the place of its {index}, [index] or $(index + 1) in the format.</summary>
        public static string substitute(string format, params object[] args)
        {
            for (int i = args.Length - 1; i >= 0; i--)
            {
                string arg = args[i] == null ? "" : args[i].ToString();
                format = format.Replace("{" + i + "}", arg).Replace("[" + i + "]", arg).Replace("$" + (i + 1), arg);
            }
            return format;
        }
    }
}
