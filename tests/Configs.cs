using System;
using System.IO;
using ConfigParsing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Configs
    {
        public static string PathOf(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// A parser set up as MainForm sets it up, after ParseFile on the named file of tests/data.
        /// </summary>
        public static ConfigParser Parse(string name)
        {
            ConfigParser parser = new ConfigParser();
            parser.Options = new LocalizedStrings();
            parser.ParseFile(PathOf(name));
            return parser;
        }

        public static ConfigParser ParseLines(params string[] lines)
        {
            ConfigParser parser = new ConfigParser();
            parser.Options = new LocalizedStrings();
            foreach (string line in lines)
                parser.ParseLine(line);
            return parser;
        }
    }
}
