using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using FixedMath;
using UnityEngine;

/// <summary>
/// Reads the config tables into rows of the Com.Game.Data Vo classes, keyed by unikey.
/// A table is one XML element named after its Vo class, holding one &lt;row&gt; per row and one
/// child element per field (the form BaseDataMgr.getXMLNode builds):
///   &lt;SysExpConfigVo&gt;
///   &lt;row&gt;&lt;unikey&gt;1&lt;/unikey&gt;&lt;level&gt;1&lt;/level&gt;&lt;needExp&gt;10&lt;/needExp&gt;&lt;/row&gt;
///   &lt;/SysExpConfigVo&gt;
/// Fields left out keep their defaults. Values: string as written, int, float (invariant culture),
/// bool (true/false/1/0), Fix32 (decimal text). A file is Assets/RawRes/Data/xml/SysXxxVo.xml,
/// without an XML declaration.
/// The blob for binaryDeserialize is the same text in UTF-8: the table files one after another,
/// each table's element naming its Vo class.
/// </summary>
public static class SerializerUtils
{
    /// <summary>
    /// A missing file is logged and gives an empty table, so the getters find no row instead of
    /// failing on a null table.
    /// </summary>
    public static Dictionary<string, object> loadXML2(string tableName, Type voType)
    {
        if (voType == null)
        {
            throw new ArgumentException("no row class for config table " + tableName);
        }
        string path = Application.dataPath + "/RawRes/Data/xml/" + tableName + ".xml";
        if (!File.Exists(path))
        {
            Debug.LogError("config table not found: " + path);
            return new Dictionary<string, object>();
        }
        using (XmlReader reader = XmlReader.Create(path, readerSettings()))
        {
            reader.MoveToContent();
            Dictionary<string, object> rows = readTable(reader, voType);
            Debug.Log("config table " + tableName + " loaded, rows: " + rows.Count);
            return rows;
        }
    }

    /// <summary>
    /// Returns table name (the Vo class name) -&gt; (unikey -&gt; row), the shape BaseDataMgr.init takes.
    /// </summary>
    public static Dictionary<string, Dictionary<string, object>> binaryDeserialize(byte[] bytes)
    {
        Dictionary<string, Dictionary<string, object>> tables = new Dictionary<string, Dictionary<string, object>>();
        using (XmlReader reader = XmlReader.Create(new MemoryStream(bytes), readerSettings()))
        {
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string tableName = reader.LocalName;
                Type voType = Type.GetType("Com.Game.Data." + tableName);
                if (voType == null)
                {
                    throw new InvalidDataException("unknown config table " + tableName);
                }
                tables.Add(tableName, readTable(reader, voType));
                Debug.Log("config table " + tableName + " loaded, rows: " + tables[tableName].Count);
            }
        }
        return tables;
    }

    private static XmlReaderSettings readerSettings()
    {
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.ConformanceLevel = ConformanceLevel.Fragment;
        settings.IgnoreComments = true;
        settings.IgnoreWhitespace = true;
        return settings;
    }

    /// <summary>
    /// Reads the table element the reader is on, and leaves the reader after it.
    /// </summary>
    private static Dictionary<string, object> readTable(XmlReader reader, Type voType)
    {
        Dictionary<string, object> rows = new Dictionary<string, object>();
        string tableName = reader.LocalName;
        FieldInfo unikey = voType.GetField("unikey");
        if (reader.IsEmptyElement)
        {
            reader.Read();
            return rows;
        }
        reader.ReadStartElement();
        while (reader.MoveToContent() == XmlNodeType.Element)
        {
            object row = Activator.CreateInstance(voType);
            bool emptyRow = reader.IsEmptyElement;
            reader.ReadStartElement("row");
            if (!emptyRow)
            {
                while (reader.MoveToContent() == XmlNodeType.Element)
                {
                    string fieldName = reader.LocalName;
                    FieldInfo field = voType.GetField(fieldName);
                    if (field == null)
                    {
                        throw new InvalidDataException(tableName + ": no field " + fieldName);
                    }
                    field.SetValue(row, parseValue(field.FieldType, reader.ReadElementContentAsString(), tableName, fieldName));
                }
                reader.ReadEndElement();
            }
            string key = (string)unikey.GetValue(row);
            if (key == null)
            {
                throw new InvalidDataException(tableName + ": a row without unikey");
            }
            // Add throws on a repeated unikey.
            rows.Add(key, row);
        }
        reader.ReadEndElement();
        return rows;
    }

    private static object parseValue(Type type, string text, string tableName, string fieldName)
    {
        if (type == typeof(string))
        {
            return text;
        }
        if (type == typeof(int))
        {
            return XmlConvert.ToInt32(text.Trim());
        }
        if (type == typeof(float))
        {
            return XmlConvert.ToSingle(text.Trim());
        }
        if (type == typeof(bool))
        {
            return XmlConvert.ToBoolean(text.Trim());
        }
        if (type == typeof(Fix32))
        {
            return Fix32.Parse(text);
        }
        throw new InvalidDataException(tableName + "." + fieldName + ": unsupported field type " + type.Name);
    }
}
