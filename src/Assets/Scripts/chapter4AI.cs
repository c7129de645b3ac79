/*
 * Animates a looping space scene each frame. Start gathers the scene objects: the light fields,
 * the up-down pair, and the objects tagged rollEX and shipEX. Update then spins the rollEX objects
 * and pushes the shipEX objects forward. It bobs the up-down pair between heights 600 and -600 and
 * swings the two satellites around the vertical axis. It snaps the starline to the Hero object's
 * pose and recycles the lights through a band around the Shooting object.
 */
using System;
using UnityEngine;

[Serializable]
public class chapter4AI : MonoBehaviour
{
    public GameObject lights_1;
    public GameObject lights_2;
    public GameObject lights_3;
    public GameObject lights_4;
    public GameObject lights_5;
    public GameObject lights_6;
    public GameObject lights_7;
    public GameObject lights_8;
    public GameObject upDown_1;
    public GameObject upDown_2;
    public GameObject satellite_1;
    public GameObject satellite_2;
    public GameObject starline;
    /// <summary>
    /// Holds a UnityScript.Lang.Array of the eight light objects; Update casts it back and reads
    /// indexes 0 to 7, so every lights_ field must be assigned.
    /// </summary>
    object lightS;
    object upDownS;
    /// <summary>
    /// Holds one 0/1 direction flag per up-down object, where 0 means rising and 1 means falling.
    /// </summary>
    object flag;
    object s1Rotation;
    object s1Position;
    /// <summary>
    /// Satellite 1's orbit angle in degrees, which grows by 0.15 per frame, so one full orbit takes
    /// 2400 frames.
    /// </summary>
    float s1Roll;
    object s2Rotation;
    object s2Position;
    float s2Roll;
    GameObject[] rollingS;
    GameObject[] shipS;

    public chapter4AI() {}

    public virtual void Start()
    {
        lightS = new UnityScript.Lang.Array(new object[]{lights_1, lights_2, lights_3, lights_4, lights_5, lights_6, lights_7, lights_8});
        // These tag searches run once, so objects tagged after Start are not moved by Update.
        rollingS = GameObject.FindGameObjectsWithTag("rollEX");
        shipS = GameObject.FindGameObjectsWithTag("shipEX");
        upDownS = new UnityScript.Lang.Array(new object[]{upDown_1, upDown_2});
        // Both up-down objects start out rising.
        flag = new UnityScript.Lang.Array(new object[]{0, 0});
    }

    public virtual void Update()
    {
        GameObject roller;
        GameObject ship;
        int i;
        {
            GameObject[] rollingObjects = rollingS;
            
            for (int rollIndex = 0, rollCount = rollingObjects.Length; rollIndex < rollCount; rollIndex++)
            {
                roller = rollingObjects[rollIndex];
                roller.transform.Rotate(0.25f, 0.25f, 0);
            }
        }
        {
            GameObject[] shipObjects = shipS;
            
            for (int shipIndex = 0, shipCount = shipObjects.Length; shipIndex < shipCount; shipIndex++)
            {
                ship = shipObjects[shipIndex];
                ship.transform.Translate(0.1f, 0, 0);
            }
        }
        UnityScript.Lang.Array upDownArray = (UnityScript.Lang.Array)upDownS;
        UnityScript.Lang.Array flagArray = (UnityScript.Lang.Array)flag;
        // The four checks run in order within one frame. For example, at y 599.8 rising, the
        // object moves up to 600.3, its flag flips to 1, and it moves back down to 599.8 in the
        // same frame. At the bottom it passes -600 before the flag flips back to 0.
        for (i = 0; i < 2; i++)
        {
            Transform upDownTransform = ((GameObject)upDownArray[i]).transform;
            if (upDownTransform.position.y < 600 && ((int)flagArray[i]) == 0)
            {
                upDownTransform.Translate(0, 0.5f, 0, Space.World);
            }
            if (upDownTransform.position.y >= 600 && ((int)flagArray[i]) == 0)
            {
                flagArray[i] = 1;
            }
            if (upDownTransform.position.y > -600 && ((int)flagArray[i]) == 1)
            {
                upDownTransform.Translate(0, -0.5f, 0, Space.World);
            }
            if (upDownTransform.position.y <= -600 && ((int)flagArray[i]) == 1)
            {
                flagArray[i] = 0;
            }
        }
        if (s1Roll < 360)
        {
            s1Rotation = Quaternion.Euler(0, s1Roll, 0);
            // The rotated offset gives an orbit of radius 1000 at height 800. For example, an
            // angle of 90 gives (1000, 0, 0) + (0, 800, 0) = (1000, 800, 0).
            s1Position = (((Quaternion)s1Rotation) * new Vector3(0, 0, 1000)) + new Vector3(0, 800, 0);
            satellite_1.transform.rotation = (Quaternion)s1Rotation;
            // The extra turn tilts the model relative to its orbit direction, and it is reapplied
            // each frame because the rotation was just overwritten.
            satellite_1.transform.Rotate(0, -90, 90);
            satellite_1.transform.position = (Vector3)s1Position;
            s1Roll += 0.15f;
        }
        else
        {
            if (s1Roll >= 360)
            {
                // Resetting the angle takes the place of a move, so the satellite stays still for
                // this one frame.
                s1Roll = 0;
            }
        }
        // Satellite 2 orbits in the opposite direction at height -800, and its model is tilted the
        // other way.
        if (s2Roll > -360)
        {
            s2Rotation = Quaternion.Euler(0, s2Roll, 0);
            s2Position = (((Quaternion)s2Rotation) * new Vector3(0, 0, 1000)) + new Vector3(0, -800, 0);
            satellite_2.transform.rotation = (Quaternion)s2Rotation;
            satellite_2.transform.Rotate(0, 90, 90);
            satellite_2.transform.position = (Vector3)s2Position;
            s2Roll -= 0.15f;
        }
        else
        {
            if (s2Roll <= -360)
            {
                s2Roll = 0;
            }
        }
        // A scene object named Hero must exist, because Find returns null otherwise and reading
        // .transform then throws.
        starline.transform.position = GameObject.Find("Hero").transform.position;
        starline.transform.eulerAngles = GameObject.Find("Hero").transform.eulerAngles;
        UnityScript.Lang.Array lightArray = (UnityScript.Lang.Array)lightS;
        for (i = 0; i < 8; i++)
        {
            Transform lightTransform = ((GameObject)lightArray[i]).transform;
            // Each light moves 2 units per frame along its own negative z axis. Once its local z
            // drops below Shooting's z minus 100, it jumps to Shooting's z plus 100. For example,
            // with Shooting at 0, a light falls from 100 to -102 and then reappears at 100.
            if (lightTransform.localPosition.z >= GameObject.Find("Shooting").transform.localPosition.z - 100)
            {
                lightTransform.Translate(0, 0, -2);
            }
            else
            {
                if (lightTransform.localPosition.z < GameObject.Find("Shooting").transform.localPosition.z - 100)
                {
                    Vector3 localPosition = lightTransform.localPosition;
                    localPosition.z = GameObject.Find("Shooting").transform.localPosition.z + 100;
                    lightTransform.localPosition = localPosition;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
