/*
 * Overlays screen-space markers on three tagged groups of scene objects: "bombPointEX", "pointEX"
 * and "explorerEX". Each marker gets an icon, a text label and a distance readout, and a compass
 * arrow can point toward the nearest "pointEX" object. Start caches the three groups once and lays
 * out each marker. Update then reads the Alt and Ctrl toggles, projects each cached object through
 * "Main Camera" to place or hide its marker, and destroys bomb and junk markers whose inner object
 * has gone. The methods share the cached arrays, the screenPosition scratch vector and the two
 * flags. They look up "Hero", "Main Camera", "direction" and "here" by name each time they need
 * them.
 */
using System;
using UnityEngine;

[Serializable]
public class displayControl : MonoBehaviour
{
    /// <summary>
    /// Scratch value for the most recent WorldToScreenPoint result. x and y are in pixels, and z is
    /// depth along the camera's view; a value of zero or below means the point is not in front of
    /// the camera.
    /// </summary>
    private Vector3 screenPosition;

    /// <summary>
    /// Master switch for every marker, flipped by either Alt key. It is internal, so other code in
    /// the same assembly can read or set it.
    /// </summary>
    internal bool displayFlag;

    /// <summary>
    /// Switch for the nearest-junk arrow, flipped by either Ctrl key. It starts false, so the arrow
    /// stays hidden until the first press.
    /// </summary>
    private bool directionFlag;

    /// <summary>
    /// Cached only once, in Start, so objects tagged "pointEX" after that never get markers.
    /// Destroyed entries stay in the array and are skipped by Unity's overloaded bool test.
    /// </summary>
    private GameObject[] pointEXS;

    private GameObject[] bombPointEXS;

    private GameObject[] explorerEXS;

    public displayControl()
    {
        // Markers start visible. Update only changes this on an Alt press.
        this.displayFlag = true;
    }

