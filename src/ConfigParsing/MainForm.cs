/*
 * Runs the main window of a firewall configuration viewer around one shared ConfigParser held in
 * Config. Opening, appending, dropping or reloading a file goes through openFile, which parses on
 * a worker thread while the UI thread pumps messages. It then rebuilds the left tree (objects,
 * interfaces, VLANs, NAT), the rule list and the raw text box. The rule list shows either the
 * rules of interfaces checked in the tree or, when chkSQL is checked, the rules returned for the
 * query text in cmbFilter. Selecting a rule rebuilds the lower detail tree, and a comparison file
 * adds a change column. Settings must be assigned before the form loads, because loading and most
 * rendering read it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WallParse;
using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Parser shared by every handler. When it is still null at load time, Form1_Load creates
        /// it and hands it Settings. When a caller assigns it first, Form1_Load builds the tree
        /// from it at once.
        /// </summary>
        public ConfigParser Config = null;

        /// <summary>
        /// Objects already added as same-name matches in addObject. reloadListInfo clears it before
        /// each detail rebuild, so an object appears once per rebuild even when several rule fields
        /// refer to the same name.
        /// </summary>
        List<FWObject> visitedNodes = new List<FWObject>();

        /// <summary>
        /// Display and export options. It is read by addObject, addACLToList, showLoading, export
        /// and reloadFilter, and it becomes Config.Options in Form1_Load, so it must be set before
        /// the form is shown.
        /// </summary>
        public LocalizedStrings Settings=null;
        /// <summary>
        /// Created unowned. treeView1_AfterCheck holds it while it changes an interface's
        /// visibility and rebuilds the list.
        /// </summary>
        System.Threading.Mutex mtx = new System.Threading.Mutex(false);

        /// <summary>
        /// Becomes true only in loadComparison. Open, append and Fortigate import set it back to
        /// false. While it is true, addACLToList fills the comparison column and btnApply_Click
        /// repeats the comparison after reparsing.
        /// </summary>
        bool bCompareMode;

        /// <summary>
        /// Item whose details treeView2 currently shows. reloadListInfo compares the selection
        /// against it to skip a rebuild when the same row stays selected, and resets it when
        /// nothing is selected.
        /// </summary>
        ListViewItem lviLastSelected;

        /// <summary>
        /// Window title prefix. openFile and loadComparison append file names to it.
        /// </summary>
        string STR_APPNAME = Localization.StringTable.aP();

        /// <summary>
        /// Copied into timer1.Enabled at load, so it decides whether the periodic register dialog
        /// starts running before any dialog has been shown.
        /// </summary>
        public bool AutoRefresh = false;
        /// <summary>
        /// Becomes true when addACLToList meets a rule with a parse exception, and is reset by
        /// clearAllLists. export reads it to warn before writing.
        /// </summary>
        bool bContainParseErrors = false;


        /// <summary>
        /// Created by showLoading only when Settings.ShowLoading is true. setLoadingPhase and
        /// hideLoading test it only for null.
        /// </summary>
        private LoadingForm frmLoadDialog;
        

        /// <summary>
        /// First selected row seen by listView1_SelectedIndexChanged. It lets that handler return
        /// early when a selection event leaves the same row first.
        /// </summary>
        ListViewItem lviCurrentlySelected;
        /// <summary>
        /// Paths of the loaded configuration. openFile clears the list before adding its path, so
        /// it holds at most the latest file. The reload item uses entry 0, and the comparison title
        /// joins all entries.
        /// </summary>
        List<String> strCurrentFileName = new List<string>();
        /// <summary>
        /// Kept so btnApply_Click can rerun loadComparison against the same file after a reparse.
        /// </summary>
        string strCurrentCompareFile;

        /// <summary>
        /// True while the register dialog is open, and it stays true after an OK result.
        /// timer1_Tick opens a new dialog only while this is false.
        /// </summary>
        bool bTrialShowing = false;

        /// <summary>
        /// Type of the loaded file. loadComparison uses it to choose between Fortigate CSV parsing
        /// and ReloadFile for the comparison file.
        /// </summary>
        ConfigParser.ConfigType currentConfigType;

        public MainForm()
        {
            InitializeComponent();
        }


        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Empties the left tree and the rule list and clears the parse-error flag. treeView2,
        /// txtRaw and the parser's data are not touched, so callers reset or reparse Config
        /// themselves.
        /// </summary>
        private void clearAllLists()
        {
            treeView1.Nodes.Clear();
            listView1.Items.Clear();
            bContainParseErrors = false;
        }

        /// <summary>
        /// Adds one node for obj under parentNode, with its Tag set to obj. The text and icon
        /// depend on strType, and the first matching branch wins. When bRecurseObject is set and
        /// the name refers to an object, every other object with the same name is added beneath it,
        /// once per detail build. Last, each child from getChildren is added recursively with the
        /// same recursion flag.
        /// </summary>
        private void addObject(TreeNode parentNode, FWObject obj, bool bRecurseObject,int recurseIndex)
        { 
            TreeNode node = new HigherPrecedenceNode();
            node.Text = obj.getNodeDescription();
            node.Tag = obj;
            if(obj.strDescription!=null)
            {
                // The description is appended after a separator. Some later type branches assign
                // node.Text again and so drop this suffix.
                node.Text += Localization.StringTable.aa() + obj.strDescription;
            }



            // An object that matches no branch keeps ImageIndex -1, so it shows the tree's default
            // image, index 0.
            if(obj.strType==Localization.StringTable.ap())
            {
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;
            }
            else if(obj.strType==Localization.StringTable.aQ())
            {
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;

                if(obj.strMask!=null)
                {
                    node.Text += Settings.Separator + obj.strMask;
                }
            }
            else if(obj.strType==Localization.StringTable.aq())
            {
                node.ImageIndex = 15;
                node.SelectedImageIndex = 15;
            }
            else if(obj.strType==Localization.StringTable.aR())
            {
                node.ImageIndex = 17;
                node.SelectedImageIndex = 17;
                // Text is reset to the bare description here, which removes the description suffix
                // added above.
                node.Text = obj.getNodeDescription();
            }
            else if(obj.strType==Localization.StringTable.ar())
            {
                node.ImageIndex = 5;
                node.SelectedImageIndex = 5;
                // This type also changes the parent's icon to 5, so the parent node shows the same
                // image as this child.
                parentNode.ImageIndex = 5;
                parentNode.SelectedImageIndex = 5;

            }
            else if(obj.strType==Localization.StringTable.aS() || obj.strType==Localization.StringTable.@as() || obj.strType == Localization.StringTable.aT())
            {
                node.ImageIndex = 4;
                node.SelectedImageIndex = 4;
                // For address-like types the text becomes the IP, or the description when the IP
                // is null or empty. The mask and the range end are then appended.
                String strText = obj.strIP;
                if(strText==null || strText.Length<1)
                {
                    strText = obj.getNodeDescription();
                }


                node.Text = strText;
                if(obj.strMask!=null)
                {
                    node.Text += Settings.Separator + obj.strMask;
                }

                if(obj.strIPRangeEnd!=null)
                {
                    // When an end address exists, the text reads start, range separator, end.
                    node.Text += Settings.RangeSeparator + obj.strIPRangeEnd;
                }

            }
            else if(obj.bIsPortRange==true)
            {
                node.ImageIndex = 15;
                node.SelectedImageIndex = 15;

                if (obj.strProtocol != null && obj.strProtocol.Length>0)
                {
                    // Example: protocol "tcp", start "1000", end 2000 gives "tcp", PortSeparator,
                    // "1000", RangeSeparator, "2000". An empty protocol leaves just the start, and
                    // a negative iEndRange means there is no end part.
                    node.Text = obj.strProtocol + Settings.PortSeparator + obj.strStartRange;
                }
                else
                {
                    node.Text = obj.strStartRange;
                }
                if (obj.iEndRange >= 0)
                {
                    node.Text += Settings.RangeSeparator + obj.iEndRange;

                }

            }

            // The node joins the parent before its children are built, so each recursive call
            // attaches beneath a node that is already in the tree.
            parentNode.Nodes.Add(node);

            


            List<FWObject> collection = obj.getChildren();

            // Same-name objects come from Config.getAllObjectsByName. Each is skipped if it is obj
            // itself or is already in visitedNodes, and it is added with recursion off so the
            // lookup does not chain through further names.
            if (bRecurseObject && obj.bNameIsObject==true)
            {
                if (bRecurseObject == true)
                {
                    IEnumerable<FWObject> allObjectsByName = Config.getAllObjectsByName(obj.strName);

                    foreach(FWObject itr in allObjectsByName)
                    {
                        if(itr!=obj)
                        {
                            if(visitedNodes.IndexOf(itr)<0)
                            { 
                            visitedNodes.Add(itr);
                            addObject(node, itr, false,recurseIndex+1);
                            }
                        }
                    }
                }
                else
                {
                    FWObject objRef = Config.FindObject(obj.strName);
                    if (objRef != null)
                    {
                        addObject(node, objRef, bRecurseObject,1);
                    }
                }
            }
            // Add each child node recursively.
            for(int iCounter=0;iCounter< collection.Count; iCounter++)
            {
                // Children inherit bRecurseObject, so a detail view still expands same-name
                // references found deeper in the hierarchy.
                addObject(node,collection[iCounter], bRecurseObject, recurseIndex + 1);

            }




        }

        /// <summary>
        /// Appends one row per rule. Column 0 holds the ID, and the remaining subitems follow the
        /// column order of listView1's headers. The row's Tag holds the ACLRule, which the copy,
        /// jump, filter and sort code read back.
        /// </summary>
        private void addACLToList(List<ACLRule> myACL)
        {
            // Redrawing is suspended until EndUpdate so that large rule sets are not repainted per
            // row.
            listView1.BeginUpdate();
            for (int iCounter = 0; iCounter < myACL.Count; iCounter++)
            {
                var item = new ListViewItem();
                item.Text = myACL[iCounter].myID.ToString();


                // The interface colour is used only when ShowColors is set. A parse error later
                // replaces it with OrangeRed.
                if (Settings.ShowColors == true && myACL[iCounter].fwInterface != null)
                {
                    item.BackColor = myACL[iCounter].fwInterface.color;
                }


                // A rule that failed to parse gets an extra leading subitem, italic text and an
                // error colour, and it sets the flag that export warns about. For such a row,
                // every later value sits one column further to the right.
                if (myACL[iCounter].parseException != null)
                {
                    item.SubItems.Add(Localization.StringTable.at());
                    item.ImageIndex = 2;
                    item.Font = new Font(item.Font, FontStyle.Italic);
                    item.BackColor = Color.OrangeRed;
                    bContainParseErrors = true;
                }


                item.SubItems.Add(myACL[iCounter].strAction);
                item.SubItems.Add(myACL[iCounter].strInterface);
                item.SubItems.Add(myACL[iCounter].strProtocol);
                item.SubItems.Add(myACL[iCounter].strSource);
                // When ports do not matter for the rule, both port columns get the same
                // placeholder text instead of the rule's port strings.
                if (myACL[iCounter].bPortsRelevant == true)
                {
                    item.SubItems.Add(myACL[iCounter].strSourcePort);
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.aU());
                }
                item.SubItems.Add(myACL[iCounter].strDestination);
                if (myACL[iCounter].bPortsRelevant == true)
                {
                    item.SubItems.Add(myACL[iCounter].strDestinationPort);
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.aU());
                }

                // Missing destination interfaces and remarks are written as placeholder strings,
                // so the subitem count stays the same for every rule.
                if (myACL[iCounter].strDestinationInterface != null)
                {
                    item.SubItems.Add(myACL[iCounter].strDestinationInterface);
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.aU());
                }

                if (myACL[iCounter].strRemark != null)
                {
                    item.SubItems.Add(myACL[iCounter].strRemark);
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.c());
                }

                item.SubItems.Add(myACL[iCounter].strStatus);
                
                
                // A status equal to this particular string makes the whole row italic.
                if (myACL[iCounter].strStatus == Localization.StringTable.au())
                {
                    item.Font = new Font(item.Font, FontStyle.Italic);
                }

                item.SubItems.Add(myACL[iCounter].getWarningLegends());


                if (myACL[iCounter].bLog == true)
                {
                    item.SubItems.Add(Localization.StringTable.aV());
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.c());
                }

                if (myACL[iCounter].bDebug == true)
                {
                    item.SubItems.Add(Localization.StringTable.aV());
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.c());
                }

                // The icon is chosen from the action text: index 1 for this action string, 0 for
                // any other.
                if (myACL[iCounter].strAction == Localization.StringTable.av())
                {
                    item.ImageIndex = 1;
                }
                else
                {
                    item.ImageIndex = 0;
                }

                // The comparison column tests flags in order: changed, then only-in-previous, then
                // position. Example: placeWithinInterface 5 against placeWithinInterfaceBefore 3
                // takes the greater-than branch, and equal positions leave the cell empty. Rules
                // missing from the previous configuration get their own marker, and outside
                // compare mode the cell is empty.
                if(bCompareMode==true && myACL[iCounter].isInPreviousConfig==true)
                {
                    if(myACL[iCounter].changedSincePreviousConfig==true)
                    {
                        item.SubItems.Add(Localization.StringTable.aW());
                    }
                    else if(myACL[iCounter].onlyInPreviousConfig==true)
                    {
                        item.SubItems.Add(Localization.StringTable.aw());
                    }
                    else if(myACL[iCounter].placeWithinInterface > myACL[iCounter].placeWithinInterfaceBefore)
                    {
                        item.SubItems.Add(Localization.StringTable.aX());
                    }
                    else if (myACL[iCounter].placeWithinInterface < myACL[iCounter].placeWithinInterfaceBefore)
                    {
                        item.SubItems.Add(Localization.StringTable.ax());
                    }
                    else
                    {
                        item.SubItems.Add(Localization.StringTable.c());
                    }
                }
                else if(bCompareMode==true && myACL[iCounter].isInPreviousConfig == false)
                {
                    item.SubItems.Add(Localization.StringTable.aY());
                }
                else
                {
                    item.SubItems.Add(Localization.StringTable.c());
                }


                item.Tag = myACL[iCounter];
                listView1.Items.Add(item);
            }

            listView1.EndUpdate();

        }

        /// <summary>
        /// Loads the interface's rules from the parser and appends them to the list.
        /// </summary>
        private void addInterfaceToList(FWInterface fwint,bool bDoSQL)
        {
            List<ACLRule> myACL = null;
            myACL = fwint.getRules();
            addACLToList(myACL);
        }


        /// <summary>
        /// Rebuilds the rule list from one of two sources. With chkSQL checked, the source is
        /// Config.GetRulesByIds(cmbFilter.Text). Otherwise it is every interface flagged
        /// bShowInList. A failing query throws to the caller, which is why reloadFilter and
        /// btnApply_Click catch SQLiteException.
        /// </summary>
        private void reloadACLList(bool bDoSQL)
        {
            listView1.Items.Clear();
            
            listView1.SuspendLayout();
            // Sorting is off while rows are added, so the list is not reordered after each insert.
            // It is sorted once by rule ID at the end.
            listView1.Sorting = SortOrder.None;

            if (chkSQL.Checked == true)
            {
                // The combo text is passed to the parser as the query. An empty result gives an
                // empty list with a count of 0.
                ACLRule[] myRules = Config.GetRulesByIds(cmbFilter.Text);

                List<ACLRule> myACL = new List<ACLRule>();
                myACL.AddRange(myRules);

                addACLToList(myACL);

            }
            else
            {

                List<FWInterface> fwinterface = Config.GetInterfaces();
                for (int iCounter = 0; iCounter < fwinterface.Count; iCounter++)
                {
                    if (fwinterface[iCounter].bShowInList == true)
                    {
                        addInterfaceToList(fwinterface[iCounter], bDoSQL);
                    }
                }
            }

            // The count label shows the number of rows now in the list, between two fixed strings.
            lblCount.Text = Localization.StringTable.ay()+  listView1.Items.Count + Localization.StringTable.o();
            listView1.Sorting = SortOrder.Ascending;
            // A new Sorter is set before Sort, so the order is always ascending rule ID, whatever
            // sorter was set before.
            listView1.ListViewItemSorter = new Sorter();
            listView1.Sort();
            listView1.ResumeLayout();

        }

        /// <summary>
        /// Puts the parser's rows into the raw text box, one row per line. jumpToRowInRawConfig
        /// relies on this line order.
        /// </summary>
        private void fillRaw()
        {
            List<String> allLines = Config.GetRows();

            txtRaw.Lines = allLines.ToArray();
        }
        /// <summary>
        /// reloadObjectTree
        /// 
        /// Reloads the object tree from scratch
        /// 
        /// First the user defined objects are parsed, then the interface objects.
        /// this is quite a long routine
        /// 
        /// </summary>
        private void reloadObjectTree(bool bDoSQL)
        {
            // Get all top level user defined objects
            List<FWObject> kids = Config.GetObjects();

            // Add these all top level user defined objects
            TreeNode objectTree = new HigherPrecedenceNode(Localization.StringTable.aZ());
            // reloadObjectTree only appends root nodes, so callers clear treeView1 first. openFile
            // and btnReload_Click do that through Nodes.Clear or clearAllLists.
            objectTree.ImageIndex = 4;
            objectTree.SelectedImageIndex = 4;
            treeView1.Nodes.Add(objectTree);

            for (int iCounter = 0; iCounter < kids.Count; iCounter++)
            {
                // Recursively add these all top level user defined objects, and all sub-items
                addObject(objectTree, kids[iCounter],false,0);
            }



            // Get all sub-level network interfaces
            List<FWInterface> fwinterfaces = Config.GetInterfaces();
            List<FWNatObject> fwNatObjects = Config.GetNatObjects();

            // Add the interfaces as a top level tree item
            TreeNode interfacesTree = new HigherPrecedenceNode();
            // Roots are added in a fixed sequence: objects, interfaces, VLANs, then NAT, each with
            // its own icon index.
            interfacesTree.Text = Localization.StringTable.az();
            interfacesTree.ImageIndex = interfacesTree.SelectedImageIndex = 1;
            treeView1.Nodes.Add(interfacesTree);

            TreeNode vlanNode = new HigherPrecedenceNode();
            vlanNode.Text = Localization.StringTable.BA();
            vlanNode.ImageIndex = vlanNode.SelectedImageIndex = 18;
            treeView1.Nodes.Add(vlanNode);

            TreeNode natTree = new HigherPrecedenceNode();
            natTree.Text = Localization.StringTable.Ba();
            natTree.ImageIndex = natTree.SelectedImageIndex = 5;

            treeView1.Nodes.Add(natTree);
            

            // Updates are suspended only for filling the NAT and interface branches. The roots
            // above are already in place.
            treeView1.BeginUpdate();

            for (int nat = 0; nat < fwNatObjects.Count; nat++)
            {
                TreeNode fwIf = new HigherPrecedenceNode();
                // NAT entries get a description and an icon only, with no Tag or child nodes.
                fwIf.Text = fwNatObjects[nat].getNodeDescription();
                fwIf.ImageIndex = fwIf.SelectedImageIndex = 5 ;
                natTree.Nodes.Add(fwIf);

            }


            for (int iCounter = 0; iCounter < fwinterfaces.Count; iCounter++)
            {
                TreeNode fwIf = null;
                // Virtual interfaces become plain TreeNodes that start checked and go under the
                // VLAN root. All other interfaces go under the interfaces root.
                if (fwinterfaces[iCounter].bIsVirtual==true)
                {
                    fwIf  = new TreeNode(fwinterfaces[iCounter].strInterfaceName);
                    fwIf.Checked = true;
                }
                else
                {
                    fwIf  = new HigherPrecedenceNode(fwinterfaces[iCounter].strInterfaceName);
                }

                if (Settings.ShowColors == true)
                {
                    fwIf.BackColor = fwinterfaces[iCounter].color;
                }
                // Disabled interfaces are drawn in italics, using the form's font as the base.
                if(fwinterfaces[iCounter].bIsEnabled==false)
                {
                    fwIf.NodeFont = new Font(Font, FontStyle.Italic);
                }

                // The icon comes from the interface itself. SelectedImageIndex is copied from it
                // further down, after the child nodes are added.
                fwIf.ImageIndex = fwinterfaces[iCounter].getImageIndex();
                fwIf.Tag = fwinterfaces[iCounter];
                // Add the network interface to the interface tree or the vlan tree.

                if (fwinterfaces[iCounter].bIsVirtual == true)
                {
                    vlanNode.Nodes.Add(fwIf);
                }
                else
                {
                    interfacesTree.Nodes.Add(fwIf);
                }

                // Detail children are added under the interface: its IP (with the mask when
                // present), its VLAN, and its security level. A security level of 0 is left out.
                if (fwinterfaces[iCounter].strIP != null)
                {
                    String strText = fwinterfaces[iCounter].strIP;

                    TreeNode ip = new HigherPrecedenceNode(fwinterfaces[iCounter].strIP);
                    if (fwinterfaces[iCounter].strMask != null)
                    {
                         strText = fwinterfaces[iCounter].strIP + Settings.Separator + fwinterfaces[iCounter].strMask;
                    }

                    ip.Text = strText;
                    ip.ImageIndex = 6;
                    ip.SelectedImageIndex = 6;
                    fwIf.Nodes.Add(ip);
                }

                if (fwinterfaces[iCounter].strVLAN != null)
                {
                    TreeNode ip = new HigherPrecedenceNode(Localization.StringTable.BB()+ fwinterfaces[iCounter].strVLAN);
                    fwIf.Nodes.Add(ip);
                    ip.ImageIndex = 18;
                    ip.SelectedImageIndex = 18;
                }

                if (fwinterfaces[iCounter].securityLevel != 0)
                {
                    TreeNode ip = new HigherPrecedenceNode(Localization.StringTable.Bb() + fwinterfaces[iCounter].securityLevel.ToString());
                    fwIf.Nodes.Add(ip);
                }

                fwIf.SelectedImageIndex = fwIf.ImageIndex;

                fwIf.Tag = fwinterfaces[iCounter];

                
            }

            // Sorting happens while updates are still suspended, so the tree repaints once in its
            // final order.
            treeView1.Sort();
            treeView1.EndUpdate();


            // fill table with access lists
            
            reloadACLList(bDoSQL);
            fillRaw();
        }


        /// <summary>
        /// Passes a phase label to the loading dialog. It does nothing when that dialog was never
        /// created.
        /// </summary>
        private void setLoadingPhase(String strPhase)
        {
            if(frmLoadDialog!=null)
            { 
                frmLoadDialog.updatePhase(strPhase);
            }
        }
        /// <summary>
        /// openFile()
        /// 
        /// This routine is called when a user opens a new settings-file
        /// 
        /// Print debug info to log-file and register this in the logfile.
        /// 
        /// Clear all current user interface lists.
        /// Run the parser in a separate thread, while this class is waiting (so that the gui stays active)
        /// 
        /// Refill the tree with all Parsed objects. 
        /// </summary>
        /// <param name="strFile"></param>
        private void openFile(String strFile,bool bAppend,ConfigParser.ConfigType configType)
        {
            // The loading dialog is created before the lists are cleared, so it is visible during
            // the whole parse.
            showLoading(Config);


            if (bAppend == false)
            { 
                clearAllLists();

            }
            // A fixed log line marks the start of a load.
            Log.write(Localization.StringTable.BC());


            // The third argument is true only when not appending, which tells LoadConfig whether
            // to start over. The UI thread waits in the loop below, sleeping 100 ms between
            // Application.DoEvents calls so the window keeps painting. Other handlers can run
            // during this wait.
            System.Threading.Thread loadFile = new System.Threading.Thread(() => Config.LoadConfig(strFile, configType, !bAppend));
            loadFile.Start();

            while (loadFile.IsAlive == true)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            setLoadingPhase(Localization.StringTable.Bc());
            Application.DoEvents();


            // The tree is rebuilt from every loaded object, so an append clears it too.
            treeView1.Nodes.Clear();
            // Every load ends with a full tree, list and raw-text rebuild from the parser.
            reloadObjectTree(false);
            // Only the latest path is kept. After an append, the title and the reload command
            // refer to the last file added.
            strCurrentFileName.Clear();
            strCurrentFileName.Add(strFile);
            this.Text = STR_APPNAME + Localization.StringTable.ay() + strFile + Localization.StringTable.o();

            hideLoading();
        }

        /// <summary>
        /// Shows the open dialog, with multiselect only when appending. A fresh import first clears
        /// the parser's file-name list. The type is guessed from the first selected file and reused
        /// for all of them. An unknown type asks for confirmation and then is treated as Cisco.
        /// </summary>
        private void import(bool bAppend)
        {
            openFileDialog1.Multiselect = bAppend;
            if (bAppend == false)
            {
                Config.ClearFileNames();
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Log.write(Localization.StringTable.BD());

                ConfigParser.ConfigType ct = FirewallTypeGuesser.getConfigType(openFileDialog1.FileName);
                if (ct == ConfigParser.ConfigType.Unknown)
                {
                    if(MessageBox.Show(Localization.StringTable.Bd(),Localization.StringTable.BE(),MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.No)
                    {
                        return;
                    }
                    // Answering Yes continues with the Cisco parser. Answering No leaves the
                    // current configuration loaded.
                    ct = ConfigParser.ConfigType.Cisco;
                }
                currentConfigType = ct;

                Log.write(Localization.StringTable.Be());

                // Files are opened one after another, and each openFile call blocks in its own
                // wait loop before the next file starts.
                for (int iCounter = 0; iCounter < openFileDialog1.FileNames.Length; iCounter++)
                {
                    Log.write(Localization.StringTable.BF() + openFileDialog1.FileNames[iCounter]);

                    openFile(openFileDialog1.FileNames[iCounter], bAppend,ct);
                }
            }
        }
        /// <summary>
        /// Starts a fresh import: compare mode is turned off and the type defaults to Cisco until
        /// import guesses it.
        /// </summary>
        private void openConfigfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.write(Localization.StringTable.Bf());

            openFileDialog1.Multiselect = false;
            
            bCompareMode = false;
            currentConfigType = ConfigParser.ConfigType.Cisco;

            import(false);
        }

        /// <summary>
        /// Clicking the parent item does nothing. Exporting runs through its two sub-items.
        /// </summary>
        private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets up timers, sorting and the parser before the user acts.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            {


                // timer1 drives the register dialog. Its designer interval of 1,000,000 ms is
                // about 16.7 minutes between ticks.
                timer1.Enabled = AutoRefresh;

                listView1.ListViewItemSorter = new Sorter();

                if (Config == null)
                {
                    Config = new ConfigParser();
                    Config.Options = Settings;
                }
                else
                {
                    // A parser supplied by the caller is shown at once. Settings must already be
                    // set here, because the tree code reads it.
                    reloadObjectTree(false);

                }
            }
        }

        
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
  
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            treeView1.IsActive = false;
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only interface nodes change the list. Root and detail nodes have no Tag, and
            // user-defined object nodes carry their object.
            if(e.Node.Tag is FWInterface)
            { 
                // When a query filter is active, checking an interface first asks whether to leave
                // filter mode. Answering No returns before bShowInList changes. Unchecking chkSQL
                // fires chkSQL_CheckedChanged, which reloads the list once before the reload
                // below.
                if(chkSQL.Checked==true)
                {
                    if(MessageBox.Show(Localization.StringTable.BG(),Localization.StringTable.Bg(),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
                    {
                        return;
                    }
                    chkSQL.Checked = false;
                }
                try
                { 
                    // Mutex ownership is recursive for the same thread, so an AfterCheck raised
                    // again on the UI thread during the rebuild does not block itself.
                    mtx.WaitOne();

                    FWInterface fwObject = (FWInterface)e.Node.Tag;
                    fwObject.bShowInList = e.Node.Checked;

                    reloadACLList(true);
                }
                finally
                {
                    mtx.ReleaseMutex();
                }

            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void showLoading(ConfigParser rules)
        {
            // The loading dialog is shown only when Settings.ShowLoading. setLoadingPhase and
            // hideLoading do nothing while frmLoadDialog is null.
            if(Settings.ShowLoading)
            { 
                // The dialog is kept above other windows and receives the parser it reports on. It
                // is shown modeless, so the caller continues at once.
                frmLoadDialog = new LoadingForm();
                frmLoadDialog.TopMost = true;
                frmLoadDialog.Rules = rules;
                frmLoadDialog.Show();
            }
        }

        private void hideLoading()
        {
            // Closes the dialog without clearing the field, so it can be called twice, as
            // btnApply_Click does.
            if(frmLoadDialog!=null)
            { 
                frmLoadDialog.Close();
            }
        }


        /// <summary>
        /// Reparses the raw text lines on the UI thread into a reset parser, then rebuilds the
        /// parser's database. It does not refill the tree or the list.
        /// </summary>
        private void parseAgain()
        {
            clearAllLists();
            Config.ResetState();

            String[] strAll = txtRaw.Lines;
            for(int iCounter=0;iCounter<strAll.Length;iCounter++)
            {
                Config.ParseLine(strAll[iCounter]);
            }

            Config.RebuildDatabase();
        }
        /// <summary>
        /// btnApply_Click
        /// 
        /// this function is called when a user manually changed settings in the "RAW-text"-field.
        /// 
        /// Show loading dialog, force-remove all existing settings.
        /// Clear all settings, and reparse passed text
        /// 
        /// refill all existing lists afterwards
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            { 
                // Reparsing covers at most one source file. A null list returns at once, and more
                // than one file shows a message and stops. With no files the loop body never runs,
                // so nothing is parsed, but the tree is still rebuilt from the reset parser.
                List<String> strFiles = Config.GetFileNames();

                if(strFiles==null)
                {
                    return;
                }

                if (strFiles.Count > 1)
                {
                    MessageBox.Show(Localization.StringTable.BH());
                    return;
                }

              


                showLoading(Config);
                    // The edited lines are read before anything is cleared. The worker thread
                    // parses this array, not the text box.
                    String[] strAll = txtRaw.Lines;
                    bool bParseError = false;
                    clearAllLists();
                    Config.ResetState();

                System.Threading.Thread loadFile = null;

                // The file names are cleared after the loop's source list was read. The loop below
                // uses strFiles to decide each file's format.
                Config.ClearFileNames();
                for(int iCounter=0; iCounter<strFiles.Count;iCounter++)
                {

                    // A Fortigate CSV source reloads its column spec from the file and then parses
                    // each edited line with the Fortigate parser. Any other source uses ParseLine.
                    // A false result from any line sets bParseError, and the database is rebuilt
                    // after the last line.
                    if (FirewallTypeGuesser.getConfigType(strFiles[iCounter]) == ConfigParser.ConfigType.FortigateCSV)
                    {
                         loadFile = new System.Threading.Thread(() => {

                            Config.LoadFortigateSpec(strFiles[iCounter]);

                            for (int iLine = 0; iLine < strAll.Length; iLine++)
                            {
                                if (Config.ParseFortigateLine(strAll[iLine]) == false)
                                {
                                    bParseError = true;
                                }
                            }

                            Config.RebuildDatabase();

                        });

                        
                        loadFile.Start();

                    }
                    else
                    {
                         loadFile = new System.Threading.Thread(() => {

                            for (int iLine = 0; iLine < strAll.Length; iLine++)
                            {
                                if (Config.ParseLine(strAll[iLine]) == false)
                                {
                                    bParseError = true;
                                }
                            }

                            Config.RebuildDatabase();

                        });
                        loadFile.Start();

                    }


                    // The UI thread polls every 50 ms and pumps messages until the worker ends.
                    // bParseError is read only after that, once the worker has finished writing
                    // it.
                    while (loadFile.IsAlive == true)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }
                setLoadingPhase(Localization.StringTable.Bh());

                Application.DoEvents();


                reloadObjectTree(false);
                // The edited text becomes the new original only when it has at least one line.
                // ReparseOriginalRows in reload and reset then starts from these rows.
                if (strAll.Length > 0)
                {
                    Config.BackupOriginalRows();
                }
                hideLoading();

                if (bParseError == true)
                {
                    MessageBox.Show(Localization.StringTable.BI());
                }

                // A comparison that was active is repeated against the same file, so the change
                // column matches the reparsed rules.
                if (bCompareMode == true)
                {
                    loadComparison(strCurrentCompareFile);
                }
            }
            catch(SQLiteException sqE)
            {
                MessageBox.Show(Localization.StringTable.Bi() + cmbFilter.Text + Localization.StringTable.BJ() + sqE.Message, Localization.StringTable.Bj(), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                hideLoading();

            }
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            // Restores the last backed-up rows instead of the edited text. The same single-file
            // limit as btnApply_Click applies.
            List<String> strFiles = Config.GetFileNames();

            if (strFiles.Count > 1)
            {
                MessageBox.Show(Localization.StringTable.BH());
                return;
            }

            

            // The parser is reset to its original rows before the lists are cleared and rebuilt,
            // and the raw text box is refilled by reloadObjectTree.
            Config.ReparseOriginalRows();
            clearAllLists();
            reloadObjectTree(false);
            
        }



        /// <summary>
        /// export
        /// 
        /// This function is called when a user wants to export to a given csvfile.
        /// 
        /// Ask for file
        /// 
        /// Call the parser's export, which does the whole job.
        /// 
        /// </summary>
        /// <param name="bOnlyVisible"></param>
        private void export(bool bOnlyVisible)
        {

            // Parse errors only trigger a warning. The export still goes ahead.
            if (bContainParseErrors == true)
            {
                MessageBox.Show(Localization.StringTable.BK());
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // An existing target file is deleted first. If the delete fails, a message is
                // shown and nothing is written.
                if (File.Exists(saveFileDialog1.FileName))
                {
                    try
                    {
                        File.Delete(saveFileDialog1.FileName);
                    }
                    catch
                    {
                        MessageBox.Show(Localization.StringTable.Bk() + saveFileDialog1.FileName, Localization.StringTable.BL(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }



                String strFilter = null;
                // The query is passed only in filter mode. Otherwise it stays null, and only
                // bOnlyVisible selects the rows.
                if (chkSQL.Checked == true)
                {
                    strFilter = cmbFilter.Text;
                }

                String[] strExportedColumns = null;
                // Header names are copied from the list's column captions at indexes 1 to 10 and
                // 13. The ID column (0) and columns 11, 12 and 14 are skipped, so renaming a
                // column changes the exported header too.
                if (Settings.WriteHeaders == true)
                {
                    strExportedColumns = new string[] {
                        listView1.Columns[1].Text ,
                        listView1.Columns[2].Text ,
                        listView1.Columns[3].Text ,
                        listView1.Columns[4].Text ,
                        listView1.Columns[5].Text ,
                        listView1.Columns[6].Text ,
                        listView1.Columns[7].Text ,
                        listView1.Columns[8].Text ,
                        listView1.Columns[9].Text ,
                        listView1.Columns[10].Text ,
                        listView1.Columns[13].Text } ;
                }
                // Each exported value goes through ObjectExpander.ExpandObjectName, built from the
                // current Settings and parser.
                ConfigParser.CALLBACK_transformColumn transform = new ConfigParser.CALLBACK_transformColumn(new ObjectExpander(Settings,Config).ExpandObjectName);
    
                Config.WriteConfigFile(saveFileDialog1.FileName, bOnlyVisible, strFilter,strExportedColumns,transform);
            }
        }

        private void onlyVisibleInListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            export(true);
        }

        private void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
            export(false);
        }


        private void txtRaw_KeyDown(object sender, KeyEventArgs e)
        {
                // Ctrl+A selects the whole raw text. Other keys pass through unchanged.
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.A)
                    {
                        txtRaw.SelectAll();
                    }
                }
        }

        /// <summary>
        /// Converts a screen point to list coordinates and returns the row there, or null when the
        /// point is over no row.
        /// </summary>
        private ListViewItem GetItemFromPoint(ListView listView, Point mousePosition)
        {
            var point = listView.PointToClient(mousePosition);
            var item = listView.GetItemAt(point.X, point.Y);
            return item;
        }


        private void listView1_MouseHover(object sender, EventArgs e)
        {

        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Gives the node its label. When an object was found, that object's subtree is added
        /// beneath the label, so a null object leaves only the text.
        /// </summary>
        private void addNodeObject(TreeNode tnSrc, String strPrefix, FWObject obj, bool bRecurseObject)
        {
            tnSrc.Text = strPrefix;

            if (obj != null)
            {
                addObject(tnSrc, obj, bRecurseObject,0);
            }
        }

        /// <summary>
        /// Maps a warning level to an imageList2 index: High gives 12, Critical gives 13, and any
        /// other level gives 11.
        /// </summary>
        private int getIndexByWarning(WarningLevel w)
        {

            switch (w)
            {
                default:
                    return 11;
                case WarningLevel.High:
                    return 12;
                case WarningLevel.Critical:
                    return 13;
            }
        }

        private void reloadListInfo()
        {
            // Cleared first, so same-name objects are allowed again for each detail build.
            visitedNodes.Clear();
            // With no selection, treeView2 keeps showing the last details. Only the remembered
            // item is reset, so reselecting that row rebuilds it.
            if(listView1.SelectedItems.Count<1)
            {
                lviLastSelected = null;
                return;
            }
            if(lviLastSelected==listView1.SelectedItems[0])
            {
                return;
            }
            treeView2.Nodes.Clear();

            var item = listView1.SelectedItems[0];
            lviLastSelected = item;
            // Every row's Tag is an ACLRule set by addACLToList, so this cast holds for rows in
            // the list.
            ACLRule myData = (ACLRule)item.Tag;


            // Details are built in a fixed order: parsed text (icon 9), remark (10), warnings
            // (14), then protocol, source, source port, destination, destination port and
            // destination interface.
            if (myData != null && myData.strParsed != null)
            {
                TreeNode parsedSettings= new TreeNode();
                treeView2.Nodes.Add(parsedSettings);

                parsedSettings.Text = myData.strParsed;
                parsedSettings.ImageIndex = parsedSettings.SelectedImageIndex = 9;
            }

            if (myData != null && myData.strRemark != null)
            {
                TreeNode remarkNode = new TreeNode();
                treeView2.Nodes.Add(remarkNode);

                remarkNode.Text = myData.strRemark;
                remarkNode.ImageIndex = remarkNode.SelectedImageIndex = 10;
            }

            List<ACLWarning> warnings = null;

            if(myData!=null)
            { 
                warnings = myData.getWarnings();
            }
            if (warnings != null)
            {
                if (warnings.Count > 0)
                {

                    TreeNode warningNode = new TreeNode();
                    treeView2.Nodes.Add(warningNode);

                    warningNode.Text = Localization.StringTable.Bl();
                    warningNode.ImageIndex = warningNode.SelectedImageIndex = 14;

                    // One warning puts its description on the header node itself. Example: with
                    // three warnings, the header gets strWarnings appended and three children,
                    // each showing ID and description with an icon chosen by getIndexByWarning.
                    if (warnings.Count == 1)
                    {
                        warningNode.Text = Localization.StringTable.BM() + warnings[0].getDescription();
                    }
                    else
                    {

                        warningNode.Text += myData.strWarnings;

                        for (int iCounter = 0; iCounter < warnings.Count; iCounter++)
                        {
                            ACLWarning itr = warnings[iCounter];
                            TreeNode itrN = new TreeNode();
                            itrN.Text = Localization.StringTable.Bm() + itr.getID() + Localization.StringTable.BN() + itr.getDescription();
                            warningNode.Nodes.Add(itrN);
                            itrN.ImageIndex = itrN.SelectedImageIndex = getIndexByWarning(itr.getWarningLevel());

                        }

                    }

                }
            }

            if (myData != null && myData.strProtocol != null)
            {
                TreeNode tnProtocol = new TreeNode();


                // Looks up the protocol as an object, or as a name. When nothing is found, only
                // the label is shown.
                FWObject protocol = Config.FindObjectOrName(myData.strProtocol);

                addNodeObject(tnProtocol, Localization.StringTable.Bn() + myData.strProtocol, protocol, true);
                treeView2.Nodes.Add(tnProtocol);

            }
            if (myData != null && myData.strSource != null)
            {
                TreeNode tnSource = new TreeNode();
                FWObject objSource = Config.FindObjectOrName(myData.strSource);
                addNodeObject(tnSource, Localization.StringTable.aM() + myData.strSource, objSource, true);
                treeView2.Nodes.Add(tnSource);
                // Source and source port use icon 7 and destinations use icon 8. The protocol node
                // keeps the tree's default image.
                tnSource.ImageIndex = tnSource.SelectedImageIndex = 7;
            }
            if (myData != null && myData.strSourcePort != null)
            {
                TreeNode tnSource = new TreeNode();
                FWObject objSource = Config.FindObjectOrName(myData.strSourcePort);
                addNodeObject(tnSource, Localization.StringTable.BO() + myData.strSourcePort, objSource, true);
                treeView2.Nodes.Add(tnSource);
                tnSource.ImageIndex = tnSource.SelectedImageIndex = 7;
            }

            if (myData != null && myData.strDestination != null)
            {
                TreeNode tnDestination = new TreeNode();
                FWObject objDestination = Config.FindObjectOrName(myData.strDestination);
                addNodeObject(tnDestination, Localization.StringTable.Bo() + myData.strDestination, objDestination, true);
                treeView2.Nodes.Add(tnDestination);
                tnDestination.ImageIndex = tnDestination.SelectedImageIndex = 8;
            }
            if (myData != null && myData.strDestinationPort != null)
            {
                TreeNode tnDestination = new TreeNode();
                FWObject objDestination = Config.FindObjectOrName(myData.strDestinationPort);
                addNodeObject(tnDestination, Localization.StringTable.BP() + myData.strDestinationPort, objDestination, true);
                treeView2.Nodes.Add(tnDestination);
                tnDestination.ImageIndex = tnDestination.SelectedImageIndex = 8;
            }

            if (myData != null && myData.strDestinationInterface != null)
            {
                TreeNode tnDestination = new TreeNode();
                // Destination interfaces are shown as a label only, because no object lookup is
                // made for them.
                addNodeObject(tnDestination, Localization.StringTable.Bp() + myData.strDestinationInterface, null, true);
                treeView2.Nodes.Add(tnDestination);
                tnDestination.ImageIndex = tnDestination.SelectedImageIndex = 8;
            }




        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An event that leaves the same first selected row does nothing. Otherwise the details
            // are rebuilt, and reloadListInfo also handles the case with no selection.
            if(listView1.SelectedItems.Count>0)
            { 
                if(lviCurrentlySelected==listView1.SelectedItems[0])
                {
                    return;
                }
                lviCurrentlySelected = listView1.SelectedItems[0];
                
            }

            reloadListInfo();
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as the append command: shows the file dialog with multiselect and adds the chosen
        /// files to the current configuration.
        /// </summary>
        private void concatenateConfigfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            import(true);
        }

        /// <summary>
        /// Builds one line per selected row: the ID, then each subitem. A subitem containing a
        /// space is wrapped between two fixed strings, and any other subitem follows a separator
        /// string. Example: subitems "permit" and "any host" give ID, separator, "permit", then the
        /// wrapped "any host", then the line end.
        /// </summary>
        private void copyParsedTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(listView1.SelectedItems.Count>0)
            {
                String strComplete = Localization.StringTable.c();
                for(int iCounter=0;iCounter<listView1.SelectedItems.Count;iCounter++)
                { 
                    var item = listView1.SelectedItems[iCounter];
                    strComplete += item.Text;

                    for(int subItemCount=1;subItemCount<item.SubItems.Count;subItemCount++)
                    {
                        if(item.SubItems[subItemCount].Text.Contains(' ')==true)
                        {
                            strComplete += Localization.StringTable.BQ() + item.SubItems[subItemCount].Text + Localization.StringTable.Bq();

                        }
                        else
                        { 
                            strComplete +=Localization.StringTable.A() + item.SubItems[subItemCount].Text;
                        }
                    }

                    strComplete += Localization.StringTable.K();

                }

                // Clipboard.SetText throws on an empty string, so the copy runs only when
                // something was collected.
                if (strComplete.Length > 0)
                {
                    Clipboard.SetText(strComplete);
                }

            }
        }

        /// <summary>
        /// Copies each selected rule's strParsed text, one per line, skipping rows whose Tag is not
        /// an ACLRule.
        /// </summary>
        private void copyOriginalACLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                String strComplete = Localization.StringTable.c();
                for (int iCounter = 0; iCounter < listView1.SelectedItems.Count; iCounter++)
                {
                    var item = listView1.SelectedItems[iCounter];

                    if(item.Tag is ACLRule)
                    { 
                        strComplete += ((ACLRule)item.Tag).strParsed;
                        strComplete += Localization.StringTable.K();
                    }
                }
                if (strComplete.Length > 0)
                {
                    Clipboard.SetText(strComplete);
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window waits until the About dialog closes.
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach(var item in listView1.Items)
            {
                ((ListViewItem)item).Selected=true;   
            }
        }

        /// <summary>
        /// Runs the same reparse of the raw text as the Apply button.
        /// </summary>
        private void btnSQLParse_Click(object sender, EventArgs e)
        {
            btnApply_Click(null, null);
        }



        /// <summary>
        /// Checking chkSQL here raises chkSQL_CheckedChanged, which already calls reloadFilter.
        /// Example: clicking while unchecked runs the query twice, and clicking while checked runs
        /// it once.
        /// </summary>
        private void btnParseSQL_Click(object sender, EventArgs e)
        {
            if(chkSQL.Checked==false)
            {
                chkSQL.Checked = true;
            }
            reloadFilter();
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
            // The library window receives the filter combo and is shown modeless, so it stays open
            // beside the main window.
            var libForm = new LibraryForm();
            libForm.FilterCombo = this.cmbFilter;
            libForm.Show();

        }

        private void exportToSQLiteDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The parser writes its data to the chosen file through ConvertDatabaseFile.
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                Config.ConvertDatabaseFile(saveFileDialog2.FileName);
            }
        }

        /// <summary>
        /// lineNumber is zero-based and must be below Lines.Length, because Lines[lineNumber]
        /// throws otherwise. HideSelection is turned off so the highlighted line stays visible,
        /// then the whole line is selected and scrolled into view.
        /// </summary>
        private static void moveCaretToLine(TextBox txtBox, int lineNumber)
        {
            txtBox.HideSelection = false;
            txtBox.SelectionStart = txtBox.GetFirstCharIndexFromLine(lineNumber);
            txtBox.SelectionLength = txtBox.Lines[lineNumber].Length;
            txtBox.ScrollToCaret();
        }

        private void jumpToRowInRawConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;
                // Switches to the raw-text tab and gives the text box focus before moving the
                // caret.
                tabControl1.SelectedIndex = 1;            
                txtRaw.Select();
                // Rule row numbers start at 1 and text box lines at 0. Example: rowNumber 12
                // selects line index 11. Text edited without Apply can shift the lines against the
                // parsed rows.
                moveCaretToLine(txtRaw, (int)myData.rowNumber-1);
            }

        }
        /// <summary>
        /// Checking the box already reloads through its CheckedChanged handler when it was
        /// unchecked, so that case runs the query twice.
        /// </summary>
        private void activateSQL()
        {
            chkSQL.Checked = true;
            reloadFilter();
        }
        /// <summary>
        /// Each filter item of the list's context menu puts one field of the first selected rule
        /// into a fixed query template with String.Format. It then switches to filter mode and runs
        /// the query. The value is inserted exactly as stored.
        /// </summary>
        private void interfaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                // Filters on the interface name.
                cmbFilter.Text = String.Format(Localization.StringTable.BR(), myData.strInterface);
                activateSQL();
            }
        }

        private void protocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.Br(), myData.strProtocol);
                activateSQL();
            }

        }

        private void sourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                // Source, port, destination and the remaining fields follow the same pattern, each
                // with its own template.
                cmbFilter.Text = String.Format(Localization.StringTable.BS(), myData.strSource);
                activateSQL();
            }

        }

        private void sourcePortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.Bs(), myData.strSourcePort);
                activateSQL();
            }

        }

        private void destinationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.BT(), myData.strDestination);
                activateSQL();
            }

        }

        private void destinationPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.Bt(), myData.strDestinationPort);
                activateSQL();
            }
        }

        private void remarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.BU(), myData.strRemark);
                activateSQL();
            }
        }

        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                cmbFilter.Text = String.Format(Localization.StringTable.Bu(), myData.strStatus);
                activateSQL();
            }

        }

        private void warningsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var item = listView1.SelectedItems[0];
                ACLRule myData = (ACLRule)item.Tag;

                // Uses the rule's combined warning text as the value.
                cmbFilter.Text = String.Format(Localization.StringTable.BV(), myData.strWarnings);
                activateSQL();
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Shows the drop event's text. Files dropped on the tree, list or raw text go through
            // dragDrop instead.
            MessageBox.Show(e.ToString());
        }

        private void dragDrop(object sender, DragEventArgs e)
        {
            // Accepts exactly one dropped file, opens it as a fresh load with the guessed type,
            // and shows a message for anything else. Unlike import, an unknown type is not
            // confirmed first.
            String[] droppedFiles = (String[])e.Data.GetData(DataFormats.FileDrop, false);
            if (droppedFiles != null && droppedFiles.Length == 1)
            {
                ConfigParser.ConfigType ct = FirewallTypeGuesser.getConfigType(droppedFiles[0]);

                currentConfigType = ct;
                openFile(droppedFiles[0], false, ct);
            }
            else
            {
                MessageBox.Show(Localization.StringTable.Bv());
            }

        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            dragDrop(sender, e);
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                // Choosing a history entry switches to filter mode and runs it. As in
                // btnParseSQL_Click, the query can run twice when the box was unchecked.
                if(chkSQL.Checked==false)
                {
                    chkSQL.Checked = true;
                }
                reloadFilter();



        }

        private void cmbFilter_Enter(object sender, EventArgs e)
        {
            
        }

        private void cmbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // The Return key runs the typed filter the same way as choosing a history entry.
            if(e.KeyCode == Keys.Return)
            {
                if(chkSQL.Checked==false)
                {
                    chkSQL.Checked = true;
                }
                reloadFilter();

            }
        }

        private void chkSQL_CheckedChanged(object sender, EventArgs e)
        {
            // Bold combo text marks filter mode. Every toggle rebuilds the list, so unchecking
            // returns to the interface-based rows.
            if(chkSQL.Checked==true)
            {
                cmbFilter.Font = new System.Drawing.Font(cmbFilter.Font, FontStyle.Bold);
            }
            else
            {
                cmbFilter.Font = new System.Drawing.Font(cmbFilter.Font, FontStyle.Regular);
            }
            reloadFilter();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// A filter is added to the combo history and Settings.FilterHistory only after its query ran
        /// without error. The duplicate check uses Settings.FilterHistory.
        /// </summary>
        private void reloadFilter()
        {
            try
            { 
                // The list is cleared before the rebuild. A failing query therefore leaves it
                // empty, and that text is not added to the history.
                listView1.Items.Clear();
                reloadACLList(true);

                // The history is extended even when chkSQL is unchecked, in which case the text
                // was not run as a query.
                if (Settings.FilterHistory.Contains(cmbFilter.Text) == false)
                {
                    cmbFilter.Items.Add(cmbFilter.Text);
                    Settings.FilterHistory.Add(cmbFilter.Text);
                }
            }
            catch(SQLiteException sqE)
            {
                MessageBox.Show(Localization.StringTable.Bi() + cmbFilter.Text + Localization.StringTable.BJ() + sqE.Message, Localization.StringTable.Bj(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        }
        /// <summary>
        /// True only when the selected tree node's Tag is an FWNatObject.
        /// </summary>
        private bool isNatSelected()
        {
            TreeNode tn = treeView1.SelectedNode;
            if(tn!=null)
            {
                var tag = tn.Tag;
                if(tag!=null)
                {
                    if(tag is FWNatObject)
                    {
                        return true;

                    }
                }
            }
            return false;
        }
        private void createSQLfilterFromTreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // create sql-statement to show all affected ACEs


            TreeNode tn = treeView1.SelectedNode;

            // NAT selections create no filter.
            if(isNatSelected()==true)
            {
                return;
            }


            if (tn != null)
            {
                var tag = tn.Tag;
                if(tag!=null)
                {
                    if (tag is FWInterface)
                    {
                        // An interface node becomes a query on its interface name between two
                        // fixed strings.
                        cmbFilter.Text = Localization.StringTable.BW() + ((FWInterface)tag).strInterfaceName + Localization.StringTable.Bw();
                    }
                    else
                    if (tag is FWObject)
                    {
                        String strFilter = ((FWObject)tag).strName;
                        if (strFilter != null && strFilter.Length>0)
                        {
                            FWObject obj = (FWObject)tag;
                            // A port range, or a child of one, with an end value uses the numeric
                            // start and end, each twice. Example: start 1000 and end 2000 give the
                            // five template parts joined with 1000, 2000, 1000, 2000. Without an
                            // end, the object name is inserted twice.
                            if (obj.bIsPortRange ==true || (obj.objParent!=null && obj.objParent.bIsPortRange==true))
                            {
                                if (obj.strEndRange != null)
                                {

                                    cmbFilter.Text = Localization.StringTable.BX() + obj.iStartRange + Localization.StringTable.Bx() + obj.iEndRange + Localization.StringTable.BY() + obj.iStartRange + Localization.StringTable.By() + obj.iEndRange + Localization.StringTable.BZ();

                                }
                                else
                                {

                                    cmbFilter.Text = Localization.StringTable.Bz() + strFilter + Localization.StringTable.bA() + strFilter + Localization.StringTable.Bw();

                                }
                            }
                            else
                            {
                                // Length was checked above, so index 0 exists. Names that do not
                                // start with '#' get a fixed prefix before being inserted twice.
                                if(strFilter[0] != '#')
                                {
                                    strFilter = Localization.StringTable.ba() + strFilter;
                                }
                                cmbFilter.Text = Localization.StringTable.bB() + strFilter + Localization.StringTable.bb() + strFilter + Localization.StringTable.Bw();

                            }
                        }
                    }

                    // A node whose Tag is an object with an empty name leaves the combo text
                    // unchanged but still runs the current filter.
                    if (chkSQL.Checked==false)
                    {
                        chkSQL.Checked = true;
                    }

                    reloadFilter();
                }
            }
            


        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the mouse, so the context menu acts on that
            // node and not on the previous selection.
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked node
                TreeNode treeNode = treeView1.GetNodeAt(e.Location);
                if (treeNode != null)
                { 
                treeView1.SelectedNode = treeNode;
                }
            }
        }

        private void createSQLfilterToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnResetFilters_Click(object sender, EventArgs e)
        {
            // Unchecking the filter reloads the interface view first. The parser then goes back to
            // its backed-up rows, and tree and list are rebuilt.
            chkSQL.Checked = false;
            Config.ReparseOriginalRows();
            clearAllLists();
            reloadObjectTree(false);
        }

        
        /// <summary>
        /// Parses the comparison file into a separate parser, with the loading dialog bound to it.
        /// The format follows the current file's type. Config then marks each rule against that
        /// parser, and compare mode is switched on. This all runs on the UI thread without the
        /// polling loop, so the window does not repaint until it finishes.
        /// </summary>
        private void loadComparison(String strCompareFile)
        {
            strCurrentCompareFile = strCompareFile;
            var otherRules = new ConfigParser();
            showLoading(otherRules);
            if (currentConfigType == ConfigParser.ConfigType.FortigateCSV)
            {
                otherRules.ResetState();
                otherRules.ParseFortigateCsv(strCompareFile);
                
            }
            else
            {
                otherRules.ReloadFile(strCompareFile);
            }
            setLoadingPhase(Localization.StringTable.bC());
            Config.ComparePreviousConfig(otherRules);
            setLoadingPhase(Localization.StringTable.bc());


            bCompareMode = true;
            // The title joins the current file names with openFileDialog1.FileName, the dialog's
            // last chosen path.
            this.Text = STR_APPNAME + Localization.StringTable.ay() + String.Join(", ", strCurrentFileName) + Localization.StringTable.bD() + openFileDialog1.FileName + Localization.StringTable.bd();
            // The list is rebuilt so addACLToList fills the comparison column, using the current
            // filter mode.
            reloadFilter();
            hideLoading();
        }
        private void compareWithPreviousConfigfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A comparison needs a loaded file, or a message is shown instead.
            if (strCurrentFileName == null || strCurrentFileName.Count == 0)
            {
                MessageBox.Show(Localization.StringTable.bE());
                return;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                loadComparison(openFileDialog1.FileName);
            }
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {

        }

        private void showModalLicense()
        {
            // The timer is stopped while the dialog is open. An OK result keeps the timer off and
            // the flag set, so ticks stop for this session. Any other result clears the flag and
            // restarts the timer, which opens the dialog again on a later tick.
            bTrialShowing = true;

            timer1.Enabled = false;

            RegisterForm regForm = new RegisterForm();
            regForm.bExpired = true;
            regForm.TopLevel = true;
            regForm.TopMost = true;
            regForm.ShowInTaskbar = false;

            if (regForm.ShowDialog() == DialogResult.OK)
            {
                timer1.Enabled = false;
            }
            else
            {
                bTrialShowing = false;

                timer1.Enabled = true;
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick opens the dialog only when none is showing and registration has not
            // succeeded.
            if (bTrialShowing == false)
            {
                showModalLicense();
            }
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showModalLicense();
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            // Accepting every effect lets file drops reach dragDrop, which checks the data itself.
            e.Effect = DragDropEffects.All;
        }

        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            dragDrop(sender, e);
        }

        private void txtRaw_DragDrop(object sender, DragEventArgs e)
        {
            dragDrop(sender, e);
        }

        private void txtRaw_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void reparseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same reparse as the Apply button, using the current raw text.
            btnApply_Click(null, null);

        }

        private void reloadOriginalFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reopens the first stored path as a fresh load with its type guessed again. When the
            // file no longer exists, a message naming it is shown instead.
            if (strCurrentFileName != null && strCurrentFileName.Count > 0)
            {
                if(File.Exists(strCurrentFileName[0]))
                { 
                    ConfigParser.ConfigType ct = FirewallTypeGuesser.getConfigType(strCurrentFileName[0]);
                    openFile(strCurrentFileName[0], false, ct);
                }
                else
                {
                    MessageBox.Show(Localization.StringTable.be() + strCurrentFileName[0] + Localization.StringTable.bF());
                }
            }
        }

        private void importFortigateConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets compare mode and imports without changing currentConfigType. import then sets
            // the type from the chosen file.
            bCompareMode = false;

            import(false);
        }

        private void appendConfigfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Appends the chosen files. openFile still rebuilds the whole tree from all loaded
            // data.
            bCompareMode = false;
            import(true);
        }

        private void copyTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selected detail node's own text, without its children.
            if (treeView2.SelectedNode != null)
            {
                String strSet = treeView2.SelectedNode.Text;
                Clipboard.SetText(strSet);
            }
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView2.ExpandAll();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView2.CollapseAll();
        }


        /// <summary>
        /// Collects text depth-first: the node's text, a fixed line end only when it has children,
        /// then each child's text in order.
        /// </summary>
        private String copyTextRecursively(TreeNode tn)
        {
            String text = tn.Text;

            if(tn.Nodes.Count>0)
            {
                text += Localization.StringTable.K();
            }
            for(int iCount=0;iCount<tn.Nodes.Count;iCount++)
            {
                text+=copyTextRecursively(tn.Nodes[iCount]);
            }

            return text;
        }
        private void copyTextInBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(treeView2.SelectedNode!=null)
            { 
                // Copies the selected detail node together with all nodes beneath it.
                Clipboard.SetText(copyTextRecursively(treeView2.SelectedNode));
            }
        }

        private void copyTextToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                String strSet = treeView1.SelectedNode.Text;
                Clipboard.SetText(strSet);
            }
        }

        private void copyBranchTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                Clipboard.SetText(copyTextRecursively(treeView1.SelectedNode));
            }
        }

        private void collapseAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Collapses the whole object tree, whatever node is selected.
            treeView1.CollapseAll();
        }

        /// <summary>
        /// Expands the given node and, at level 0, each direct child. Example: starting at 0
        /// expands the node and its children, and the level-1 calls stop there.
        /// </summary>
        private void expandRecursive(TreeNode tn, int level)
        {
            tn.Expand();
            if(level<1)
            { 
                for(int iCounter=0;iCounter<tn.Nodes.Count;iCounter++)
                {
                    expandRecursive(tn.Nodes[iCounter], level + 1);

                }
            }
        }

        private void expandAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                expandRecursive(treeView1.SelectedNode, 0);
            }
        }

        private void treeView2_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the detail node under the mouse, so copy and expand act on the
            // node that was clicked.
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked node
                TreeNode treeNode = treeView2.GetNodeAt(e.X, e.Y);
                if (treeNode != null)
                    treeView2.SelectedNode = treeNode;
            }
        }

        /// <summary>
        /// Orders list rows by rule ID, read from each row's ACLRule Tag. Example: IDs 3 and 7 give
        /// -4, so ID 3 comes first. Anything other than a ListViewItem compares as equal.
        /// </summary>
        private class Sorter : System.Collections.IComparer
        {
            public int Compare(Object x, Object y)
            {
                if (!(x is ListViewItem))
                    return 0;
                if (!(y is ListViewItem))
                    return 0;

                ListViewItem l1 = (ListViewItem)x;
                ListViewItem l2 = (ListViewItem)y;

                uint iID1 = ((ACLRule)l1.Tag).myID;
                int iID2 = (int)((ACLRule)l2.Tag).myID;

                return (int)(iID1) - iID2;
            }
        }
    }
}
