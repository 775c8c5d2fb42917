/*
 * Models parsed XML as nested hashtables (XMLNode) and array lists (XMLNodeList), read through
 * '>'-separated paths; XMLNodeList also serves as a stack.
 */
using System;
using System.Collections;

public class XMLNode : Hashtable {
    public XMLNode() : base() {}

    public XMLNodeList GetNodeList(string path) {
        return GetObject(path) as XMLNodeList;
    }

    public XMLNode GetNode(string path) {
        return GetObject(path) as XMLNode;
    }

    public string GetValue(string path) {
        return GetObject(path) as string;
    }

    private object GetObject(string path) {
        XMLNode node = this;
        XMLNodeList nodeList = null;
        bool isNext = false;
        object obj = null;
        string[] keys = path.Split('>');
        // Trace "a>0>b": this["a"] is a list, so "0" selects its first node, and that node's "b"
        // value is returned; a key whose value is not a list ends the walk with that value.
        for (int i = 0; i < keys.Length; ++i) {
            if (isNext) {
                obj = node = nodeList[int.Parse(keys[i])] as XMLNode;
                isNext = false;
            } else {
                obj = node[keys[i]];
                if (obj is XMLNodeList) {
                    nodeList = obj as XMLNodeList;
                    isNext = true;
                } else {
                    return obj;
                }
            }
        }

        // A path that ends on a list key yields the list, and one that ends on an index yields the
        // selected node.
        if (isNext) {
            return nodeList;
        } else {
            return node;
        }
    }
}

public class XMLNodeList : ArrayList {

    public XMLNodeList() : base() {}

    public XMLNode Pop() {
        // On an empty list the index is -1, so the indexer throws.
        XMLNode popObj = this[Count - 1] as XMLNode;
        RemoveAt(Count - 1);
        return popObj;
    }

    public void Push(XMLNode node) {
        Add(node);
    }
}
