/*
 * Wraps one System.Data.SQLite connection for reading, exporting and writing rows. Open or
 * OpenFile must run first, because every command is created on the connection field they set;
 * Close shuts it. QueryColumn and SelectColumn collect one named column from each result row into
 * a string array. ExportTable streams whole rows as delimited text to a writer or to the console.
 * InsertObject and CreateTable build INSERT and CREATE TABLE statements by reflecting over a
 * type's public fields, skipping those marked XmlIgnore.
 */
using System.Data.SQLite;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Collections;

namespace ConfigParsing
{
    public class SqliteDatabase
    {
        /// <summary>
        /// Set by Open or OpenFile; it stays null until one of them runs.
        /// </summary>
        private SQLiteConnection connection = null;

        public void Open()
        {
            connection = new SQLiteConnection(fa.fp.k());
            connection.Open();
        }
        /// <summary>
        /// Throws NullReferenceException if neither Open nor OpenFile has run first.
        /// </summary>
        public void Close()
        {
            connection.Close();
        }

        public void OpenFile(string databaseFile)
        {
            // The file path is substituted into the fa.fp.L() template as argument {0}.
            string connectionString = string.Format(fa.fp.L(), databaseFile);

            connection = new SQLiteConnection(connectionString);

            connection.Open();
        }
        public static string BuildCondition(string filter, string column, string value)
        {
            string condition = fa.fp.c();
            // Only whether filter is null matters, not its contents. A non-null filter formats
            // column and value into fa.fp.l(); a null filter formats only column into fa.fp.M(),
            // and value is ignored.
            if (filter != null)
            {
                condition += string.Format(fa.fp.l(), column, value);
            }
            else
            {
                condition += string.Format(fa.fp.M(), column);
            }

            return condition;
        }

        /// <summary>
        /// Receives the zero-based column index and the raw text, and returns the text to write in
        /// its place.
        /// </summary>
        public delegate string CALLBACK_transformColumn(int columnIndex, string strColumn);

        public string[] QueryColumn(string table, string column, string sql, string[] parameters)
        {

            SQLiteCommand command = new SQLiteCommand(sql, connection);

            // parameters must not be null. Names are fa.fp.m() plus the one-based array position,
            // so a null entry is skipped without renumbering the rest: {"a", null, "c"} binds
            // names ending in 1 and 3.
            for (int i = 0; i < parameters.Length; i++)
            {
                //'this doesn't move this code outside the SQL, but it is a bit better than before because there is escaping
                if (parameters[i] != null)
                {
                    SQLiteParameter parameter = new SQLiteParameter(fa.fp.m() + (i + 1), parameters[i]);
                    command.Parameters.Add(parameter);
                }
            }

            SQLiteDataReader reader = command.ExecuteReader();
            ArrayList results = new ArrayList();
            while (reader.Read())
            {
                // GetValues returns the row as a name-keyed collection, so column must match a
                // result column name; an unknown name adds null to the results.
                string value = reader.GetValues()[column];
                results.Add(value);
            }
            reader.Close();
            command.Dispose();

            // Copied out of the ArrayList into a typed array; an empty result gives a zero-length
            // array.
            string[] values = new string[results.Count];
            results.CopyTo(0, values, 0, values.Length);

            return values;
        }

        public string[] SelectColumn(string table, string column, string sql)
        {

            SQLiteCommand command = new SQLiteCommand(sql, connection);
            SQLiteDataReader reader = command.ExecuteReader();

            ArrayList results = new ArrayList();
            while (reader.Read())
            {
                string value = reader.GetValues()[column];
                results.Add(value);
            }
            reader.Close();
            command.Dispose();

            string[] values = new string[results.Count];
            results.CopyTo(0, values, 0, values.Length);

            return values;
        }

        /// <summary>
        /// A null writer sends text to the console. Otherwise every piece is flushed at once, so
        /// text written before an exception is already in the stream.
        /// </summary>
        void writeOut(StreamWriter fwrite, string strText)
        {
            if (fwrite == null)
            {
                System.Console.Write(strText);
            }
            else
            {
                fwrite.Write(strText);
                fwrite.Flush();
            }
        }

        public void ExportTable(string sql, StreamWriter writer, string delimiter, CALLBACK_transformColumn transform, LocalizedStrings settings)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);

