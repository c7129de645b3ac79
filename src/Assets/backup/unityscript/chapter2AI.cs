/*
 * Runs a scene each frame. Objects tagged rollEX tumble and objects tagged shipEX drift along
 * their local x. Every 240 seconds a volley of eight rocket clones is spawned deep below; the
 * rockets climb and are destroyed once above a height of 4000. The starline object copies the
 * Hero's pose, and eight lights loop along z relative to the Shooting object. Start sets up the
 * tagged arrays, the light array and the first spawn time, so it must run before Update. Update
 * does its steps in this order: tumbling and drifting, spawning, rockets, starline, then lights.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class chapter2AI : MonoBehaviour
{
    public virtual void Start()
    {
        // Fills lightS with the eight light slots in order, because Update reads indices 0 to 7.
        this.lightS = new UnityScript.Lang.Array(new object[]{this.lights_1, this.lights_2, this.lights_3, this.lights_4, this.lights_5, this.lights_6, this.lights_7, this.lights_8});
        this.rocketS = new UnityScript.Lang.Array();
        // Setting the next spawn time to the current level time makes the first volley spawn on
        // the first Update.
        this.nextRocket = UnityEngine.Time.timeSinceLevelLoad;
        // Tagged objects are gathered only here, so objects that get the tag later are never
        // tumbled or moved.
        this.rollingS = GameObject.FindGameObjectsWithTag("rollEX");
        this.shipS = GameObject.FindGameObjectsWithTag("shipEX");
    }

    public virtual void Update()
    {
        int index;
        {
            int rollIndex = 0;
            UnityEngine.GameObject[] rollingObjects = this.rollingS;
            int rollCount = rollingObjects.Length;
            for (; rollIndex < rollCount; rollIndex++)
            {
                // Turns each object a quarter degree about its x and y axes every frame, not
                // scaled by frame time.
                rollingObjects[rollIndex].transform.Rotate(0.25f, 0.25f, 0);
            }
        }
        {
            int shipIndex = 0;
            UnityEngine.GameObject[] shipObjects = this.shipS;
            int shipCount = shipObjects.Length;
            for (; shipIndex < shipCount; shipIndex++)
            {
                shipObjects[shipIndex].transform.Translate(0.1f, 0, 0);
            }
        }
        // nextRocket is stored as an object, so this comparison and the addition below go through
        // the runtime's dynamic operators.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityEngine.Time.timeSinceLevelLoad, this.nextRocket)))
        {
            // Adds 240 seconds to the previous schedule rather than to the current time, so
            // volleys stay on a fixed 240-second grid.
            this.nextRocket = RuntimeServices.InvokeBinaryOperator("op_Addition", this.nextRocket, 240);
            // Each of the eight slots gets a new clone with the prefab's rotation. x and z come
            // from Random.Range(-2000, 2000), which with int arguments gives -2000 to 1999. Depth
            // runs from -3000 down to -6500 in steps of 500. Any clone from an earlier volley
            // still held in a slot loses its reference here but is not destroyed by this code.
            RuntimeServices.SetSlice(this, "rocketS", new object[]{0, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -3000, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{1, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -3500, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{2, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -4000, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{3, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -4500, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{4, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -5000, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{5, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -5500, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{6, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -6000, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
            RuntimeServices.SetSlice(this, "rocketS", new object[]{7, UnityEngine.Object.Instantiate(this.rocket, new UnityEngine.Vector3(UnityEngine.Random.Range(-2000, 2000), -6500, UnityEngine.Random.Range(-2000, 2000)), this.rocket.transform.rotation)});
        }
        index = 0;
        for (; index < 8; index++)
        {
            // Skips any slot whose value does not test true under the runtime's boolean
            // conversion.
            if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "rocketS", new object[]{index})))
            {
                // A rocket moves 2.5 units along its own z each frame while its world y is at most
                // 4000; past that height the else branch destroys it.
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "rocketS", new object[]{index}), "transform"), "position"), "y"), 4000)))
                {
                    UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "rocketS", new object[]{index}), "transform"), "Translate", new object[]{0, 0, 2.5f}, typeof(UnityEngine.MonoBehaviour));
                }
                else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "rocketS", new object[]{index}), "transform"), "position"), "y"), 4000)))
                {
                    object expiredRocket = RuntimeServices.GetSlice(this, "rocketS", new object[]{index});
                    if (!(expiredRocket is UnityEngine.Object))
                    {
                        // Destroy takes a UnityEngine.Object, so a value of any other type is
                        // coerced first.
                        expiredRocket = RuntimeServices.Coerce(expiredRocket, typeof(UnityEngine.Object));
                    }
                    UnityEngine.Object.Destroy(((UnityEngine.Object) (expiredRocket)));
                }
            }
        }
        // The starline copies the Hero's world position and rotation every frame, finding the Hero
        // by name twice.
        this.starline.transform.position = GameObject.Find("Hero").transform.position;
        this.starline.transform.eulerAngles = GameObject.Find("Hero").transform.eulerAngles;
        index = 0;
        for (; index < 8; index++)
        {
            // A light steps -2 along local z while at or above Shooting's local z minus 100, then
            // jumps to Shooting's z plus 100. With Shooting at z 50, a light at -49 steps to -51,
            // fails the test, and jumps to 150.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]{index}), "transform"), "localPosition"), "z"), GameObject.Find("Shooting").transform.localPosition.z - 100)))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]{index}), "transform"), "Translate", new object[]{0, 0, -2}, typeof(UnityEngine.MonoBehaviour));
            }
            else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lightS", new object[]{index}), "transform"), "localPosition"), "z"), GameObject.Find("Shooting").transform.localPosition.z - 100)))
            {
                float newZ = GameObject.Find("Shooting").transform.localPosition.z + 100;
                object light = RuntimeServices.GetSlice(this, "lightS", new object[]{index});
                object lightTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(light, "transform");
                object localPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(lightTransform, "localPosition");
                RuntimeServices.SetProperty(localPosition, "z", newZ);
                // Vector3 is a value type, so the boxed localPosition with its new z is written
                // back into the transform and into lightS at this index.
                UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lightTransform, "localPosition", localPosition), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(light, "transform", lightTransform), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.lightS, index, light)});
            }
        }
    }

    public UnityEngine.GameObject lights_1;
    public UnityEngine.GameObject lights_2;
    public UnityEngine.GameObject lights_3;
    public UnityEngine.GameObject lights_4;
    public UnityEngine.GameObject lights_5;
    public UnityEngine.GameObject lights_6;
    public UnityEngine.GameObject lights_7;
    public UnityEngine.GameObject lights_8;
    public UnityEngine.GameObject rocket;
    public UnityEngine.GameObject starline;
    private object lightS;
    private object rocketS;
    private object nextRocket;
    private UnityEngine.GameObject[] rollingS;
    private UnityEngine.GameObject[] shipS;
    public virtual void Main()
    {
    }

    public chapter2AI()
    {
    }

}
