/*
 * Makes bombs home in on this object and raises a danger HUD while the nearest one is close, and
 * it scores bomb and junk collisions. Start caches HUD elements, effect templates and the bombs by
 * name or tag. Each Update moves and spins every live bomb, then sets the alpha of the focus,
 * focusRed and highDangerous overlays from the nearest one. OnCollisionEnter adds to the score on
 * the Cube's holdControl, clones an effect, destroys the object it hit and, for a bomb, resets the
 * HUD.
 */
using UnityEngine;

[System.Serializable]
public class bombControl : MonoBehaviour {

	public AudioClip sound;
	private GameObject focus;
	private GameObject focusRed;
	private GameObject highDangerous;
	private GameObject hot;
	private GameObject explosion;
	/// <summary>
	/// Bombs tagged bombEX are collected once in Start, so bombs created later are not tracked.
	/// Entries destroyed since then test false and are skipped in Update.
	/// </summary>
	private GameObject[] bombS;

	// Use this for initialization
	public virtual void Start () {
		// Each HUD and effect object is looked up by name only once. The Explosion and Hot objects
		// serve as templates that OnCollisionEnter clones.
		focus = GameObject.Find("focus");
		focusRed = GameObject.Find("focusRed");
		highDangerous = GameObject.Find("highDangerous");
		bombS = GameObject.FindGameObjectsWithTag("bombEX");
		hot = GameObject.Find("Hot");
		explosion = GameObject.Find("Explosion");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		GameObject bomb = null;
		// cur holds the floored distance to the nearest live bomb found so far. Starting at
		// infinity means the first live bomb always becomes the candidate.
		float cur = Mathf.Infinity;
		foreach (GameObject b in bombS) {
			if(b) {
				// A bomb counts as close when its distance, rounded down, is at most 50, so 50.9
				// units still qualifies. Homing also needs the cursor hidden and the camera out of
				// its whole view.
				if(Mathf.FloorToInt (Vector3.Distance(transform.position, b.transform.position)) <= 50 && !Screen.showCursor && (GameObject.Find("Main Camera").GetComponent<cameraControl>().whole == false)) {
					// Detaching from the parent lets the bomb move in world space. It then turns
					// to face this object and steps 0.85 units forward, a fixed amount per frame
					// rather than per second.
					b.transform.parent = null;
					b.transform.LookAt(transform);
					b.transform.Translate(0, 0, 0.85f);
					b.transform.Find("bombR").transform.Rotate(10, 10, 10);
				} else {
					// Away from this object, the bombR child only spins slowly.
					b.transform.Find("bombR").transform.Rotate(0.5f, 0.5f, 0.5f);
				}
				int dist = Mathf.FloorToInt (Vector3.Distance(transform.position, b.transform.position));
				if(dist < cur) {
					bomb = b;
					cur = dist;
				}
			}
		}	
		// The warning uses the same test as homing, but only for the nearest bomb. highDangerous
		// and focusRed go to half alpha and focus is hidden; otherwise the reverse.
		if(bomb && Mathf.FloorToInt (Vector3.Distance(transform.position, bomb.transform.position)) <= 50 && !Screen.showCursor && (GameObject.Find("Main Camera").GetComponent<cameraControl>().whole == false)) {
			Color highColor = highDangerous.guiTexture.color;
			highColor.a = 0.5f;
			highDangerous.guiTexture.color = highColor;
			Color focusColor = focus.guiTexture.color;
			focusColor.a = 0;
			focus.guiTexture.color = focusColor;
			Color focusRedColor = focusRed.guiTexture.color;
			focusRedColor.a = 0.5f;
			focusRed.guiTexture.color = focusRedColor;
		} else {
			Color highColor = highDangerous.guiTexture.color;
			highColor.a = 0;
			highDangerous.guiTexture.color = highColor;
			Color focusColor = focus.guiTexture.color;
			focusColor.a = 0.5f;
			focus.guiTexture.color = focusColor;
			Color focusRedColor = focusRed.guiTexture.color;
			focusRedColor.a = 0;
			focusRed.guiTexture.color = focusRedColor;
		}
	}
	
	public virtual void OnCollisionEnter ( Collision collision  ){
		// Hitting a bomb scores 5 × (defenceFlag − 1). With defenceFlag 3 that adds 10, with 1 it
		// adds nothing, and with 0 it subtracts 5.
		if(collision.gameObject.tag == "bombEX") {
			GameObject.Find("Cube").GetComponent<holdControl>().score = GameObject.Find("Cube").GetComponent<holdControl>().score + 5 * (GameObject.Find("Cube").GetComponent<pluginControl>().defenceFlag - 1);
			// The clone is placed at the bomb, and enabling its Detonator behaviour plays the
			// effect.
			GameObject ex = (GameObject)Instantiate (explosion, collision.transform.position, collision.transform.rotation);
			((Behaviour)ex.GetComponent("Detonator")).enabled = true;
			Destroy(collision.gameObject);
			// The HUD is reset to the same safe state as Update's else branch at once, since the
			// destroyed bomb no longer drives the warning.
			Color highColor = highDangerous.guiTexture.color;
			highColor.a = 0;
			highDangerous.guiTexture.color = highColor;
			Color focusColor = focus.guiTexture.color;
			focusColor.a = 0.5f;
			focus.guiTexture.color = focusColor;
			Color focusRedColor = focusRed.guiTexture.color;
			focusRedColor.a = 0;
			focusRed.guiTexture.color = focusRedColor;
			audio.PlayOneShot(sound);
		} else if(collision.gameObject.tag == "junkFind") {
			// Collecting junk plays the Hot effect at this object's position, not at the junk's.
			GameObject ho = (GameObject)Instantiate (hot, transform.position, hot.transform.rotation);
			((Behaviour)ho.GetComponent("Detonator")).enabled = true;
			// Points depend on the tag of the child named Junk: junkA 1, junkB 2, junkC 3, each
			// times scoreFlag + 1, so junkC with scoreFlag 1 adds 6. Any other tag scores nothing,
			// but the junk is still destroyed.
			if(collision.gameObject.transform.Find ("Junk").tag == "junkA") GameObject.Find("Cube").GetComponent<holdControl>().score = GameObject.Find("Cube").GetComponent<holdControl>().score + 1 * (GameObject.Find("Cube").GetComponent<pluginControl>().scoreFlag + 1);
			else if (collision.gameObject.transform.Find ("Junk").tag == "junkB") GameObject.Find("Cube").GetComponent<holdControl>().score = GameObject.Find("Cube").GetComponent<holdControl>().score + 2 * (GameObject.Find("Cube").GetComponent<pluginControl>().scoreFlag + 1);
			else if (collision.gameObject.transform.Find ("Junk").tag == "junkC") GameObject.Find("Cube").GetComponent<holdControl>().score = GameObject.Find("Cube").GetComponent<holdControl>().score + 3 * (GameObject.Find("Cube").GetComponent<pluginControl>().scoreFlag + 1);
			Destroy (collision.gameObject);
		}
	}
}
