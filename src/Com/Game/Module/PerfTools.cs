/*
 * Small Unity helpers show or hide objects through their active flag, or by parking a transform
 * 500 units up instead, and rename only live objects; RecyclerManager collects static callbacks
 * that Exit runs in order and then discards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Com.Game.Module
{
	public static class PerfTools
	{
		public static void SetDebugName(this UnityEngine.Object c, string name)
		{
			// Unity's bool conversion is false for both null and destroyed objects, so neither is
			// renamed.
			if (c)
			{
				c.name = name;
			}
		}

		public static void SetVisible(Transform trans, bool visible)
		{
			trans.gameObject.SetActive(visible);
		}

		public static void SetVisible(GameObject obj, bool visible)
		{
			obj.SetActive(visible);
		}

		public static bool IsVisible(Transform transform)
		{
			if (!transform)
				return false;

			return transform.gameObject.activeSelf;
		}
		// 屏外隐藏的优化方法
		public static void SetVisibleByTranslate(Transform trans, bool visible)
		{
			if(visible)
				trans.localPosition = Vector3.zero;
			else
				trans.localPosition = Vector3.up*500;
		}
	}

	public class RecyclerManager
	{
		public static List<Action> _onExitList = new List<Action>();
		
		public static void AddOnExit(Action onExit)
		{
			_onExitList.Add(onExit);
		}
		
		public static void Exit()
		{
			_onExitList.ForEach(x=>x());
			_onExitList.Clear();
		}
	}
}
