/*
 * Static Unity helpers for parenting a transform with a reset local pose, searching children by
 * name, and splitting "host:port" into the shared IP and Port fields.
 */
using UnityEngine;
using System.Xml.Serialization;


public class TooLs: MonoBehaviour {
	public static string IP;
	public static string Port;

	public static void AddPlaneChild(GameObject obj,GameObject parent,Vector3 vec)
	{
		

	}

	public static void AddChild(Transform child,Transform parent)
	{
		child.transform.parent=parent;
		child.transform.localPosition= Vector3.zero;
		child.transform.localRotation=  Quaternion.identity;
		child.transform.localScale=Vector3.one;

	}
	/// <summary>
	/// Depth-first: each child is tested, then its whole subtree, before the next sibling; returns
	/// null when nothing matches.
	/// </summary>
	public static Transform FindChild(Transform trans,string name)
	{
		for(int i=0;i<trans.childCount;i++)
		{

			Transform T=trans.GetChild(i);
			if(T.name.Equals(name))
			{
				return T;
			}
			T=FindChild(T,name);
			if(T!=null)return T;
		}
		return null;
	}


	/// <summary>
	/// Input without a colon throws on sArray[1]; extra colons are ignored after the second part.
	/// </summary>
	public static void StrSplit(string str )
	{
		string[] sArray=str.Split(':');
		IP=sArray[0];
		Port=sArray[1];
	}

}
