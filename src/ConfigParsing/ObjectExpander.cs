/*
 * Turns a cell value that names a firewall object into a text listing the addresses, ranges,
 * masks, ports and protocols of every object with that name and of all their descendants.
 * ExpandObjectName is the entry point. It expands only when details are shown and the value starts
 * with a given marker; otherwise it returns the value unchanged. A private recursive walk collects
 * the pieces into one flat list, and the entry point then joins them, leaving range and prefix
 * markers attached to their neighbours.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Localization;
using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    // Expands object references in a column into the addresses and ports they stand for
    public class ObjectExpander
    {
        private LocalizedStrings appSettings;
        private ConfigParser ruleset;

        public ObjectExpander(LocalizedStrings settings, ConfigParser parser)
        {
            appSettings = settings;
            ruleset = parser;
        }

        /// <summary>
        /// Appends this object's own pieces before recursing into its children in list order, so
        /// the list is a depth-first pre-order walk and a parent's values come before its members'.
        /// </summary>
        private void recursivelyAppendObjectTree(ref int counter, string strColumnValue, List<string> strToAdd, FWObject fwobj)
        {
            if (fwobj.strIP != null)
            {
                strToAdd.Add(fwobj.strIP);
            }
            // A range start equal to strIP is skipped, so a single address is not listed twice.
            if (fwobj.strIPRangeStart != null && fwobj.strIP != fwobj.strIPRangeStart)
            {
                strToAdd.Add(fwobj.strIPRangeStart);
            }
            if (fwobj.strIPRangeEnd != null)
            {
                strToAdd.Add(appSettings.RowEnd);
                strToAdd.Add(fwobj.strIPRangeEnd);
            }
            if (fwobj.strMask != null)
            {
                strToAdd.Add(appSettings.Prefix);
                strToAdd.Add(fwobj.strMask);
            }

            // The numeric start is used only when a numeric end exists; otherwise a named start,
            // if any, is used.
            if (fwobj.bIsPortRange && fwobj.iEndRange != -1)
            {
                strToAdd.Add(fwobj.iStartRange.ToString());
            }
            else if (fwobj.bIsPortRange && fwobj.strStartRange != null)
            {
                strToAdd.Add(fwobj.strStartRange);
            }

            // The end is written only when it differs from the start, so a range 80 to 80 appears
            // as "80" alone.
            if (fwobj.bIsPortRange && fwobj.iEndRange != fwobj.iStartRange && fwobj.iEndRange != -1)
            {
                strToAdd.Add(appSettings.RowEnd);
                strToAdd.Add(fwobj.iEndRange.ToString());
            }

            if (fwobj.strProtocol != null)
            {
                strToAdd.Add(fwobj.strProtocol);
            }

            List<FWObject> children = fwobj.getChildren();
            if (children != null && children.Count > 0)
            {
                for (int i = 0; i < children.Count; i++)
                {
                    recursivelyAppendObjectTree(ref counter, strColumnValue, strToAdd, children[i]);
                }
            }
        }

        public string ExpandObjectName(int column, string value)
        {
            if (appSettings.ShowDetails && value != null && value.IndexOf(StringTable.ba()) == 0)
            {
                IEnumerable<FWObject> objects = ruleset.getAllObjectsByName(value);
                StringBuilder result = new StringBuilder();
                List<string> parts = new List<string>();
                int counter = 0;

                foreach (FWObject obj in objects)
                {
                    recursivelyAppendObjectTree(ref counter, value, parts, obj);
                }

                for (int i = 0; i < parts.Count; i++)
                {
                    result.Append(parts[i]);

                    // A separator goes only between two ordinary pieces. For example, [a, RowEnd,
                    // b, c] joins as a, RowEnd, b, separator, c, with no separator on either side
                    // of RowEnd, Prefix or Caption.
                    if (i + 1 < parts.Count
                        && parts[i] != appSettings.RowEnd && parts[i + 1] != appSettings.RowEnd
                        && parts[i] != appSettings.Prefix && parts[i] != appSettings.Caption
                        && parts[i + 1] != appSettings.Prefix && parts[i + 1] != appSettings.Caption)
                    {
                        result.Append(appSettings.PartSeparator);
                    }
                }

                // When no object matched or none had any of these fields, the original value is
                // returned instead of an empty string.
                if (parts.Count < 1)
                {
                    result.Append(value);
                }
                return result.ToString();
            }
            return value;
        }
    }
}
