/*
 * Runs a menu screen built from GUITexture elements, handling one left click per frame in Update
 * against fixed pixel rectangles placed relative to the screen size. The right-hand column opens
 * or closes three overlay panels (a three-page guide, a display-settings panel and a people panel)
 * or quits. The left-hand list loads scenes by build index, but only while no panel is open.
 * Panels are shown by setting an alpha of 0.5 and hidden with an alpha of 0. While a panel is
 * open, a grayscale effect on the same GameObject is enabled. The open state lives in three 0/1
 * flags, and opening one panel closes any other first.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[System.Serializable]
public class UIControl_Page : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The three guide pages. Start replaces any Inspector value by looking each one up by
    /// GameObject name.
    /// </summary>
    public UnityEngine.GUITexture guider01;
    public UnityEngine.GUITexture guider02;
    public UnityEngine.GUITexture guider03;
    /// <summary>
    /// The single close button shared by all three panels. Each panel's show and hide routine sets
    /// its alpha.
    /// </summary>
    public UnityEngine.GUITexture panelClose;
    public UnityEngine.GUITexture panelNext;
    public UnityEngine.GUITexture panelPre;
    public UnityEngine.GUITexture screenControl;
    public UnityEngine.GUITexture screenControl2;
    public UnityEngine.GUITexture people;
    /// <summary>
    /// Selection markers. The pixelInset x of each is moved to sit under the chosen quality
    /// (choose1), resolution (choose2) and windowed or fullscreen option (choose3).
    /// </summary>
    public UnityEngine.GUITexture choose1;
    public UnityEngine.GUITexture choose2;
    public UnityEngine.GUITexture choose3;
    /// <summary>
    /// These are 0/1 open flags for the guide, settings and people panels. Update keeps at most one
    /// of them at 1 after a click.
    /// </summary>
    private int mVisible;
    private int wVisible;
    private int pVisible;
    /// <summary>
    /// Index of the guide page currently shown, kept within 0..2 because the next and previous
    /// buttons are hidden at the ends.
    /// </summary>
    private int mFlag;
    /// <summary>
    /// Holds the chosen fullscreen state so that a later resolution change keeps it.
    /// </summary>
    private bool wFlag;
    /// <summary>
    /// Holds the guide pages in order so that GuidePage can reach them by mFlag.
    /// </summary>
    private UnityScript.Lang.Array manualS;
    public UIControl_Page()
    {
        wFlag = true;
    }
    public virtual void Start()
    {
        // GameObject.Find returns null for a missing name, so every named object must exist in the
        // scene or Start throws.
        guider01 = UnityEngine.GameObject.Find("guider01").guiTexture;
        guider02 = UnityEngine.GameObject.Find("guider02").guiTexture;
        guider03 = UnityEngine.GameObject.Find("guider03").guiTexture;
        panelClose = UnityEngine.GameObject.Find("panelClose").guiTexture;
        panelNext = UnityEngine.GameObject.Find("panelNext").guiTexture;
        panelPre = UnityEngine.GameObject.Find("panelPre").guiTexture;
        screenControl = UnityEngine.GameObject.Find("screenControl").guiTexture;
        screenControl2 = UnityEngine.GameObject.Find("screenControl2").guiTexture;
        people = UnityEngine.GameObject.Find("people").guiTexture;
        choose1 = UnityEngine.GameObject.Find("choose1").guiTexture;
        choose2 = UnityEngine.GameObject.Find("choose2").guiTexture;
        choose3 = UnityEngine.GameObject.Find("choose3").guiTexture;
        // Sets the time scale back to normal, so the menu runs even if an earlier scene left time
        // paused.
        UnityEngine.Time.timeScale = 1f;
        manualS = new UnityScript.Lang.Array(new object[]{guider01, guider02, guider03});
        // Places the markers to match the current settings. Quality levels other than 0, 3 and 5,
        // and widths other than 800, 1024 and 1280, leave their marker where it is.
        if (UnityEngine.QualitySettings.GetQualityLevel() == 0)
        {
            SetInsetX(choose1, -116);
        }
        else if (UnityEngine.QualitySettings.GetQualityLevel() == 3)
        {
            SetInsetX(choose1, 14);
        }
        else if (UnityEngine.QualitySettings.GetQualityLevel() == 5)
        {
            SetInsetX(choose1, 142);
        }
        if (UnityEngine.Screen.fullScreen)
        {
            SetInsetX(choose3, 21);
            wFlag = true;
        }
        else if (!UnityEngine.Screen.fullScreen)
        {
            SetInsetX(choose3, -116);
            wFlag = false;
        }
        if (UnityEngine.Screen.width == 800)
        {
            SetInsetX(choose2, -102);
        }
        else if (UnityEngine.Screen.width == 1024)
        {
            SetInsetX(choose2, 10);
        }
        else if (UnityEngine.Screen.width == 1280)
        {
            SetInsetX(choose2, 121);
        }
    }
    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition has its origin at the bottom left, with y growing upward. For
            // example, at 1024x768 the menu column spans x 872.8..1072.8 and menuY is 76.8.
            float menuX = UnityEngine.Screen.width * 0.95f;
            float menuY = UnityEngine.Screen.height * 0.1f;
            float listX = UnityEngine.Screen.width * 0.05f;
            float listY = UnityEngine.Screen.height * 0.7f;
            float centerX = UnityEngine.Screen.width * 0.5f;
            float centerY = UnityEngine.Screen.height * 0.5f;

            // Settings button: the band from 45 to 90 px above menuY.
            if (MouseIn(menuX - 100, menuX + 100, menuY + 45, menuY + 90))
            {
                if (mVisible == 1)
                {
                    VisibleControl();
                    mVisible = 0;
                }
                if (pVisible == 1)
                {
                    VisibleControl3();
                    pVisible = 0;
                }
                // Each VisibleControl routine acts on the flag's old value (1 hides, 0 shows), so
                // it must run before the flag is flipped.
                VisibleControl2();
                if (wVisible == 1)
                {
                    wVisible = 0;
                }
                else if (wVisible == 0)
                {
                    wVisible = 1;
                }
            }
            // Guide button: the band from menuY to 45 px above it.
            if (MouseIn(menuX - 100, menuX + 100, menuY + 0, menuY + 45))
            {
                if (wVisible == 1)
                {
                    VisibleControl2();
                    wVisible = 0;
                }
                if (pVisible == 1)
                {
                    VisibleControl3();
                    pVisible = 0;
                }
                VisibleControl();
                if (mVisible == 1)
                {
                    mVisible = 0;
                }
                else if (mVisible == 0)
                {
                    mVisible = 1;
                }
            }
            // People button: the band from 90 to 135 px above menuY.
            if (MouseIn(menuX - 100, menuX + 100, menuY + 90, menuY + 135))
            {
                if (wVisible == 1)
                {
                    VisibleControl2();
                    wVisible = 0;
                }
                if (mVisible == 1)
                {
                    VisibleControl();
                    mVisible = 0;
                }
                VisibleControl3();
                if (pVisible == 1)
                {
                    pVisible = 0;
                }
                else if (pVisible == 0)
                {
                    pVisible = 1;
                }
            }
            // Quit button: the band just below menuY.
            if (MouseIn(menuX - 100, menuX + 100, menuY - 45, menuY))
            {
                UnityEngine.Application.Quit();
            }
            // The scene list is only clickable with every panel closed. It is checked after the
            // menu toggles, so it sees any panel the same click just opened or closed.
            if (mVisible == 0 && (wVisible == 0 && pVisible == 0))
            {
                // The entries are 40 px tall with 5 px gaps, stacked downward from listY. The
                // lowest entry loads scene 8 and those above it load 2 to 7. The else-if chain
                // loads at most one scene.
                if (MouseIn(listX, listX + 200, listY, listY + 40))
                {
                    UnityEngine.Application.LoadLevel(8);
                }
                else if (MouseIn(listX, listX + 200, listY - 45, listY - 5))
                {
                    UnityEngine.Application.LoadLevel(2);
                }
                else if (MouseIn(listX, listX + 200, listY - 90, listY - 50))
                {
                    UnityEngine.Application.LoadLevel(3);
                }
                else if (MouseIn(listX, listX + 200, listY - 135, listY - 95))
                {
                    UnityEngine.Application.LoadLevel(4);
                }
                else if (MouseIn(listX, listX + 200, listY - 180, listY - 140))
                {
                    UnityEngine.Application.LoadLevel(5);
                }
                else if (MouseIn(listX, listX + 200, listY - 225, listY - 185))
                {
                    UnityEngine.Application.LoadLevel(6);
                }
                else if (MouseIn(listX, listX + 200, listY - 270, listY - 225))
                {
                    UnityEngine.Application.LoadLevel(7);
                }
            }
            // The close rectangle is the same for every panel, at the right end of the band
            // 110..140 px below the center.
            if (pVisible == 1)
            {
                if (MouseIn(centerX + 90, centerX + 230, centerY - 140, centerY - 110))
                {
                    VisibleControl3();
                    pVisible = 0;
                }
            }
            if (wVisible == 1)
            {
                if (MouseIn(centerX + 90, centerX + 230, centerY - 140, centerY - 110))
                {
                    VisibleControl2();
                    wVisible = 0;
                }
                // Fullscreen row: the left box chooses windowed and the right box chooses
                // fullscreen. wFlag is updated too, so later resolution clicks pass the same mode.
                if (MouseIn(centerX - 106, centerX - 26, centerY - 100, centerY - 40))
                {
                    UnityEngine.Screen.fullScreen = false;
                    SetInsetX(choose3, -116);
                    wFlag = false;
                }
                else if (MouseIn(centerX + 24, centerX + 104, centerY - 100, centerY - 40))
                {
                    UnityEngine.Screen.fullScreen = true;
                    SetInsetX(choose3, 21);
                    wFlag = true;
                }
                // Resolution row, at the center height, with one box each for 800x600, 1024x768
                // and 1280x800.
                if (MouseIn(centerX - 106, centerX - 26, centerY - 30, centerY + 30))
                {
                    UnityEngine.Screen.SetResolution(800, 600, wFlag);
                    SetInsetX(choose2, -102);
                }
                else if (MouseIn(centerX + 24, centerX + 104, centerY - 30, centerY + 30))
                {
                    UnityEngine.Screen.SetResolution(1024, 768, wFlag);
                    SetInsetX(choose2, 10);
                }
                else if (MouseIn(centerX + 150, centerX + 230, centerY - 30, centerY + 30))
                {
                    UnityEngine.Screen.SetResolution(1280, 800, wFlag);
                    SetInsetX(choose2, 121);
                }
                // Quality row, below the center: the boxes choose levels 0, 3 and 5, and the
                // second argument applies costly changes as well.
                if (MouseIn(centerX - 106, centerX - 26, centerY + 40, centerY + 100))
                {
                    UnityEngine.QualitySettings.SetQualityLevel(0, true);
                    SetInsetX(choose1, -116);
                }
                else if (MouseIn(centerX + 24, centerX + 104, centerY + 40, centerY + 100))
                {
                    UnityEngine.QualitySettings.SetQualityLevel(3, true);
                    SetInsetX(choose1, 14);
                }
                else if (MouseIn(centerX + 150, centerX + 230, centerY + 40, centerY + 100))
                {
                    UnityEngine.QualitySettings.SetQualityLevel(5, true);
                    SetInsetX(choose1, 142);
                }
            }
            if (mVisible == 1)
            {
                if (MouseIn(centerX + 90, centerX + 230, centerY - 140, centerY - 110))
                {
                    VisibleControl();
                    mVisible = 0;
                }
                // An alpha of exactly 0.5 marks the button as present. The alpha is only ever set
                // to the literals 0 and 0.5f, so the equality test is exact.
                if (panelNext.color.a == 0.5f)
                {
                    if (MouseIn(centerX - 70, centerX + 70, centerY - 140, centerY - 110))
                    {
                        // Example: with mFlag at 0, a click shows page 1, hides page 0 and sets
                        // mFlag to 1. UpdatePageButtons then shows both the previous and next
                        // buttons.
                        SetAlpha(GuidePage(mFlag + 1), 0.5f);
                        SetAlpha(GuidePage(mFlag), 0);
                        mFlag++;
                        UpdatePageButtons();
                    }
                }
                if (panelPre.color.a == 0.5f)
                {
                    if (MouseIn(centerX - 230, centerX - 90, centerY - 140, centerY - 110))
                    {
                        SetAlpha(GuidePage(mFlag - 1), 0.5f);
                        SetAlpha(GuidePage(mFlag), 0);
                        mFlag--;
                        UpdatePageButtons();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Hides the guide when mVisible is 1 and shows it when mVisible is 0. The caller flips the
    /// flag afterward.
    /// </summary>
    public virtual void VisibleControl()
    {
        int d;
        if (mVisible == 1)
        {
            SetGrayscale(false);
            for (d = 0; d < 3; d++)
            {
                SetAlpha(GuidePage(d), 0);
            }
            SetAlpha(panelNext, 0);
            SetAlpha(panelPre, 0);
            SetAlpha(panelClose, 0);
        }
        if (mVisible == 0)
        {
            SetGrayscale(true);
            for (d = 1; d < 3; d++)
            {
                SetAlpha(GuidePage(d), 0);
            }
            SetAlpha(panelNext, 0.5f);
            SetAlpha(panelClose, 0.5f);
            SetAlpha(panelPre, 0);
            SetAlpha(GuidePage(0), 0.5f);
            // Showing the guide always starts on the first page, with the previous button hidden
            // and the next button visible.
            mFlag = 0;
        }
    }
    /// <summary>
    /// Shows or hides the settings panel and its three markers according to the old wVisible value,
    /// in the same way as VisibleControl.
    /// </summary>
    public virtual void VisibleControl2()
    {
        if (wVisible == 1)
        {
            SetGrayscale(false);
            SetAlpha(panelClose, 0);
            SetAlpha(screenControl, 0);
            SetAlpha(screenControl2, 0);
            SetAlpha(choose1, 0);
            SetAlpha(choose2, 0);
            SetAlpha(choose3, 0);
        }
        if (wVisible == 0)
        {
            SetGrayscale(true);
            SetAlpha(panelClose, 0.5f);
            SetAlpha(screenControl, 0.5f);
            SetAlpha(screenControl2, 0.5f);
            SetAlpha(choose1, 0.5f);
            SetAlpha(choose2, 0.5f);
            SetAlpha(choose3, 0.5f);
        }
    }
    /// <summary>
    /// Shows or hides the people panel according to the old pVisible value.
    /// </summary>
    public virtual void VisibleControl3()
    {
        if (pVisible == 1)
        {
            SetGrayscale(false);
            SetAlpha(panelClose, 0);
            SetAlpha(people, 0);
        }
        if (pVisible == 0)
        {
            SetGrayscale(true);
            SetAlpha(panelClose, 0.5f);
            SetAlpha(people, 0.5f);
        }
    }
    /// <summary>
    /// Hides the previous button on the first page and the next button on the last page. This stops
    /// mFlag from leaving 0..2 and so from indexing outside manualS.
    /// </summary>
    private void UpdatePageButtons()
    {
        if (mFlag == 0)
        {
            SetAlpha(panelPre, 0);
        }
        else
        {
            SetAlpha(panelPre, 0.5f);
        }
        if (mFlag == 2)
        {
            SetAlpha(panelNext, 0);
        }
        else
        {
            SetAlpha(panelNext, 0.5f);
        }
    }
    /// <summary>
    /// Casts the stored element back to its type, because UnityScript's Array holds plain objects.
    /// </summary>
    private UnityEngine.GUITexture GuidePage(int index)
    {
        return (UnityEngine.GUITexture)manualS[index];
    }
    /// <summary>
    /// Looks up the effect by type name and toggles it. The component must exist on this
    /// GameObject, or the null result makes the cast call throw.
    /// </summary>
    private void SetGrayscale(bool value)
    {
        ((UnityEngine.Behaviour)gameObject.GetComponent("GrayscaleEffect")).enabled = value;
    }
    /// <summary>
    /// Uses strict inequalities, so a click exactly on an edge counts as outside. All bounds are in
    /// screen pixels.
    /// </summary>
    private static bool MouseIn(float left, float right, float bottom, float top)
    {
        UnityEngine.Vector3 mouse = UnityEngine.Input.mousePosition;
        return mouse.x > left && mouse.x < right && mouse.y > bottom && mouse.y < top;
    }
    /// <summary>
    /// Color is a value type, so it is copied, changed and assigned back. Setting the alpha on the
    /// property's returned copy would not reach the texture.
    /// </summary>
    private static void SetAlpha(UnityEngine.GUITexture texture, float alpha)
    {
        UnityEngine.Color color = texture.color;
        color.a = alpha;
        texture.color = color;
    }
    /// <summary>
    /// Rect is a value type, so pixelInset is copied, its x is set and the whole rectangle is
    /// written back.
    /// </summary>
    private static void SetInsetX(UnityEngine.GUITexture texture, float x)
    {
        UnityEngine.Rect inset = texture.pixelInset;
        inset.x = x;
        texture.pixelInset = inset;
    }
}
