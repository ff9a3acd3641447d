/*
 * Finds scene objects by name and raises the "smile" object on a few exact screen sizes when
 * GameController.oniPad is set. It also slides controls in by shrinking offsets each physics step.
 * Once StartGUI has run, each OnGUI pass draws a button and a toggle, and the toggle's value is
 * saved to PlayerPrefs key "ffE" and copied into GameController.forceFeedbackEnabled.
 */
using UnityEngine;

[System.Serializable]
public class IntroScreenLightMover : MonoBehaviour {

	private GameController o_script;

	private Texture2D DeviceLoadPic;

	private bool isLoading_gone;

	private GameObject oplayer;

	private bool isLoading;

	private bool guiStarted;

	private bool lightway;

	/// <summary>
	/// Vertical offsets in pixels that FixedUpdate counts down toward their resting values.
	/// </summary>
	private Vector2 animOffButt1 = new Vector2(0,150f);
	private Vector2 animOffButt2 = new Vector2(0,50f);
	private Vector2 animOffButt3 = new Vector2(0,350f);
	private Vector2 animOffButt4 = new Vector2(0,150f);
	private Vector2 animOffButt5 = new Vector2(0,50f);
	private Vector2 animOffButtCredits;

	private GameObject button1;
	private GameObject button2;
	private GameObject button3;
	private GameObject button4;
	private GameObject button5;
	private GameObject button6;
	private GameObject button7;
	private GameObject button8;
	private GameObject vibrolabel;
	private GameObject calibhere;

	private Ray ray;
	private RaycastHit hit;

	private bool loadlevelpressed;

	private GameObject tooneffect;

	private int counter;

	private GameObject osmile;

	private bool forcefeedback;
	private bool oldforcefeedback;

	private GameObject dirlit;

	public GUISkin ipadskin;

	void  Awake (){
		o_script = (GameController) GameObject.Find("GameControllerObj").GetComponent(typeof(GameController));
		osmile = GameObject.Find("smile");
		lightway=true;
		counter=0;
	}

	void  Start (){
		oplayer = GameObject.Find ("player");
		button1 = GameObject.Find("button1");
		button2 = GameObject.Find("button2");
		button3 = GameObject.Find("button3");
		button4 = GameObject.Find("button4");
		button5 = GameObject.Find("button5");
		button6 = GameObject.Find("button6");
		button7 = GameObject.Find("button7");
		button8 = GameObject.Find("button8");
		calibhere = GameObject.Find("CalibrateHere");
		vibrolabel = GameObject.Find("VibrateLabel");
		tooneffect = GameObject.Find("tooneffect");

		dirlit = GameObject.Find("Directional");

		// A missing key reads as 0, so the toggle starts off unless "ffE" was stored as 1.
		if (PlayerPrefs.GetInt("ffE")==1) forcefeedback=true;

		if (GameController.oniPad) {
			Vector3 pos;
			// Only exact width and height matches move the smile; any other resolution leaves it
			// where the scene placed it.
			if (Screen.width==1280) { pos = osmile.transform.position; pos.y = pos.y + .75f; osmile.transform.position = pos; }
			
			if (Screen.width==1196) { pos = osmile.transform.position; pos.y = pos.y + .75f; osmile.transform.position = pos; }
			
			if (Screen.width==1024) {
				if (Screen.height==600) { pos = osmile.transform.position; pos.y = pos.y + .50f; osmile.transform.position = pos; }
				if (Screen.height==552) { pos = osmile.transform.position; pos.y = pos.y + .20f; osmile.transform.position = pos; }
				if (Screen.height==580) { pos = osmile.transform.position; pos.y = pos.y + .35f; osmile.transform.position = pos; }
			}
		}

		counter=0;
	}

	void  FixedUpdate () {
		// Each fixed step lowers an offset by one: animOffButt1 reaches 0 after 150 steps, and
		// with multipw of 1, animOffButt2 goes from 50 to -20 in 70 steps.
		if (animOffButt1.y>0) animOffButt1.y-=1;
		if (animOffButt2.y>(-20*GameController.multipw)) animOffButt2.y-=1;
	}

	void  StartGUI ()
	{
		guiStarted = true;
	}

	void  OnGUI ()
	{
		// guiStarted stays false until StartGUI is called, so nothing is drawn before that, and
		// isLoading hides the controls.
		if (guiStarted && !isLoading) {
			useGUILayout = false;
			
			GUI.skin = ipadskin;	
			
			// Adding animOffButt2.y to the scaled y makes the button slide with FixedUpdate, and
			// sizing both sides by multipw keeps it square.
			if(GUI.Button(new Rect(15*GameController.multipw, (278)*GameController.multiph+animOffButt2.y, 48*GameController.multipw, 48*GameController.multipw), "", "ButtonOF")) {
				GameController.openFeint.LaunchDashboard();
			}
			
			// This check runs before the toggle is drawn, so a click is saved on the following
			// OnGUI pass, and PlayerPrefs is written only when the value changes.
			if (forcefeedback!=oldforcefeedback) {
				oldforcefeedback=forcefeedback;
				
				if (forcefeedback) {PlayerPrefs.SetInt("ffE",1);GameController.forceFeedbackEnabled=1;}
				else {PlayerPrefs.SetInt("ffE",0);GameController.forceFeedbackEnabled=0;}
			}
			
			forcefeedback = GUI.Toggle(new Rect(402*GameController.multipw, (293)*GameController.multiph+animOffButt2.y, 80*GameController.multipw, 28*GameController.multiph), forcefeedback, "");
			
		}
	}
}
