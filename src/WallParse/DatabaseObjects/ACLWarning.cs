using System;
using System.Xml.Serialization;
using WallParse.DatabaseObjects;

namespace WallParse.DatabaseObjects
{
    // This is the base class for a warning. Warnings parse an ACL to see if the ACL matches some particular criteria.
    // Each warning leads to further work needed to verify the state of the security ruleset.
    public abstract class ACLWarning
    {
        // The provider for class/interface
        [XmlIgnore]
        protected IFWObjectProvider fwProvider;
        // How severe is the possible problem?
        public WarningLevel warningLevel;


        // Parser for the ACL. If it returns true, the ACL is deemed as causing this warning
        public abstract bool parseACL(ACLRule rule);

        // Description of the warning
        public abstract string getDescription();

        // Used as an ID. If ACL's are associated with warnings, this is what is shown in the reports
        // The ID=<some warning num string> will appear in the 'warnings' field of the ACL xml file
        public abstract String getID();

        /// <summary>
        /// Exact, case-sensitive match that also accepts "any4" and "any6". Null gives false.
        /// </summary>
        public static bool isAny(string strObj)
        {
            if (strObj == "any")
                return true;
            if (strObj == "any4")
                return true;
            if (strObj == "any6")
                return true;
 
            return false;
        }
        /// <summary>
        /// ACLRule.checkForWarnings sets this before every parseACL call, because one instance is
        /// tested against many rules.
        /// </summary>
        public void setFWProvider(IFWObjectProvider fwProvider)
        {
            this.fwProvider = fwProvider;
        }

        public WarningLevel getWarningLevel()
        {
            return warningLevel;
        }
    }
}
