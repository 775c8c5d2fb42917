/*
 * Enums for scenes, where each value is a build index, game modes and match types.
 */
using UnityEngine;

public enum SceneIndex  //切换场景枚举, 一个场景在build setting dialog中的index就是枚举中对应的数字.
{ 
    Login, 
    Home,
    Langding,
    Game,
    GameFB,
    GameFB_size620,
    GameFB_size1024,
    GameFB_size1080,
    CreateRoom,
    GMode,
    Stage_1,            // 战斗地图: Stage_1 + Data.map
    Main = Home,

}

public enum GameMode
{
    Normal,
    Sparing,
    Optional,
}

/// <summary>
/// Numbered from 1, one above the same names in GameMode.
/// </summary>
public enum GameMatchType
{
    Normal = 1,
    Sparing,
    Optional,
}