            SQLiteDataReader reader = command.ExecuteReader();
            int rowCount = 0;
            while (reader.Read())
            {
                System.Collections.Specialized.NameValueCollection values = reader.GetValues();

                // The post-increment makes this test true only for the first row; with no rows, no
                // header is written at all.
                if (rowCount++ == 0 && settings != null && settings.WriteHeaders == true)
                {
                    for (int i = 0; i < values.AllKeys.Length; i++)
                    {
                        writeOut(writer, values.AllKeys[i]);
                        // The delimiter goes only between items, so three columns give a,
                        // delimiter, b, delimiter, c, with none trailing.
                        if (i + 1 < values.AllKeys.Length)
                            writeOut(writer, delimiter);
                    }
                    writeOut(writer, fa.fp.K());
                }

                for (int i = 0; i < values.Count; i++)
                {
                    string value = values[i];
                    if (transform != null)
                    {
                        value = transform(i, value);
                    }
                    writeOut(writer, value);
                    if (i + 1 < values.Count)
                        writeOut(writer, delimiter);
                }

                // Each data row ends with the same fa.fp.K() text as the header line.
                writeOut(writer, fa.fp.K());
            }
            reader.Close();
            command.Dispose();
        }

        static bool isSerializable(FieldInfo field)
        {
            // A field is excluded exactly when it carries XmlIgnoreAttribute; no other attribute
            // affects the result.
            object[] attrs = field.GetCustomAttributes(typeof(XmlIgnoreAttribute), false);
            if ((attrs != null) && (attrs.Length > 0))
            {
                return false;
            }
            return true;
        }
        
        static FieldInfo[] getFieldInfos(System.Type type)
        {
            // Type.GetFields with no flags returns only public fields, static ones included, so
            // private fields never become columns.
            FieldInfo[] allFields = type.GetFields();
            ArrayList serializableFields = new ArrayList();
            for (int i = 0; i < allFields.Length; i++)
            {
                if (isSerializable(allFields[i]))
                {
                    serializableFields.Add(allFields[i]);
                }
            }
            FieldInfo[] fields = new FieldInfo[serializableFields.Count];
            serializableFields.CopyTo(fields);
            return fields;
        }

        public void InsertObject(string table, object item, System.Type type)
        {
            // Each field name goes through the fa.fp.n() template, with fa.fp.O() between entries
            // and fa.fp.o() after the last. Values are bound below by name, as fa.fp.P() plus the
            // field name.
            string sql = string.Format(fa.fp.N(), table);
            FieldInfo[] fields = getFieldInfos(type);
            for (int i = 0; i < fields.Length; i++)
            {
                string fieldName = fields[i].Name;
                sql += string.Format(fa.fp.n(), fieldName);
                if (i + 1 < fields.Length)
                    sql += fa.fp.O();
                else
                    sql += fa.fp.o();
            }

            SQLiteCommand command = new SQLiteCommand(sql, connection);
            for (int i = 0; i < fields.Length; i++)
            {
                // The value is read by field name through the given type, so item must be an
                // instance of that type or a type derived from it.
                object value = type.GetField(fields[i].Name).GetValue(item);
                command.Parameters.Add(new SQLiteParameter(fa.fp.P() + fields[i].Name, value));
            }
            command.ExecuteNonQuery();
        }

        public void CreateTable(System.Type type, string table)
        {
            FieldInfo[] fields = getFieldInfos(type);

            string sql = string.Format(fa.fp.p(), table);

            for (int i = 0; i < fields.Length; i++)
            {
                string fieldName = fields[i].Name;
                string columnDefinition = string.Format(fa.fp.Q(), fieldName);
                // The column template is picked by exact field type: int uses fa.fp.q(), bool uses
                // fa.fp.R(), and any other type, such as long or string, keeps fa.fp.Q().
                if (fields[i].FieldType == typeof(int))
                {
                    columnDefinition = string.Format(fa.fp.q(), fieldName);
                }
                else if (fields[i].FieldType == typeof(bool))
                {
                    columnDefinition = string.Format(fa.fp.R(), fieldName);
                }
                sql += columnDefinition;
                // With zero eligible fields, neither the separator nor the closing text is
                // appended.
                if (i + 1 < fields.Length)
                    sql += fa.fp.O();
                else
                    sql += fa.fp.o();
            }
            
            executeSQLNonQuery(sql);
        }
        /// <summary>
        /// Runs a statement that returns no result set on the current connection.
        /// </summary>
        void executeSQLNonQuery(string strSQL)
        {
            SQLiteCommand command = new SQLiteCommand(strSQL, this.connection);
            command.ExecuteNonQuery();
        }

    }
}
