/*
 * Classifies a configuration file by scanning its lines for marker text and returning the matching
 * ConfigParser.ConfigType.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace WallParse
{
    class FirewallTypeGuesser
    {
        public static ConfigParsing.ConfigParser.ConfigType getConfigType(string strFilename)
        {
            bool foundRouter_identificationLine = false;
            string[] lines = File.ReadAllLines(strFilename);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                // A line equal to fa.fp.an() or starting with fa.fp.aO() returns at once, so the
                // earliest such line decides the result.
                if (line == fa.fp.an())
                {
                    return ConfigParsing.ConfigParser.ConfigType.FortigateCSV;
                }
                if (line.IndexOf(fa.fp.aO()) == 0)
                {
                    return ConfigParsing.ConfigParser.ConfigType.Cisco;
                }

                if (line.IndexOf(fa.fp.ao()) == 0)
                {
                    // The router marker only sets a flag, so a later Cisco line still wins. When
                    // neither marker is found the result is Unknown, including for an empty file.
                    foundRouter_identificationLine = true;
                }
            }

            if (foundRouter_identificationLine)
            {
                return ConfigParsing.ConfigParser.ConfigType.CiscoRouter;
            }

            return ConfigParsing.ConfigParser.ConfigType.Unknown;
        }
    }
}
