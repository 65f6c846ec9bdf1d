/*
 * Detects swipes on the first touch and logs their direction for whichever of the shop and
 * trophies panels is open. Start logs both panels' x scales, and a panel counts as open when its x
 * scale is above 1. A touch's start position and time are saved when it begins, and its end
 * position is compared with the start when it ends. Only swipes longer than 60 pixels are logged.
 */
using System;
using UnityEngine;
[Serializable]
public class swipe_script  : MonoBehaviour
{
	
	public float startTime;
	public Vector2 startPos;
	public float minSwipeDist;
		public virtual void Start ()
	{
		Debug.Log(GameObject.Find("shop").transform.localScale.x);
		Debug.Log(GameObject.Find("trophies").transform.localScale.x);
	}  
            
    // Runs once per frame
       
    public virtual void Update ()
	{
        if (iPhoneInput.touchCount > 0)
		{
            var t = iPhoneInput.touches[0];
            switch (t.phase)
			{
            case iPhoneTouchPhase.Began:
                startPos = t.position;
                startTime = Time.time;
                break;
            case iPhoneTouchPhase.Ended:
                var swipe = t.position - startPos;
                float distance = swipe.magnitude;
                // Mathf.Sign returns 1 for zero. Distance is the full swipe length, not just its x
                // part, so start (100,100) to end (110,200) gives sign 1 and a distance of about
                // 100.5, which logs as rightward.
                float sign = Mathf.Sign(t.position.x - startPos.x);
                
                if(sign == 1 && distance > 60)
                if(GameObject.Find("shop").transform.localScale.x > 1)
                Debug.Log("shop_right");
                
                if(sign == -1 && distance > 60)
                if(GameObject.Find("shop").transform.localScale.x > 1)
                Debug.Log("shop_left");
                
                
                // Checked separately from the shop tests, so if both panels are open, one swipe
                // logs for both.
                if(sign == 1 && distance > 60)
                if(GameObject.Find("trophies").transform.localScale.x > 1)
                Debug.Log("trophies_right");
                
                
                 if(sign == -1 && distance > 60)
                if(GameObject.Find("trophies").transform.localScale.x > 1)
                Debug.Log("trophies_left");
                
                break;
            }
        }
    }
}
