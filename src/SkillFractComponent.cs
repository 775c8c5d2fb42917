/*
 * Skill pickup: on collision it hands itself to the colliding object's PickUpSkill, and showing or
 * hiding toggles the object together with its zong, tubiao and xing children.
 */
using System;
using UnityEngine;
using System.Collections.Generic;//list 使用头文件
using LuaInterface;
using peldevio.toywar;

public class SkillFractComponent : FractComponent
{
    //3D资源节点
    private Transform zong;
    private Transform tubiao;
    private Transform xing;

    public SkillFractComponent()
        : base()
    {
    }

    public new void Awake()
    {
        base.Awake();
        // zong must exist because tubiao and xing are looked up beneath it; without it the next
        // line throws.
        zong = transform.Find("zong");
        tubiao = zong.Find("tubiao");
        xing = zong.Find("xing");
        
    }

    protected override void CreatBuffEffect(ObjBehavior obj)
    {
    }
    protected override void ShowModel(Boolean show)
    {
        Show(show);
    }

    protected override void OnCollide(ObjBehavior ob)
    {
        ob.PickUpSkill(this);
    }

    protected override void Show(Boolean show)
    {
        gameObject.SetActive(show);
        zong.gameObject.SetActive(show);
        tubiao.gameObject.SetActive(show);
        xing.gameObject.SetActive(show);
            

    }
}
