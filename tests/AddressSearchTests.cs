/*
 * Checks address lookup on the parsed asa.cfg. After RecalculateAddresses, FindObjectsByIp and
 * FindObjectsByAddress must list every object containing the address, together with its parent
 * group.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigParsing;
using WallParse.DatabaseObjects;
using Xunit;

namespace Tests
{
    public class AddressSearchTests
    {
        /// <summary>
        /// Renders each match as parent:ip/mask, so the assertions check both the owning object and
        /// the matched member.
        /// </summary>
        static string[] Found(List<FWObject> matches)
        {
            return matches.Select(m => m.objParent.strName + ":" + m.strIP + "/" + m.strMask).ToArray();
        }

        [Fact]
        public void FindObjectsByIpFindsGroupMembersOnEverySearch()
        {
            ConfigParser parser = Configs.Parse("asa.cfg");
            // Runs before the searches, which depend on the recalculated address ranges.
            parser.RecalculateAddresses();
            string[] inBoth = { "LAN:10.1.0.0/255.255.0.0", "SERVERS:10.1.3.0/255.255.255.0" };

            var first = new List<FWObject>();
            parser.FindObjectsByIp("10.1.3.77", first);
            Assert.Equal(inBoth, Found(first));

            // Repeats the same search into a fresh list, to check that the first search leaves
            // nothing behind that changes the result.
            var second = new List<FWObject>();
            parser.FindObjectsByIp("10.1.3.77", second);
            Assert.Equal(inBoth, Found(second));

            var host = new List<FWObject>();
            parser.FindObjectsByIp("10.1.1.20", host);
            Assert.Equal(new[] { "WEBSRV:10.1.1.20/", "LAN:10.1.0.0/255.255.0.0" }, Found(host));

            var none = new List<FWObject>();
            parser.FindObjectsByIp("192.0.2.99", none);
            Assert.Empty(none);

            var byAddress = new List<FWObject>();
            parser.FindObjectsByAddress(0x0A010314, byAddress);
            Assert.Equal(inBoth, Found(byAddress));
        }
    }
}
