/*
 * Holds display, formatting and behaviour settings as public fields with defaults. It is passed as
 * the settings object to SqliteDatabase.ExportTable, which reads WriteHeaders.
 */
namespace ConfigParsing
{
    public class LocalizedStrings
    {
        public string Delimiter = fa.fp.A();
        public string PartSeparator = fa.fp.a();
        public string Caption = fa.fp.B();
        public string Prefix = fa.fp.b();
        public string RangeSeparator = fa.fp.C();
        /// <summary>
        /// Separator, PortSeparator and Suffix start with the same value as Prefix.
        /// </summary>
        public string Separator = fa.fp.b();
        public string PortSeparator = fa.fp.b();
        public string Suffix = fa.fp.b();
        public System.Collections.Generic.List<string> FilterHistory = new System.Collections.Generic.List<string>();
        public string Header = fa.fp.c();
        public string Footnote = fa.fp.c();
        public string[] ColumnNames = new string[] { fa.fp.D(), fa.fp.d(), fa.fp.E(), fa.fp.e(), fa.fp.F(), fa.fp.f(), fa.fp.G(), fa.fp.g(), fa.fp.H(), fa.fp.h(), fa.fp.I(), fa.fp.i(), fa.fp.J(), fa.fp.j() };
        /// <summary>
        /// False by default, so ExportTable writes no header row unless this is set.
        /// </summary>
        public bool WriteHeaders = false;
        public string RowEnd = fa.fp.K();
        public bool ShowLoading = true;
        public bool EnableLogging = false;
        public bool EnableTracing = false;
        public bool ShowColors = true;
        public bool ShowDetails = false;
    }
}
