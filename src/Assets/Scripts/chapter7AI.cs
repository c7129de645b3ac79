/*
 * Runs the scenery of one level. On start it scatters 81 comet copies around the origin, 27 of
 * each of three prefabs, and gives a third of them a particle trail. Each frame it slides the
 * tagged ships, orbits two satellites in opposite directions and spawns a wave of ten meteors
 * every 150 seconds. It also keeps the starline on the Hero and cycles eight light objects past
 * the Shooting object. Start must run before Update, because Update reads lightS, shipS, meteorS
 * and nextMeteor, which only Start fills.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class chapter7AI : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject lights_1;

	public UnityEngine.GameObject lights_2;

	public UnityEngine.GameObject lights_3;

	public UnityEngine.GameObject lights_4;

	public UnityEngine.GameObject lights_5;

	public UnityEngine.GameObject lights_6;

	public UnityEngine.GameObject lights_7;

	public UnityEngine.GameObject lights_8;

	public UnityEngine.GameObject satellite_1;

	public UnityEngine.GameObject satellite_2;

	public UnityEngine.GameObject starline;

	public UnityEngine.GameObject comet1;

	public UnityEngine.GameObject comet2;

	public UnityEngine.GameObject comet3;

	public UnityEngine.GameObject meteor;

	/// <summary>
	/// Holds lights_1 to lights_8 in a UnityScript Array so Update can index them 0–7; elements
	/// come back as object, which is why every access goes through RuntimeServices.
	/// </summary>
	private object lightS;

	/// <summary>
	/// Slots 0–9 hold the current meteor wave; each new wave overwrites these slots, so only the
	/// latest ten meteors are moved or destroyed by Update.
	/// </summary>
	private object meteorS;

	/// <summary>
	/// Level time in seconds at which the next wave spawns; it is boxed as object, so comparisons
	/// and additions go through InvokeBinaryOperator.
	/// </summary>
	private object nextMeteor;

	private object s1Rotation;

	private object s1Position;

	/// <summary>
	/// Orbit angle of satellite_1 in degrees, raised by 0.15 per frame from 0 up to 360 and then
	/// reset.
	/// </summary>
	private float s1Roll;

	private object s2Rotation;

	private object s2Position;

	/// <summary>
	/// Orbit angle of satellite_2, running the other way: lowered by 0.15 per frame from 0 down to
	/// -360 and then reset.
	/// </summary>
	private float s2Roll;

	/// <summary>
	/// Objects tagged shipEX, captured once in Start; objects given that tag later are not moved.
	/// </summary>
	private UnityEngine.GameObject[] shipS;

	public virtual void Start()
	{
		// The order here sets the lightS indices 0–7 that the light loop in Update walks.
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
		this.meteorS = new UnityScript.Lang.Array();
		// Starting the timer at the current level time makes the first meteor wave appear on the
		// first Update.
		this.nextMeteor = UnityEngine.Time.timeSinceLevelLoad;
		this.shipS = UnityEngine.GameObject.FindGameObjectsWithTag("shipEX");
		// 27 passes each spawn one copy of comet1, comet2 and comet3, giving 81 objects; int
		// Random.Range excludes its upper bound, so x and z fall in -1500..1499 and y in
		// -1000..999.
		for (int i = 0; i < 27; i++)
		{
			UnityEngine.GameObject comet = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.comet1, new UnityEngine.Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-1000, 1000), UnityEngine.Random.Range(-1500, 1500)), UnityEngine.Random.rotation);
			// Size is an int from 100 to 299, used both as the uniform scale and to size the trail
			// below.
			int size = UnityEngine.Random.Range(100, 300);
			comet.transform.localScale = new UnityEngine.Vector3(size, size, size);
			comet.name = "npc";
			// GameUnits is looked up by name for every comet spawned and must exist, or the parent
			// assignment fails.
			comet.transform.parent = UnityEngine.GameObject.Find("GameUnits").transform;
			// Only passes 0, 3, 6, … 24 (9 of the 27) turn on the gas emitter, so 27 of the 81
			// comets get a trail.
			if (i % 3 == 0)
			{
				// Trail values follow the comet's size: for size 200, maxSize is 16, and the z
				// velocity and each random velocity component are 60.
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "maxSize", size * 0.08f);
				float speed = size * 0.3f;
				UnityEngine.Component emitter = comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter");
				// localVelocity is a Vector3 struct, so z is changed on a boxed copy and
				// PropagateValueTypeChanges writes that copy back to the emitter; without it the
				// emitter keeps its old velocity.
				object velocity = UnityRuntimeServices.GetProperty(emitter, "localVelocity");
				RuntimeServices.SetProperty(velocity, "z", speed);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(emitter, "localVelocity", velocity)
				});
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "rndVelocity", new UnityEngine.Vector3(size * 0.3f, size * 0.3f, size * 0.3f));
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "enabled", true);
			}
			// The same steps repeat for comet2 here and comet3 below, each with its own random
			// position and size.
			comet = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.comet2, new UnityEngine.Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-1000, 1000), UnityEngine.Random.Range(-1500, 1500)), UnityEngine.Random.rotation);
			size = UnityEngine.Random.Range(100, 300);
			comet.transform.localScale = new UnityEngine.Vector3(size, size, size);
			comet.name = "npc";
			comet.transform.parent = UnityEngine.GameObject.Find("GameUnits").transform;
			if (i % 3 == 0)
			{
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "maxSize", size * 0.08f);
				float speed = size * 0.3f;
				UnityEngine.Component emitter = comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter");
				object velocity = UnityRuntimeServices.GetProperty(emitter, "localVelocity");
				RuntimeServices.SetProperty(velocity, "z", speed);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(emitter, "localVelocity", velocity)
				});
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "rndVelocity", new UnityEngine.Vector3(size * 0.3f, size * 0.3f, size * 0.3f));
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "enabled", true);
			}
			comet = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.comet3, new UnityEngine.Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-1000, 1000), UnityEngine.Random.Range(-1500, 1500)), UnityEngine.Random.rotation);
			size = UnityEngine.Random.Range(100, 300);
			comet.transform.localScale = new UnityEngine.Vector3(size, size, size);
			comet.name = "npc";
			comet.transform.parent = UnityEngine.GameObject.Find("GameUnits").transform;
			if (i % 3 == 0)
			{
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "maxSize", size * 0.08f);
				float speed = size * 0.3f;
				UnityEngine.Component emitter = comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter");
				object velocity = UnityRuntimeServices.GetProperty(emitter, "localVelocity");
				RuntimeServices.SetProperty(velocity, "z", speed);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(emitter, "localVelocity", velocity)
				});
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "rndVelocity", new UnityEngine.Vector3(size * 0.3f, size * 0.3f, size * 0.3f));
				RuntimeServices.SetProperty(comet.transform.Find("gas").GetComponent("EllipsoidParticleEmitter"), "enabled", true);
			}
		}
	}

	/// <summary>
	/// Every movement here is a fixed step per frame, not scaled by Time.deltaTime, so on-screen
	/// speeds vary with frame rate.
	/// </summary>
	public virtual void Update()
	{
		UnityEngine.GameObject[] ships = this.shipS;
		for (int i = 0; i < ships.Length; i++)
		{
			UnityEngine.GameObject ship = ships[i];
			// Translate without a space argument moves each ship 0.1 units along its own x axis.
			ship.transform.Translate(0.1f, 0f, 0f);
		}
		// Orbit of satellite_1: yaw by s1Roll, push 1000 units out along the rotated forward axis,
		// then lift 600. At s1Roll 90 the position is (1000, 600, 0), and a full circle takes 2400
		// frames.
		if (this.s1Roll < 360f)
		{
			this.s1Rotation = UnityEngine.Quaternion.Euler(0f, this.s1Roll, 0f);
			this.s1Position = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", this.s1Rotation, new UnityEngine.Vector3(0f, 0f, 1000f)), new UnityEngine.Vector3(0f, 600f, 0f));
			this.satellite_1.transform.rotation = (UnityEngine.Quaternion)this.s1Rotation;
			// Rotate runs after the rotation is set, so the 270° turn about x is added on top of
			// the orbit yaw rather than replacing it.
			this.satellite_1.transform.Rotate(270f, 0f, 0f);
			this.satellite_1.transform.position = (UnityEngine.Vector3)this.s1Position;
			this.s1Roll = this.s1Roll + 0.15f;
		}
		else if (this.s1Roll >= 360f)
		{
			// On the frame the angle reaches 360 it is only reset to 0, so the satellite stays put
			// for that one frame.
			this.s1Roll = 0f;
		}
		// Mirror of the first orbit: the angle runs 0 to -360, the circle sits 600 below the
		// origin, and the local turn adds an extra 180° yaw.
		if (this.s2Roll > -360f)
		{
			this.s2Rotation = UnityEngine.Quaternion.Euler(0f, this.s2Roll, 0f);
			this.s2Position = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", this.s2Rotation, new UnityEngine.Vector3(0f, 0f, 1000f)), new UnityEngine.Vector3(0f, -600f, 0f));
			this.satellite_2.transform.rotation = (UnityEngine.Quaternion)this.s2Rotation;
			this.satellite_2.transform.Rotate(270f, 180f, 0f);
			this.satellite_2.transform.position = (UnityEngine.Vector3)this.s2Position;
			this.s2Roll = this.s2Roll - 0.15f;
		}
		else if (this.s2Roll <= -360f)
		{
			this.s2Roll = 0f;
		}
		// Because nextMeteor grows by 150 per wave, waves appear at the Start time and then every
		// 150 seconds, at most one wave per frame.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityEngine.Time.timeSinceLevelLoad, this.nextMeteor)))
		{
			this.nextMeteor = RuntimeServices.InvokeBinaryOperator("op_Addition", this.nextMeteor, 150);
			// Ten meteors at random x and z in -2000..1999, stacked from y 3000 to 7500 in
			// 500-unit steps, each using the prefab's rotation; they replace the previous wave in
			// slots 0–9.
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 0, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 3000f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 1, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 3500f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 2, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 4000f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 3, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 4500f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 4, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 5000f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 5, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 5500f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 6, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 6000f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 7, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 6500f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 8, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 7000f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
			RuntimeServices.SetSlice(this, "meteorS", new object[] { 9, UnityEngine.Object.Instantiate(this.meteor, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), 7500f, UnityEngine.Random.Range(-2000, 2000)), this.meteor.transform.rotation) });
		}
		for (int i = 0; i < 10; i++)
		{
			// Slots whose value converts to false through ToBool are skipped.
			if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "meteorS", new object[]
			{
				i
			})))
			{
				// While its y is at or above -8000, a meteor moves 4 units along its own x axis
				// each frame; once its y drops below that, it is destroyed.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "meteorS", new object[]
				{
					i
				}), "transform"), "position"), "y"), -8000)))
				{
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "meteorS", new object[]
					{
						i
					}), "transform"), "Translate", new object[]
					{
						4,
						0,
						0
					}, typeof(UnityEngine.MonoBehaviour));
				}
				else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "meteorS", new object[]
				{
					i
				}), "transform"), "position"), "y"), -8000)))
				{
					object fallenMeteor = RuntimeServices.GetSlice(this, "meteorS", new object[]
					{
						i
					});
					// The slot comes back as object, so it is coerced to UnityEngine.Object before
					// Destroy can take it.
					if (!(fallenMeteor is UnityEngine.Object))
					{
						fallenMeteor = RuntimeServices.Coerce(fallenMeteor, typeof(UnityEngine.Object));
					}
					UnityEngine.Object.Destroy((UnityEngine.Object)fallenMeteor);
				}
			}
		}
		// The starline copies the Hero's world position and rotation every frame, finding Hero by
		// name for each copy.
		this.starline.transform.position = UnityEngine.GameObject.Find("Hero").transform.position;
		this.starline.transform.eulerAngles = UnityEngine.GameObject.Find("Hero").transform.eulerAngles;
		// Each light steps 2 units along its own -z until its local z falls below Shooting's local
		// z minus 100, then jumps to Shooting's z plus 100. With Shooting at z 0, a light runs
		// from 100 down past -100, about 100 frames per cycle.
		for (int i = 0; i < 8; i++)
		{
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
			{
				i
			}), "transform"), "localPosition"), "z"), UnityEngine.GameObject.Find("Shooting").transform.localPosition.z - 100f)))
			{
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
				{
					i
				}), "transform"), "Translate", new object[]
				{
					0,
					0,
					-2
				}, typeof(UnityEngine.MonoBehaviour));
			}
			else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]
			{
				i
			}), "transform"), "localPosition"), "z"), UnityEngine.GameObject.Find("Shooting").transform.localPosition.z - 100f)))
			{
				// localPosition is a struct, so z is set on a boxed copy, and
				// PropagateValueTypeChanges writes it back through the transform and into lightS
				// slot i.
				float z = UnityEngine.GameObject.Find("Shooting").transform.localPosition.z + 100f;
				object lightObject = RuntimeServices.GetSlice(this, "lightS", new object[]
				{
					i
				});
				object lightTransform = UnityRuntimeServices.GetProperty(lightObject, "transform");
				object localPosition = UnityRuntimeServices.GetProperty(lightTransform, "localPosition");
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
