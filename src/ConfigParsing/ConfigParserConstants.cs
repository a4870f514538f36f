/*
 * Holds the keywords and query text that ConfigParser's parsing and comparison code matches
 * against, as private constants of the partial class. There are three groups: Cisco access lists
 * and objects, Fortigate policy exports, and rule comparison. Several names share one value:
 * "group-object", "port-object", "range", "fqdn", "host", "network-object", "service-object" and
 * "destination" each appear more than once. So whichever of those names the code uses, it finds
 * the same text.
 */
using System;

namespace ConfigParsing
{
  /// <summary>
  /// The keywords that ParseLine, ParseFortigateLine and ComparePreviousConfig look for.
  /// </summary>
  public partial class ConfigParser
  {
    //Cisco access lists
    const String STR_RULE = "access-list";
    const String STR_REMARK = "remark";
    const String STR_IP_ACCESS_LIST_EXTENDED = "ip access-list extended";
    /// <summary>
    /// A single space: entry lines under "ip access-list extended", such as " permit ip any any" in
    /// the tests, begin with one.
    /// </summary>
    const String STR_IPV4_ENTRY = " ";
    const String STR_IPV4_ENTRY_REMARK = " remark";
    const String STR_ROUTE = "route ";
    const String STR_GLOBAL = "global";

    //Cisco objects and object-groups
    const String STR_OBJECT_GROUP = "object-group";
    const String STR_OBJECT = "object";
    const String STR_OBJECT_DASH = "name ";
    const String STR_OBJECT_NAT = "nat ";
    const String STR_OBJECT_HOSTNAME = "hostname";
    const String STR_OBJECT_DESCRIPTION = "description";
    const String STR_INTERFACE_CMD = "interface";
    /// <summary>
    /// Object references in parsed rules carry this prefix, as "#SERVERS" or "#WEBSRV" in the
    /// tests.
    /// </summary>
    const String STR_NAME_IS_OBJECT = "#";
    const String STR_NAMEIF = "nameif";
    const String STR_PROTOCOL = "protocol";
    const String STR_ACL_ICMP_TYPE = "port-object";

    //Members of objects and object-groups
    const String STR_OBJECT_NETWORK_OBJECT = "group-object";
    const String STR_OBJECT_NETWORK_GROUP_OBJECT = "group-object";
    const String STR_OBJECT_NETWORK_HOST = "host";
    const String STR_OBJECT_NETWORK_SUBNET = "subnet";
    const String STR_OBJECT_NETWORK_RANGE = "range";
    const String STR_OBJECT_NETWORK_FQDN = "fqdn";
    const String STR_OBJECT_NETWORK = "network-object";
    const String STR_OBJECT_SERVICE_ICMP = "icmp-object";
    const String STR_OBJECT_SERVICE_UDP = "protocol-object";
    const String STR_OBJECT_SERVICE_TCP = "port-object";
    const String STR_OBJECT_SERVICE_TCPUDP = "service-object";
    const String STR_OBJECT_NETWORK_RANGE_START = "range";
    const String STR_OBJECT_SERVICE_TCPUDP_DESTINATION = "destination";
    const String STR_OBJECT_NETWORK_RANGE_DEST_END = "source";
    const String STR_OBJECT_SERVICE_MATCH = "eq";
    const String STR_NETWORK_HOST = "network-object";
    const String STR_NETWORK_RANGE = "range";
    const String STR_NETWORK_FQDN = "fqdn";
    const String STR_FQDN = "fqdn";
    const String STR_HOST = "host";
    const String STR_RANGE = "range";
    const String STR_ACL_PORT = "service-object";
    const String STR_ACL_PORT_TCP = "service";
    const String STR_ACL_PORT_TYPE = "destination";

    //Fortigate policy export
    const String STR_DELIMITER = ";";
    const String STR_MODE_SINGLE_CAPITALIZED = "enable";
    /// <summary>
    /// The tests expect this exact status text on a disabled Fortigate policy and on an inactive
    /// ASA rule.
    /// </summary>
    const String STR_MODE_SHUTDOWN = "Inactive";
    const String STR_NETWORK_IP = "ip";

    //Comparison: SearchRules binds action, interface, type, source, destination, source port,
    //protocol, destination port, remark and status as @p1 to @p10, and a Fortigate rule's UUID as @p1
    const String STR_ID = "SELECT myID AS OBJECTS FROM ACL WHERE strUUID IS @p1 OR strAction IS @p1" +
      " AND strInterface IS @p2 AND strTypename IS @p3 AND strSource IS @p4 AND strProtocol IS @p7" +
      " AND strDestinationPort IS @p8";
    const String STR_COMPARE_DST_OPEN = "strDestination";
    const String STR_COMPARE_DST_CLOSE = "@p5";
    const String STR_COMPARE_SRC_PORT_OPEN = "strSourcePort";
    const String STR_COMPARE_SRC_PORT_CLOSE = "@p6";
    const String STR_COMPARE_REMARK_OPEN = "strRemark";
    const String STR_COMPARE_REMARK_CLOSE = "@p9";
    const String STR_COMPARE_STATUS_OPEN = "strStatus";
    const String STR_COMPARE_STATUS_CLOSE = "@p10";
  }
}
