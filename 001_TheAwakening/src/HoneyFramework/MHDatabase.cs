/*
 * Stores lists of MHType records as XML files in the streaming assets folder, each named after its
 * type's full name. Each record type keeps its table in a public static field named list, which is
 * found by reflection. Saving serializes that field's value, and loading deserializes a List<T>
 * and assigns it to that field. LoadDB tries streaming assets first, then a TextAsset in
 * Resources, and finally writes an empty list file and loads that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using UnityEngine;


namespace HoneyFramework {
public class MHDatabase {

	// Save database list under XML format
    public static void SaveDB(MHType exampleInstance) {

     // Only the argument's runtime type is used, to find the list field and to name the file; its
     // field values don't matter.
     Type type = exampleInstance.GetType();

        FieldInfo listLinkField = type.GetField("list", BindingFlags.Public | BindingFlags.Static);
        if(listLinkField == null) {
            return;
        }

        object theList = listLinkField.GetValue(null);

        if(theList != null) {
            Type listType = theList.GetType();

            // The serializer is built for the runtime type of the list, so the collection is
            // written as whatever type the field holds.
            XmlSerializer serializer = new XmlSerializer(listType);

            string path;
            if (Application.streamingAssetsPath.IndexOf("://") > 0){
                path = Application.streamingAssetsPath;
            } else {
                path = Application.streamingAssetsPath;
            }

            // The file is named after the type's full name, so a type Foo in namespace Bar writes
            // Bar.Foo.xml, overwriting any existing file.
            using (TextWriter textWriter = new StreamWriter(path+"/"+type.ToString()+".xml")) {
                serializer.Serialize(textWriter, theList);
            }
        }
    }


    public static void SaveDB<T>() where T: MHType {

        FieldInfo field = typeof(T).GetField("list", BindingFlags.Public | BindingFlags.Static);
        if(field == null) {
            return;
        }

        object theList = field.GetValue(null);

        // A value that isn't a List<T> becomes null here, and nothing is written.
        List<T> list = theList as List<T>;
        if(list != null) {

            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

            string path;
            if (Application.streamingAssetsPath.IndexOf("://") > 0){
                path = Application.streamingAssetsPath;
            } else {
                path = Application.streamingAssetsPath;
            }

            using (TextWriter textWriter = new StreamWriter(path+"/"+typeof(T).ToString()+".xml")) {
                serializer.Serialize(textWriter, list);
            }
        }
    }

	// Load database list of type T from its XML file in the streaming assets folder,
	// falling back to the Resources folder.
	// If neither can be loaded, an empty database file is created
	// and loaded to avoid loading errors at next startup.
	public static void LoadDB<T>() where T: MHType {

        // Any exception, from a missing file or from malformed XML, moves on to the next source.
        try {
                // Try to load the xml database file from streaming assets
               Load<T>();
        }
        catch {

            try {
                LoadFromResources<T>();
            }
            catch {

                        // Load runs in the finally block even if creating the folder or file
                        // throws; an exception from that write or from this Load still leaves
                        // LoadDB.
                        try {
                                    string folder = Application.streamingAssetsPath;

                                    // Make sure the database folder exists on the machine
                                    if(!Directory.Exists(folder)){
                                        Directory.CreateDirectory(folder);
                                    }

                                    // Creates the database file, just in case
                                    using (TextWriter textWriter = new StreamWriter(folder+"/"+typeof(T).ToString()+".xml")) {
                                        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                                        // An empty list is written so the final Load finds a valid
                                        // file and not an error.
                                        serializer.Serialize(textWriter, new List<T>());
                                    }
                        }
                        finally {

                                // ReLoad the xml database file
                                Load<T>();
                            }
                     }
        }
    }

    #region private

    private static void LoadFromResources<T>() {
        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

        // Loads the database file from the Resources folder
        string typeName = typeof(T).ToString();
        // Resources.Load takes a path without extension, so the asset is found by the type's full
        // name. A missing asset returns null, and reading its bytes then throws, which LoadDB
        // catches before trying the next step.
        TextAsset stream = Resources.Load<TextAsset>(typeName);


        using (TextReader textReader = new StreamReader(new MemoryStream(stream.bytes))) {
            object result = serializer.Deserialize(textReader);
            List<T> list = (List<T>)result;

            FieldInfo field = typeof(T).GetField("list", BindingFlags.Public | BindingFlags.Static);
            if(field != null){
                field.SetValue(null, list);
            }
        }

    }

    private static void Load<T>() {
        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

        string path;
        path = Application.streamingAssetsPath;
        path += "/" + typeof(T).ToString() + ".xml";

        // All bytes are read first, so the same parsing works for local files and for URL paths.
        using (TextReader textReader = new StreamReader(new MemoryStream(LoadBytes(path)))) {

            object result = serializer.Deserialize(textReader);
            List<T> list = (List<T>)result;

            FieldInfo field = typeof(T).GetField("list", BindingFlags.Public | BindingFlags.Static);
            if(field != null) {
                field.SetValue(null, list);
            }
        }
    }

    #endregion

    private static byte[] LoadBytes(string path)
    {
        if (Application.platform == RuntimePlatform.Android || path.Contains("://")) {
            WWW www = new WWW(path);
            while (!www.isDone) {
                /* loop with no operation */
            }

            return www.bytes;
        } else {
            return File.ReadAllBytes(path);
        }
    }
    }
}
