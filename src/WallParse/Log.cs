namespace WallParse
{
    /// <summary>
    /// The program's trace of what it opens and parses.
    /// </summary>
    public static class Log
    {
        public static void write(string strLine)
        {
            System.Diagnostics.Trace.WriteLine(strLine);
        }
    }
}
