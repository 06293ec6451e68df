/*
 * Runs the cotton candy making step. Start dresses the machine, bottle, particles, sugar and
 * cotton with sprites and colors picked by GameManager's MechineSelect and CottonSelect. From
 * there the steps are chained by callbacks: ColorBotleFill pours and, through a tween's
 * OnComplete, turns MachineBtn into a tk2dButton. Pressing it fades the machine in, starts its
 * animation and brings in the stick, and MechineOut then moves the machine away and slides the
 * next and back buttons in. Objects are looked up by name each time, so the scene must keep those
 * exact names.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class Scene4 : MonoBehaviour {

	public Sprite[] CottonCandyMechine;
	public Sprite[] ColorBotle;
	public Sprite[] CottonSprite;
	public Color[] ParticleColor;
	public GameObject BlackScreen;
	public GameObject NextBtn;
	public GameObject BackBtn;
	void Start () {
		// Selections are 1-based, so MechineSelect 1 picks CottonCandyMechine[0]; a value of 0
		// would index -1 and throw.
		GameObject.Find ("CottonCandyMachine").GetComponent<SpriteRenderer> ().sprite = CottonCandyMechine [GameManager.Instance.MechineSelect - 1];
		GameObject.Find ("ColorBotle").GetComponent<SpriteRenderer> ().sprite = ColorBotle [GameManager.Instance.CottonSelect - 1];
		GameObject.Find ("ColorParticle").GetComponent<ParticleSystem> ().startColor = ParticleColor [GameManager.Instance.CottonSelect - 1];
		GameObject.Find ("Suger").GetComponent<SpriteRenderer> ().color = ParticleColor [GameManager.Instance.CottonSelect - 1];
		GameObject.Find ("Cotton1").GetComponent<SpriteRenderer> ().sprite = CottonSprite [GameManager.Instance.CottonSelect - 1];
		HintHandle.showHintMove(new Vector2(2.5f,1.5f),new Vector2(0f,0f),1,true,3,1f);
		BlackScreen.SetActive (false);
		ADScript.Instance.ShowChartbost ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ColorBotleFill(){
		GameObject.Find ("ColorBotle").transform.DOLocalMove (new Vector2 (1, 1.5f), 1);
		GameObject.Find ("ColorBotle").transform.DORotate (new Vector3 (0, 0, 85f), 1,RotateMode.Fast);
		GameObject.Find ("Suger").transform.DOScale (1, 1).SetDelay (2);
		GameObject.Find ("ColorParticle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ColorBotle").transform.DOLocalMove (new Vector2 (11,1.5f), 1).SetDelay (3.5f).OnComplete (MechineBtnActive);
		SoundManager.PlaySfx ("PowderPour");
	}
	void MechineBtnActive(){
		//Mechine Btn
		GameObject.Find("MachineBtn").AddComponent<tk2dButton>().ActionDown="MachineBtn";
		GameObject.Find ("MachineBtn").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("Scene4");
		HintHandle.ShowHintButton(new Vector2(.5f,-2.5f),0,true,-1);


	}
	void MachineBtn(){
		HintHandle.StopHint();
		// Clearing ActionDown keeps a second press from starting the fade again.
		GameObject.Find ("MachineBtn").GetComponent<tk2dButton> ().ActionDown = string.Empty;
		GameObject.Find("MachineBtn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		SoundManager.PlaySfx ("Button");
		StartCoroutine (MechineActive ());
	}
	IEnumerator MechineActive(){
		SoundManager.PlaySfx ("machine");
		// Alpha rises in 0.01 steps, so about 100 steps, each waiting at least one frame; the fade
		// therefore lasts at least around 100 frames.
		for(float i=0;i<1;i+=0.01f){
			GameObject.Find("CottonMachine").GetComponent<SpriteRenderer>().color=new Color(1,1,1,i);
			yield return new WaitForSeconds (0.005f);
		}
		yield return new WaitForSeconds (0.02f);
		GameObject.Find ("CottonMachine").GetComponent<Animator> ().SetBool ("Mechine", true);
		StickCalling ();
	}
	void StickCalling(){
		GameObject.Find ("Stick").transform.DOLocalMove (new Vector2 (2.5f, 1.5f), 1);
		HintHandle.showHintMove(new Vector2(2.5f,1.5f),new Vector2(0f,0f),1,true,3,1f);

	}
	public void MechineOut(){
		GameObject.Find ("CottonCandyMachine").transform.DOLocalMove (new Vector2 (-13,0), 1);
		GameObject.Find ("Stick").transform.DOLocalMove (new Vector2 (0, -1), 1);
		GameObject.Find ("Stick").transform.DOScale (1, 1);
		GameObject.Find ("Stick").transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		BlackScreen.SetActive (true);
		NextBtn.transform.DOLocalMoveX (2.75f, 1);
		BackBtn.transform.DOLocalMoveX (-2.75f, 1);
		GameObject.Find ("Stick").transform.DOLocalJump (new Vector2 (0f, -1f), 1, 5, 2).SetDelay(1);
		GameObject.Find ("Stick").transform.DOShakeRotation (1f, new Vector3(0,0,35), 5, 10).SetDelay(1);
		SoundManager.PlaySfx ("PlayBtn");

	}

	void LoadScene(){
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
		SoundManager.PlaySfx ("Button");
	}





}
