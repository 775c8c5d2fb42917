/*
 * Shows the startup loading screen, whose slider and tip label are set from outside through
 * ChangeProgress and ChangeLabel.
 */
using UnityEngine;
using Server;
using TABDemo;

public class StartLoading : BaseView<StartLoading>
{
    UISlider loadslider;
    UILabel tiplabel;
    LuaBehaviour panel;
	public StartLoading()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/StartLoading/StartLoading");
    }

    public override void Init()
    {
        base.Init();
        loadslider = transform.FindChild("Slider").GetComponent("UISlider") as UISlider;
        tiplabel = transform.FindChild("Tip/Label").GetComponent("UILabel") as UILabel;
        // The slider starts at zero on every Init.
        loadslider.value = 0.0f;
    }
	
    public void ChangeProgress(float num)
    {
        // Both setters rely on Init having run first, because the slider and label are only looked
        // up there.
        loadslider.value = num;
    }
	
	public void ChangeLabel(string info)
	{
		tiplabel.text = info;
	}
}
