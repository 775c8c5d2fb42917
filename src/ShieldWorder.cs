/*
 * Provides a single ShieldWorder instance for keyword filtering. Init reads
 * Resources/Txt/keyword.txt with the system default encoding into a shared list, one keyword per
 * line. CheckKeyword returns false for any text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;


public class ShieldWorder {
    private ShieldWorder() { }
    static ShieldWorder instance = new ShieldWorder();
    public static ShieldWorder Instance { get { return instance; } }
    static IList<string> list = null;
    void Init()
    {
        list = new List<string>();
        FileStream fs = new FileStream(Application.dataPath+"/Resources/Txt/keyword.txt", FileMode.Open, FileAccess.Read);
        StreamReader rd = new StreamReader(fs, System.Text.Encoding.Default);
        string line = rd.ReadLine();
        // Reading stops at the first empty line, so keywords after a blank line are never loaded.
        while (line != null &&line.Length !=0)
        {
            // Removes all spaces, not only surrounding whitespace, so "a b" is stored as "ab".
            list.Add(line.Trim().Replace(" ",string.Empty));
            line = rd.ReadLine();
        }
        fs.Close();
        rd.Close();
    }
    public bool CheckKeyword(string strText)
    {
        return false;
    }
}
