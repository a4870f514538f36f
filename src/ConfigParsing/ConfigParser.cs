/*
 * Parses firewall configuration text, either line-based Cisco commands or a Fortigate policy CSV,
 * into in-memory lists of ACL rules, interfaces, named objects, names, NAT entries and routes. It
 * then copies rules, objects and per-rule warnings into a SQLite database that drives queries,
 * comparison and export. LoadConfig runs the whole load: it records the file, optionally resets
 * state, sends the file through ParseFile/ParseLine or ParseFortigateCsv/ParseFortigateLine,
 * rebuilds the database and snapshots the raw rows once. ParseLine works as a state machine over
 * the interface-block flag, the extended access-list flag, the current group that indented lines
 * attach to, and remarks waiting for the next rule. Address searches walk the object tree with
 * visited flags, which resetPrintObjects clears afterward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using WallParse;
using WallParse.DatabaseObjects;
using DatabaseObjects = WallParse.DatabaseObjects;


namespace ConfigParsing
{
  /// <summary>
  /// The parsing class corresponds to an object created for each firewall configuration file that
  /// is parsed.  In compare mode, there will be two objects created to compare both.
  /// </summary>
  public partial class ConfigParser : IFWObjectProvider, IObjectFinder
  {
    //File is a standard cisco ASA export config file
    public enum ConfigType
    {
      Cisco,
      FortigateCSV,
      CiscoRouter,
      /// <summary>
      /// LoadConfig parses nothing for this value but still rebuilds the database and snapshots
      /// rows.
      /// </summary>
      Unknown
    }

    /// <summary>
    /// getTransformed always passes column index 0, so a callback given to WriteRules cannot tell
    /// protocol, address and port columns apart.
    /// </summary>
    public delegate string CALLBACK_transformColumn(int columnIndex, string strColumn);

    /// <summary>
    /// Supplies the delimiter, separators and tracing flag. It is dereferenced when writing rules,
    /// exporting, and building port-range descriptions, so it must be set before those paths run.
    /// </summary>
    public LocalizedStrings Options;

    /// <summary>
    /// ACL - Main Key for Cisco ipAccessListExtended/Standard
    /// OBJECTS - Main Key for Cisco Object/no
    /// ACLWarnings - Key for warning which will contain processing warnings
    /// </summary>
    const String STR_ACL = "ACL";
    /// <summary>
    /// Used as the objects table name in saveDB and passed with STR_ACL to the database's column
    /// queries in GetRulesByIds and SearchRules.
    /// </summary>
    const String STR_OBJECTS = "OBJECTS";
    const String STR_WARNINGS = "ACLWarnings";
    /// <summary>
    /// Set by an interface command and cleared by the next line that starts at column 0. While it
    /// is set, indented lines configure currentInterface instead of going through command dispatch.
    /// </summary>
    private bool bParseInterfaceMode;
    private FWInterface currentInterface;
    /// <summary>
    /// Counts every non-empty line given to ParseLine or ParseFortigateLine, across files, until
    /// ResetState sets it back to zero. Each rule stores the value current when it was parsed.
    /// </summary>
    private uint rowNumber;

    private FWObject currentObject;                 //set for the currently being parsed global object (OBJECT, GROUP etc).  Used for adding references
    private String strOriginalFile = null;          //Filename of the first configuration file read;
    private String strCurrentHostname;              //current hostname for parsing different firewall hostnames in the same configuration
    private String strCurrentFilename;              //current filename of the file being parsed.. 
    /// <summary>
    /// Set by an extended access-list header and cleared by any later line that matches no command
    /// branch. Entries and remarks are recognised only while it is set.
    /// </summary>
    private bool bMode_ipAccessListExtended;
    /// <summary>
    /// Name of the open extended list. It is matched against interface access-groups to bind the
    /// list's entries to an interface.
    /// </summary>
    private String strCurrentIpAccessListExtended;
    private ConfigType currentConfigType;
    private bool bCompareMode = false;              //are we running in compare mode?
    /// <summary>
    /// Stage of the Fortigate reader: wait for the begin marker, skip one header line, then parse
    /// policy lines. ParseFortigateCsv sets it back to PolicyBegin for each file.
    /// </summary>
    private FortigateParseMode fortigateParse;

    public uint CurrentRowNumber
    {
      get { return rowNumber; }
    }

    private List<ACLRule> myACL = new List<ACLRule>();
    private List<ACLWarning> myWarnings = new List<ACLWarning>();
    private List<FWInterface> myInterfaces = new List<FWInterface>();
    private List<FWObject> myObjects = new List<FWObject>();
    /// <summary>
    /// Every non-empty line handed to a parser, in order, including lines whose parse threw.
    /// </summary>
    private List<string> myRows = new List<string>();
    /// <summary>
    /// Taken from myRows only once, on the first BackupOriginalRows call that finds it empty.
    /// ReparseOriginalRows replays it.
    /// </summary>
    private List<string> myOriginalRows = new List<string>();
    private List<FWName> myNames = new List<FWName>();
    private List<FWNatObject> myNAT = new List<FWNatObject>();



    /// <summary>
    /// Holds icmp-type groups and Fortigate spec services. ResetState does not clear it.
    /// </summary>
    private List<FWObject> myPortObjects = new List<FWObject>();
    private List<FWObject> myProtocolObjects = new List<FWObject>();
    private List<FWObject> myRouteObjects = new List<FWObject>();





    /// <summary>
    /// RebuildDatabase replaces this instance, so queries see only the rules present at the last
    /// rebuild.
    /// </summary>
    private SqliteDatabase myDatabase = new SqliteDatabase();
    
    /// <summary>
    /// Remarks seen since the last rule. getCurrentRemark joins them into the next rule's remark,
    /// and the list is then replaced with an empty one.
    /// </summary>
    private List<string> strCurrentRemark = new List<string>();


    private List<string> strLoggingHost = new List<string>();
    private List<string> strLoggingLevels = new List<string>();



    /// <summary>
    /// Objects marked visited during a traversal, including children that are not in myObjects.
    /// resetPrintObjects uses it to clear their flags too.
    /// </summary>
    List<DatabaseObjects.FWObject> objectsToReset = new List<DatabaseObjects.FWObject>();

    private List<string> strFileNames = new List<string>();


    const String STR_FORTIGATE_BEGIN = "POLICY_BEGIN";

    /// <summary>
    /// A default spec exists so that ParseFortigateLine can call getServiceByName even when no spec
    /// file was found next to the input.
    /// </summary>
    FortigateSpec currentFortigateSpec = new FortigateSpec();

    private enum FortigateParseMode
    {
      PolicyBegin,
      Header,
      Lines
    }


    /// <summary>
    /// The warning checks are registered once here. ResetState does not touch them, so each rule
    /// parsed later tests against the same list.
    /// </summary>
    public ConfigParser()
    {
      initWarnings();

    }

    /// <summary>
    /// Recomputes the integer address range of every object reachable from myObjects, then clears
    /// the visited flags the walk set.
    /// </summary>
    public void RecalculateAddresses()
    {
      UpdateObjectAddresses(myObjects, 0);
      resetPrintObjects();
    }

    /// <summary>
    /// Adds to matches every reachable object whose address range contains ip, printing each hit
    /// and its parent chain to the console.
    /// </summary>
    public void FindObjectsByAddress(UInt32 ip, List<FWObject> matches)
    {
      SearchObjectsByAddress(myObjects, ip, matches);
      resetPrintObjects();
    }

    /// <summary>
    /// Converts the dotted address text to its integer form with IPCalc and searches the same way
    /// as FindObjectsByAddress.
    /// </summary>
    public void FindObjectsByIp(String strObjectName, List<FWObject> matches)
    {
      UInt32 ip = IPCalc.getIntFromIP(strObjectName);
      SearchObjectsByAddress(myObjects, ip, matches);
      resetPrintObjects();
    }

    /// <summary>
    /// Must run after every traversal. Objects left marked visited would have their children
    /// skipped by the next search or address update.
    /// </summary>
    private void resetPrintObjects()
    {
      foreach (DatabaseObjects.FWObject obj in this.myObjects)
      {
        obj.bVisited = false;
      }
      foreach (DatabaseObjects.FWObject obj in objectsToReset)
      {
        obj.bVisited = false;
      }
      objectsToReset.Clear();
    }

    /// <summary>
    /// Prints the chain of objParent links upward from obj, nearest parent first. Recursion stops
    /// at an object with no parent.
    /// </summary>
    private void printParents(FWObject obj, int currentDepth)
    {
      if (obj.objParent != null)
      {
        Console.WriteLine("Parent:" + obj.objParent.getNodeDescription() + ":");
        printParents(obj.objParent, currentDepth + 1);
      }
    }



    /// <summary>
    /// The range test is inclusive at both ends, and a hit is reported even for an already visited
    /// object. Only the first visit descends into children, so an object shared by several groups
    /// is walked once per traversal. A null matches list still prints the hits.
    /// </summary>
    public void SearchObjectsByAddress(List<DatabaseObjects.FWObject> objects, UInt32 ip, List<FWObject> matches)
    {
      if (objects != null)
      {
        foreach (DatabaseObjects.FWObject obj in objects)
        {
          if (obj.ipStartAddress <= ip && obj.ipEndAddress >= ip)
          {
            printParents(obj, 0);
            Console.WriteLine("FOUND:" + obj.getNodeDescription());
            if (matches != null)
              matches.Add(obj);
          }

          if (obj.bVisited == false)
          {
            obj.bVisited = true;
            objectsToReset.Add(obj);
            List<DatabaseObjects.FWObject> children = obj.getChildren();
            if (children != null && children.Count > 0)
            {
              SearchObjectsByAddress(children, ip, matches);
            }
          }

        }
      }
    }

    /// <summary>
    /// Objects that have both IP and mask get their start from IPCalc.getFirstInt and their end
    /// from IPCalc.getLastInt applied to the mask's integer and that start. An IP without a mask
    /// gives a single-address range. Objects with no IP keep whatever range they had. Children are
    /// handled under the same visited rule as the search.
    /// </summary>
    public void UpdateObjectAddresses(List<DatabaseObjects.FWObject> objects, int depth)
    {
      if (objects != null)
      {
        foreach (DatabaseObjects.FWObject obj in objects)
        {

          if (obj.strIP != null && obj.strMask != null)
          {
            obj.ipStartAddress = IPCalc.getFirstInt(obj.strIP, obj.strMask);

            UInt32 maskInt = WallParse.IPCalc.getIntFromIP(obj.strMask);
            obj.ipEndAddress = IPCalc.getLastInt(maskInt, obj.ipStartAddress);

          }
          else if (obj.strIP != null)
          {
            obj.ipEndAddress = obj.ipStartAddress = IPCalc.getIntFromIP(obj.strIP);
          }


          if (obj.bVisited == false)
          {
            obj.bVisited = true;
            objectsToReset.Add(obj);
            List<DatabaseObjects.FWObject> children = obj.getChildren();
            if (children != null && children.Count > 0)
            {
              UpdateObjectAddresses(children, depth + 1);
            }
          }

        }

      }
    }


    /// <summary>
    /// The SQL text goes to SelectColumn over the ACL and objects tables. Each returned value must
    /// be a numeric rule ID, otherwise Convert.ToUInt32 throws. A value with no matching rule
    /// leaves a null slot at that position. A null database result is passed on as null.
    /// </summary>
    public ACLRule[] GetRulesByIds(string sql)
    {
      string[] rules = myDatabase.SelectColumn(STR_ACL, STR_OBJECTS, sql);
      if (rules == null)
        return null;

      ACLRule[] matches = new ACLRule[rules.Length];

      for (int i = 0; i < rules.Length; i++)
      {
        string strValue = rules[i];
        // Each ID is a linear scan of myACL, so the cost grows with IDs times rules.
        ACLRule found = myACL.Where((s) => { return (s.myID == Convert.ToUInt32(strValue)); }).FirstOrDefault();
        if (found != null)
        {
          matches[i] = found;
        }
      }
      return matches;
    }


    /// <summary>
    /// Same lookup as GetRulesByIds, except the condition text is run with bound parameters through
    /// QueryColumn. ComparePreviousConfig relies on it for its matching.
    /// </summary>
    public ACLRule[] SearchRules(string sql, string[] parameters)
    {
      string[] rules = myDatabase.QueryColumn(STR_ACL, STR_OBJECTS, sql, parameters);
      if (rules == null)
        return null;

      ACLRule[] matches = new ACLRule[rules.Length];

      for (int i = 0; i < rules.Length; i++)
      {
        string strValue = rules[i];
        ACLRule found = myACL.Where((s) => { return (s.myID == Convert.ToUInt32(strValue)); }).FirstOrDefault();
        if (found != null)
        {
          matches[i] = found;
        }
      }
      return matches;
    }


    /// <summary>
    ///  This method iterates over all ACLRules sent to the parsing method, with data transformed via the CALLBACK's specified method.
    ///  An intermediate StreamWriter collects the outputs 
    /// </summary>
    /// <param name="sql"></param>
    /// <param name="sw"></param>
    /// <param name="clbTransform"></param>
    public void ExportTable(string sql, StreamWriter sw,
      SqliteDatabase.CALLBACK_transformColumn clbTransform)
    {
      // Output covers only what the current database holds, so rules added after the last
      // RebuildDatabase are not exported.
      myDatabase.ExportTable(sql, sw, Options.Delimiter, clbTransform, Options);

    }


    /// <summary>
    /// Creates three tables in curDB: one row per rule, one per top-level object, and one per
    /// warning raised on each rule. Nested child objects are not inserted. The warning rows are
    /// built from each rule with ACLWarningTable, carrying the warning's description and ID.
    /// </summary>
    private void saveDB(SqliteDatabase curDB)
    {
      curDB.CreateTable(typeof(ACLRule), STR_ACL);
      List<ACLRule> aclRules = this.GetRules();
      for (int i = 0; i < aclRules.Count; i++)
      {
        curDB.InsertObject(STR_ACL, aclRules[i], aclRules[i].GetType());
      }

      List<FWObject> lstObjects;

      curDB.CreateTable(typeof(FWObject), STR_OBJECTS);
      lstObjects = this.GetObjects();
      for (int i = 0; i < lstObjects.Count; i++)
      {
        curDB.InsertObject(STR_OBJECTS, lstObjects[i], typeof(FWObject));
      }


      curDB.CreateTable(typeof(ACLWarningTable), STR_WARNINGS);
      for (int i = 0; i < aclRules.Count; i++)
      {
        // This local hides the parser-wide field. It holds only the warnings this rule raised, not
        // the registered checks.
        List<ACLWarning> myWarnings = aclRules[i].getWarnings();
        for (int j = 0; j < myWarnings.Count; j++)
        {
          ACLWarningTable curWarning = new ACLWarningTable(aclRules[i]);
          curWarning.strWarningDescription = myWarnings[j].getDescription();
          curWarning.strWarningID = myWarnings[j].getID();

          curDB.InsertObject(STR_WARNINGS, curWarning, curWarning.GetType());
        }
      }

    }

    /// <summary>
    /// Create a new in memory database and save the information from the objects parsed into the in-memory database
    /// </summary>
    public void RebuildDatabase()
    {
      // The previous database instance is simply replaced, so any earlier query results refer to
      // the old data.
      myDatabase = new SqliteDatabase();
      myDatabase.Open();
      saveDB(myDatabase);
    }

    /// <summary>
    /// Writes the same three tables into the named database file and closes it. The in-memory
    /// database is not touched.
    /// </summary>
    public void ConvertDatabaseFile(string strDatabaseName)
    {
      SqliteDatabase curDB = new SqliteDatabase();
      curDB.OpenFile(strDatabaseName);
      saveDB(curDB);
      curDB.Close();
    }

    /// <summary>
    /// In the case we are going to be comparing two rule sets, we need to save this 
    /// information so in the case we add new rules we dont miss some rules
    /// </summary>
    public void BackupOriginalRows()
    {
      // Later loads that append more rows leave the snapshot as first taken, so replays reproduce
      // the rows present at the first backup.
      if (myOriginalRows.Count < 1)
      {
        myOriginalRows = new List<string>(myRows);

      }
    }

    /// <summary>
    /// Find the FW object by the name of the object
    /// </summary>
    /// <param name="strName"></param>
    /// <returns></returns>
    public FWObject FindObject(String strName)
    {
      // A leading STR_NAME_IS_OBJECT prefix, the one AddObject puts in strObjectName, is stripped
      // by dropping exactly one character. The rest is compared with strName, and the first match
      // in insertion order wins. A null name matches objects whose name is null.
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myObjects.Where((s) => { return (s.strName == strFilterName); }).FirstOrDefault();

    }

    /// <summary>
    /// Same prefix handling as FindObject, searched over the name list only.
    /// </summary>
    public FWName FindNameByName(String strName)
    {
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myNames.Where((s) => { return (s.strName == strFilterName); }).FirstOrDefault();

    }

    /// <summary>
    /// Names parsed from name-style lines sit in both myObjects and myNames, so FindObject usually
    /// finds them first. The name list is the fallback.
    /// </summary>
    public FWObject FindObjectOrName(String strName)
    {
      FWObject fwObj = FindObject(strName);
      if (fwObj != null)
      {
        return fwObj;
      }

      return FindNameByName(strName);
    }

    /// <summary>
    /// The query is lazy: it reads myObjects when enumerated, and enumerating while a parse adds
    /// objects throws.
    /// </summary>
    public IEnumerable<FWObject> getAllObjectsByName(String strName)
    {
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myObjects.Where((s) => { return (s.strName == strFilterName); });

    }

    public IEnumerable<FWObject> getAllPortObjectsByName(String strName)
    {
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myPortObjects.Where((s) => { return (s.strName == strFilterName); });
    }

    public IEnumerable<FWObject> getAllProtocolObjectsByName(String strName)
    {
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myProtocolObjects.Where((s) => { return (s.strName == strFilterName); });
    }

    /// <summary>
    /// Gives the same result as FindNameByName.
    /// </summary>
    public FWName FindNameEntry(string strName)
    {
      string strFilterName = strName;
      if (strFilterName != null && strFilterName.IndexOf(STR_NAME_IS_OBJECT) == 0)
      {
        strFilterName = strFilterName.Substring(1);
      }

      return myNames.Where((s) => { return (s.strName == strFilterName); }).FirstOrDefault();
    }


    public void ClearFileNames()
    {
      if (strFileNames != null)
        strFileNames.Clear();
    }


    /// <summary>
    /// Resets the static ACLRule ID counter shared by every parser instance, then clears rules,
    /// interfaces, objects, rows, names and NAT. Port, protocol and route lists, pending remarks,
    /// mode flags, currentObject, the row snapshot and file names keep their contents.
    /// </summary>
    public void ResetState()
    {
      ACLRule.idCounter = 0;
      myACL.Clear();
      myInterfaces.Clear();
      myObjects.Clear();
      myRows.Clear();

      myNames.Clear();
      myNAT.Clear();

      rowNumber = 0;
    }

    /// <summary>
    /// Each rule later receives this list through addWarningsToTest, and checkForWarnings evaluates
    /// it.
    /// </summary>
    private void initWarnings()
    {
      //Cisco Style access-groups
      myWarnings.Add(new WarningSourceRule());
      myWarnings.Add(new WarningAnySource());
      myWarnings.Add(new WarningAnyDestination());
      myWarnings.Add(new WarningAnyDestinationPort());
      myWarnings.Add(new WarningAnyProtocol());
      myWarnings.Add(new WarningTelnetLike());
    }


    public List<string> GetRows()
    {
      return myRows;
    }

    private void addProtocol(FWObject obj)
    {
      myProtocolObjects.Add(obj);
    }

    private void addRoute(FWObject obj)
    {
      myRouteObjects.Add(obj);
    }



    private void addNAT(FWNatObject obj)
    {
      myNAT.Add(obj);
    }

    /// <summary>
    /// Only a null strObjectName is filled in, as the object prefix followed by strName. Every
    /// added object is stamped with the current filename and hostname, so a hostname line must come
    /// before the objects meant to carry it.
    /// </summary>
    public void AddObject(FWObject obj)
    {
      if (obj.strObjectName == null)
        obj.strObjectName = STR_NAME_IS_OBJECT + obj.strName;

      obj.strFilename = strCurrentFilename;
      obj.strHostName = strCurrentHostname;
      myObjects.Add(obj);
    }


    public void AddName(FWName obj)
    {
      myNames.Add(obj);
    }

    public List<FWObject> GetObjects()
    {
      return myObjects;
    }

    public List<FWInterface> GetInterfaces()
    {
      return myInterfaces;
    }


    public List<ACLWarning> GetWarnings()
    {
      return myWarnings;
    }

    public void AddRule(ACLRule rule)
    {
      myACL.Add(rule);
    }

    public int GetRuleCount()
    {
      return myACL.Count;
    }

    public List<FWNatObject> GetNatObjects()
    {
      return myNAT;
    }

    public List<ACLRule> GetRules()
    {
      return myACL;
    }

    /// <summary>
    /// Returns the first interface whose matchesName accepts the name, or null.
    /// </summary>
    public FWInterface FindInterfaceByName(String name)
    {
      string strName = name;

      return myInterfaces.Where((s) => { return (s.matchesName(strName)); }).FirstOrDefault();
    }

    public FWInterface FindInterfaceByAccessGroup(String name)
    {
      string strName = name;

      return myInterfaces.Where((s) => { return (s.matchesAccessGroup(strName)); }).FirstOrDefault();
    }




    /// <summary>
    /// In append mode the file is opened or created for appending. Otherwise WriteConfigFile
    /// creates it with FileMode.CreateNew, which throws IOException if the file already exists.
    /// </summary>
    public void WriteOutputFile(String filename, bool bFindWarningsOnly, String listID, String[] columns, bool append,
      CALLBACK_transformColumn clbTransform)
    {
      if (append == true)
      {
        using (StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.Append)))
        {
          WriteRules(filename, bFindWarningsOnly, listID, columns, sw, clbTransform);
        }
      }
      else
      {
        WriteConfigFile(filename, bFindWarningsOnly, listID, columns, clbTransform);
      }
    }


    public void WriteConfigFile(String filename, bool bFindWarningsOnly, String listID, String[] columns,
      CALLBACK_transformColumn clbTransform)
    {
      using (StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.CreateNew)))
      {
        WriteRules(filename, bFindWarningsOnly, listID, columns, sw, clbTransform);
      }
    }

    /// <summary>
    /// A null callback leaves the text unchanged.
    /// </summary>
    private static String getTransformed(CALLBACK_transformColumn clbTransform, String str)
    {
      if (clbTransform == null)
        return str;

      return clbTransform(0, str);
    }

    /// <summary>
    /// Writes an optional header, with column names joined by the delimiter, then one delimited row
    /// per rule. Rows go to the console when sw is null. When warnings-only output is asked for
    /// with a SQL condition in listID, the rules come from GetRulesByIds; otherwise every rule is
    /// used.
    /// </summary>
    public void WriteRules(String filename, bool bFindWarningsOnly, String listID, String[] columns, StreamWriter sw,
      CALLBACK_transformColumn clbTransform)
    {
      List<ACLRule> lstRules = null;

      if (bFindWarningsOnly == true && listID != null)
        lstRules = new List<ACLRule>(GetRulesByIds(listID));
      else
        lstRules = GetRules();

      /************************************************************************/
      /* If the columns are set, save them.                                   */
      /************************************************************************/
      if (columns != null)
      {
        string strHeader = "";
        for (int i = 0; i < columns.Length; i++)
        {
          strHeader += columns[i];
          if (i < columns.Length - 1)
            strHeader += Options.Delimiter;
        }
        if (sw == null)
          Console.WriteLine(strHeader);
        else
          sw.WriteLine(strHeader);
      }

      for (int i = 0; i < lstRules.Count; i++)
      {
        string strRule = "";

        // Skips null slots, which GetRulesByIds can return, and rules whose parse recorded an
        // exception.
        if (lstRules[i] != null && lstRules[i].parseException == null)
        {
          // Unless warnings-only output is asked for, every rule is written. In warnings-only mode
          // a rule is written if its interface is flagged for the list, or if listID was given.
          if (bFindWarningsOnly == false ||
            lstRules[i].fwInterface.bShowInList == true ||
            listID != null)
          {
            strRule += lstRules[i].strAction;
            strRule += Options.Delimiter;
            strRule += lstRules[i].strInterface;
            strRule += Options.Delimiter;
            strRule += getTransformed(clbTransform, lstRules[i].strProtocol);
            strRule += Options.Delimiter;
            strRule += getTransformed(clbTransform, lstRules[i].strSource);
            strRule += Options.Delimiter;
            strRule += getTransformed(clbTransform, lstRules[i].strSourcePort);
            strRule += Options.Delimiter;
            strRule += getTransformed(clbTransform, lstRules[i].strDestination);
            strRule += Options.Delimiter;
            strRule += getTransformed(clbTransform, lstRules[i].strDestinationPort);
            strRule += Options.Delimiter;
            // The remark is wrapped in double quotes so delimiter characters inside it do not
            // split the column.
            strRule += "\"" + lstRules[i].strRemark + "\"";
            strRule += Options.Delimiter;
            strRule += lstRules[i].strStatus;
            strRule += Options.Delimiter;
            strRule += lstRules[i].getWarningLegends();
            strRule += Options.Delimiter;
            // Tracing adds one column listing each warning as ":id:description", with newlines
            // between warnings, so a row can span several physical lines.
            if (Options.EnableTracing == true)
            {
              List<ACLWarning> warnings = lstRules[i].getWarnings();

              for (int j = 0; j < warnings.Count; j++)
              {
                strRule += ":" + warnings[j].getID() + ":" + warnings[j].getDescription();
                if (j < warnings.Count - 1)
                  strRule += System.Environment.NewLine;
              }

              strRule += Options.Delimiter;
            }

            // The delimiter after this is written even outside compare mode, so the column count
            // stays the same in both modes.
            if (bCompareMode == true)
              strRule += lstRules[i].getPreviousDescription();

            strRule += Options.Delimiter;
            strRule += "\"" + lstRules[i].strAuditorComment + "\"";


            if (sw == null)
            {
              Console.WriteLine(strRule);
            }
            else
            {
              sw.WriteLine(strRule);
              // Flushing after every row means rows already written reach the file even if a later
              // rule throws.
              sw.Flush();
            }
          }
        }
      }
    }

    /// <summary>
    /// Empty the ACL list
    /// </summary>
    public void ClearRules()
    {
      myACL.Clear();
    }


    public void AddInterface(FWInterface fw)
    {
      myInterfaces.Add(fw);
    }

    /// <summary>
    /// A rule naming an interface joins that interface, or a new one created for it and marked
    /// virtual. A rule with no interface name goes to a single FWInterfaceErrorHolder named
    /// STR_GLOBAL, created on first need.
    /// </summary>
    private void addRuleToInterface(ACLRule rule)
    {
      FWInterface matchInterface; 
      if (rule.strInterface != null)
      {
        matchInterface = FindInterfaceByName(rule.strInterface);
        if (matchInterface != null)
        {
          matchInterface.addACLRule(rule);
        }
        else
        {
          matchInterface = new FWInterface();
          matchInterface.strInterfaceName = rule.strInterface;
          AddInterface(matchInterface);
          matchInterface.addACLRule(rule);
          matchInterface.bIsVirtual = true;
        }

        return;
      }


      string DEFAULT_INTERFACE = STR_GLOBAL;

      matchInterface = FindInterfaceByName(DEFAULT_INTERFACE);

      if (matchInterface == null)
      {
        matchInterface = new FWInterfaceErrorHolder();
        matchInterface.strInterfaceName = DEFAULT_INTERFACE;
        AddInterface(matchInterface);
      }

      matchInterface.addACLRule(rule);
      matchInterface.bIsVirtual = true;
    }

    public LocalizedStrings GetOptions()
    {
      return Options;
    }

    /// <summary>
    /// Returns false for null input or for a line whose handling threw, and true otherwise. Empty
    /// lines return true without being counted or stored. Whitespace-only lines are skipped only
    /// while an extended access list is open.
    /// </summary>
    public bool ParseLine(String line)
    {
      if (line == null)
        return false;

      //ignore empty lines
      if (line.Length < 1)
        return true;

      if (line.Trim().Length < 1 &&
        bMode_ipAccessListExtended == true)
        return true;

      // The left-trimmed text is what the indented object and service branches test against.
      // Passing null to TrimStart trims all whitespace.
      string strFullLine = line.TrimStart(null);


      Log.write("[+]" + line);
      // The row is counted and stored before the try, so a line that throws still takes a row
      // number and stays in myRows.
      rowNumber++;

      try
      {
        myRows.Add(line);
        // Splitting on single spaces and tabs gives empty entries for repeated separators. Word
        // positions throughout assume single spacing.
        string[] separateWords = line.TrimStart(null).Split(new char[] { ' ', '\t' });


        // A line at column 0 closes the current interface block and is then parsed as any other.
        if (bParseInterfaceMode == true &&
          line.IndexOf(" ") != 0 && line.IndexOf("\t") != 0)
        {
          bParseInterfaceMode = false;
          currentInterface = null;
        }
        else if (bParseInterfaceMode == true &&
          currentInterface != null)
        {
          //This is for cisco interface (also switchport)
          if (line.IndexOf(" ") == 0 ||
            line.IndexOf("\t") == 0)
          {
            // The line is re-split after trimming so that word 0 is the sub-command.
            line = line.TrimStart(new char[] { ' ', '\t' });

            separateWords = line.Split(new char[] { ' ', '\t' });


            //if the interface is a subinterface, add the vlan number
            if (line.IndexOf("vlan") == 0)
            {
              // A vlan line moves the interface's name into strVLAN and takes the second word as
              // the new name. For example, interface Gi0/1 followed by vlan 10 ends up named 10
              // with VLAN Gi0/1.
              currentInterface.strVLAN = currentInterface.strInterfaceName;
              currentInterface.bIsVirtual = true;
              currentInterface.strInterfaceName = separateWords[1];
            }
            else if (line.IndexOf("ip address") == 0)
            {
              // With fewer than three words the index throws, the line ends through the catch, and
              // ParseLine returns false.
              currentInterface.strIP = separateWords[2];

              if (separateWords.Length > 3)
              {
                currentInterface.strMask = separateWords[3];
              }
            }
            else if (line.IndexOf("ip access-group") == 0)
            {
              // The access-group name stored here is what FindInterfaceByAccessGroup later
              // compares when extended list entries are bound to an interface.
              if (separateWords.Length > 2)
                currentInterface.strAccessGroup = separateWords[2];

              if (separateWords.Length > 3)
                currentInterface.strDirection = separateWords[3];
            }
            else if (line.IndexOf("security-level") == 0)
            {
              if (separateWords.Length > 1)
              {
                int seclevel = 0;
                // A level that does not parse as an integer leaves the previous level unchanged.
                if (int.TryParse(separateWords[1], out seclevel) == true)
                {
                  currentInterface.securityLevel = (uint)seclevel;
                }
              }
            }
            else if (line.IndexOf("no") == 0)
            {
              // The test is a plain prefix check on the trimmed text.
              currentInterface.bIsEnabled = false;
            }
            else if (line.IndexOf("switchport") == 0)
            {
              // For switchport access vlan 20, the port type is access and the VLAN is vlan20,
              // because words three and four are joined without a space.
              currentInterface.strPortType = separateWords[1];
              if (separateWords.Length > 3)
                currentInterface.strVLAN = (separateWords[2] + separateWords[3]);
            }


            // Indented lines inside an interface block never reach the command dispatch below.
            // Those matching no sub-command are ignored.
            return true;
          }
        }


        //Go through each word, if it fits a command, process for the command.
        if (line.ToLower().IndexOf(STR_RULE) == 0)
        {
          // The third word decides between a remark and a rule. A remark is stored as the text
          // after a fixed offset from the remark keyword. A line with fewer than three words
          // throws and returns false.
          if (separateWords[2] == STR_REMARK)
          {
            //this is a remark that will be inserted into the next ACL
            strCurrentRemark.Add(line.Substring(line.IndexOf(STR_REMARK) + 6));
          }
          else
          {

            // The provider, the pending remark and the warning checks are set before parse. The
            // rule is added to the list and attached to its interface before checkForWarnings
            // runs.
            ACLRule cur = new ACLRule();
            cur.setFWProvider(this);
            cur.strRemark = getCurrentRemark();
            cur.addWarningsToTest(myWarnings);
            cur.parse(line, this);
            cur.rowNumber = rowNumber;
            // A new list is assigned rather than the old one cleared, so the joined remark already
            // copied into the rule stays intact.
            strCurrentRemark = new List<string>();

            AddRule(cur);
            addRuleToInterface(cur);
            cur.checkForWarnings();
          }



        }

        else if (line.ToLower().IndexOf(STR_IP_ACCESS_LIST_EXTENDED) == 0)
        {
          // A header needs at least four words, and the fourth becomes the list name. A shorter
          // header leaves extended mode unchanged.
          if (separateWords.Length > 3)
          {
            bMode_ipAccessListExtended = true;
            strCurrentIpAccessListExtended = separateWords[3];
          }
        }
        else if (line.ToLower().IndexOf(STR_ROUTE) == 0)
        {
          if (separateWords.Length > 3)
          {
            // The route becomes currentObject, so following indented object lines attach to it as
            // children. Routes go to the route list, not to myObjects.
            FWObject route = new FWObject();

            route.strType = separateWords[1];
            route.strName = separateWords[2];
            route.bNameIsObject = true;

            if (separateWords.Length > 3)
            {
              route.strProtocol = separateWords[3];
              route.strNodeDescription = separateWords[2] + " " + separateWords[3] + ")";
            }

            currentObject = route;


            addRoute(route);
          }
        }
        else if (bMode_ipAccessListExtended == true &&
          line.IndexOf(STR_IPV4_ENTRY_REMARK) == 0)
        {
          //this is a remark that will be inserted into the next ACL
          strCurrentRemark.Add(line.Substring(line.IndexOf(STR_REMARK) + 6));
        }
        else if (bMode_ipAccessListExtended == true &&
          line.IndexOf(STR_IPV4_ENTRY) == 0)
        {
          // The interface is found through an access-group equal to the open list's name, so only
          // interfaces parsed earlier in the input can match. Without a match, strInterface stays
          // unset unless parse fills it in.
          ACLRule cur = new ACLRule();
          cur.setFWProvider(this);
          cur.strRemark = getCurrentRemark();
          cur.addWarningsToTest(myWarnings);
          cur.fwInterface = FindInterfaceByAccessGroup(this.strCurrentIpAccessListExtended);
          if (cur.fwInterface != null)
          {
            cur.strInterface = cur.fwInterface.strInterfaceName;
          }

          cur.strTypename = STR_ACL;
          // The entry is parsed trimmed because list entries are indented under their header.
          cur.parse(line.Trim(), this);
          cur.rowNumber = rowNumber;


          strCurrentRemark = new List<string>();


          AddRule(cur);
          addRuleToInterface(cur);
          cur.checkForWarnings();

        }

        //parse object-groups
        else if (line.IndexOf(STR_OBJECT_GROUP) == 0 ||
          line.IndexOf(STR_OBJECT) == 0)
        {
          // Needs at least three words; the type is word 1 and the name word 2. The new group
          // becomes currentObject, so the indented lines that follow become its children.
          // icmp-type groups also go to the port list and protocol groups to the protocol list.
          FWObject obj = new FWObject();
          obj.strType = separateWords[1];
          obj.strName = separateWords[2];
          obj.bNameIsObject = true;


          if (separateWords.Length > 3)
          {
            obj.strProtocol = separateWords[3];
            obj.strNodeDescription = separateWords[2] + " " + separateWords[3] + ")";
          }

          currentObject = obj;
          AddObject(obj);
          if (obj.strType == STR_ACL_ICMP_TYPE)
          {
            myPortObjects.Add(obj);
          }
          else if (obj.strType == STR_PROTOCOL)
          {
            addProtocol(obj);
          }


        }
        else if (line.IndexOf(STR_OBJECT_DASH) == 0)
        {
          // The whole line becomes the description and the third word the name. The entry goes
          // into both the object and name lists, and currentObject is not changed.
          FWName obj = new FWName();
          obj.strType = separateWords[0];
          if (separateWords.Length > 2)
            obj.strName = separateWords[2];

          obj.strNodeDescription = ACLRule.arrayToString(separateWords, 0);

          AddObject(obj);
          AddName(obj);
        }
        else if (line.IndexOf(STR_OBJECT_NAT) == 0)
        {
          // The NAT entry's name is every word from the second onward, joined by arrayToString.
          FWNatObject obj = new FWNatObject();

          obj.strName = ACLRule.arrayToString(separateWords, 1);


          addNAT(obj);
        }
        else if (line.IndexOf(STR_OBJECT_HOSTNAME) == 0)
        {
          // Applies to every object AddObject registers from here on, until the next hostname
          // line.
          strCurrentHostname = separateWords[1];
        }
        else if (strFullLine.IndexOf(STR_OBJECT_NETWORK_OBJECT) == 0)
        {
          // Reuses an existing object with the referenced name if there is one; otherwise it
          // creates and registers a new top-level object. Either way the object becomes a child of
          // the current group, so one object can hang under several groups.
          FWObject obj = FindObject(separateWords[1]);
          if (obj == null)
          {
            obj = new FWObject();
            obj.strType = separateWords[0];
            if (separateWords.Length > 1)
              obj.strName = separateWords[1];

            AddObject(obj);
          }


          if (currentObject != null)
          {
            currentObject.addChild(obj);
          }
        }
        else if (
          strFullLine.IndexOf(STR_OBJECT_NETWORK_HOST) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_NETWORK_SUBNET) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_NETWORK_RANGE) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_NETWORK_FQDN) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_SERVICE_ICMP) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_SERVICE_UDP) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_SERVICE_TCP) == 0 ||
          strFullLine.IndexOf(STR_OBJECT_NETWORK) == 0
          )
        {
          // For service lines, an object keyword in word 1 reuses the object named by word 2.
          // Otherwise, unless word 1 is the nameif keyword, a non-protocol object named by word 1
          // followed by a third word is wrapped in FWObjectAndSubnet. The wrapper takes word 2 as
          // mask and holds the original as its child. If neither applies, a new object is built
          // below.
          FWObject obj = null;

          if (strFullLine.IndexOf(STR_OBJECT_SERVICE_ICMP) == 0 ||
            strFullLine.IndexOf(STR_OBJECT_SERVICE_UDP) == 0 ||
            strFullLine.IndexOf(STR_OBJECT_SERVICE_TCP) == 0 ||
            strFullLine.IndexOf(STR_OBJECT_SERVICE_TCPUDP) == 0)
          {
            //direct named object only for now 
            if (separateWords.Length > 2 && separateWords[1] == STR_OBJECT)
            {
              obj = FindObject(separateWords[2]);
            }
            else if (
              //direct name ie. (object tcp nameif xyz)
              !(separateWords.Length > 1 && separateWords[1] == STR_NAMEIF))
            {
              if (separateWords.Length > 1)
              {
                FWObject portOrProtocolObject = FindObject(separateWords[1]);
                if (separateWords.Length > 2 &&
                  portOrProtocolObject != null &&
                  portOrProtocolObject.strType != STR_PROTOCOL)
                {
                  FWObjectAndSubnet objAndSubnet = new FWObjectAndSubnet();
                  objAndSubnet.originalObject = portOrProtocolObject;
                  objAndSubnet.strName = portOrProtocolObject.strName;
                  objAndSubnet.strMask = separateWords[2];
                  objAndSubnet.addChild(portOrProtocolObject);

                  obj = objAndSubnet;
                }
              }

            }
          }

          // A new object takes word 0 as its type and word 1 as its default name, and the
          // type-specific branches below then refine it.
          if (obj == null)
          {
            obj = new FWObject();
            obj.strType = separateWords[0];

            if (separateWords.Length > 1)
            {
              obj.strName = separateWords[1];

              if (separateWords.Length > 2)
              {

                //special case for object-groups being used in a network context
                if (ACLRule.isObject(separateWords[1]))
                {
                  // When word 1 is an object keyword, the name becomes the object prefix plus word
                  // 2 and the entry counts as a reference.
                  obj.strName = STR_NAME_IS_OBJECT + separateWords[2];
                  obj.bNameIsObject = true;
                }
                else if (obj.strType != STR_NETWORK_HOST &&
                                        //specify to identify this is an IP as a network
                                        !ACLRule.isIP(separateWords[1]) &&
                                        //if it is an operator like "eq" it should not be an object
                                        !ACLRule.isOperator(separateWords[1]) &&
                                        !ACLRule.isHost(separateWords[1]) &&
                                      separateWords[1] != STR_OBJECT_NETWORK_RANGE_START &&
                                      separateWords[1] != STR_OBJECT_SERVICE_TCPUDP_DESTINATION &&
                                      separateWords[1] != STR_OBJECT_NETWORK_RANGE_DEST_END)
                {
                  // For a non-host type whose word 1 is not an IP, an operator, a host keyword or
                  // one of the listed range and destination keywords, word 1 is taken as a
                  // referenced object's name.
                  obj.strName = STR_NAME_IS_OBJECT + separateWords[1];
                  obj.bNameIsObject = true;
                }

              }

              if (obj.strType == STR_ACL_ICMP_TYPE)
              {
                obj.bIsPortRange = true;

                // With an operator, word 2 becomes the name and start. The match keyword gives a
                // bare port as the description, and other operators keep the operator in front. A
                // non-numeric port keeps only its text.
                if (ACLRule.isOperator(separateWords[1]))
                {
                  obj.strName = separateWords[2];
                  if (separateWords[1] != STR_OBJECT_SERVICE_MATCH)
                  {
                    //gt, lt
                    obj.strNodeDescription = separateWords[1] + " " + separateWords[2];
                    obj.strStartRange = separateWords[2];
                    try { obj.iStartRange = Convert.ToInt32(separateWords[2]); }
                    catch (FormatException ignore) { }
                  }
                  else
                  {
                    //eq
                    obj.strNodeDescription = separateWords[2];
                    obj.strStartRange = separateWords[2];
                    try { obj.iStartRange = Convert.ToInt32(separateWords[2]); }
                    catch (FormatException ignore) { }
                  }
                }
                else if (
                  (separateWords[1] == STR_RANGE) &&
                  (separateWords.Length > 3))
                {
                  // For range 1000 2000, the description is 1000, the range separator and 2000,
                  // with starts and ends 1000 and 2000. If the start is not numeric, the end
                  // integer is skipped as well.
                  obj.bIsPortRange = true;
                  obj.strNodeDescription = separateWords[2] + Options.RangeSeparator + separateWords[3];
                  obj.strStartRange = separateWords[2];
                  obj.strEndRange = separateWords[3];
                  try
                  {
                    obj.iStartRange = Convert.ToInt32(separateWords[2]);
                    obj.iEndRange = Convert.ToInt32(separateWords[3]);
                  }
                  catch (FormatException ignore) { }
                }

                obj.bIsSpecifier = true;

              }
              else if (obj.strType == STR_NETWORK_HOST)
              {
                if (separateWords.Length > 2 && separateWords[1] == STR_HOST)
                {
                  obj.strIP = separateWords[2];

                  obj.strNodeDescription = separateWords[2];
                }
                else if (separateWords.Length > 2 &&
                  !obj.bNameIsObject)
                {

                  obj.strIP = separateWords[1];
                  obj.strMask = separateWords[2];
                  obj.strNodeDescription = separateWords[1] + Options.Separator + separateWords[2];

                }

              }
              else if (obj.strType == STR_PROTOCOL)
              {
                obj.strProtocol = separateWords[1];
              }
              else if (obj.strType == STR_ACL_PORT ||
                  obj.strType == STR_ACL_PORT_TCP)
              {
                // Needs at least three words. The name becomes every word from word 1 onward.
                // Protocol and range fields are set only when word 2 is the port-type keyword and
                // word 3 is an operator or range. Operators other than range and match set only
                // the protocol.
                if (separateWords.Length > 2 &&
                  !obj.bNameIsObject)
                {
                  //need at least "object-group tcp ftp"

                  obj.strName = ACLRule.arrayToString(separateWords, 1);

                  obj.bIsPortRange = true;
                  obj.bIsSpecifier = true;

                  if (
                    separateWords.Length > 4 &&
                    separateWords[2] == STR_ACL_PORT_TYPE &&
                    (ACLRule.isOperator(separateWords[3]) ||
                    separateWords[3] == STR_RANGE))
                  {
                    obj.strProtocol = separateWords[1];

                    if (separateWords[3] == STR_RANGE)
                    {

                      obj.strNodeDescription = separateWords[3] + " " + separateWords[4];
                      obj.strStartRange = separateWords[4];
                      try
                      {
                        obj.iStartRange = Convert.ToInt32(separateWords[4]);
                      }
                      catch (FormatException ignore) { }

                      if (separateWords.Length > 5)
                      {
                        obj.strEndRange = separateWords[5];
                        try
                        {
                          obj.iEndRange = Convert.ToInt32(separateWords[5]);
                        }
                        catch (FormatException ignore) { }
                      }
                    }
                    else if (separateWords[3] == STR_OBJECT_SERVICE_MATCH)
                    {
                      obj.strNodeDescription = separateWords[4];
                      obj.strStartRange = separateWords[4];
                      try
                      {
                        obj.iStartRange = Convert.ToInt32(separateWords[4]);
                      }
                      catch (FormatException ignore) { }

                    }
                  }
                }


              }
              else if (obj.strType == STR_NETWORK_FQDN)
              {
                // Words 1 and 2 are kept in the IP and mask fields, whatever they contain.
                obj.strNodeDescription = ACLRule.arrayToString(separateWords, 0);

                if (separateWords != null && separateWords.Length > 2)
                {
                  obj.strIP = separateWords[1];
                  obj.strMask = separateWords[2];
                }
              }
              else
              {
                // Any other type reads word 1 as an IP. A third word is a range end when the
                // trimmed line starts with the network-range keyword, and a mask otherwise.
                obj.strIP = separateWords[1];
                if (separateWords.Length > 2)
                {
                  if (line.TrimStart(null).ToLower().IndexOf(STR_NETWORK_RANGE) == 0)
                  {
                    obj.strIPRangeStart = separateWords[1];
                    obj.strIPRangeEnd = separateWords[2];
                  }
                  else
                  {
                    obj.strMask = separateWords[2];
                  }
                }


              }
            }
          }

          // ParseLine replaces currentObject but never clears it, so once a group or route line
          // has been seen, later lines of this kind attach to the most recent one instead of
          // becoming top-level objects.
          if (currentObject != null)
          {
            currentObject.addChild(obj);
          }
          else
          {
            AddObject(obj);
          }


        }
        else if (line.TrimStart(null).ToLower().IndexOf(STR_FQDN) == 0)
        {
          // The version comes from word 1 and the name from word 2; either is left unset when the
          // line is too short.
          FWObject obj = new FWObject();

          obj.strType = separateWords[0];
          if (separateWords.Length > 1)
          {
            obj.strFQDNVersion = separateWords[1];
          }
          if (separateWords.Length > 2)
          {
            obj.strName = separateWords[2];
          }

          if (currentObject != null)
          {
            currentObject.addChild(obj);
          }
          else
          {
            AddObject(obj);
          }
        }
        else if (line.TrimStart(null).IndexOf(STR_OBJECT_NETWORK_RANGE) == 0)
        {
          FWObject obj = new FWObject();

          obj.strType = separateWords[0];
          // The whole trimmed line is kept as the name, so later lookups need the exact text.
          obj.strName = line.TrimStart(null);

          if (currentObject != null)
          {
            currentObject.addChild(obj);
          }
          else
          {
            AddObject(obj);
          }
        }
        else if (line.TrimStart(null).IndexOf(STR_OBJECT_NETWORK_GROUP_OBJECT) == 0)
        {
          FWObject obj = new FWObject();

          obj.strType = separateWords[0];
          obj.strName = line.TrimStart(null);

          if (currentObject != null)
          {
            currentObject.addChild(obj);
          }
          else
          {
            AddObject(obj);
          }
        }
        else if (line.TrimStart(null).ToLower().IndexOf(STR_OBJECT_DESCRIPTION) == 0)
        {
          if (currentObject != null)
          {
            // The description is the trimmed line minus a fixed number of leading characters. A
            // shorter line throws and returns false.
            currentObject.strDescription = line.TrimStart(null).Substring(12);
          }
        }
        else if (line.ToLower().IndexOf(STR_INTERFACE_CMD) == 0)
        {
          // Needs a second word for the name. From here on, indented lines fill in this interface
          // until a line starts at column 0.
          FWInterface f = new FWInterface();
          currentInterface = f;
          f.strInterfaceName = separateWords[1];
          bParseInterfaceMode = true;

          AddInterface(f);
        }
        else
        {
          // Any unrecognised line closes extended-list mode, so list entries and remarks must
          // follow their header without other commands in between.
          bMode_ipAccessListExtended = false;
        }
      }
      catch (Exception ex)
      {
        // The failure is only printed. The row stays stored and counted.
        System.Console.WriteLine(ex.Message);

        return false;
      }

      return true;
    }


    /// <summary>
    /// Each pending remark is followed by a space: remarks a and b give "a b ", and no remarks give
    /// an empty string.
    /// </summary>
    private String getCurrentRemark()
    {
      StringBuilder sb = new StringBuilder();

      foreach (string strRemark in strCurrentRemark)
      {
        if (strRemark != null)
          sb.Append(strRemark);

        sb.Append(" ");
      }

      return sb.ToString();
    }


    /// <summary>
    /// Replays the snapshot through the Cisco line parser whatever the config type, and does not
    /// rebuild the database.
    /// </summary>
    public void ReparseOriginalRows()
    {
      ResetState();
      for (int i = 0; i < myOriginalRows.Count; i++)
      {
        ParseLine(myOriginalRows[i]);
      }

    }


    /// <summary>
    /// Returns a copy, so callers cannot change the parser's own list.
    /// </summary>
    public List<string> GetFileNames()
    {
      string[] cp = new string[strFileNames.Count];
      strFileNames.CopyTo(cp);
      return new List<string>(cp);
    }

    /// <summary>
    /// Compare mode is switched off for every load. Resetting is optional, so several files can be
    /// merged into one rule set. The database is rebuilt after parsing so queries see the new
    /// rules, and the row snapshot is taken only if none exists yet.
    /// </summary>
    public void LoadConfig(String filename, ConfigType Type, Boolean bResetRowsOnParse)
    {
      Log.write("Opening Firewall Configuration " + filename);
      strFileNames.Add(filename);

      currentConfigType = Type;
      bCompareMode = false;

      if (bResetRowsOnParse == true)
        ResetState();

      if (Type == ConfigType.Cisco ||
        Type == ConfigType.CiscoRouter)
      {


        ParseFile(filename);
      }
      else if (Type == ConfigType.FortigateCSV)
      {
        ParseFortigateCsv(filename);
      }


      RebuildDatabase();
      BackupOriginalRows();
    }

    /// <summary>
    /// Does not record the filename, rebuild the database or take a snapshot; callers must call
    /// RebuildDatabase before running queries.
    /// </summary>
    public void ReloadFile(string filename)
    {
      ResetState();
      ParseFile(filename);
    }

    /// <summary>
    /// Each earlier rule is looked up in this parser's database, on its rule fields for Cisco input
    /// or on UUID otherwise. Matches are flagged; unmatched rules are appended. The earlier
    /// parser's rule objects are flagged, renumbered and added here, so both parsers then hold the
    /// same instances.
    /// </summary>
    public void ComparePreviousConfig(ConfigParser previous)
    {
      List<ACLRule> previousRules = previous.GetRules();
      ArrayList additionRules = new ArrayList();

      int originalRows = GetRuleCount();
      bCompareMode = true;

      for (int i = 0; i < previousRules.Count; i++)
      {
        ACLRule previousRule = previousRules[i];
        previousRule.isInPreviousConfig = true;

        // The condition starts from STR_ID, and BuildCondition appends clauses for destination and
        // source port built from the earlier rule's values.
        String cmpKey = STR_ID;
        cmpKey += SqliteDatabase.BuildCondition(previousRule.strDestination, STR_COMPARE_DST_OPEN, STR_COMPARE_DST_CLOSE);
        cmpKey += SqliteDatabase.BuildCondition(previousRule.strSourcePort, STR_COMPARE_SRC_PORT_OPEN, STR_COMPARE_SRC_PORT_CLOSE);



        ACLRule[] matchesNoMetaData = null;

        // Only the Cisco type matches on the eight rule fields. Every other type, CiscoRouter
        // included, matches on UUID alone.
        if (this.currentConfigType == ConfigType.Cisco)
        {
          matchesNoMetaData = this.SearchRules(cmpKey,
                new String[] { previousRule.strAction, previousRule.strInterface, previousRule.strTypename, previousRule.strSource, previousRule.strDestination, previousRule.strSourcePort, previousRule.strProtocol, previousRule.strDestinationPort });
        }
        else
        {
          String cmpKeyFortigate = STR_ID;
          matchesNoMetaData = this.SearchRules(cmpKeyFortigate,
          new String[] { previousRule.strUUID });
        }


        if (matchesNoMetaData != null && matchesNoMetaData.Length > 0)
        {

          bool bChanged = false;
          String cmpKeyWithMetaData = cmpKey;
          int placeWithinInterface = -1;

          // Adding remark and status to the condition tests whether the rule's metadata changed as
          // well as its fields.
          cmpKeyWithMetaData += SqliteDatabase.BuildCondition(previousRule.strRemark, STR_COMPARE_REMARK_OPEN, STR_COMPARE_REMARK_CLOSE);
          cmpKeyWithMetaData += SqliteDatabase.BuildCondition(previousRule.strStatus, STR_COMPARE_STATUS_OPEN, STR_COMPARE_STATUS_CLOSE);


          ACLRule[] matchesWithMetaData = this.SearchRules(cmpKeyWithMetaData,
             new String[] { previousRule.strAction, previousRule.strInterface, previousRule.strTypename, previousRule.strSource, previousRule.strDestination, previousRule.strSourcePort, previousRule.strProtocol, previousRule.strDestinationPort,
             previousRule.strRemark,previousRule.strStatus});


          // No match with metadata marks the rule changed. Exactly one keeps the earlier position
          // within its interface. Several matches leave the earlier position at -1.
          if (matchesWithMetaData == null ||
            matchesWithMetaData.Length < 1)
          {
            bChanged = true;
          }
          else if (matchesWithMetaData != null &&
            //with all of the data we still got the same amount of results as without, so we know no meta data has changed
            matchesWithMetaData.Length == 1)
          {
            placeWithinInterface = previousRule.placeWithinInterface;
          }


          for (int x = 0; x < matchesNoMetaData.Length; x++)
          {
            matchesNoMetaData[x].isInPreviousConfig = true;
            matchesNoMetaData[x].previousID = previousRule.myID;
            matchesNoMetaData[x].changedSincePreviousConfig = bChanged;

            matchesNoMetaData[x].placeWithinInterfaceBefore = placeWithinInterface;

            // With an earlier position of -1, any match whose current position is not -1 is
            // flagged as moved.
            if (matchesNoMetaData[x].placeWithinInterface !=
              matchesNoMetaData[x].placeWithinInterfaceBefore)
            {
              matchesNoMetaData[x].movedSincePreviousConfig = true;
            }
          }
        }
        else
        {
          previousRule.onlyInPreviousConfig = true;
          additionRules.Add(previousRule);
        }
      }


      // With 10 rules already present, rules found only in the earlier config get IDs 11, 12 and
      // so on.
      int startIndex = originalRows + 1;
      for (int z = 0; z < additionRules.Count; z++)
      {
        ACLRule toAdd = (ACLRule)additionRules[z];
        toAdd.myID = (uint)startIndex++;
        AddRule(toAdd);
      }
      RebuildDatabase();

    }


    /// <summary>
    /// Sets both the original and current filename, then feeds each line to ParseLine, ignoring the
    /// per-line results.
    /// </summary>
    public void ParseFile(String filename)
    {
      Log.write("Opening Cisco Configuration " + filename);
      strOriginalFile = filename;

      FileStream fileStream = new FileStream(filename, FileMode.Open);
      StreamReader sr = new StreamReader(fileStream);
      strCurrentFilename = filename;
      string strReadLine = sr.ReadLine();

      while (strReadLine != null)
      {
        ParseLine(strReadLine);

        strReadLine = sr.ReadLine();
      }
      sr.Close();
      fileStream.Close();
    }



    /// <summary>
    /// Lines consumed by the begin marker or the header, and empty lines, return false. Empty lines
    /// are neither stored nor counted. Every other line returns true whether or not it yields a
    /// rule. Before the marker, lines are stored and counted but not parsed.
    /// </summary>
    public bool ParseFortigateLine(String line)
    {
      if (line == null)
        return false;

      //ignore empty lines
      if (line.Length < 1)
        return false;

      myRows.Add(line);
      rowNumber++;



      if (fortigateParse == FortigateParseMode.PolicyBegin)
      {
        if (line.CompareTo(STR_FORTIGATE_BEGIN) == 0)
        {
          fortigateParse = FortigateParseMode.Header;
          return false;
        }
      }
      else if (fortigateParse == FortigateParseMode.Header)
      {
        fortigateParse = FortigateParseMode.Lines;
        return false;
      }
      else if (fortigateParse == FortigateParseMode.Lines)
      {
        // Trailing semicolons and spaces and a leading quote are removed, so the first column has
        // no opening quote.
        line = line.TrimEnd(new char[] { ';', ' ' });
        line = line.TrimStart(new char[] { '"' });

        //"Delete";"LAN1";1;1;"LAN1";1;1;;"L";"O";"S";"A";"SSL/TLS";"DNS&HTTP&WEB";"DNP3";"LNMP";;0;"all";"deny";;"65399c8c-adf0-1dd9-b9e0-6fd0bb0ebdb0";"ALL";"DENY_ALL";"yes";;"";""
        const int COLUMN_SRC_INT = 5;
        const int COLUMN_DST_INT = 7;
        const int COLUMN_SRC_ADDR = 9;
        const int COLUMN_DST_ADDR = 11;
        const int COLUMN_SERVICE = 15;
        const int COLUMN_REMARK = 59;
        const int COLUMN_LOGGING = 50;
        const int COLUMN_UUID = 62;
        const int COLUMN_ACTION = 24;

        const int COLUMN_ACTIVE = 0;

        const string EMPTY_DELIMITER = ";;";
        const string DOUBLE_QUOTE_DELIMITER = "\";\"";
        const string EQ_CHAR = "eq ";
        const string QUOTE_DOUBLE_QUOTE_DELIMITER = "\"\"";


        //we remove the empty "" so we dont delimite empty columns
        line = line.Replace(QUOTE_DOUBLE_QUOTE_DELIMITER, STR_DELIMITER);
        line = line.Replace(EMPTY_DELIMITER, QUOTE_DOUBLE_QUOTE_DELIMITER);
        line = line.Replace(DOUBLE_QUOTE_DELIMITER, string.Format("{0}{0}", QUOTE_DOUBLE_QUOTE_DELIMITER));
        line = line.Replace(EQ_CHAR, string.Format("{0}{0}", QUOTE_DOUBLE_QUOTE_DELIMITER));


        string[] token = line.Split(new string[] { QUOTE_DOUBLE_QUOTE_DELIMITER }, StringSplitOptions.None);


        // Lines that split into 62 tokens or fewer are stored and counted but give no rule.
        if (token.Length > COLUMN_UUID)
        {
          ACLRule rule = new ACLRule();

          rule.setFWProvider(this);
          rule.addWarningsToTest(myWarnings);
          rule.rowNumber = rowNumber;

          // The lower-cased active column is compared with STR_MODE_SINGLE_CAPITALIZED. A match
          // leaves the status empty, and anything else marks the rule shut down.
          if (token[COLUMN_ACTIVE].ToLower() == STR_MODE_SINGLE_CAPITALIZED)
          {
            rule.strStatus = null;
          }
          else
          {
            rule.strStatus = STR_MODE_SHUTDOWN;
          }





          rule.strInterface = token[COLUMN_SRC_INT];
          rule.strDestinationInterface = token[COLUMN_DST_INT];
          rule.strInterface = token[COLUMN_SRC_INT];
          // Defaults to the IP protocol and takes the service's protocol when the loaded spec
          // knows the service name.
          rule.strProtocol = STR_NETWORK_IP;
          FortigateService service =  currentFortigateSpec.getServiceByName(token[COLUMN_SERVICE]);
          if (service != null)
          {
            rule.strProtocol = service.protocol;
          }

          // The service name becomes an object reference, matching the spec services
          // LoadFortigateSpec registered.
          rule.strDestinationPort = STR_NAME_IS_OBJECT + token[COLUMN_SERVICE];



          // The keyword all is written as any, matching the Cisco form the warnings expect; other
          // values become object references.
          if (token[COLUMN_DST_ADDR] == "all")
          {
            rule.strDestination = "any";
          }
          else
          {
            rule.strDestination = STR_NAME_IS_OBJECT + token[COLUMN_DST_ADDR];
          }


          if (token[COLUMN_SRC_ADDR] == "all")
          {
            rule.strSource = "any";
          }
          else
          {
            rule.strSource = STR_NAME_IS_OBJECT + token[COLUMN_SRC_ADDR];
          }





          rule.strRemark = token[COLUMN_REMARK];
          rule.strUUID = token[COLUMN_UUID];
          // Only the exact text deny becomes Deny; every other action is treated as Permit.
          // Logging is on for all or log.
          rule.strAction = token[COLUMN_ACTION] == "deny" ? "Deny" : "Permit";
          rule.bLog = token[COLUMN_LOGGING] == "all" || token[COLUMN_LOGGING] == "log";

          //fake information so the warnings doesnt think this is an "any"
          rule.strSourcePort = "any";



          // Here warnings are checked before the type name is set and before the rule is attached
          // to its interface, which is the reverse of the Cisco branches.
          rule.checkForWarnings();
          rule.strTypename = STR_ACL;

          // Creating the interface here means addRuleToInterface finds it and does not create a
          // virtual one, so Fortigate interfaces are not marked virtual.
          FWInterface f = FindInterfaceByName(rule.strInterface);
          if (f == null)
          {
            f = new FWInterface();
            f.strInterfaceName = rule.strInterface;
            AddInterface(f);
          }

          currentInterface = f;


          AddRule(rule);
          addRuleToInterface(rule);
        }
      }



      return true;
    }



    /// <summary>
    /// Without the spec file the previous spec stays in place. Each spec service goes into both the
    /// object and port lists. Spec routes go only into myObjects, not the route list.
    /// </summary>
    public void LoadFortigateSpec(string filepath)
    {
      // The spec is the file of that name in the input file's folder.
      string filename = Path.Combine(Path.GetDirectoryName(filepath), "groups.services.example.csv");

      if (File.Exists(filename) == true)
      {
        currentFortigateSpec = new FortigateSpec();
        currentFortigateSpec.parseFortigateServices(filename);

        List<FWObject> lstObjects = currentFortigateSpec.getObjects();
        for (int i = 0; i < lstObjects.Count; i++)
        {
          AddObject(lstObjects[i]);
          myPortObjects.Add(lstObjects[i]);

        }

        List<FWObject> lstRoutes = currentFortigateSpec.getRoutes();
        for (int i = 0; i < lstRoutes.Count; i++)
        {
          AddObject(lstRoutes[i]);


        }
      }
    }


    /// <summary>
    /// Resets the stage so that each file waits for its own begin marker. It does not update
    /// strCurrentFilename, so spec objects are stamped with whatever that field last held.
    /// </summary>
    public void ParseFortigateCsv(String filename)
    {


      currentConfigType = ConfigType.FortigateCSV;
      strOriginalFile = filename;
      fortigateParse = FortigateParseMode.PolicyBegin;




      FileStream fileStream = new FileStream(filename, FileMode.Open);
      StreamReader sr = new StreamReader(fileStream);

      // The spec objects are added before any policy line is read, so service lookups can use
      // them.
      LoadFortigateSpec(filename);


      string strReadLine = sr.ReadLine();

      while (strReadLine != null)
      {
        ParseFortigateLine(strReadLine);

        strReadLine = sr.ReadLine();
      }
      sr.Close();
      fileStream.Close();

    }
  }
}
