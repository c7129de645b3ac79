/*
 * Each frame raises the alpha of the object named "scavengers" until it reaches 0.5, and a primary
 * mouse click loads scene 1; four serializable enums follow.
 */
using UnityEngine;
using System;

[Serializable]
public class UIControl_Start : MonoBehaviour
{
    public virtual void Update()
    {
        float a;
        // Alpha rises 0.01 per frame, so from 0 it stops after 50 frames.
        if (GameObject.Find("scavengers").guiTexture.color.a < 0.5f)
        {
            a = GameObject.Find("scavengers").guiTexture.color.a + 0.01f;
            // Color is a struct, so the alpha is set on a copy and the whole color is assigned
            // back.
            Color b = GameObject.Find("scavengers").guiTexture.color;
            b.a = a;
            GameObject.Find("scavengers").guiTexture.color = b;
        }
        if (Input.GetMouseButtonDown(0))
            Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public enum BloomScreenBlendMode
{
    Screen = 0,
    Add = 1,
}

[Serializable]
public enum HDRBloomMode
{
    Auto = 0,
    On = 1,
    Off = 2,
}

[Serializable]
public enum LensflareStyle34
{
    Ghosting = 0,
    Anamorphic = 1,
    Combined = 2,
}

[Serializable]
public enum TweakMode34
{
    Basic = 0,
    Complex = 1,
}
