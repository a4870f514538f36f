/*
 * Creates a database, stores one TestItem in a table built from its type, then parses a
 * configuration file, rebuilds the database and prints how many rules match a set of IDs.
 */
using System;
using Localization;
using WallParse.DatabaseObjects;

namespace ConfigParsing
{
    public class ExampleRunner
    {
        public void Run()
        {
            SqliteDatabase database = new SqliteDatabase();
            TestItem item = new TestItem();
            item.Tag = StringTable.eD();
            item.Description = StringTable.ed();

            database.Open();
            database.CreateTable(typeof(TestItem), StringTable.eE());
            database.InsertObject(StringTable.eE(), item, item.GetType());

            ConfigParser parser = new ConfigParser();
            parser.ParseFile(StringTable.ee());
            parser.RebuildDatabase();

            ACLRule[] rules = parser.GetRulesByIds(StringTable.eF());
            Console.WriteLine(StringTable.ef() + rules.Length);
            database.Close();
        }
    }
}
