/*
 * Runs a tutorial level: each frame it slides the tagged ships, spins the tagged rolling objects,
 * keeps the starline on the Hero and cycles eight lights past the Shooting object. It also steps a
 * nine-stage hint sequence held in flag. Each stage waits for one input or score threshold, then
 * hides the current hint texture and shows the next at half alpha. Start must run first, since it
 * fills the arrays and hint fields that Update uses.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class chapter8AI : MonoBehaviour
{
	public GUITexture tutor1;

	public GUITexture tutor2;

	public GUITexture tutor3;

	public GUITexture tutor4;

	public GUITexture tutor5;

	public GUITexture tutor6;

	public GUITexture tutor7;

	public GUITexture tutor8;

	public GUITexture tutor9;

	public GameObject lights_1;

	public GameObject lights_2;

	public GameObject lights_3;

	public GameObject lights_4;

	public GameObject lights_5;

	public GameObject lights_6;

	public GameObject lights_7;

	public GameObject lights_8;

	public GameObject starline;

	/// <summary>
	/// Tutorial stage from 0 to 9; at stage n Update waits for the action tied to tutor(n+1), and
	/// at 9 every hint is hidden and no branch matches again.
	/// </summary>
	private int flag;

	private object lightS;

	/// <summary>
	/// Objects tagged rollEX, found once in Start.
	/// </summary>
	private GameObject[] rollingS;

	private GameObject[] shipS;

	public virtual void Start()
	{
		this.lightS = new UnityScript.Lang.Array(new object[]
		{
			this.lights_1,
			this.lights_2,
			this.lights_3,
			this.lights_4,
			this.lights_5,
			this.lights_6,
			this.lights_7,
			this.lights_8
		});
		this.rollingS = GameObject.FindGameObjectsWithTag("rollEX");
		this.shipS = GameObject.FindGameObjectsWithTag("shipEX");
		// The hint fields are overwritten from scene objects named tutor1 to tutor9, so textures
		// assigned in the inspector are replaced.
		this.tutor1 = GameObject.Find("tutor1").guiTexture;
		this.tutor2 = GameObject.Find("tutor2").guiTexture;
		this.tutor3 = GameObject.Find("tutor3").guiTexture;
		this.tutor4 = GameObject.Find("tutor4").guiTexture;
		this.tutor5 = GameObject.Find("tutor5").guiTexture;
		this.tutor6 = GameObject.Find("tutor6").guiTexture;
		this.tutor7 = GameObject.Find("tutor7").guiTexture;
		this.tutor8 = GameObject.Find("tutor8").guiTexture;
		this.tutor9 = GameObject.Find("tutor9").guiTexture;
	}

	public virtual void Update()
	{
		GameObject[] ships = this.shipS;
		for (int i = 0; i < ships.Length; i++)
		{
			GameObject ship = ships[i];
			// Ships move 0.1 units per frame along their own -x axis.
			ship.transform.Translate(-0.1f, 0f, 0f);
		}
		GameObject[] rolling = this.rollingS;
		for (int i = 0; i < rolling.Length; i++)
		{
			GameObject roller = rolling[i];
			// Each rolling object turns 0.25° about x and about y every frame.
			roller.transform.Rotate(0.25f, 0.25f, 0f);
		}
		// The else-if chain advances at most one stage per frame, so one held key cannot skip
		// several hints. The order is W, a horizontal mouse move of at least 0.5, Tab, a scroll of
		// at least 0.1, Space, either Alt, either Ctrl, then a score of 1 and a score of 20.
		if (this.flag == 0 && Input.GetKey(KeyCode.W))
		{
			this.flag = 1;
			// Color is a struct, so the copy is edited and assigned back; alpha 0 hides the
			// finished hint and 0.5 shows the next one half-transparent.
			Color color = this.tutor1.color;
			color.a = 0f;
			this.tutor1.color = color;
			color = this.tutor2.color;
			color.a = 0.5f;
			this.tutor2.color = color;
		}
		else if (this.flag == 1 && (Input.GetAxis("Mouse X") >= 0.5f || Input.GetAxis("Mouse X") <= -0.5f))
		{
			this.flag = 2;
			Color color = this.tutor2.color;
			color.a = 0f;
			this.tutor2.color = color;
			color = this.tutor3.color;
			color.a = 0.5f;
			this.tutor3.color = color;
		}
		else if (this.flag == 2 && Input.GetKey(KeyCode.Tab))
		{
			this.flag = 3;
			Color color = this.tutor3.color;
			color.a = 0f;
			this.tutor3.color = color;
			color = this.tutor4.color;
			color.a = 0.5f;
			this.tutor4.color = color;
		}
		else if (this.flag == 3 && (Input.GetAxis("Mouse ScrollWheel") >= 0.1f || Input.GetAxis("Mouse ScrollWheel") <= -0.1f))
		{
			this.flag = 4;
			Color color = this.tutor4.color;
			color.a = 0f;
			this.tutor4.color = color;
			color = this.tutor5.color;
			color.a = 0.5f;
			this.tutor5.color = color;
		}
		else if (this.flag == 4 && Input.GetKey(KeyCode.Space))
		{
			this.flag = 5;
			Color color = this.tutor5.color;
			color.a = 0f;
			this.tutor5.color = color;
			color = this.tutor6.color;
			color.a = 0.5f;
			this.tutor6.color = color;
		}
		else if (this.flag == 5 && (Input.GetKey(KeyCode.RightAlt) || Input.GetKey(KeyCode.LeftAlt)))
		{
			this.flag = 6;
			Color color = this.tutor6.color;
			color.a = 0f;
			this.tutor6.color = color;
			color = this.tutor7.color;
			color.a = 0.5f;
			this.tutor7.color = color;
		}
		else if (this.flag == 6 && (Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)))
		{
			this.flag = 7;
			Color color = this.tutor7.color;
			color.a = 0f;
			this.tutor7.color = color;
			color = this.tutor8.color;
			color.a = 0.5f;
			this.tutor8.color = color;
		}
		else if (this.flag == 7 && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(GameObject.Find("Cube").GetComponent("holdControl"), "score"), 1)))
		{
			// The score comes by name from the holdControl component on the object called Cube; it
			// is read only while flag is 7 or 8, because the flag test short-circuits first.
			this.flag = 8;
			Color color = this.tutor8.color;
			color.a = 0f;
			this.tutor8.color = color;
			color = this.tutor9.color;
			color.a = 0.5f;
			this.tutor9.color = color;
		}
		else if (this.flag == 8 && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(GameObject.Find("Cube").GetComponent("holdControl"), "score"), 20)))
		{
			// The last stage only hides tutor9 and shows nothing new.
			this.flag = 9;
			Color color = this.tutor9.color;
			color.a = 0f;
			this.tutor9.color = color;
		}
		// Same starline and light cycling as chapter7AI: lights step 2 units along -z until they
		// fall below Shooting's z minus 100, then jump to Shooting's z plus 100.
		this.starline.transform.position = GameObject.Find("Hero").transform.position;
		this.starline.transform.eulerAngles = GameObject.Find("Hero").transform.eulerAngles;
		for (int i = 0; i < 8; i++)
		{
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
			{
				i
			}), "transform"), "localPosition"), "z"), GameObject.Find("Shooting").transform.localPosition.z - 100f)))
			{
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
				{
					i
				}), "transform"), "Translate", new object[]
				{
					0,
					0,
					-2
				}, typeof(MonoBehaviour));
			}
			else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
			{
				i
			}), "transform"), "localPosition"), "z"), GameObject.Find("Shooting").transform.localPosition.z - 100f)))
			{
				float z = GameObject.Find("Shooting").transform.localPosition.z + 100f;
				object lightObject = RuntimeServices.GetSlice(this, "lightS", new object[]
				{
					i
				});
				object lightTransform = UnityRuntimeServices.GetProperty(lightObject, "transform");
				object localPosition = UnityRuntimeServices.GetProperty(lightTransform, "localPosition");
				// z is set on a boxed copy of localPosition, and PropagateValueTypeChanges stores
				// it back on the transform and in lightS slot i.
				RuntimeServices.SetProperty(localPosition, "z", z);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(lightTransform, "localPosition", localPosition),
					new UnityRuntimeServices.MemberValueTypeChange(lightObject, "transform", lightTransform),
					new UnityRuntimeServices.SliceValueTypeChange(this.lightS, i, lightObject)
				});
			}
		}
	}
}
