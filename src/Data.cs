/*
 * Holds process-wide game state as public static fields: player health and speed, liveness,
 * battle, SDK and update endpoints, camera references, shop entries, colours, mode and map.
 * Nothing is instance data, so every script and DataWrap's Lua accessors share one copy.
 */
using System;
using UnityEngine;
public class Data:MonoBehaviour
{
    public static float PlayerHealth = 0;
    public static float PlayerMaxHealth = 0;

    public static float speed = 0;

    public static bool isAlive = false;
    public static string error = "连接失败";
    public static string Battle_Ip = "203.0.113.29";
    public static int Battle_Port = 31113;

    public static string SDK_Ip = "127.0.0.1";
    public static int SDK_Port = 8010;
    public static string SDK_URL = "/api/product/active/getCheckPassData";

    public static string currstate = "waitingToStart";

    public static int RoleIndex = 1;

    /// <summary>
    /// Both camera references stay null until some code assigns them.
    /// </summary>
    public static Camera UICamera;

    public static Camera MainCamera;




    public static bool showBlood = true;
    public static int ID_01 = 1;
    public static int ID_02 = 1;
    public static int ID_03 = 1;
    public static int ID_04 = 1;
    public static int ID_05 = 1;
    public static int ID_06 = 1;
    public static string[] shopitems;
    /// <summary>
    /// The colour fields get no initial value here, so each holds the default Color, with all four
    /// channels zero, until assigned.
    /// </summary>
    public static Color WhiteColor;
    public static Color BlackColor;
    public static Color blueColor;
    public static Color selectPanel;
    public static Color selectShadow;
    public static bool IsFirst;
    public static EGameMode mode;
    public static int map = 0;
    public static String Frame = "event";

    public static String GameServer = "";

        public static string UpdataUrl = "http://203.0.113.29:9090/update";

}
