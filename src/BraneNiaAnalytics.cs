/*
 * Forwards analytics events to a native Java singleton through Unity's Android bridge. Instance
 * creates one object lazily. The constructor looks up the Java class and caches the object
 * returned by its static getInstance. Each method then calls the Java method of the matching
 * lowerCamelCase name with its arguments unchanged, so every call depends on the Android Java
 * runtime.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class BraneNiaAnalytics
{
	private static BraneNiaAnalytics _instance;

	public static BraneNiaAnalytics Instance{
		get
		{
			return _instance ?? CreateInstance();
		}
	}

	private static BraneNiaAnalytics CreateInstance()
	{
		_instance = new BraneNiaAnalytics();
		return _instance;
	}

	/// <summary>
	/// androidClass is only used in the constructor, to obtain androidInterface.
	/// </summary>
	AndroidJavaClass androidClass;
	AndroidJavaObject androidInterface;

	private BraneNiaAnalytics()
	{
		androidClass = new AndroidJavaClass("net.galnorel.sdk.core.BraneNiaAnalytics");
		androidInterface = androidClass.CallStatic<AndroidJavaObject>("getInstance");
	}

	public void StartLevel(string level)
	{
		androidInterface.Call("startLevel", level);
	}

	public void FailLevel(string level)
	{
		androidInterface.Call("failLevel", level);
	}

	public void FinishLevel(string level)
	{
		androidInterface.Call("finishLevel", level);
	}

	public void StartTask(string task, string type)
	{
		androidInterface.Call("startTask", task, type);
	}

	public void FailTask(string task)
	{
		androidInterface.Call("failTask", task);
	}

	public void FinishTask(string task)
	{
		androidInterface.Call("finishTask", task);
	}

	/// <summary>
	/// The arguments reach Java as String, String, double, String, so the Java method's signature
	/// has to take those types.
	/// </summary>
	public void PayRequest(string orderID, string productID, double money, string currency)
	{
		androidInterface.Call("payRequest", orderID, productID, money, currency);
	}

	public void Pay(string orderID, double money, string currency)
	{
		androidInterface.Call("pay", orderID, money, currency);
	}

	public void Buy(string item, int num, double price)
	{
		androidInterface.Call("buy", item, num, price);
	}

	public void Use(string item, int num, double price)
	{
		androidInterface.Call("use", item, num, price);
	}

	public void Bonus(string item, int num, double price, int trigger)
	{
		androidInterface.Call("bonus", item, num, price, trigger);
	}

	public void Login(string userID)
	{
		androidInterface.Call("login", userID);
	}

	public void Logout()
	{
		androidInterface.Call ("logout");
	}

	public void Levelup(int level)
	{
		androidInterface.Call ("levelup", level);
	}

	/// <summary>
	/// Serializes the dictionary to a JSON string with MiniJSON and sends it to the same logCustom
	/// Java method that LogCustom uses.
	/// </summary>
	public void LogCustom2(string eventName, Dictionary<string, object> arg)
	{
		androidInterface.Call ("logCustom", eventName, Json.Serialize(arg));
	}

	/// <summary>
	/// jsonArgs is passed as given, so the caller supplies text that is already JSON.
	/// </summary>
	public void LogCustom(string eventName, string jsonArgs)
	{
		androidInterface.Call ("logCustom", eventName, jsonArgs);
	}
}
