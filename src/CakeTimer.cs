/*
 * Each Show fades the panel in after a delay, then shrinks a progress bar; when the bar finishes,
 * the panel fades out and onTimeOut fires unless disable is set. Later calls get shorter delays
 * and bars. StopAndHide cancels a countdown early, but does nothing once a timeout has fired.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CakeTimer : MonoBehaviour
{
	public CanvasGroup _CanvasGroup;
	public RectTransform _ProgressBar;
	public Action onTimeOut = null;
    bool time_out = false;
    [HideInInspector]
    public bool disable = false;
    int cakes_counter = 0;

    void Start()
	{
        gameObject.SetActive(false);
	}	

	public void Show()
	{
        if (disable)
            return;
        

		// InverseLerp clamps, so at 25 calls the delay is 1.0s and the bar takes 2.375s; both
		// reach 0.5s at 50 and 100 calls.
		float delay	= Mathf.Lerp (1.5f, 0.5f, Mathf.InverseLerp(0, 50, cakes_counter));
		float dur	= Mathf.Lerp (3f, 0.5f, Mathf.InverseLerp(0, 100, cakes_counter));

		Go.killAllTweensWithTarget(_CanvasGroup);
		gameObject.SetActive(true);
		_CanvasGroup.alpha = 0;
		_ProgressBar.anchorMax = new Vector2 (1, 0.5f);

		Go.to (_CanvasGroup, 0.3f, new GoTweenConfig().floatProp ("alpha", 1f, false).setDelay(delay).onComplete((f)=>{
			Go.to(_ProgressBar, dur, new GoTweenConfig().vector2Prop ("anchorMax", new Vector2 (0.1f, 0.5f), false).setDelay(0.3f).onComplete((ff)=>{
				// This runs before time_out is set, so the fade-out still happens.
				StopAndHide();
                if (disable)
                    return;

                time_out = true;
				if(onTimeOut != null)
					onTimeOut();
			}));
		}));

        cakes_counter++;
	}

	public void StopAndHide()
	{
        if (time_out == false)
        {
            Go.killAllTweensWithTarget(_CanvasGroup);
            Go.killAllTweensWithTarget(_ProgressBar);

            Go.to(_CanvasGroup, 0.2f, new GoTweenConfig().floatProp("alpha", 0f, false).onComplete((f) =>
            {
                gameObject.SetActive(false);
            }));
        }
	}

    public void Disable()
    {
        Go.killAllTweensWithTarget(_CanvasGroup);
        Go.killAllTweensWithTarget(_ProgressBar);
    }
}
