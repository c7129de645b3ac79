/*
 * Drives the main camera in three modes chosen each LateUpdate: a chase view that copies the
 * Hero's yaw and pitch, a level follow view with eased height, and a paused overview that orbits
 * the world origin. Tab toggles between the first two. Space, only while the cursor is hidden,
 * toggles the overview, which sets Time.timeScale to 0, and leaving it sets it back to 1.
 * bombControl also reads the whole flag to stop bomb homing and the warning HUD during the
 * overview. In the overview, the scaIcon and scaText labels track the Hero's screen position when
 * displayControl's displayFlag is set.
 */
using UnityEngine;

[System.Serializable]
public class cameraControl : MonoBehaviour {

	//カメラの動きを滑らかにする設定
	private float wheelSpeed = 100;
	/// <summary>
	/// distance is shared by cameraA and cameraB, so a zoom set in one carries into the other.
	/// Scrolling keeps it between 10 and 50.
	/// </summary>
	private float minDistance = 10;
	private float maxDistance = 50;
	private float distance = 20;
	private float height = 5;
	private float heightDamping = 2;
	private float rotationDamping  = 3;
	
	//追従するプレイヤー
	private Transform target;
	private bool vision;
	
	//カメラ間調整
	internal bool whole;
	
	/// <summary>
	/// Orbit radius of the overview, kept between 1000 and 3000 and retained between visits.
	/// </summary>
	private int telescope = 2000;
	
	// Use this for initialization
	public virtual void Start () {
		// The scaText label starts fully transparent until the overview shows it.
		target = GameObject.Find("Hero").transform;
		Color scaColor = GameObject.Find("scaText").guiText.material.color;
		scaColor.a = 0;
		GameObject.Find("scaText").guiText.material.color = scaColor;
	}
	
	// Update is called once per frame
	public virtual void LateUpdate () {
		bool tov = Input.GetKeyDown(KeyCode.Tab);
		bool space = Input.GetKeyDown(KeyCode.Space);
		if(tov) vision = !vision;
		// The overview toggle is ignored while the cursor is visible.
		if(space && !Screen.showCursor) whole = !whole;
		if(whole == false) {
			Time.timeScale = 1;
			Color scaIconColor = GameObject.Find("scaIcon").guiTexture.color;
			scaIconColor.a = 0;
			GameObject.Find("scaIcon").guiTexture.color = scaIconColor;
			Color scaTextColor = GameObject.Find("scaText").guiText.material.color;
			scaTextColor.a = 0;
			GameObject.Find("scaText").guiText.material.color = scaTextColor;
		} else if(whole) {
			// Time.deltaTime is zero while time is stopped. cameraC uses no deltaTime, so it still
			// responds to the mouse.
			Time.timeScale = 0;
			if(GameObject.Find("Main Camera").GetComponent<displayControl>().displayFlag == true) {
				Color scaIconColor = GameObject.Find("scaIcon").guiTexture.color;
				scaIconColor.a = 0.5f;
				GameObject.Find("scaIcon").guiTexture.color = scaIconColor;
				Color scaTextColor = GameObject.Find("scaText").guiText.material.color;
				scaTextColor.a = 1;
				GameObject.Find("scaText").guiText.material.color = scaTextColor;
			} else if(whole && (GameObject.Find("Main Camera").GetComponent<displayControl>().displayFlag == false)) {
				Color scaIconColor = GameObject.Find("scaIcon").guiTexture.color;
				scaIconColor.a = 0;
				GameObject.Find("scaIcon").guiTexture.color = scaIconColor;
				Color scaTextColor = GameObject.Find("scaText").guiText.material.color;
				scaTextColor.a = 0;
				GameObject.Find("scaText").guiText.material.color = scaTextColor;
			}
		}	
		// whole outranks vision, so entering the overview overrides either follow mode.
		if(vision == false && (whole == false)) {
			cameraA();
		} else if(vision && (whole == false)) {
			cameraB();
		} else if (whole) {
			cameraC();
		}
	}

	public virtual void cameraA() {
		distance -= Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
		distance = Mathf.Clamp(distance, minDistance, maxDistance);
		// Yaw and pitch both ease toward the Hero's. With rotationDamping 3 and a 0.02 s frame,
		// each step closes 6% of the gap.
		float targetRotationAngle = target.eulerAngles.y;
		float currentRotationAngle = transform.eulerAngles.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, targetRotationAngle, Time.deltaTime * rotationDamping);
		float targetHeight = target.eulerAngles.x;
		float currentHeight = transform.eulerAngles.x;
		currentHeight = Mathf.LerpAngle(currentHeight, targetHeight, Time.deltaTime * rotationDamping);
		Quaternion currentRotation = Quaternion.Euler (currentHeight, currentRotationAngle, 0.0f);
		// The camera sits 2.5 units up and distance units back in the eased rotated frame, so it
		// tilts with the Hero's pitch.
		Vector3 pos = (currentRotation * new Vector3(0.0f, 2.5f, -distance)) + target.position;
		transform.rotation = currentRotation;
		transform.position = pos;
	}
	
	public virtual void cameraB() {
		distance -= Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
		distance = Mathf.Clamp(distance, minDistance, maxDistance);
		float targetRotationAngle = target.eulerAngles.y;
		// Here only yaw follows the Hero. Height eases toward 5 units above it, and pitch comes
		// from LookAt.
		float targetHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, targetRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, targetHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler (0.0f, currentRotationAngle, 0.0f);	
		transform.position = target.position;
		// Starting from the Hero, the camera steps back along the eased heading. Its y is then
		// replaced by the eased height before it turns to face the Hero.
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt(target);
	}
	
	public virtual void cameraC() {
    	Vector3 angles = transform.eulerAngles;
    	// While the left button is held, yaw and pitch change by 5 degrees per unit of mouse axis,
    	// starting from the camera's current angles.
    	float aobjectX = angles.y;
    	float aobjectY = angles.x;
    	if(Input.GetMouseButton(0)) {
    		aobjectX = aobjectX + Input.GetAxis("Mouse X") * 5;
			aobjectY = aobjectY - Input.GetAxis("Mouse Y") * 5;
		} 
		// Each scroll unit changes the radius by 800, and the cast drops the fraction: at 2000, a
		// scroll of 0.1 gives 1920.
		telescope = (int)(telescope - Input.GetAxis("Mouse ScrollWheel") * 800);    	
    	telescope = Mathf.Clamp(telescope, 1000, 3000);
    	transform.rotation = Quaternion.Euler(aobjectY, aobjectX, 0);
		// Placing the camera at minus telescope along its own forward axis keeps it facing the
		// world origin from that distance.
		transform.position = Quaternion.Euler(aobjectY, aobjectX, 0) * new Vector3(0, 0, -telescope);
		// The Hero's world position is projected to screen pixels, so the 40×40 icon centres on it
		// and the text sits 20 pixels right and 7 pixels up.
		Vector3 scaLocation = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(GameObject.Find("Hero").transform.position);
		GameObject.Find("scaIcon").guiTexture.pixelInset = new Rect(scaLocation.x - 20, scaLocation.y - 20, 40, 40);
		GameObject.Find("scaText").guiText.pixelOffset = new Vector2(scaLocation.x + 20, scaLocation.y + 7);
    }
}