    /// <summary>
    /// Runs once before the first Update. It fills the three caches and places every marker so
    /// nothing appears at a default position on the first frame. The marker colours (red for bombs,
    /// yellow for junk, green for explorers) are set here only; Update later changes alpha but
    /// never the hue.
    /// </summary>
    public virtual void Start()
    {
        // Each tagged object must have the named children found below ("Points" or "Explorer",
        // plus icon, text and distance children). Without them, Find returns null and the
        // following accesses throw.
        this.pointEXS = GameObject.FindGameObjectsWithTag("pointEX");
        this.bombPointEXS = GameObject.FindGameObjectsWithTag("bombPointEX");
        this.explorerEXS = GameObject.FindGameObjectsWithTag("explorerEX");
        int i = 0;
        GameObject[] array = this.bombPointEXS;
        for (int length = array.Length; i < length; i++)
        {
            GameObject bombPointEX = array[i];
            // The anchor is the "Points" child, not the tagged root. Labels follow that child's
            // projected position.
            this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(bombPointEX.transform.Find("Points").position);

            if (this.screenPosition.z > 0)
            {
                // The layout is a 40x40 icon centred on the point, with the text 20 px to its
                // right and 16 px above the distance line. Example: a point at screen (300, 200)
                // gives an icon rect from (280, 180) to (320, 220), text at (320, 216) and
                // distance at (320, 200).
                bombPointEX.transform.Find("bombIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                bombPointEX.transform.Find("bombText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                bombPointEX.transform.Find("bombDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
            }
            else
            {
                // When the point is at or behind the camera plane, its projected x and y are not a
                // usable on-screen spot. The marker parts get alpha 0 instead of being moved.
                Color color = bombPointEX.transform.Find("bombIcon").guiTexture.color;
                color.a = 0;
                bombPointEX.transform.Find("bombIcon").guiTexture.color = color;
                Color color2 = bombPointEX.transform.Find("bombText").guiText.material.color;
                color2.a = 0;
                bombPointEX.transform.Find("bombText").guiText.material.color = color2;
                Color color3 = bombPointEX.transform.Find("bombDistance").guiText.material.color;
                color3.a = 0;
                bombPointEX.transform.Find("bombDistance").guiText.material.color = color3;
            }

            bombPointEX.transform.Find("bombText").guiText.material.color = Color.red;
            bombPointEX.transform.Find("bombDistance").guiText.material.color = Color.red;

            // The straight-line distance from "Hero" is floored to whole units and given an "m"
            // suffix. For example, 12.9 becomes "12m".
            bombPointEX.transform.Find("bombDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                bombPointEX.transform.Find("Points").position)) + "m";
        }

        int j = 0;
        GameObject[] array2 = this.pointEXS;
        for (int length = array2.Length; j < length; j++)
        {
            GameObject pointEX = array2[j];
            // Junk markers use the same anchor, layout and hiding rule as bomb markers, with
            // "junk"-prefixed child names.
            this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(pointEX.transform.Find("Points").position);

            if (this.screenPosition.z > 0)
            {
                pointEX.transform.Find("junkIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                pointEX.transform.Find("junkText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                pointEX.transform.Find("junkDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
            }
            else
            {
                Color color4 = pointEX.transform.Find("junkIcon").guiTexture.color;
                color4.a = 0;
                pointEX.transform.Find("junkIcon").guiTexture.color = color4;
                Color color5 = pointEX.transform.Find("junkText").guiText.material.color;
                color5.a = 0;
                pointEX.transform.Find("junkText").guiText.material.color = color5;
                Color color6 = pointEX.transform.Find("junkDistance").guiText.material.color;
                color6.a = 0;
                pointEX.transform.Find("junkDistance").guiText.material.color = color6;
            }

            pointEX.transform.Find("junkText").guiText.material.color = Color.yellow;
            pointEX.transform.Find("junkDistance").guiText.material.color = Color.yellow;

            pointEX.transform.Find("junkDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                pointEX.transform.Find("Points").position)) + "m";
        }

        int k = 0;
        GameObject[] array3 = this.explorerEXS;
        for (int length = array3.Length; k < length; k++)
        {
            GameObject explorerEX = array3[k];
            // Explorer markers are anchored to the "Explorer" child instead of "Points".
            this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(explorerEX.transform.Find("Explorer").position);

            if (this.screenPosition.z > 0)
            {
                explorerEX.transform.Find("explorerIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                explorerEX.transform.Find("explorerText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                explorerEX.transform.Find("explorerDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
            }
            else
            {
                Color color7 = explorerEX.transform.Find("explorerIcon").guiTexture.color;
                color7.a = 0;
                explorerEX.transform.Find("explorerIcon").guiTexture.color = color7;
                Color color8 = explorerEX.transform.Find("explorerText").guiText.material.color;
                color8.a = 0;
                explorerEX.transform.Find("explorerText").guiText.material.color = color8;
                Color color9 = explorerEX.transform.Find("explorerDistance").guiText.material.color;
                color9.a = 0;
                explorerEX.transform.Find("explorerDistance").guiText.material.color = color9;
            }

            explorerEX.transform.Find("explorerText").guiText.material.color = Color.green;
            explorerEX.transform.Find("explorerDistance").guiText.material.color = Color.green;

            explorerEX.transform.Find("explorerDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                explorerEX.transform.Find("Explorer").position)) + "m";

            // The circle takes the explorer's x and z but is pinned to world height 0. This marks
            // the spot on the ground directly below the explorer.
            explorerEX.transform.Find("displayCircle").position = explorerEX.transform.Find("Explorer").position;
            Vector3 position = explorerEX.transform.Find("displayCircle").position;
            position.y = 0;
            explorerEX.transform.Find("displayCircle").position = position;

            // The line's centre goes halfway between ground level and the explorer. For an
            // explorer at y = 30, the line sits at y = 15.
            explorerEX.transform.Find("displayLine").position = explorerEX.transform.Find("Explorer").position;
            Vector3 position2 = explorerEX.transform.Find("displayLine").position;
            position2.y = explorerEX.transform.Find("Explorer").position.y / 2;
            explorerEX.transform.Find("displayLine").position = position2;

            Vector3 localScale = explorerEX.transform.Find("displayLine").localScale;
            // The line's x scale equals the explorer's height above or below zero, so the y = 30
            // example gets a scale of 30. Abs keeps the scale positive when the explorer is below
            // zero.
            localScale.x = Mathf.Abs(explorerEX.transform.Find("Explorer").position.y);
            explorerEX.transform.Find("displayLine").localScale = localScale;

            Vector3 eulerAngles = explorerEX.transform.Find("displayLine").eulerAngles;
            // The line's yaw follows the camera's yaw, turned 180 degrees, so it keeps the same
            // facing relative to the view as the camera turns. Its x and z rotations are kept as
            // they were.
            eulerAngles.y = GameObject.Find("Main Camera").transform.eulerAngles.y + 180;
            explorerEX.transform.Find("displayLine").eulerAngles = eulerAngles;
        }
    }

    /// <summary>
    /// Each frame, this reads the toggles, updates the arrow, and then shows, moves or hides every
    /// cached marker. The arrow part runs first, and it does not depend on displayFlag.
    /// </summary>
    public virtual void Update()
    {
        // GetKeyDown is true only on the frame a key goes down. Holding Alt therefore flips the
        // flag once, not every frame.
        if (Input.GetKeyDown(KeyCode.LeftAlt) || Input.GetKeyDown(KeyCode.RightAlt))
        {
            this.displayFlag = !this.displayFlag;
        }

        if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            this.directionFlag = !this.directionFlag;
        }

        // This is the running minimum for the nearest search. Starting at infinity means the first
        // live junk object always wins the first comparison.
        Vector3 nearestPosition = default(Vector3);
        float nearestDistance = float.PositiveInfinity;
        // This is a fresh scene query, not the cache. Once no "pointEX" objects remain, both arrow
        // meshes are hidden whatever directionFlag holds.
        if (GameObject.FindGameObjectsWithTag("pointEX").Length == 0)
        {
            GameObject.Find("direction").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("here").GetComponent<MeshRenderer>().enabled = false;
        }
        else if (this.directionFlag)
        {
            int i = 0;
            GameObject[] array = this.pointEXS;
            for (int length = array.Length; i < length; i++)
            {
                // Unity's bool conversion is false for destroyed objects. This skips entries
                // removed by the destroy step further down.
                if (array[i])
                {
                    GameObject pointEX = array[i];
                    // The distance is floored to an int before comparing. On ties, the earlier
                    // array entry is kept. Example: floored distances of 95 and 60 select the
                    // second object, with nearestDistance 60.
                    int distance = Mathf.FloorToInt(Vector3.Distance(pointEX.transform.Find("Points").position, GameObject.Find("Hero").transform.position));
                    if (distance < nearestDistance)
                    {
                        nearestPosition = pointEX.transform.Find("Points").position;
                        nearestDistance = distance;
                    }
                }
            }

            // Within 80 units, the arrow is swapped for the "here" mesh. The 80 is compared
            // against the floored distance, so a true distance of 80.9 (floored to 80) still
            // counts as near.
            if (nearestDistance <= 80)
            {
                GameObject.Find("direction").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("here").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("direction").transform.position = GameObject.Find("Hero").transform.position;
                GameObject.Find("here").transform.position = GameObject.Find("Hero").transform.position;
                // This spins the "here" mesh 0.5 degrees about its local z axis on every frame it
                // is shown. The spin speed therefore depends on frame rate.
                GameObject.Find("here").transform.Rotate(0, 0, 0.5f);
            }
            else
            {
                // LookAt aims the arrow's forward axis at the target. The x rotation is then
                // increased by 90 degrees, so the mesh ends up tilted relative to that forward
                // axis.
                GameObject.Find("direction").transform.LookAt(nearestPosition);
                Vector3 eulerAngles = GameObject.Find("direction").transform.eulerAngles;
                eulerAngles.x = eulerAngles.x + 90;
                GameObject.Find("direction").transform.eulerAngles = eulerAngles;
                GameObject.Find("here").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("direction").GetComponent<MeshRenderer>().enabled = true;
                // Both meshes are moved onto the hero after rotating. They stay co-located so
                // switching between them needs no repositioning.
                GameObject.Find("direction").transform.position = GameObject.Find("Hero").transform.position;
                GameObject.Find("here").transform.position = GameObject.Find("Hero").transform.position;
            }
        }
        else
        {
            GameObject.Find("direction").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("here").GetComponent<MeshRenderer>().enabled = false;
        }

        if (this.displayFlag)
        {
            int j = 0;
            GameObject[] array2 = this.bombPointEXS;
            for (int length = array2.Length; j < length; j++)
            {
                // A bomb marker is live only while its "Points" child still has a "BombEX" child.
                // Otherwise, the block below removes the whole marker.
                if (array2[j] && array2[j].transform.Find("Points").Find("BombEX"))
                {
                    this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(array2[j].transform.Find("Points").position);

                    // Visibility is restored first (icon half transparent, text opaque) so the
                    // behind-camera branch can override it afterwards. Reversing this order would
                    // leave markers visible behind the camera.
                    Color color = array2[j].transform.Find("bombIcon").guiTexture.color;
                    color.a = 0.5f;
                    array2[j].transform.Find("bombIcon").guiTexture.color = color;

                    Color color2 = array2[j].transform.Find("bombText").guiText.material.color;
                    color2.a = 1;
                    array2[j].transform.Find("bombText").guiText.material.color = color2;

                    Color color3 = array2[j].transform.Find("bombDistance").guiText.material.color;
                    color3.a = 1;
                    array2[j].transform.Find("bombDistance").guiText.material.color = color3;

                    if (this.screenPosition.z > 0)
                    {
                        array2[j].transform.Find("bombIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                        array2[j].transform.Find("bombText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                        array2[j].transform.Find("bombDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
                    }
                    else
                    {
                        Color color4 = array2[j].transform.Find("bombIcon").guiTexture.color;
                        color4.a = 0;
                        array2[j].transform.Find("bombIcon").guiTexture.color = color4;

                        Color color5 = array2[j].transform.Find("bombText").guiText.material.color;
                        color5.a = 0;
                        array2[j].transform.Find("bombText").guiText.material.color = color5;

                        Color color6 = array2[j].transform.Find("bombDistance").guiText.material.color;
                        color6.a = 0;
                        array2[j].transform.Find("bombDistance").guiText.material.color = color6;
                    }

                    array2[j].transform.Find("bombDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                        array2[j].transform.Find("Points").position)) + "m";
                }

                // The marker is destroyed once its "BombEX" child is gone. Destroy takes effect at
                // the end of the frame, and later frames skip the entry through the bool test.
                if (array2[j] && !array2[j].transform.Find("Points").Find("BombEX"))
                {
                    UnityEngine.Object.Destroy(array2[j]);
                }
            }

            int k = 0;
            GameObject[] array3 = this.pointEXS;
            for (int length = array3.Length; k < length; k++)
            {
                // Junk markers follow the same rules as bombs, keyed on a "JunkEX" child under
                // "Points".
                if (array3[k] && array3[k].transform.Find("Points").Find("JunkEX"))
                {
                    this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(array3[k].transform.Find("Points").position);

                    Color color7 = array3[k].transform.Find("junkIcon").guiTexture.color;
                    color7.a = 0.5f;
                    array3[k].transform.Find("junkIcon").guiTexture.color = color7;

                    Color color8 = array3[k].transform.Find("junkText").guiText.material.color;
                    color8.a = 1;
                    array3[k].transform.Find("junkText").guiText.material.color = color8;

                    Color color9 = array3[k].transform.Find("junkDistance").guiText.material.color;
                    color9.a = 1;
                    array3[k].transform.Find("junkDistance").guiText.material.color = color9;

                    if (this.screenPosition.z > 0)
                    {
                        array3[k].transform.Find("junkIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                        array3[k].transform.Find("junkText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                        array3[k].transform.Find("junkDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
                    }
                    else
                    {
                        Color color10 = array3[k].transform.Find("junkIcon").guiTexture.color;
                        color10.a = 0;
                        array3[k].transform.Find("junkIcon").guiTexture.color = color10;

                        Color color11 = array3[k].transform.Find("junkText").guiText.material.color;
                        color11.a = 0;
                        array3[k].transform.Find("junkText").guiText.material.color = color11;

                        Color color12 = array3[k].transform.Find("junkDistance").guiText.material.color;
                        color12.a = 0;
                        array3[k].transform.Find("junkDistance").guiText.material.color = color12;
                    }

                    array3[k].transform.Find("junkDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                        array3[k].transform.Find("Points").position)) + "m";
                }

                // This removes junk markers whose "JunkEX" child has gone. The "pointEX" tag query
                // at the top of Update stops counting them once the destroy completes.
                if (array3[k] && !array3[k].transform.Find("Points").Find("JunkEX"))
                {
                    UnityEngine.Object.Destroy(array3[k]);
                }
            }

            int l = 0;
            GameObject[] array4 = this.explorerEXS;
            for (int length = array4.Length; l < length; l++)
            {
                // Explorer markers are never destroyed here. They are refreshed every frame with
                // the same fade-in, placement and hiding rules.
                GameObject explorerEX = array4[l];
                this.screenPosition = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(explorerEX.transform.Find("Explorer").position);

                Color color13 = explorerEX.transform.Find("explorerIcon").guiTexture.color;
                color13.a = 0.5f;
                explorerEX.transform.Find("explorerIcon").guiTexture.color = color13;

                Color color14 = explorerEX.transform.Find("explorerText").guiText.material.color;
                color14.a = 1;
                explorerEX.transform.Find("explorerText").guiText.material.color = color14;

                Color color15 = explorerEX.transform.Find("explorerDistance").guiText.material.color;
                color15.a = 1;
                explorerEX.transform.Find("explorerDistance").guiText.material.color = color15;

                // These renderers are re-enabled because the hidden branch of displayFlag switches
                // them off.
                explorerEX.transform.Find("displayCircle").GetComponent<MeshRenderer>().enabled = true;
                explorerEX.transform.Find("displayLine").GetComponent<MeshRenderer>().enabled = true;

                if (this.screenPosition.z > 0)
                {
                    explorerEX.transform.Find("explorerIcon").guiTexture.pixelInset = new Rect(this.screenPosition.x - 20, this.screenPosition.y - 20, 40, 40);
                    explorerEX.transform.Find("explorerText").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y + 16);
                    explorerEX.transform.Find("explorerDistance").guiText.pixelOffset = new Vector2(this.screenPosition.x + 20, this.screenPosition.y);
                }
                else
                {
                    Color color16 = explorerEX.transform.Find("explorerIcon").guiTexture.color;
                    color16.a = 0;
                    explorerEX.transform.Find("explorerIcon").guiTexture.color = color16;

                    Color color17 = explorerEX.transform.Find("explorerText").guiText.material.color;
                    color17.a = 0;
                    explorerEX.transform.Find("explorerText").guiText.material.color = color17;

                    Color color18 = explorerEX.transform.Find("explorerDistance").guiText.material.color;
                    color18.a = 0;
                    explorerEX.transform.Find("explorerDistance").guiText.material.color = color18;
                }

                explorerEX.transform.Find("explorerDistance").guiText.text = Mathf.FloorToInt(Vector3.Distance(GameObject.Find("Hero").transform.position,
                    explorerEX.transform.Find("Explorer").position)) + "m";

                // The ground circle and vertical line are recomputed each frame just as in Start,
                // so they follow a moving explorer and the camera's yaw.
                explorerEX.transform.Find("displayCircle").position = explorerEX.transform.Find("Explorer").position;
                Vector3 position = explorerEX.transform.Find("displayCircle").position;
                position.y = 0;
                explorerEX.transform.Find("displayCircle").position = position;

                explorerEX.transform.Find("displayLine").position = explorerEX.transform.Find("Explorer").position;
                Vector3 position2 = explorerEX.transform.Find("displayLine").position;
                position2.y = explorerEX.transform.Find("Explorer").position.y / 2;
                explorerEX.transform.Find("displayLine").position = position2;

                Vector3 localScale = explorerEX.transform.Find("displayLine").localScale;
                localScale.x = Mathf.Abs(explorerEX.transform.Find("Explorer").position.y);
                explorerEX.transform.Find("displayLine").localScale = localScale;

                Vector3 eulerAngles2 = explorerEX.transform.Find("displayLine").eulerAngles;
                eulerAngles2.y = GameObject.Find("Main Camera").transform.eulerAngles.y + 180;
                explorerEX.transform.Find("displayLine").eulerAngles = eulerAngles2;
            }
        }
        else
        {
            // With markers switched off, only the alpha values are zeroed and the explorer meshes
            // are disabled. Positions and distance text are left stale until markers are turned
            // back on.
            int m = 0;
            GameObject[] array5 = this.pointEXS;
            for (int length = array5.Length; m < length; m++)
            {
                if (array5[m])
                {
                    Color color19 = array5[m].transform.Find("junkIcon").guiTexture.color;
                    color19.a = 0;
                    array5[m].transform.Find("junkIcon").guiTexture.color = color19;

                    Color color20 = array5[m].transform.Find("junkText").guiText.material.color;
                    color20.a = 0;
                    array5[m].transform.Find("junkText").guiText.material.color = color20;

                    Color color21 = array5[m].transform.Find("junkDistance").guiText.material.color;
                    color21.a = 0;
                    array5[m].transform.Find("junkDistance").guiText.material.color = color21;
                }
            }

            int n = 0;
            GameObject[] array6 = this.bombPointEXS;
            for (int length = array6.Length; n < length; n++)
            {
                if (array6[n])
                {
                    Color color22 = array6[n].transform.Find("bombIcon").guiTexture.color;
                    color22.a = 0;
                    array6[n].transform.Find("bombIcon").guiTexture.color = color22;

                    Color color23 = array6[n].transform.Find("bombText").guiText.material.color;
                    color23.a = 0;
                    array6[n].transform.Find("bombText").guiText.material.color = color23;

                    Color color24 = array6[n].transform.Find("bombDistance").guiText.material.color;
                    color24.a = 0;
                    array6[n].transform.Find("bombDistance").guiText.material.color = color24;
                }
            }

            int o = 0;
            GameObject[] array7 = this.explorerEXS;
            for (int length = array7.Length; o < length; o++)
            {
                Color color25 = array7[o].transform.Find("explorerIcon").guiTexture.color;
                color25.a = 0;
                array7[o].transform.Find("explorerIcon").guiTexture.color = color25;

                Color color26 = array7[o].transform.Find("explorerText").guiText.material.color;
                color26.a = 0;
                array7[o].transform.Find("explorerText").guiText.material.color = color26;

                Color color27 = array7[o].transform.Find("explorerDistance").guiText.material.color;
                color27.a = 0;
                array7[o].transform.Find("explorerDistance").guiText.material.color = color27;

                // The circle and line are meshes, not GUI elements, so they are hidden by turning
                // off their renderers rather than by alpha.
                array7[o].transform.Find("displayCircle").GetComponent<MeshRenderer>().enabled = false;
                array7[o].transform.Find("displayLine").GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
