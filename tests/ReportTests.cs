/*
 * Checks the report writers, reparsing and reloading on parsed configs, and ErrorLogger.WriteLog.
 * Each test writes to its own GUID-named CSV file in the temp folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using ConfigParsing;
using WallParse.DatabaseObjects;
using Xunit;

namespace Tests
{
    public class ReportTests : IDisposable
    {
        readonly string report = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

        public void Dispose()
        {
            File.Delete(report);
        }

        /// <summary>
        /// The expected start of a report line: action and interface, each followed by
        /// Options.Delimiter.
        /// </summary>
        static string Start(ConfigParser parser, ACLRule rule)
        {
            return rule.strAction + parser.Options.Delimiter + rule.strInterface + parser.Options.Delimiter;
        }

        [Fact]
        public void WriteConfigFileWritesAHeaderAndOneLinePerRule()
        {
            ConfigParser parser = Configs.Parse("router.cfg");
            string[] columns = { "Action", "Interface" };

            // With only "Action" and "Interface" as columns, the header is those names joined by
            // the delimiter.
            parser.WriteConfigFile(report, false, null, columns, null);

            string[] lines = File.ReadAllLines(report);
            Assert.Equal(string.Join(parser.Options.Delimiter, columns), lines[0]);
            // One header line plus one line per rule: router.cfg gives three rules.
            Assert.Equal(4, lines.Length);
            for (int i = 0; i < 3; i++)
            {
                ACLRule rule = parser.GetRules()[i];
                Assert.StartsWith(Start(parser, rule), lines[i + 1]);
                // The remark is written inside double quotes, and the legends between two
                // delimiters.
                Assert.Contains("\"" + rule.strRemark + "\"", lines[i + 1]);
                Assert.Contains(parser.Options.Delimiter + rule.getWarningLegends() + parser.Options.Delimiter, lines[i + 1]);
            }
        }

        [Fact]
        public void WriteOutputFileAppendsToAnExistingReport()
        {
            ConfigParser parser = Configs.Parse("router.cfg");
            // Seeds the file so the test can see that the next write keeps this line.
            File.WriteAllText(report, "earlier report" + Environment.NewLine);

            parser.WriteOutputFile(report, false, null, null, true, null);

            string[] lines = File.ReadAllLines(report);
            // The earlier line plus three rule lines, with no header: the rules go after the
            // existing text.
            Assert.Equal(4, lines.Length);
            Assert.Equal("earlier report", lines[0]);
            Assert.StartsWith(Start(parser, parser.GetRules()[2]), lines[3]);
        }

        [Fact]
        public void ReparseOriginalRowsGivesTheSameRules()
        {
            ConfigParser parser = Configs.Parse("asa.cfg");
            // strParsed plus the legends gives one string per rule, so the comparison catches
            // changes in both parsing and warnings.
            string[] before = parser.GetRules().Select(r => r.strParsed + r.getWarningLegends()).ToArray();

            parser.BackupOriginalRows();
            parser.ReparseOriginalRows();

            Assert.Equal(before, parser.GetRules().Select(r => r.strParsed + r.getWarningLegends()));
        }

        [Fact]
        public void ReloadFileReplacesTheRules()
        {
            ConfigParser parser = Configs.Parse("asa.cfg");

            // Reloading another file must leave only router.cfg's three rules, none of asa.cfg's.
            parser.ReloadFile(Configs.PathOf("router.cfg"));

            Assert.Equal(3, parser.GetRules().Count);
            Assert.All(parser.GetRules(), r => Assert.Equal("GigabitEthernet0/0", r.strInterface));
        }

        [Fact]
        public void WriteLogWritesEveryExceptionOfTheChain()
        {
            Exception ex = new InvalidOperationException("outer failure", new ArgumentException("inner cause"));

            // WriteLog returns the path it wrote to, and both messages of the exception chain must
            // appear in the file.
            Assert.Equal(report, ErrorLogger.WriteLog(ex, DateTime.Now, null, report, null));

            string log = File.ReadAllText(report);
            Assert.Contains("outer failure", log);
            Assert.Contains("inner cause", log);
        }
    }
}
