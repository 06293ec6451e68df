/*
 * Static DOTween helpers move and pulse the object named Hand as a pointing hint. Looping hints
 * end by calling StopHint, which pauses the Hand's tweens and slides it to local x 11.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

public class HintHandle : MonoBehaviour {
	public static void showHintMove(Vector2 startPos, Vector2 endPos,float time,bool loop,int count,float delay)
	{
		GameObject.Find("Hand").transform.position = startPos;
		if(loop)
		{
			// Yoyo loops play count passes that alternate forward and back. StopHint runs only
			// after all passes finish.
			GameObject.Find("Hand").transform.DOLocalMove(endPos,time).SetLoops(count,LoopType.Yoyo).SetDelay(delay).OnComplete(StopHint);
		}
		else
		{
			GameObject.Find("Hand").transform.DOLocalMove(endPos,time).SetDelay(delay);
		}
	}
	
	void Update ()
	{
	}
	
	public static void StopHint()
	{
		GameObject.Find("Hand").transform.DOPause();
		GameObject.Find("Hand").transform.DOLocalMove(new Vector2(11.0f,0.0f),0.3f);
	}
	
	
	public static void ShowHintButton(Vector2 pos,float delay,bool loop,int count)
	{
		GameObject.Find("Hand").transform.DOLocalMove(pos,0.1f).SetDelay(delay);
		// This scale tween has no delay, so the hand starts pulsing while the move tween is still
		// waiting out its delay.
		GameObject.Find("Hand").transform.DOScale(1.1f,0.5f).SetLoops(count,LoopType.Yoyo).OnComplete(StopHint);
	}
	
}
