/*
 * Plays the title sequence. Awake starts the music. The Start coroutine then fades in the Rainbow,
 * grows the Title, jumps and spins CottonCandy, brings in PlayBtn and sets the Title pulsing.
 * After that it hands off to CottonCandyJum, which repeats a smaller hop without end. LoadScene
 * advances to the next build index.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using UnityEngine.SceneManagement;
public class Scene1 : MonoBehaviour {

	void Awake()
	{
		SoundManager.PlayMusic("MainMusic");
	}

	// Use this for initialization
	IEnumerator Start () {
		// Alpha rises in 0.005 steps, so the fade takes 200 iterations. Each wait lasts at least
		// one frame, so the fade's length depends on the frame rate.
		float i=0;
		while(i<1.0f)
		{
			GameObject.Find("Rainbow").GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,i);
			yield return new WaitForSeconds(0.001f);
			i+=0.005f;
		}

		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Title").transform.DOScale(1.0f,1.0f).SetEase(Ease.OutCirc);
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("CottonCandy").transform.DOLocalJump(new Vector2(1.81f,2.45f),1.0f,1,1.0f).SetEase(Ease.OutCirc);
		iTween.RotateBy(GameObject.Find("CottonCandy"),iTween.Hash("z",360,"time",1));
		yield return new WaitForSeconds(1.0f);
		// Resets the rotation after the one-second iTween spin, so later hops start upright.
		GameObject.Find("CottonCandy").transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
		GameObject.Find("PlayBtn").transform.DOLocalJump(new Vector2(0.0f,-0.25f),1.0f,1,1.0f).SetEase(Ease.OutCirc);
		// A loop count of -1 repeats forever, so the Title keeps pulsing between its current scale
		// and 1.1.
		GameObject.Find("Title").transform.DOScale(1.1f,1.0f).SetEase(Ease.OutCirc).SetLoops(-1,LoopType.Yoyo);
		yield return new WaitForSeconds(1.0f);
		StartCoroutine("CottonCandyJum");
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator CottonCandyJum()
	{
		GameObject.Find("CottonCandy").transform.DOLocalJump(new Vector2(1.81f,2.45f),1.0f,1,1.0f).SetEase(Ease.Linear);
		iTween.RotateBy(GameObject.Find("CottonCandy"),iTween.Hash("z",60,"time",1,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.1f);
		GameObject.Find("CottonCandy").transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
		yield return new WaitForSeconds(2.0f);
		// Restarts itself by name. Each cycle takes about 3.1 seconds: 1.1 for the hop and 2.0 of
		// rest.
		StartCoroutine("CottonCandyJum");
	}

	private void LoadScene()
	{
		SoundManager.PlaySfx("PlayBtn");
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
	}
}
