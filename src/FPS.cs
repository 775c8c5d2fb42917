/*
 * Measures frame and sample rates over fixed time windows and displays them. myFps uses wall-clock
 * ticks: each update method adds to the current window and, once more than fpsMeasuringDelta
 * seconds have passed, publishes a result and starts a new window. doUpdate publishes the summed
 * increments, doUpdate2 publishes the rise in a caller-supplied running total, and doUpdate3
 * publishes the largest sample into m_FPS and the mean into m_FPS2. FPS counts Unity frames
 * against scaled game time and draws a red label with its own rate and the values of myFps
 * instances held in static fields of LockStepMain and GameModeBase.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class myFps
{
    public void doStart()
    {

    }
    public void doUpdate(int t =1)
    {

        m_FrameCount += t;
        var datetimeNow = DateTime.Now;
        // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds: 15,000,000
        // ticks is 1.5 s, which passes the default 1 s window.
        double timeElapseTimeSpeed = ((datetimeNow.Ticks - timePassed) / 10000000.0);
        if ( timeElapseTimeSpeed > fpsMeasuringDelta)
        {
            // The count is published as is, not divided by elapsed time, so it reads as a
            // per-second rate only when the window is about one second.
            m_FPS = m_FrameCount;
            timePassed = DateTime.Now.Ticks;
            m_FrameCount = 0;
        }
    }
    public void doUpdate2(int t)
    {
       
        // t is a cumulative total and is assigned, not added.
        m_FrameCount = t;
        var datetimeNow = DateTime.Now;
        double timeElapseTimeSpeed = ((datetimeNow.Ticks - timePassed) / 10000000.0);
        if (timeElapseTimeSpeed > fpsMeasuringDelta)
        {
            // The result is the difference between totals at window ends: totals of 120 and then
            // 180 give 60.
            m_FPS = m_FrameCount - m_FrameCountLast;
            timePassed = DateTime.Now.Ticks;
            m_FrameCountLast = m_FrameCount;
        }
    }
    public void doUpdate3(float t)
    {
        m_Max = Mathf.Max(m_Max, t);
        m_Total += t;
        m_Count++;
        var datetimeNow = DateTime.Now;
        double timeElapseTimeSpeed = ((datetimeNow.Ticks - timePassed) / 10000000.0);
        if (timeElapseTimeSpeed > fpsMeasuringDelta)
        {
            m_FPS = m_Max;
            // With samples 2, 4 and 6, m_FPS becomes 6 and m_FPS2 becomes 4.
            m_FPS2 = m_Count <= 0 ? 0 : m_Total / m_Count;
            timePassed = DateTime.Now.Ticks;
            m_Max = 0;
            m_Total = 0;
            m_Count = 0;
        }
    }
    private double timePassed;
    private int m_FrameCount;
    private int m_FrameCountLast;

    public float m_FPS;
    public float m_FPS2;
    public float m_Max;
    public float m_Total;
    public int m_Count;
    public float fpsMeasuringDelta = 1f;
    public myFps()
    {
        // The first window starts when the object is constructed.
        timePassed = DateTime.Now.Ticks;
    }
}
public class FPS : MonoBehaviour
{
    public static double timeElapseTimeSpeed;
	public static uint totlefram = 0;
	public static uint framCount = 0;
	public static double framRatio;
    public static double deltaTime = 0;
    private float timePassed;
    private int m_FrameCount ;
    public float m_FPS = 0;
    public float fpsMeasuringDelta = 0.5f;
	private System.Text.StringBuilder mSB = new System.Text.StringBuilder(256) ;
    void Start()
    {
        timePassed = 0.0f;
    }
    void Update()
    {
        m_FrameCount += 1 ;
        timePassed += Time.deltaTime ;

		if ( timePassed > fpsMeasuringDelta )
		{
			// The frame count is divided by the actual elapsed time: 31 frames over 0.52 s gives
			// about 59.6.
			m_FPS = m_FrameCount / timePassed ;
        
			timePassed = 0.0f ;
			m_FrameCount = 0 ;
		}
	}
	void OnGUI()
	{
		GUIStyle fpsLabelStyle = new GUIStyle();
		fpsLabelStyle .normal.background = null;
		fpsLabelStyle.normal.textColor = new Color(1.0f,0,0);
		fpsLabelStyle.fontSize = 20;
		
		// One builder is cleared and reused on every GUI pass.
		this.mSB.Remove (0, mSB.Length);
		this.mSB.Append ("FPS: ");
		this.mSB.AppendFormat("{0:N2}", m_FPS);
        this.mSB.Append(", ");
        this.mSB.AppendFormat("{0:N2}", LockStepMain.mMyFps.m_FPS);
        this.mSB.Append(", ");
        this.mSB.AppendFormat("{0:N2}", LockStepMain.mMyFps2.m_FPS);
        this.mSB.Append(", ");
        this.mSB.AppendFormat("{0:N2}", LockStepMain.mMyFps3.m_FPS);
        this.mSB.Append("/");
        this.mSB.AppendFormat("{0:N2}", LockStepMain.mMyFps3.m_FPS2);
       this.mSB.Append(", ");
        this.mSB.AppendFormat("{0:N2}", GameModeBase.mMyFps.m_FPS);
        this.mSB.Append("/");
        this.mSB.AppendFormat("{0:N2}", GameModeBase.mMyFps.m_FPS2);
        GUILayout.Label(this.mSB.ToString(), fpsLabelStyle);
    }
}
