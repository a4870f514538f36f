using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using WallParse.DatabaseObjects;

namespace WallParse.DatabaseObjects
{
    // This warning focuses on a source that is any
    public class WarningAnySource : ACLWarning
    {
        public WarningAnySource()
        {
            warningLevel = WarningLevel.Medium;
        }

        /// <summary>
        /// String.Compare with ignoreCase matches parse's "Inactive". A null status does not match
        /// and the rule is tested. A null source counts as any.
        /// </summary>
        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            if (rule.strSource == null || isAny(rule.strSource) == true)
            {
                return true;
            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule specifies ANY as allowed source. This may indicate that the rule allows unnecessary access for hosts.";
        }

        public override String getID()
        {
            return "2";
        }
    }

    // This warning focuses on a destination that is any
    public class WarningAnyDestination : ACLWarning
    {
        public WarningAnyDestination()
        {
            warningLevel = WarningLevel.Medium;
        }

        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            if (rule.strDestination == null || isAny(rule.strDestination) == true)
            {
                return true;
            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule specifies ANY as allowed destination. This may indicate that the rule allows unnecessary access for hosts.";
        }

        public override String getID()
        {
            return "3";
        }
    }

    // This warning focuses on a destination port that is any
    public class WarningAnyDestinationPort : ACLWarning
    {
        public WarningAnyDestinationPort()
        {
            warningLevel = WarningLevel.Medium;
        }

        /// <summary>
        /// strDestinationPort defaults to "any", so a rule with no port clause is flagged when its
        /// protocol is tcp, ip, udp or tcp-udp. icmp and other named protocols are not flagged.
        /// </summary>
        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            if (rule.strDestinationPort == null || isAny(rule.strDestinationPort) == true)
            {
                if (rule.strProtocol == "tcp" || rule.strProtocol == "ip" || rule.strProtocol == "udp" || rule.strProtocol =="tcp-udp")
                    return true;

                 // A "#" at position 0 marks a protocol object group, as produced by parse.
                 if (rule.strProtocol != null && rule.strProtocol.IndexOf('#') == 0)
                {
                    // We're using protocol object group. This warning is technically a true positive, but accepted as a false positive.
                    // The generated rules could not specify portnumbers.
                    return true;
                }
            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule specifies ANY as allowed destination ports. This may indicate that the rule allows unnecessary access for hosts.";
        }

        public override String getID()
        {
            return "4";
        }
    }

    // This warning test if the protocol is any
    public class WarningAnyProtocol : ACLWarning
    {
        public WarningAnyProtocol()
        {
            warningLevel = WarningLevel.Low;
        }

        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            // "ip" counts as broad. parse sets "any" for standard lists, so an active standard
            // rule always matches.
            if (rule.strProtocol == null || rule.strProtocol == "ip" || isAny(rule.strProtocol) == true)
            {
                return true;
            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule specifies a broad range of protocols. This is uncommon and may indicate misconfiguration.";
        }

        public override String getID()
        {
            return "5";
        }
    }

    // This warning will only match on unencrypted session protocols
    public class WarningTelnetLike : ACLWarning
    {
        public WarningTelnetLike()
        {
            warningLevel = WarningLevel.Medium;
        }

        /// <summary>
        /// A null protocol counts as TCP. An object group counts when any direct child is named
        /// tcp, tcp-udp or ip; without an object provider no group is looked up.
        /// </summary>
        bool isTCP(string strProtocol)
        {
            if (strProtocol == null)
                return true;
            if (strProtocol == "tcp")
                return true;
            if (strProtocol == "tcp-udp")
                return true;
            if (fwProvider == null)
                return false;
            IEnumerable<FWObject> objectProtocols = fwProvider.getAllProtocolObjectsByName(strProtocol);
            foreach (FWObject fwProtocol in objectProtocols)
            { 
                // Check if port is within specified range
                List<FWObject> subObjChildren = fwProtocol.getChildren();
                if (subObjChildren != null)
                {
                    for (int i = 0; i < subObjChildren.Count; i++)
                    {
                        if (subObjChildren[i].strName == "tcp" || subObjChildren[i].strName == "tcp-udp" || subObjChildren[i].strName == "ip" )
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Matches whole values only, so a range string such as "20-23" is not flagged.
        /// </summary>
        bool isStringWarning(string strDestinationPort, string strProtocol)
        {
            if (strDestinationPort == null || strDestinationPort.Length < 1)
                return false;

            // Check if port is telnet (23) or 20-21
            if (strDestinationPort == "23" || strDestinationPort == "21" || strDestinationPort == "20"
                || strDestinationPort == "ftp" || strDestinationPort == "telnet" || strDestinationPort == "ftp-data")
            {
                // Make sure protocol is TCP (or IP...as the rule could be tested for general IP access...)
                if (isTCP(strProtocol))
                    return true;
            }

            return false;
        }

        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            if (rule.strDestinationPort == null || rule.strDestinationPort.Length < 1)
                return false;

            if (isStringWarning(rule.strDestinationPort, rule.strProtocol))
                return true;
            // Each child name of a port object group is checked against the group's own protocol,
            // not the rule's.
            if (rule.strDestinationPort[0] == '#')
            {
                // Check for object - in that case port numbers are specified by sub-specifications within the "object" separators
                if (fwProvider != null)
                {
                    IEnumerable<FWObject> objectPorts = fwProvider.getAllPortObjectsByName(rule.strDestinationPort);
                    foreach(FWObject fwPorts in objectPorts)
                    { 
                        // Check if port is within specified range
                        List<FWObject> subObjChildren = fwPorts.getChildren();
                        if (subObjChildren != null)
                        {
                            for (int i = 0; i < subObjChildren.Count; i++)
                            {
                                if (isStringWarning(subObjChildren[i].strName, fwPorts.strProtocol))
                                    return true;
                            }
                        }
                    }
                }

            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule allows ports that are normally used for administration over an unencrypted connection (telnet and similar).";
        }

        public override String getID()
        {
            return "6";
        }
    }

    // This warning will only match for explicit ports (source ports)
    public class WarningSourceRule : ACLWarning
    {
        public WarningSourceRule()
        {
            warningLevel = WarningLevel.Critical;
        }

        /// <summary>
        /// Any non-empty source port other than any/any4/any6 matches. The default "any" means
        /// rules without a source port pass.
        /// </summary>
        public override bool parseACL(ACLRule rule)
        {
            if (String.Compare(rule.strStatus, "inactive", true) == 0)
                return false;

            if (rule.strSourcePort != null && rule.strSourcePort.Length > 0 && isAny(rule.strSourcePort) == false)
            {
                return true;
            }

            return false;
        }

        public override string getDescription()
        {
            return "The rule is defined on a source port. This is uncommon and rarely needed.";
        }

        public override String getID()
        {
            return "1";
        }
    }
}
