/*
 * Virtual joystick driven by press and drag events. Dragging moves the thumb within a fixed radius
 * and publishes the scaled offset through the static h and v axes. Releasing recentres the thumb,
 * zeroes the axes, clears isMove and fades the widget down to minAlpha.
 */
using UnityEngine;
using System.Collections;
using peldevio.toywar;
using peldevio.common;
using DG.Tweening;

public class joyStickControl:MonoBehaviour{

	public  static float h;
	public static float v;
	
	float minAlpha = .3f;
	/// <summary>
	/// Thumb travel radius in local units.
	/// </summary>
	float mDirection = 35f;
	float parentHeight;
	float parentWidth;
	UISprite parentSpirite;
	Transform arrowPivot;
	Transform thumbTrans;
	
	Vector2 mDelta;

	public static bool isMove;

	void Awake(){
		
		parentSpirite = transform.Find("Bg").GetComponent<UISprite>();
		parentWidth = parentSpirite.width;
		parentHeight = parentSpirite.height;
		thumbTrans = transform.Find("Thumb");
		arrowPivot = transform.Find("arrow_pivot");
	}

	void OnDrag(){
        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastEventPosition);
        Vector3 pos = ray.GetPoint(0);
        if (pos.x != 0 || pos.y != 0)
        {
            pos = thumbTrans.InverseTransformDirection(pos);
            pos = thumbTrans.TransformDirection(pos);
            pos.z = 0f;
        }
		thumbTrans.position = pos;
		// Keeps the thumb within mDirection units of its centre.
		thumbTrans.localPosition = Vector3.ClampMagnitude(thumbTrans.localPosition, mDirection);
		// InverseLerp(35, 2, 1) clamps to 1, so each axis of mDelta is the thumb offset divided by
		// the radius, in -1 to 1. Example: offset (17.5, 0) gives h 0.5.
		mDelta = ( Vector2 )(thumbTrans.localPosition / mDirection * Mathf.InverseLerp (mDirection , 2, 1));
		
		h = mDelta.x ;
		v = mDelta.y ;
		arrowPivot.transform.up = thumbTrans.position - arrowPivot.position;
		
	}

	/// <summary>
	/// Stops any running alpha tween before setting alpha, so a new press interrupts a fade-out.
	/// </summary>
	void Lighting( float alpha){

		iTween.Stop(gameObject,"value");

		transform.GetComponent<UIWidget>().alpha = alpha;
	}
	
	void FadeOut(float fromAlpha,float toAlpha){
		Hashtable value = new Hashtable ();
		value.Add ("easetype",iTween.EaseType.linear);
		value.Add ("from",fromAlpha);
		value.Add ("to",toAlpha);
		value.Add("time",0.5f);
		value.Add("onupdate","OnFadeOutTween");
		iTween.ValueTo( this.gameObject , value );
		
	}
	
	void OnFadeOutTween(float value){
		transform.GetComponent<UIWidget>().alpha = value;
	}
	void OnPress(bool isPress){
        
		if (isPress){
			Lighting(1);

            Units player = PlayerControlMgr.Instance.GetPlayer();
            isMove = true;
		}else{
			 FadeOut(1,minAlpha);
			
			// Recentring the thumb and zeroing the axes on release stops any movement read from h
			// and v.
			thumbTrans.transform.localPosition = Vector2.zero;
			h=0;
			v=0;
            isMove = false;
		}

	}
}
