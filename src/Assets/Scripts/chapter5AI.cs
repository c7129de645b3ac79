/*
 * Builds and animates a field of wall obstacles. Start makes 100 randomly placed, rotated and
 * scaled copies of the five wall prefabs under the GameUnits object, and tags half of them rollEX.
 * Only after that does it collect the rollEX objects, so the new ones are included in the
 * collection. Update then rolls those objects about their local z axis and moves the shipEX
 * objects forward. It keeps the starline on the Hero object's pose and cycles the eight lights
 * through a band around the Shooting object.
 */
using System;
using UnityEngine;

[Serializable]
public class chapter5AI : MonoBehaviour
{
    public GameObject lights_1;
    public GameObject lights_2;
    public GameObject lights_3;
    public GameObject lights_4;
    public GameObject lights_5;
    public GameObject lights_6;
    public GameObject lights_7;
    public GameObject lights_8;
    public GameObject starline;
    public GameObject wall1;
    public GameObject wall2;
    public GameObject wall3;
    public GameObject wall4;
    public GameObject wall5;
    object lightS;
    GameObject[] rollingS;
    GameObject[] shipS;

    public chapter5AI() {}

    public virtual void Start()
    {
        // Update casts this array back and reads indexes 0 to 7, so all eight lights_ fields must
        // be set.
        lightS = new UnityScript.Lang.Array(new object[]{lights_1, lights_2, lights_3, lights_4, lights_5, lights_6, lights_7, lights_8});
        // This search runs before any walls are spawned, and the spawned walls are never tagged
        // shipEX.
        shipS = GameObject.FindGameObjectsWithTag("shipEX");
        // Each of the 20 rounds makes one copy of each of the five walls, for 100 in total. The
        // rounds with even i (0, 2, ... 18) tag their copies rollEX, so 50 walls roll.
        for (int i = 0; i < 20; i++)
        {
            // Random.Range with integer bounds excludes the maximum, so the x tilt is 260 to 279
            // degrees and the heading is 0 to 359.
            var Rotation = Quaternion.Euler(UnityEngine.Random.Range(260, 280), UnityEngine.Random.Range(0, 360), 0);
            // The walls spread over x and z from -1500 to 1499 but only from -200 to 199 in
            // height, which keeps them in a flat layer.
            var tempInstance = (GameObject)UnityEngine.Object.Instantiate(wall1, new Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-1500, 1500)), Rotation);
            // A single random integer from 200 to 249 is used on all three axes, so each wall is
            // scaled uniformly.
            var scale = UnityEngine.Random.Range(200, 250);
            tempInstance.transform.localScale = new Vector3(scale, scale, scale);
            tempInstance.name = "npc";
            // A scene object named GameUnits must exist, or reading its transform throws.
            tempInstance.transform.parent = GameObject.Find("GameUnits").transform;
            if (i % 2 == 0)
            {
                // Setting a tag that is not defined in the project's tag list throws.
                tempInstance.tag = "rollEX";
            }

            Rotation = Quaternion.Euler(UnityEngine.Random.Range(260, 280), UnityEngine.Random.Range(0, 360), 0);
            tempInstance = (GameObject)UnityEngine.Object.Instantiate(wall2, new Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-1500, 1500)), Rotation);
            scale = UnityEngine.Random.Range(200, 250);
            tempInstance.transform.localScale = new Vector3(scale, scale, scale);
            tempInstance.name = "npc";
            tempInstance.transform.parent = GameObject.Find("GameUnits").transform;
            if (i % 2 == 0)
            {
                tempInstance.tag = "rollEX";
            }

            Rotation = Quaternion.Euler(UnityEngine.Random.Range(260, 280), UnityEngine.Random.Range(0, 360), 0);
            tempInstance = (GameObject)UnityEngine.Object.Instantiate(wall3, new Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-1500, 1500)), Rotation);
            scale = UnityEngine.Random.Range(200, 250);
            tempInstance.transform.localScale = new Vector3(scale, scale, scale);
            tempInstance.name = "npc";
            tempInstance.transform.parent = GameObject.Find("GameUnits").transform;
            if (i % 2 == 0)
            {
                tempInstance.tag = "rollEX";
            }

            Rotation = Quaternion.Euler(UnityEngine.Random.Range(260, 280), UnityEngine.Random.Range(0, 360), 0);
            tempInstance = (GameObject)UnityEngine.Object.Instantiate(wall4, new Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-1500, 1500)), Rotation);
            scale = UnityEngine.Random.Range(200, 250);
            tempInstance.transform.localScale = new Vector3(scale, scale, scale);
            tempInstance.name = "npc";
            tempInstance.transform.parent = GameObject.Find("GameUnits").transform;
            if (i % 2 == 0)
            {
                tempInstance.tag = "rollEX";
            }

            Rotation = Quaternion.Euler(UnityEngine.Random.Range(260, 280), UnityEngine.Random.Range(0, 360), 0);
            tempInstance = (GameObject)UnityEngine.Object.Instantiate(wall5, new Vector3(UnityEngine.Random.Range(-1500, 1500), UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-1500, 1500)), Rotation);
            scale = UnityEngine.Random.Range(200, 250);
            tempInstance.transform.localScale = new Vector3(scale, scale, scale);
            tempInstance.name = "npc";
            tempInstance.transform.parent = GameObject.Find("GameUnits").transform;
            if (i % 2 == 0)
            {
                tempInstance.tag = "rollEX";
            }
        }
        // This search must come after the spawning loop, because it picks up the freshly tagged
        // walls along with any rollEX objects already in the scene.
        rollingS = GameObject.FindGameObjectsWithTag("rollEX");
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
                // The roll is 0.25 degrees per frame about each object's local z axis.
                roller.transform.Rotate(0, 0, 0.25f);
            }
        }
        {
            GameObject[] shipObjects = shipS;
            
            for (int shipIndex = 0, shipCount = shipObjects.Length; shipIndex < shipCount; shipIndex++)
            {
                ship = shipObjects[shipIndex];
                // Each ship moves 0.1 units per frame along its own x axis.
                ship.transform.Translate(0.1f, 0, 0);
            }
        }
        // A scene object named Hero must exist, because Find returns null otherwise.
        starline.transform.position = GameObject.Find("Hero").transform.position;
        starline.transform.eulerAngles = GameObject.Find("Hero").transform.eulerAngles;
        UnityScript.Lang.Array lightArray = (UnityScript.Lang.Array)lightS;
        for (i = 0; i < 8; i++)
        {
            Transform lightTransform = ((GameObject)lightArray[i]).transform;
            // A light below Shooting's local z minus 100 is moved to Shooting's z plus 100.
            // Otherwise it moves 2 units along its own negative z. For example, with Shooting at
            // 50, a light falls from 150 to below -50 and then wraps back to 150.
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
