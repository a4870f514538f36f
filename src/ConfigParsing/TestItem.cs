/*
 * Holds a title, description and tag, with the last two initialized from string-table values.
 */
using Localization;

namespace ConfigParsing
{
    public class TestItem
    {
        public string Title;
        public string Description = StringTable.eC();
        public string Tag = StringTable.ec();
    }
}
