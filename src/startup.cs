/*
 * Runs a timed intro: a grey plane fades in over half a second, "loadplane" appears at three
 * seconds as the plane fades out, and "logoscreen" loads after five seconds.
 */
using UnityEngine;

[System.Serializable]
public class startup : MonoBehaviour
{
	
	float elapsed = 0.0f;
	private float startTime;
	private Transform plane;
	private GameObject loadplane;

	public virtual void Awake() {
		startTime = Time.time;
	}
	
	public virtual void Start() {
		plane = GameObject.Find("pureplane").transform;
		loadplane = GameObject.Find("loadplane");
		plane.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 0);
		loadplane.active = false;
		plane.gameObject.active = false;
	}
	
	public virtual void FixedUpdate () {
		elapsed = Time.time - startTime; 
		
		if (elapsed > 0.01f && !plane.gameObject.active) {
			plane.gameObject.active = true;
			plane.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 0);
		}

	if (elapsed < 0.5f && elapsed > 0.0001f) {
		// Alpha is elapsed*2, so 0.25s gives 0.5 and full opacity comes at 0.5s.
		plane.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, elapsed*2);
	}

	if (elapsed > 3.0f) {
	if (!loadplane.active) loadplane.active = true;
		// At 3.5s alpha is 0.5, reaching 0 at 4s.
		plane.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1-(elapsed-3));
	}

	// The loading check stops LoadLevel being called again on every step while the level loads.
	if (elapsed > 5.0f && !Application.isLoadingLevel) {
		Application.LoadLevel("logoscreen");
	}
	}

	public virtual void Main() {
	}

}
