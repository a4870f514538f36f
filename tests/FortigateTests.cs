/*
 * Writes a Fortigate policy export, and optionally a services spec, into a fresh temp folder. It
 * then checks how ParseFortigateCsv turns the policies into rules, statuses, objects and warnings.
 * The spec file sits beside the export, and its presence changes each rule's protocol and warning
 * legends.
 */
using System;
using System.IO;
using System.Linq;
using ConfigParsing;
using WallParse.DatabaseObjects;
using Xunit;

namespace Tests
{
    public class FortigateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder,
        /// which Dispose deletes with its contents.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string export;

        public FortigateTests()
        {
            Directory.CreateDirectory(folder);
            export = Path.Combine(folder, "policies.csv");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// One policy line: every column that ParseFortigateLine reads, the others filled, each
        /// followed by an empty column.
        /// </summary>
        static string Policy(string active, string srcInt, string dstInt, string src, string dst, string service, string action, string log, string remark, string uuid)
        {
            // 63 placeholder columns, so that index 62 (the UUID) exists. Joining with ";;" puts
            // an empty column after each one, so column k lands at split index 2k.
            string[] columns = Enumerable.Repeat("-", 63).ToArray();
            columns[0] = active;
            columns[5] = srcInt;
            columns[7] = dstInt;
            columns[9] = src;
            columns[11] = dst;
            columns[15] = service;
            columns[24] = action;
            columns[50] = log;
            columns[59] = remark;
            columns[62] = uuid;
            return string.Join(";;", columns);
        }

        ConfigParser Parse(bool withSpec)
        {
            // Seven lines in all: a comment, the begin marker, a header, three policies and a
            // short policy line. GetRows is expected to count all seven.
            File.WriteAllLines(export, new[] {
                "# exported policies",
                "POLICY_BEGIN",
                "Status;;Name",
                Policy("Enable", "port1", "port2", "all", "all", "TELNET", "accept", "all", "admin access", "uuid-1"),
                Policy("Enable", "port1", "port3", "any", "all", "WEB", "deny", "disable", "block web", "uuid-2"),
                Policy("Disable", "port2", "port1", "LAN", "DMZ", "TELNET", "accept", "log", "old rule", "uuid-3"),
                "Enable;;port1;;port2" });
            if (withSpec)
            {
                // Written under this name in the export's folder; the test expects protocols from
                // it only when it exists.
                File.WriteAllLines(Path.Combine(folder, "groups.services.example.csv"), new[] {
                    "service;TELNET;tcp;23",
                    "service;WEB;tcp;80;8080-8090",
                    "group;ADMIN_AND_WEB;TELNET;WEB" });
            }

            ConfigParser parser = new ConfigParser();
            parser.Options = new LocalizedStrings();
            parser.ParseFortigateCsv(export);
            return parser;
        }

        [Fact]
        public void PoliciesBecomeRulesWithTheSpecsProtocols()
        {
            ConfigParser parser = Parse(true);
            var rules = parser.GetRules();

            Assert.Equal(3, rules.Count);
            Assert.Equal(7, parser.GetRows().Count);
            ACLRule telnet = rules[0];
            // "all" addresses become "any", a named service becomes "#TELNET" with the spec's
            // protocol "tcp", and "accept" becomes "Permit".
            Assert.Equal(new[] { "port1", "port2", "any", "any", "#TELNET", "tcp", "Permit", "admin access", "uuid-1" },
                new[] { telnet.strInterface, telnet.strDestinationInterface, telnet.strSource, telnet.strDestination,
                    telnet.strDestinationPort, telnet.strProtocol, telnet.strAction, telnet.strRemark, telnet.strUUID });
            Assert.True(telnet.bLog);
            // An "Enable" policy leaves strStatus null; only "Disable" sets a status.
            Assert.Null(telnet.strStatus);
            Assert.Equal("2, 3, 6", telnet.getWarningLegends());

            Assert.Equal("Deny", rules[1].strAction);
            Assert.False(rules[1].bLog);
            Assert.Empty(rules[1].getWarnings());

            ACLRule shutDown = rules[2];
            // Named addresses gain the "#" prefix, and the "Disable" policy gets the status
            // "Inactive".
            Assert.Equal(new[] { "#LAN", "#DMZ", "Inactive" }, new[] { shutDown.strSource, shutDown.strDestination, shutDown.strStatus });
            Assert.Empty(shutDown.getWarnings());

            FWObject group = parser.GetObjects().Single(o => o.strName == "ADMIN_AND_WEB");
            Assert.Equal(new[] { "TELNET", "WEB" }, group.getChildren().Select(c => c.strName));
            // Index 1 is WEB's second port, "8080-8090", parsed into integer bounds by the spec.
            FWObject range = parser.GetObjects().Single(o => o.strName == "WEB").getChildren()[1];
            Assert.Equal(new[] { 8080, 8090 }, new[] { range.iStartRange, range.iEndRange });
        }

        [Fact]
        public void WithoutTheSpecTheProtocolStaysIp()
        {
            ConfigParser parser = Parse(false);

            Assert.All(parser.GetRules(), r => Assert.Equal("ip", r.strProtocol));
            // Without the spec, every protocol stays "ip", and the first rule's legends change
            // from "2, 3, 6" to "2, 3, 5".
            Assert.Equal("2, 3, 5", parser.GetRules()[0].getWarningLegends());
        }
    }
}
