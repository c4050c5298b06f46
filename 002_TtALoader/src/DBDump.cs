/*
 * Copies the text of each row of a table object out to an XML file and back in, reaching the
 * table's fields by reflection. The constructor reads the table's "rowNames" array and "Rows" list
 * and pairs each name with that row's "_text" value as a RowDump. Dump serializes this snapshot to
 * a file. Load deserializes a file and writes each stored text back into the matching row's
 * "_text".
 */
using GoogleFu;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace TtALoader
{
    [System.Serializable]
    public class DBDump<T, K>
    {
        [XmlAttribute]
        public string name;
        public List<RowDump> rows = new List<RowDump>();

        public DBDump() { }
        /// <summary>
        /// Names and rows are paired by index, so Rows must hold at least as many entries as
        /// rowNames has names.
        /// </summary>
        public DBDump(T db, string name)
        {
            this.name = name;
            string[] ids = GetInstanceField(typeof(T), db, "rowNames") as string[];
            List<K> val = GetInstanceField(typeof(T), db, "Rows") as List<K>;
            for (int i = 0; i < ids.Length; i++)
            {
                string text = GetInstanceField(typeof(K), val[i], "_text") as string;
                rows.Add(new RowDump(ids[i], text));
            }
        }

        public static void Dump(T db, string s)
        {
            Console.WriteLine("Dumping: " + s);
            XmlSerializer xs = new XmlSerializer(typeof(DBDump<T, K>));
            DBDump<T, K> dump = new DBDump<T, K>(db, s);
            // The name also forms the file path: for example, "help" writes help.xml in the
            // working directory, replacing any existing file.
            using (FileStream fs = File.Create(s + ".xml"))
                xs.Serialize(fs, dump);
        }

        public static void Load(T db, string path)
        {
            Console.WriteLine("Loading: " + path);
            XmlSerializer xs = new XmlSerializer(typeof(DBDump<T, K>));
            DBDump<T, K> dump;
            using (FileStream fs = File.Open(path, FileMode.Open))
                dump = xs.Deserialize(fs) as DBDump<T, K>;
            // Rows are matched only by position, and the id attribute in the file is not read. The
            // file must list rows in the same order as Rows, with at least as many entries.
            List<K> val = GetInstanceField(typeof(T), db, "Rows") as List<K>;
            for (int i = 0; i < val.Count; i++)
            {
                SetInstanceField(typeof(K), val[i], "_text", dump.rows[i].text);
            }
        }

        /// <summary>
        /// The flags cover public, non-public, static and instance fields, so the field is found
        /// whatever its access. The lookup uses the given type, not the runtime type of the
        /// instance.
        /// </summary>
        private static object GetInstanceField(Type type, object instance, string fieldName)
        {
            BindingFlags bindFlags = BindingFlags.NonPublic | BindingFlags.Static |
                                     BindingFlags.Instance | BindingFlags.Public;
            FieldInfo field = type.GetField(fieldName, bindFlags);
            return field.GetValue(instance);
        }
        private static void SetInstanceField(Type type, object instance, string fieldName, object value)
        {
            BindingFlags bindFlags = BindingFlags.NonPublic | BindingFlags.Static |
                                     BindingFlags.Instance | BindingFlags.Public;
            FieldInfo field = type.GetField(fieldName, bindFlags);
            field.SetValue(instance, value);
        }
    }

    /// <summary>
    /// One row in the XML: id is written as an attribute and text as a child element.
    /// </summary>
    [System.Serializable]
    public class RowDump
    {
        [XmlAttribute]
        public string id;
        public string text;

        public RowDump() { }
        public RowDump(string id, string text)
        {
            this.id = id;
            this.text = text;
        }
    }
}
