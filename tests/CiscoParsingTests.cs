/*
 * Parses Cisco ASA and router configs, from files in tests/data or from single lines, and checks
 * the interfaces, objects, rules and warning legends that ConfigParser builds. The helpers look up
 * objects by name and compare a rule's main fields with its warning legend string.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigParsing;
using WallParse.DatabaseObjects;
using Xunit;

namespace Tests
{
    public class CiscoParsingTests
    {
        static FWObject Obj(ConfigParser parser, string name)
        {
            // Single fails the test when the name is missing or appears twice.
            return parser.GetObjects().Single(o => o.strName == name);
        }

        static void AssertRule(ACLRule rule, string action, string protocol, string source, string destination, string port, string warnings)
        {
            Assert.Equal(action, rule.strAction);
            Assert.Equal(protocol, rule.strProtocol);
            Assert.Equal(source, rule.strSource);
            Assert.Equal(destination, rule.strDestination);
            Assert.Equal(port, rule.strDestinationPort);
            Assert.Equal(warnings, rule.getWarningLegends());
            // A non-null parseException would mean the line was only partly understood, even if
            // the fields match.
            Assert.Null(rule.parseException);
        }

        [Fact]
        public void AsaInterfaces()
        {
            List<FWInterface> interfaces = Configs.Parse("asa.cfg").GetInterfaces();

            FWInterface outside = interfaces.Single(i => i.strInterfaceName == "GigabitEthernet0/0");
            // securityLevel is compared as an unsigned value, so the expected values are written
            // 0u and 100u.
            Assert.Equal(new object[] { "203.0.113.1", "255.255.255.0", 0u }, new object[] { outside.strIP, outside.strMask, outside.securityLevel });
            FWInterface inside = interfaces.Single(i => i.strInterfaceName == "GigabitEthernet0/1");
            Assert.Equal(new object[] { "10.1.1.1", "255.255.255.0", 100u }, new object[] { inside.strIP, inside.strMask, inside.securityLevel });
            Assert.False(interfaces.Single(i => i.strInterfaceName == "GigabitEthernet0/2").bIsEnabled);

            // Access-group bindings show up as interfaces named after their access list, each
            // holding that list's rules.
            Assert.Equal(5, interfaces.Single(i => i.strInterfaceName == "outside_access_in").getRules().Count);
            Assert.Equal(3, interfaces.Single(i => i.strInterfaceName == "inside_access_in").getRules().Count);
        }

        [Fact]
        public void AsaObjects()
        {
            ConfigParser parser = Configs.Parse("asa.cfg");

            // A "name" entry yields an FWName rather than a plain object.
            Assert.IsType<FWName>(Obj(parser, "mailserver"));
            Assert.Equal("10.1.1.20", Obj(parser, "WEBSRV").getChildren().Single().strIP);
            FWObject lan = Obj(parser, "LAN").getChildren().Single();
            Assert.Equal(new[] { "10.1.0.0", "255.255.0.0" }, new[] { lan.strIP, lan.strMask });
            FWObject pool = Obj(parser, "POOL").getChildren().Single();
            Assert.Equal(new[] { "10.1.2.10", "10.1.2.20" }, new[] { pool.strIPRangeStart, pool.strIPRangeEnd });

            FWObject servers = Obj(parser, "SERVERS");
            Assert.Equal("Public servers", servers.strDescription);
            List<FWObject> members = servers.getChildren();
            Assert.Equal(3, members.Count);
            Assert.Equal("10.1.1.30", members[0].strIP);
            Assert.Equal(new[] { "10.1.3.0", "255.255.255.0" }, new[] { members[1].strIP, members[1].strMask });
            // A nested group member is stored as a reference whose name carries the "#" prefix.
            Assert.Equal("#WEBSRV", members[2].strName);

            List<FWObject> ports = Obj(parser, "WEBPORTS").getChildren();
            Assert.Equal(new[] { "www", "443" }, ports.Take(2).Select(p => p.strName));
            Assert.Equal(new[] { 8080, 8090 }, new[] { ports[2].iStartRange, ports[2].iEndRange });
            Assert.Equal("23", Obj(parser, "ADMIN").getChildren().Single().strName);
            Assert.Equal(new[] { "tcp", "udp" }, Obj(parser, "TCPUDP").getChildren().Select(p => p.strName));

            // Every object carries the config's hostname, not only the object defined after the
            // hostname line.
            Assert.All(parser.GetObjects(), o => Assert.Equal("fw1", o.strHostName));
            Assert.Single(parser.GetNatObjects());
        }

        [Fact]
        public void AsaRules()
        {
            ConfigParser parser = Configs.Parse("asa.cfg");
            List<ACLRule> rules = parser.GetRules();
            string separator = parser.Options.Separator;

            Assert.Equal(8, rules.Count);
            AssertRule(rules[0], "Permit", "tcp", "any", "#SERVERS", "#WEBPORTS", "2");
            Assert.Equal("Allow web to servers", rules[0].strRemark.Trim());
            AssertRule(rules[1], "Permit", "tcp", "any", "10.1.1.20", "443", "2");
            Assert.True(rules[1].bLog);
            // "1, 4" and the other legend strings are comma-and-space joined legend numbers,
            // compared as exact text.
            AssertRule(rules[2], "Permit", "tcp", "198.51.100.7", "10.1.1.0" + separator + "255.255.255.0", "any", "1, 4");
            Assert.Equal("1234", rules[2].strSourcePort);
            Assert.Equal("#ADMIN", rules[3].strDestinationPort);
            Assert.Contains("2, 3", rules[3].getWarningLegends());
            AssertRule(rules[4], "Deny", "ip", "any", "any", "any", "");
            AssertRule(rules[5], "Permit", "ip", "10.1.0.0" + separator + "255.255.0.0", "any", "any", "");
            Assert.Equal("Inactive", rules[5].strStatus);
            // A service group used as the protocol appears as "#TCPUDP" in strProtocol.
            AssertRule(rules[6], "Permit", "#TCPUDP", "any", "any", "domain", "2, 3");
            AssertRule(rules[7], "Permit", "icmp", "any", "any", "any", "2, 3");
        }

        [Fact]
        public void NetworkAddressKeepsItsMaskAndTheFollowingPort()
        {
            // Covers an address given as network plus mask, followed by a port. The mask must join
            // the address through Options.Separator, not be read as a port.
            ConfigParser parser = Configs.ParseLines(
                "access-list OUT extended permit tcp host 198.51.100.7 10.1.1.0 255.255.255.0 eq 22",
                "access-list OUT extended permit udp 10.0.0.0 255.0.0.0 eq 53 any");
            List<ACLRule> rules = parser.GetRules();
            string separator = parser.Options.Separator;

            Assert.Equal(new[] { "198.51.100.7", "10.1.1.0" + separator + "255.255.255.0", "22" },
                new[] { rules[0].strSource, rules[0].strDestination, rules[0].strDestinationPort });
            Assert.Equal(new[] { "10.0.0.0" + separator + "255.0.0.0", "53", "any" },
                new[] { rules[1].strSource, rules[1].strSourcePort, rules[1].strDestination });
        }

        [Fact]
        public void PortObjectWithGreaterThanStartsAtItsPort()
        {
            // "gt 1024" is expected to store 1024 as the start, not 1025.
            ConfigParser parser = Configs.ParseLines("object-group service HIGH tcp", " port-object gt 1024");

            FWObject port = Obj(parser, "HIGH").getChildren().Single();
            Assert.Equal(new object[] { "1024", 1024 }, new object[] { port.strStartRange, port.iStartRange });
        }

        [Fact]
        public void TelnetWarningWithoutObjectProviderIsNotRaisedForUdp()
        {
            ACLRule rule = new ACLRule();
            rule.strDestinationPort = "23";
            rule.strProtocol = "udp";

            // parseACL is called without any object lookup: port 23 over udp must not raise the
            // warning.
            Assert.False(new WarningTelnetLike().parseACL(rule));
        }

        [Fact]
        public void RouterAccessListIsTiedToItsInterface()
        {
            ConfigParser parser = Configs.Parse("router.cfg");
            List<ACLRule> rules = parser.GetRules();

            Assert.Equal(3, rules.Count);
            Assert.All(rules, r => Assert.Equal("GigabitEthernet0/0", r.strInterface));
            // The one interface holds all three rules of the access list bound to it.
            Assert.Equal(3, parser.GetInterfaces().Single().getRules().Count);
            AssertRule(rules[0], "Permit", "tcp", "any", "192.0.2.25", "smtp", "2");
            Assert.Equal("allow mail", rules[0].strRemark.Trim());
            AssertRule(rules[1], "Permit", "tcp", "any", "any", "telnet", "2, 3, 6");
            AssertRule(rules[2], "Deny", "ip", "any", "any", "any", "");
            Assert.True(rules[2].bLog);
        }

        [Fact]
        public void InterfaceRightAfterInterfaceIsKeptWithItsDirection()
        {
            // The second "interface" line follows the first's body directly. Its access-group line
            // must attach to Vlan20, with the "out" direction kept.
            ConfigParser parser = Configs.ParseLines(
                "interface Vlan10",
                " ip address 10.0.10.1 255.255.255.0",
                "interface Vlan20",
                " ip access-group EDGE_OUT out");

            FWInterface second = parser.GetInterfaces().Single(i => i.strInterfaceName == "Vlan20");
            Assert.Equal("EDGE_OUT", second.strAccessGroup);
            Assert.Equal("out", second.strDirection);
        }

        [Fact]
        public void RulesOnADisabledInterfaceGetNoWarnings()
        {
            // "no ip address" marks the interface as disabled; its bound rule keeps the interface
            // name but gets no warnings.
            ConfigParser parser = Configs.ParseLines(
                "interface GigabitEthernet0/3",
                " no ip address",
                " ip access-group OFF in",
                "ip access-list extended OFF",
                " permit ip any any");

            ACLRule rule = parser.GetRules().Single();
            Assert.Equal("GigabitEthernet0/3", rule.strInterface);
            Assert.Empty(rule.getWarnings());
        }

        [Fact]
        public void ShortAccessListLineFailsAndBreaksNothing()
        {
            ConfigParser parser = Configs.ParseLines("access-list OUT extended permit tcp any any eq 23");

            // A two-token access-list line returns false. The rule parsed earlier must keep its
            // warnings unchanged.
            Assert.False(parser.ParseLine("access-list OUT"));
            Assert.Equal("2, 3, 6", parser.GetRules().Single().getWarningLegends());
        }
    }
}
