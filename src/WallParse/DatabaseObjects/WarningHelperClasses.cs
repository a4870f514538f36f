/*
 * Defines the data model for parsed firewall access lists. ACLRule reads one access-list line
 * token by token into action, protocol, source, destination, ports and flags, and then checks
 * itself against a list of ACLWarning tests. FWInterface owns an ordered list of rules and tells
 * each rule its position and owner. FWObject forms a tree of named objects, such as addresses,
 * ranges, ports and protocols, linked through parent references and child lists. Rules and objects
 * take sequential IDs from static counters when they are constructed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.Net;
using ConfigParsing;

namespace WallParse.DatabaseObjects
{
    public class DataHolder
    {
        public string hostname;
        public string domain;
        public string filename;
    }

    /// <summary>
    /// One access-list entry. Port strings default to "any" and port numbers to ANY, so a line
    /// without port tokens reads as matching all ports.
    /// </summary>
    public class ACLRule
    {
        #region Constants
        /// <summary>
        /// ANY (-1) marks a port number that is unset or unrestricted.
        /// </summary>
        [XmlIgnore]
        public const int ANY = -1;
        /// <summary>
        /// This prefix goes in front of a name that followed "object" or "object-group", so the
        /// stored value is an object reference rather than a literal. For example, "object-group
        /// WEB" is stored as "#WEB".
        /// </summary>
        [XmlIgnore]
        public const string STR_ADDER = "#";

        /// <summary>
        /// This is the index in the owning interface's rule list, set by FWInterface.addACLRule; it
        /// stays -1 until the rule is added.
        /// </summary>
        public int placeWithinInterface = -1;
        public int placeWithinInterfaceBefore = -1;

        /// <summary>
        /// The counter is shared by all rules and advances once per constructed rule, including
        /// each ACLWarningTable, which afterwards overwrites its myID with the copied rule's ID.
        /// </summary>
        public static uint idCounter;
        public uint myID;
        public uint rowNumber;
        public string strAction;
        /// <summary>
        /// parse sets this to "Inactive" when the line contains "inactive"; otherwise it stays
        /// null. The warning tests compare it to "inactive" without regard to case.
        /// </summary>
        public string strStatus;
        public string strInterface;
        public string strTypename;
        public string strSource;
        public string strDestination;
        public string strSourcePort = "any";
        public string strDestinationPort = "any";
        public int iSourcePort = ANY;
        public int iDestinationPort = ANY;
        public int iSourcePortRangeEnd = ANY;
        public int iDestinationPortRangeEnd = ANY;
        public string strRemark;
        public string strProtocol;
        public string strAuditorComment;
        /// <summary>
        /// Caches the comma-separated warning IDs. Null means the legend has not been built yet.
        /// </summary>
        public string strWarnings;
        public string strParsed;
        public bool bLog;
        public bool bDebug;

        /// <summary>
        /// parse clears this when the protocol token is exactly "icmp".
        /// </summary>
        public bool bPortsRelevant = true;

        public bool changedSincePreviousConfig;
        public bool onlyInPreviousConfig;
        public bool isInPreviousConfig;
        public bool movedSincePreviousConfig;
        public uint previousID = 99999999;
        public string strDestinationInterface;
        public string strUUID;

        /// <summary>
        /// Back-reference set by FWInterface.addACLRule; checkForWarnings reads the interface's
        /// enabled state through it.
        /// </summary>
        [XmlIgnore]
        public FWInterface fwInterface;
        /// <summary>
        /// Receives any exception thrown inside parse, so parse itself does not throw. Fields
        /// assigned before the failure keep their values.
        /// </summary>
        [XmlIgnore]
        public Exception parseException;

        #endregion

        /// <summary>
        /// Tests handed in by addWarningsToTest. The list is held by reference, and while it is
        /// null checkForWarnings does nothing.
        /// </summary>
        [XmlIgnore]
        List<ACLWarning> myWarnings;

        // Warnings for this specific object
        [XmlIgnore]
        List<ACLWarning> concernedWarnings = new List<ACLWarning>();

        /// <summary>
        /// Takes the next sequential ID. Since the static counter starts at 0, the third rule
        /// constructed in a run gets myID 2.
        /// </summary>
        public ACLRule()
        {
            myID = idCounter;
            idCounter++;
        }

        public void addWarningsToTest(List<ACLWarning> warnings)
        {
            myWarnings = warnings;
        }

        /// <summary>
        /// Returns "New" when the rule is absent from the previous config. Otherwise it returns
        /// "Changed" or "Removed" according to those flags, checking Changed first. A rule present
        /// in both configs with neither flag set gives an empty string.
        /// </summary>
        public string getPreviousDescription()
        {
            if (isInPreviousConfig)
            {
                if (changedSincePreviousConfig)
                { return "Changed"; }
                if (onlyInPreviousConfig)
                { return "Removed"; }
            }
            else
            {
                return "New";
            }
            return "";
        }

        [XmlIgnore]
        private IFWObjectProvider fwProvider;

        public void setFWProvider(IFWObjectProvider fwProvider)
        {
            this.fwProvider = fwProvider;
        }

        public List<ACLWarning> getWarnings()
        {
            return concernedWarnings;
        }
        /// <summary>
        /// Builds the legend from the IDs of concernedWarnings and caches it in strWarnings. Later
        /// calls return the cached text unchanged, so warnings added afterwards are not reflected.
        /// For example, IDs "2" and "4" give "2, 4".
        /// </summary>
        public string getWarningLegends()
        {
            if (strWarnings == null)
            {
                strWarnings = "";
                for (int i = 0; i < concernedWarnings.Count; i++)
                {
                    string strLegend = concernedWarnings[i].getID();
                    strWarnings += strLegend;

                    if (i + 1 < concernedWarnings.Count)
                        strWarnings += ", ";
                }
            }
            return strWarnings;
        }

        /// <summary>
        /// Deny rules are never tested. Rules on a disabled interface are skipped, while rules with
        /// no interface are tested.
        /// </summary>
        public void checkForWarnings()
        {
            if (myWarnings == null)
                return;
            if (strAction == "Deny")
                return;

            if (fwInterface != null)
            {
                // checkForWarningsWhenDisabled returns false, so any disabled interface ends the
                // check here.
                if (fwInterface.bIsEnabled == false && fwInterface.checkForWarningsWhenDisabled() == false)
                    return;
            }

            for (int i = 0; i < myWarnings.Count; i++)
            {
                // Each test gets this rule's object provider just before it parses, so a test that
                // is shared between rules always looks up objects through the rule under test.
                myWarnings[i].setFWProvider(fwProvider);
                if (myWarnings[i].parseACL(this))
                    concernedWarnings.Add(myWarnings[i]);
            }

            // The legend is built here only if strWarnings is still null; a value already present
            // is kept as it is.
            strWarnings = getWarningLegends();
        }

        public static bool isIP(string str)
        {
            IPAddress ip;
            if (IPAddress.TryParse(str, out ip))
                return true;
            return false;
        }

        public static bool isObject(string strObj)
        {
            if (strObj == "object" || strObj == "object-group")
                return true;
            return false;
        }

        /// <summary>
        /// Joins the tokens from startIndex onward with single spaces. For example, ["a","b","c"]
        /// from index 1 gives "b c". A null or empty array gives an empty string; otherwise
        /// startIndex must lie within the array.
        /// </summary>
        public static string arrayToString(string[] strAll, int startIndex)
        {
            if (strAll == null || strAll.Length < 1)
                return "";

            string strAccumulate = strAll[startIndex];
            for (int i = startIndex + 1; i < strAll.Length; i++)
            {
                strAccumulate = strAccumulate + " " + strAll[i];
            }
            return strAccumulate;
        }

        public static bool isHost(string strObj)
        {
            if (strObj == "host")
                return true;
            return false;
        }

        public static bool isOperator(string strOperator)
        {
            if (strOperator == "eq" || strOperator == "gt" || strOperator == "lt")
                return true;
            return false;
        }

        /// <summary>
        /// Ignores case but accepts only "any", not the "any4" or "any6" that ACLWarning.isAny also
        /// accepts. A null argument throws NullReferenceException, which parse catches.
        /// </summary>
        public static bool isAny(string strObj)
        {
            if (strObj.ToLower() == "any")
                return true;
            return false;
        }

        /// <summary>
        /// States of parse's token scanner, in the order a line is read. SourcePort and
        /// DestinationPort are entered only after an operator or object keyword. Active treats
        /// every remaining token as a possible flag.
        /// </summary>
        enum ParseState : int
        {
            Type = 0,
            Action = 1,
            Protocol = 2,
            Source = 3,
            SourcePort = 4,
            Destination = 5,
            DestinationPort = 6,
            Active = 7
        }

        /// <summary>
        /// Flattens a port object tree into space-separated entries, depth-first, with each parent
        /// before its children. A range entry is written only when it has a numeric or named start,
        /// followed by RowEnd and the end when a numeric end exists. For example, 5060 to 5061
        /// gives "5060", RowEnd, "5061 ".
        /// </summary>
        private string getRecursivePorts(List<FWObject> objList, LocalizedStrings appSettings)
        {
            string strAcc = "";

            if (objList != null)
            {
                for (int i = 0; i < objList.Count; i++)
                {
                    if (objList[i].bIsPortRange == true)
                    {
                        if (objList[i].iStartRange >= 0 || (objList[i].strStartRange != null && objList[i].strStartRange.Length > 0)) 
                        {
                            // A named start gets the object's protocol and Suffix in front of it;
                            // a numeric start is written bare.
                            if (objList[i].iStartRange < 0)
                            {
                                strAcc += objList[i].strProtocol + appSettings.Suffix;

                            }

                            if (objList[i].iStartRange >= 0)
                            {
                                strAcc = strAcc + objList[i].iStartRange;
                            }
                            else { strAcc += objList[i].strStartRange; }

                            if (objList[i].iEndRange >= 0)
                            {
                                strAcc += appSettings.RowEnd;
                                strAcc = strAcc + objList[i].iEndRange;
                            }
                            strAcc += " ";
                        }


                    }
                    strAcc += getRecursivePorts(objList[i].getChildren(), appSettings);
                }
            }

            return strAcc;
        }

        /// <summary>
        /// Splits the line on spaces and tabs and walks the tokens with a ParseState machine.
        /// Keyword tokens such as object, host and operators are consumed by advancing i within the
        /// current state, so each state lands on the value token. Any exception, including reading
        /// past the last token or a null ruleHolder where options are needed, goes to
        /// parseException.
        /// </summary>
        public void parse(string strToParse, IObjectFinder ruleHolder)
        {
            try
            {
                if (strToParse == null)
                    return;
                this.strParsed = strToParse; // Represents the string at append time

                string[] strAll = strToParse.Split(new char[] { ' ', '\t' });

                ParseState state = ParseState.Type;

                // access-list 181 extended permit tcp any any range 5060 5061
                int jMin = 2;
                // A line starting with "permit" or "deny" has no access-list header, so it starts in
                // the Action state. Otherwise, in "access-list 181 extended permit ...", strInterface
                // is "181" and strTypename is "extended". The loop then reads strAll[2] again as
                // the type and continues with "permit".
                if (strAll[0] == "permit" || strAll[0] == "deny")
                {
                    jMin = 0;
                    state = ParseState.Action;
                }
                else
                {
                    strInterface = strAll[1];
                    strTypename = strAll[2];
                }

                //access-list inside_access_in line 1 remark
                for (int i = jMin; i < strAll.Length; i++)
                {
                    if (state == ParseState.Type)
                    {
                        strTypename = strAll[i];
                        state = ParseState.Action;
                    }
                    else if (state == ParseState.Action)
                    {
                        // Any token other than permit or deny leaves strAction unchanged, but the
                        // scanner still moves on.
                        if (strAll[i] == "permit")
                            strAction = "Permit";
                        else if (strAll[i] == "deny")
                            strAction = "Deny";

                        state = ParseState.Protocol;

                        // A standard list carries no protocol token, so the protocol is set to
                        // "any" and the next token is read as the source.
                        if (strTypename == "standard")
                        {
                            strProtocol = "any";
                            state = ParseState.Source;
                        }


                    }
                    else if (state == ParseState.Protocol)
                    {
                        string objInd = "";
                        // For "object" or "object-group", the next token is the name. If
                        // ruleHolder finds that object, its port tree is flattened into
                        // strDestinationPort, which a later port token or range on the same line
                        // overwrites.
                        if (isObject(strAll[i]) == true)
                        {
                            objInd = STR_ADDER;
                            i++;
                            if (ruleHolder != null)
                            {
                                FWObject protocolObject = ruleHolder.FindObject(strAll[i]);
                                if (protocolObject != null)
                                {
                                    List<FWObject> objects = protocolObject.getChildren();
                                    string strPorts = getRecursivePorts(objects, ruleHolder.GetOptions());
                                    if (strPorts != null)
                                    {
                                        strDestinationPort = strPorts.Trim();
                                    }
                                }
                            }
                        }

                        strProtocol = objInd + strAll[i];

                        // Only a plain "icmp" token clears bPortsRelevant.
                        if (strAll[i] == "icmp")
                        {
                            bPortsRelevant = false;
                        }
                        state = ParseState.Source;

                    }
                    else if (state == ParseState.Source)
                    {
                        // Consuming keyword fields 
                        string strAcc = "";
                        // These flags are recorded before the keyword is consumed; below, they
                        // decide whether the following token may be read as a mask.
                        bool bIsObj = false;
                        bool bIsAny = false;
                        bool bIsHost = false;

                        // "object", "object-group" or "host" is a keyword, so i moves on to the
                        // name or address that follows it.
                        if (isObject(strAll[i]) == true)
                        {
                            bIsObj = true;
                            strAcc = STR_ADDER;
                            i++;
                        }
                        else if (isHost(strAll[i]) == true)
                        {
                            bIsHost = true;
                            i++;
                        }

                        bIsAny = isAny(strAll[i]);

                        // Checking if the IP-address has a subnet mask attached as native IP
                        strSource = strAcc + strAll[i];


                        // Destination is the default next state. The checks below switch to
                        // SourcePort only when an operator follows, and they consume the operator
                        // so that the port token comes next. For example, "any eq 80" leads
                        // SourcePort to read "80".
                        state = ParseState.Destination;

                        // Check if a port is specified
                        if (strAll.Length > i + 1 && isOperator(strAll[i + 1]) == true)
                        {
                            i++;
                            state = ParseState.SourcePort;
                 
                        } 
                        else  if (bIsObj == false && strAll.Length > i+1)
                        {
                            if (isOperator(strAll[i + 1]) == true)
                            {
                                i++;
                                state = ParseState.SourcePort;

                            } else if (bIsAny == false && bIsHost == false && isIP(strAll[i+1]))
                            {
                                i++;
                                strSource = strSource + ruleHolder.GetOptions().Separator + strAll[i];
                                // An operator can still follow the mask.
                                if (strAll.Length > i + 1 && isOperator(strAll[i + 1]) == true)
                                {
                                    i++;
                                    state = ParseState.SourcePort;
                                }
                            }
                        }
                    }
                    else if (state == ParseState.SourcePort)
                    {
                        string strAcc = "";
                        // The port token is either an object name, stored with "#", or a number. A
                        // service name such as "www" fails conversion, leaves iSourcePort at ANY
                        // and is kept only as text.
                        if (isObject(strAll[i]) == true)
                        {
                            strAcc = STR_ADDER;
                            i++;
                        }
                        else
                        {
                            try
                            {
                                iSourcePort = Convert.ToInt32(strAll[i]);
                            }
                            catch (FormatException)
                            {
                            }
                        }

                        strSourcePort = strAcc + strAll[i];
                        state = ParseState.Destination;
                    }
                    else if (state == ParseState.Destination)
                    {
                        string strAcc = "";
                        // Handles object and host keywords as the source does. For a host, only
                        // the address is stored, with no marker.
                        if (isObject(strAll[i]) == true)
                        {
                            strAcc = STR_ADDER;
                            i++;
                        }
                        else if (isHost(strAll[i]) == true)
                        {
                            i++;
                        }

                        strDestination = strAcc + strAll[i];
                        // Active is the default next state. A following operator, object keyword
                        // or range switches to the destination port or fills it in.
                        state = ParseState.Active;

                        // A mask after a network address belongs to the destination.
                        if (strAll.Length > i + 1 && isIP(strAll[i + 1]))
                        {
                            // Unlike the source, the mask check here also applies after any, host
                            // and object tokens.
                            i++;
                            strDestination = strDestination + ruleHolder.GetOptions().Separator + strAll[i];
                        }

                        // Check if a port is specified
                        if (strAll.Length > i + 1)
                        {
                            // The operator is consumed, so DestinationPort reads the port value
                            // itself.
                            if (isOperator(strAll[i + 1]))
                            {
                                i++;
                                state = ParseState.DestinationPort;
                            }
                            else if (isObject(strAll[i + 1]) == true)
                            {
                                // The object keyword is not consumed here. DestinationPort sees
                                // "object" itself and moves on to the name.
                                state = ParseState.DestinationPort;
                            }
                            else if ("range" == strAll[i + 1].ToLower() &&
                                i + 2 < strAll.Length)
                            {
                                // For "range A B", strDestinationPort becomes "A-B" with the
                                // numbers normalized; for example, "range 05060 5061" gives
                                // "5060-5061". If either bound is not a number, the string keeps
                                // its earlier value.
                                try
                                {
                                    strDestinationPort = Convert.ToInt32(strAll[i + 2]) + "-" + Convert.ToInt32(strAll[i + 3]);
                                }
                                catch (FormatException)
                                {
                                }
                                // This is a separate try block, so if only the end fails to
                                // convert, iDestinationPort still holds the start.
                                try
                                {
                                    iDestinationPort = Convert.ToInt32(strAll[i + 2]);
                                    iDestinationPortRangeEnd = Convert.ToInt32(strAll[i + 3]);
                                }
                                catch (FormatException)
                                {
                                }
                                // Skips "range" and both bounds; the loop's own increment then
                                // moves past the last bound.
                                i += 3;
                            }


                        }


                    }
                    else if (state == ParseState.DestinationPort)
                    {
                        string strAcc = "";
                        // Same handling as the source port. An "object" keyword moves i on to the
                        // name, which is stored with "#"; a non-numeric port leaves
                        // iDestinationPort at its earlier value.
                        if (isObject(strAll[i]) == true)
                        {
                            strAcc = STR_ADDER;
                            i++;
                        }
                        else
                        {
                            try
                            {
                                iDestinationPort = Convert.ToInt32(strAll[i]);
                            }
                            catch (FormatException)
                            {
                            }
                        }

                        strDestinationPort = strAcc + strAll[i];
                        state = ParseState.Active;
                    }
                    else if (state == ParseState.Active)
                    {
                        // Each remaining token is checked against the known flags, and any other
                        // token is ignored.
                        if (strAll[i] == "inactive")
                            strStatus = "Inactive";

                        if (strAll[i] == "debugging")
                            bDebug = true;

                        if (strAll[i] == "log")
                            bLog = true;
                    }
                }
            }
            catch (Exception e)
            {
                parseException = e;
            }
        }
    }

    /// <summary>
    /// Reports a fixed image index instead of FWInterface's choice between virtual and physical.
    /// </summary>
    public class FWInterfaceErrorHolder : FWInterface
    {
        public override int getImageIndex()
        {
            return 16;
        }
    }
    /// <summary>
    /// A firewall interface with an ordered rule list. Rules join through addACLRule, so each rule
    /// learns its position and its owning interface.
    /// </summary>
    public class FWInterface
    {
        public bool bShowInList = true;
        public bool bIsEnabled = true;
        public bool bIsVirtual;

        public string strDirection = "in";
        public string strInterfaceName;
        public string strVLAN;
        public string strIP;
        public string strMask;
        public string strPortType;
        public uint securityLevel;
        public string strAccessGroup;
        /// <summary>
        /// Replaced at construction with a color from getNextColor.
        /// </summary>
        public Color color = Color.White;

        private List<ACLRule> myACL = new List<ACLRule>();


        public FWInterface()
        {
            color = getNextColor();
        }

        /// <summary>
        /// Static and shared by all interfaces. It flips on each construction, so consecutive
        /// interfaces alternate between the two color ranges.
        /// </summary>
        static bool bDarkColor;
        static Random rnd = null;
        /// <summary>
        /// The two branches alternate between instances. The first gives each channel 200 to 254;
        /// for example, rnd.Next() % 55 = 10 gives 210. The other gives 230 to 254, since 210 +
        /// (0..24) + 20 is 230..254. Both ranges fit in a byte.
        /// </summary>
        static private Color getNextColor()
        {
            if (rnd == null) { rnd = new Random(); }
            Color clr = Color.White;
            if (bDarkColor)
            {
                byte rcol = (byte)(200 + (rnd.Next() % 55));
                byte gcol = (byte)(200 + (rnd.Next() % 55));
                byte bcol = (byte)(200 + (rnd.Next() % 55));
                clr = Color.FromArgb(rcol, gcol, bcol);
            }
            else
            {
                byte rcol = (byte)(210 + (rnd.Next() % 25 + 20));
                byte gcol = (byte)(210 + (rnd.Next() % 25 + 20));
                byte bcol = (byte)(210 + (rnd.Next() % 25 + 20));
                clr = Color.FromArgb(rcol, gcol, bcol);

            }

            bDarkColor = !bDarkColor;

            return clr;
        }

        /// <summary>
        /// Returns a constant false, so ACLRule.checkForWarnings skips every rule on a disabled
        /// interface.
        /// </summary>
        public bool checkForWarningsWhenDisabled()
        {
            return false;
        }

        /// <summary>
        /// Returns -1 when the rule is not in this interface's list.
        /// </summary>
        public int getACLIndex(ACLRule r)
        {
            return myACL.IndexOf(r);
        }

        public virtual int getImageIndex()
        {
            if (bIsVirtual)
                return 2;
            return 1;
        }

        /// <summary>
        /// Exact, case-sensitive comparison, under which a null name matches a null access group.
        /// </summary>
        public bool matchesAccessGroup(string strName)
        {
            if (strAccessGroup == strName)
                return true;

            return false;

        }

        /// <summary>
        /// Matches the interface name directly, or after cutting the name at the first
        /// "_access_in". For example, "inside_access_in" matches "inside". A name that starts with
        /// "_access_in" is not cut, and a null name matches only a null interface name.
        /// </summary>
        public bool matchesName(string strName)
        {
            if (strName == strInterfaceName)
                return true;
            if (strName == null)
                return false;
            int i = strName.IndexOf("_access_in");
            if (i > 0)
            {
                strName = strName.Substring(0, i);
                if (strName == strInterfaceName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the live list, so changes made by callers also change this interface's rules.
        /// </summary>
        public List<ACLRule> getRules()
        {
            return myACL;
        }

        /// <summary>
        /// The index is taken from the count before adding, so indices run 0, 1, 2 in insertion
        /// order.
        /// </summary>
        public void addACLRule(ACLRule rule)
        {
            rule.placeWithinInterface = myACL.Count;
            myACL.Add(rule);
            rule.fwInterface = this;
        }
    }


    /// <summary>
    /// A node in the named object tree. addChild sets the child's objParent, and getChildren
    /// returns the live list, which starts empty.
    /// </summary>
    public class FWObject
    {
        [XmlIgnore]
        public FWObject objParent;
        [XmlIgnore]
        public int imageIndex;

        public string strName;
        public string strObjectName;
        public string strType;
        public string strIP;
        public string strIPRangeStart;
        public string strIPRangeEnd;

        public string strService;
        public string strMask;
        public string strDescription;
        public string strNAT;
        public string strProtocol;

        public bool bIsSpecifier;
        public bool bNameIsObject;
        public string strFQDNVersion;
        public string strNodeDescription;

        /// <summary>
        /// When set, iStartRange and iEndRange (-1 means unset) or strStartRange describe a port
        /// range, which ObjectExpander and getRecursivePorts read.
        /// </summary>
        public bool bIsPortRange;

        /// <summary>
        /// Shared by all objects and advanced once per construction, as with ACLRule.idCounter.
        /// </summary>
        public static uint idCounter;
        public uint myID;

        public UInt32 ipStartAddress;
        public UInt32 ipEndAddress;

        public string strStartRange;
        public string strEndRange;
        public int iStartRange = -1;
        public int iEndRange = -1;

        public bool bVisited;

        public string strFilename;
        public string strHostName;

        List<FWObject> children = new List<FWObject>();

        public FWObject()
        {
            myID = idCounter;
            idCounter++;
        }

 
        /// <summary>
        /// Falls back to strName when no description is set. FWName overrides this and can return
        /// null.
        /// </summary>
        public virtual string getNodeDescription()
        {
            if (strNodeDescription == null)
            {
                return strName;
            }
            return strNodeDescription;
        }

        /// <summary>
        /// Appends without checking for duplicates and points the child's objParent at this object.
        /// </summary>
        public void addChild(FWObject obj)
        {
            obj.objParent = this;
            children.Add(obj);
        }

        public List<FWObject> getChildren()
        {
            return children;
        }
    }

    /// <summary>
    /// Sets strType to "ObjectAndSubnet" and keeps a reference to another object in originalObject.
    /// </summary>
    class FWObjectAndSubnet : FWObject
    {
        public FWObject originalObject;

        public FWObjectAndSubnet()
        {
            strType = "ObjectAndSubnet";
        }
    }
    /// <summary>
    /// Returns strNodeDescription alone, with no fallback to strName.
    /// </summary>
    public class FWName : FWObject
    {
        public override String getNodeDescription()
        {
            return strNodeDescription;
        }
    }


    public class FWNatObject : FWObject
    {
        public string strSourceInterface;
        public string strDestInterface;
        public string strSourceNATType;
        public string strDestNATType;
        public bool bRouteLookup = false;
        public bool bNoProxyArp = false;
    }

    /// <summary>
    /// A flat copy of a rule, with a warning ID and description added. Port range ends,
    /// previous-config flags, the UUID, placement and warning lists are not copied and keep their
    /// defaults. The implicit base constructor still advances ACLRule.idCounter before myID is
    /// overwritten with the source rule's ID.
    /// </summary>
    public class ACLWarningTable : ACLRule
    {
        public string strWarningID;
        public string strWarningDescription;

        public ACLWarningTable(ACLRule acl)
        {
            strAction = acl.strAction;
            strAuditorComment = acl.strAuditorComment;
            strDestination = acl.strDestination;
            strDestinationPort = acl.strDestinationPort;
            strInterface = acl.strInterface;
            strParsed = acl.strParsed;
            strProtocol = acl.strProtocol;
            strRemark = acl.strRemark;
            strSource = acl.strSource;
            strSourcePort = acl.strSourcePort;
            strStatus = acl.strStatus;
            strTypename = acl.strTypename;
            strWarnings = acl.strWarnings;
            bDebug = acl.bDebug;
            bLog = acl.bLog;
            bPortsRelevant = acl.bPortsRelevant;
            fwInterface = acl.fwInterface;
            iDestinationPort = acl.iDestinationPort;
            iSourcePort = acl.iSourcePort;
            myID = acl.myID;
            parseException = acl.parseException;
            rowNumber = acl.rowNumber;
        }
    }

}
