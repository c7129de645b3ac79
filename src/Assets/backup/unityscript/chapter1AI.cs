/*
 * Drives a scene each frame. The object named "Main Camera" turns slowly about the world up axis.
 * Eight lights set in the Inspector step back along their local z and wrap ahead of the object
 * named "Shooting". Start copies the eight fields into the dynamic lightS array, and Update reads
 * that array by index, so Start must run before Update.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class chapter1AI : MonoBehaviour
{
    public virtual void Start()
    {
        // Fills lightS with the eight slots in fixed order, because Update reads indices 0 to 7
        // through dynamic slicing.
        this.lightS = new UnityScript.Lang.Array(new object[]{this.lights_1, this.lights_2, this.lights_3, this.lights_4, this.lights_5, this.lights_6, this.lights_7, this.lights_8});
    }

    public virtual void Update()
    {
        // Finds the camera by name every frame and turns it by Time.deltaTime degrees about world
        // up, which comes to one degree per second.
        GameObject.Find("Main Camera").transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
        {
            int index = 0;
            for (; index < 8; index++)
            {
                // A light steps 2 units along its own negative z each frame while its local z is
                // at least Shooting's local z minus 100. With Shooting at z 0, a light at -99
                // steps to -101, fails this test on the next frame, and jumps to 100.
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
                    // localPosition is a Vector3 value type, so setting z changes only the boxed
                    // copy. These changes write that copy back into the transform and into lightS
                    // at this index.
                    UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lightTransform, "localPosition", localPosition), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(light, "transform", lightTransform), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.lightS, index, light)});
                }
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
    private object lightS;
    public virtual void Main()
    {
    }

    public chapter1AI()
    {
    }

}
