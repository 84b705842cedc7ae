/*
 * Drives a character customization menu in which each button object carries its own copy of this
 * script, and a click is handled only by the copy whose object name matches the collider hit. The
 * current choice is kept as float codes on the MikuPersonalize component of the object named
 * MenuModule: acc picks an accessory mesh group, outfit picks one of four texture sets for the
 * four materials reached through the MenuModuloTexturas component on Texturas, and outfit2 equal
 * to 1 means custom colors replace the outfit's fixed tint. Start reads the codes and colors back
 * through Load and rebuilds the look. The handlers in Update change renderers and materials
 * directly and update the codes. BtnSave writes the codes and colors through Save, then Carga
 * switches to the Help scene.
 */
using UnityEngine;

public class MenuModuloRadon : MonoBehaviour {

    /// <summary>
    /// Its MenuModuloTexturas component supplies the materials blusa, Skirt, manillas and tenis and
    /// the texture sets ang, black, mus and orig, numbered 1 to 4 in that material order. Nothing
    /// here assigns it, so it must be set in the Inspector.
    /// </summary>
    public GameObject Texturas;
    /// <summary>
    /// Found by name in Start, it holds the MikuPersonalize codes and colors and the AudioSource
    /// played on each click. Update, RandomColor and ResetColor all dereference it, so they depend
    /// on Start having run first, which Unity does before the first Update.
    /// </summary>
    GameObject ModuloVars;
    /// <summary>
    /// Loading-screen images that Carga chooses from; its random draw only yields 1 to 4, matching
    /// Textura01 to Textura04.
    /// </summary>
    public Texture Textura01;
    public Texture Textura02;
    public Texture Textura03;
    public Texture Textura04;
    public Texture Textura05;
    /// <summary>
    /// Last random pick made by Carga, read only by its switch.
    /// </summary>
    int load;

    /// <summary>
    /// Leaves the menu: it disables the Canvas on DualTouchMobileControls, puts a random image on
    /// the LoadImg renderer, enables the CameraImg camera, and then replaces the current scene with
    /// the one named Help. Every lookup is by object name, so a missing object ends the method with
    /// a null reference before the scene load.
    /// </summary>
    void Carga()
    {
        GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
        // The int overload of Random.Range excludes its upper bound, so load is 1, 2, 3 or 4 and
        // exactly one case always matches. Raising the 5 would produce a value that no case
        // handles, leaving LoadImg's texture as it was.
        load = Random.Range(1, 5);
        switch (load)
        {
            case 1: GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura01; break;
            case 2: GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura02; break;
            case 3: GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura03; break;
            case 4: GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura04; break;
        }
        GameObject.Find("CameraImg").GetComponent<Camera>().enabled = true;
        Application.LoadLevel("Help");
    }
   
    /// <summary>
    /// Rebuilds the saved look when the scene starts: it reads the three codes, shows accessories
    /// for acc, then applies the texture set and tint for outfit. GameObject.Find returns null for
    /// an unknown name, so renaming MenuModule, MWing01, MWing02, MCat, MChibi, Box001 or Box002
    /// makes this throw.
    /// </summary>
    void Start()
    {
        ModuloVars = GameObject.Find("MenuModule");
        // If Load.LoadFloat throws, the catch sets the code to 0, which Start treats as no
        // accessory, original outfit and no custom colors.
        try { ModuloVars.GetComponent<MikuPersonalize>().acc = Load.LoadFloat("Accesorio"); }
        catch { ModuloVars.GetComponent<MikuPersonalize>().acc = 0; }

        try { ModuloVars.GetComponent<MikuPersonalize>().outfit = Load.LoadFloat("Outfit"); }
        catch { ModuloVars.GetComponent<MikuPersonalize>().outfit = 0; }

        try { ModuloVars.GetComponent<MikuPersonalize>().outfit2 = Load.LoadFloat("Outfit2"); }
        catch { ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 0; }

        // BtnSave saves the colors from MikuPersonalize, so the saved ones go back there too.
        if (ModuloVars.GetComponent<MikuPersonalize>().outfit2 == 1)
        {
            // These fields only restore what BtnSave will write next. The outfit branches below
            // call Load.LoadColor again for the same keys instead of reading these fields when
            // they tint the materials.
            ModuloVars.GetComponent<MikuPersonalize>().ColorS = Load.LoadColor("ColorS");
            ModuloVars.GetComponent<MikuPersonalize>().ColorB = Load.LoadColor("ColorB");
            ModuloVars.GetComponent<MikuPersonalize>().ColorM = Load.LoadColor("ColorM");
            ModuloVars.GetComponent<MikuPersonalize>().ColorT = Load.LoadColor("ColorT");
        }

        // Codes are 1 wings, 2 MCat, 3 MChibi and 4 Box001 with Box002, the same values BtnWings,
        // BtnNeko, BtnChibi and BtnMariposa assign. Nonzero codes only enable their own renderers
        // and leave the others as the scene has them; only 0 hides all six. Any other value, such
        // as 5, matches no branch and changes nothing.
        if (ModuloVars.GetComponent<MikuPersonalize>().acc == 1)
        {
            GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().acc == 2)
        {
          GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().acc == 3)
        {
            GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = true;
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().acc == 4)
        {
            GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = true;
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().acc == 0)
        {
            GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
        }

        // outfit selects the texture set: 1 ang, 2 black, 3 mus, 0 orig, matching BtnAngel,
        // BlackI, BtnMusic and ResetColor. Any other value leaves the materials untouched.
        if (ModuloVars.GetComponent<MikuPersonalize>().outfit == 1)
        {
            // BtnAngel turns the wings on but stores acc as 0, so this check brings them back on
            // reload. With acc 1 to 4, the accessory branch above has already decided what shows.
            if (ModuloVars.GetComponent<MikuPersonalize>().acc == 0)
            {
                GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
            } 
            Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang1);
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang2);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang3);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang4);
            // With outfit2 at 1, the saved custom colors override the outfit's fixed tint, so a
            // random recolor made on top of this outfit survives a save and reload.
            if (ModuloVars.GetComponent<MikuPersonalize>().outfit2 == 1)
            {
                Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
                Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
                Texturas.GetComponent<MenuModuloTexturas>().manillas.color = Load.LoadColor("ColorM");
                Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
            }
            else
            {
                // Color32 takes bytes from 0 to 255. Alpha is 0 in every fixed tint this class sets.
                Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(113, 93, 93, 0);
                // Color32 converts to Color by dividing each byte by 255, so 113, 93, 93 becomes
                // about 0.44, 0.36, 0.36.
                Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(113, 93, 93, 0);
                Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(113, 93, 93, 0);
                Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(113, 93, 93, 0);
            }
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().outfit == 2)
        {
            Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black1);
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black2);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black3);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black4);
            if (ModuloVars.GetComponent<MikuPersonalize>().outfit2 == 1)
            {
                Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
                Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
                Texturas.GetComponent<MenuModuloTexturas>().manillas.color = Load.LoadColor("ColorM");
                Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
            }
            else
            {
                // 255 in every channel converts to 1.0, a white tint for the black set.
                Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(255, 255, 255, 0);
                Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(255, 255, 255, 0);
                Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(255, 255, 255, 0);
                Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(255, 255, 255, 0);
            }
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().outfit == 3)
        {
            Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus1);
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus2);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus3);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus4);
            if(ModuloVars.GetComponent<MikuPersonalize>().outfit2 == 1)
            {
                Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
                Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
                Texturas.GetComponent<MenuModuloTexturas>().manillas.color = Load.LoadColor("ColorM");
                Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
            }
             else
             {
            // Same tint BtnMusic sets: 140 divided by 255 is about 0.55 per channel, so a reload
            // matches what the button showed.
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(140, 140, 140, 0);
            Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(140, 140, 140, 0);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(140, 140, 140, 0);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(140, 140, 140, 0);
             }
        }
        else if (ModuloVars.GetComponent<MikuPersonalize>().outfit == 0)
        {
            // This branch does not check outfit2, so its materials always get the 113, 93, 93 tint
            // with the orig textures.
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(113, 93, 93, 0);
            Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(113, 93, 93, 0);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(113, 93, 93, 0);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(113, 93, 93, 0);
            Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig1);
            Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig2);
            Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig3);
            Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig4);
        }
    }

    /// <summary>
    /// Gives each of the four materials its own random color and copies the colors into
    /// MikuPersonalize, whose fields BtnSave writes. It sets outfit2 to 1, replacing the 4 that the
    /// BtnRandom handler assigns just before the call, so 1 is the value that gets saved and that
    /// makes Start reapply the colors. Textures are not touched, so the random tint lies over
    /// whatever outfit is current.
    /// </summary>
    void RandomColor()
    {
        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 1;
        // Random.value lies in 0 to 1 inclusive and this constructor sets alpha to 1, unlike the
        // fixed tints. Each call draws three fresh values, so channels and materials all vary
        // independently.
        Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color(Random.value, Random.value, Random.value);
        Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color(Random.value, Random.value, Random.value);
        Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color(Random.value, Random.value, Random.value);
        Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color(Random.value, Random.value, Random.value);

        // Read back from the materials after they are assigned, so MikuPersonalize holds the same
        // colors that are shown.
        ModuloVars.GetComponent<MikuPersonalize>().ColorS = Texturas.GetComponent<MenuModuloTexturas>().Skirt.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorB = Texturas.GetComponent<MenuModuloTexturas>().blusa.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorM = Texturas.GetComponent<MenuModuloTexturas>().manillas.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorT = Texturas.GetComponent<MenuModuloTexturas>().tenis.color;

    }

    /// <summary>
    /// Returns to the default look: all three codes go to 0, every accessory is hidden, the orig
    /// textures come back, and the tint becomes 129, 111, 111, about 0.51, 0.44, 0.44. Copying that
    /// tint into MikuPersonalize replaces any earlier random colors there. Because outfit2 is 0,
    /// Start does not reapply these colors, and a reload takes the outfit 0 branch with its own
    /// fixed tint.
    /// </summary>
    void ResetColor()
    {
        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 0;
        ModuloVars.GetComponent<MikuPersonalize>().acc = 0;
        ModuloVars.GetComponent<MikuPersonalize>().outfit = 0;
        Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(129, 111, 111, 0);
        Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(129, 111, 111, 0);
        Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(129, 111, 111, 0);
        Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(129, 111, 111, 0);
        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;

        ModuloVars.GetComponent<MikuPersonalize>().ColorS = Texturas.GetComponent<MenuModuloTexturas>().Skirt.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorB = Texturas.GetComponent<MenuModuloTexturas>().blusa.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorM = Texturas.GetComponent<MenuModuloTexturas>().manillas.color;
        ModuloVars.GetComponent<MikuPersonalize>().ColorT = Texturas.GetComponent<MenuModuloTexturas>().tenis.color;

        Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig1);
        Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig2);
        Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig3);
        Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().orig4);

    }

    /// <summary>
    /// Each instance raycasts from the main camera on the frame the left button goes down. A branch
    /// runs only when both the hit collider's name and this object's name equal the button name, so
    /// only the instance on the clicked button acts. Any other hit does nothing. Camera.main is
    /// null without a camera tagged MainCamera, and then this throws.
    /// </summary>
    void Update()
    {


        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // Physics.Raycast with no length reports only the nearest hit, so a button behind
            // another collider cannot be clicked.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider != null)
                {

                    if (hit.collider.name == "BtnRandom" && this.name == "BtnRandom")
                    {

                        // RandomColor sets outfit2 to 1 straight away, so this 4 is never the
                        // value left after the click.
                        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 4;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        RandomColor();

                    }
                    else if (hit.collider.name == "BtnReset" && this.name == "BtnReset")
                    {
                        ModuloVars.GetComponent<AudioSource>().Play();

                        ResetColor();
                    }
                    else if (hit.collider.name == "BtnMariposa" && this.name == "BtnMariposa")
                    {
                        // Accessory buttons change only acc and the six accessory renderers. The
                        // outfit, outfit2, textures and colors stay as they are.
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 4;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else if (hit.collider.name == "BtnWings" && this.name == "BtnWings")
                    {
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 1;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else if (hit.collider.name == "BtnChibi" && this.name == "BtnChibi")
                    {
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 3;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = true;

                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else if (hit.collider.name == "BtnNeko" && this.name == "BtnNeko")
                    {
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 2;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = true;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;

                    }
                    else if (hit.collider.name == "BtnAngel" && this.name == "BtnAngel")
                    {
                        // Angel resets outfit2 and acc to 0 but turns the wings on itself, which
                        // Start mirrors with its acc 0 check in the outfit 1 branch. With outfit2
                        // at 0, any random colors are dropped from the saved state, and the fixed
                        // tint below replaces them on the materials.
                        ModuloVars.GetComponent<MikuPersonalize>().outfit = 1;
                        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 0;
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 0;

                        ModuloVars.GetComponent<AudioSource>().Play();

                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
                        Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang1);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang2);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang3);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().ang4);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(113, 93, 93, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(113, 93, 93, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(113, 93, 93, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(113, 93, 93, 0);

                    }
                    else if (hit.collider.name == "BtnSave" && this.name == "BtnSave")
                    {
                        ModuloVars.GetComponent<AudioSource>().Play();

                        // Writes the codes as floats under the keys Start reads back: Accesorio,
                        // Outfit and Outfit2, plus ColorS, ColorB, ColorM and ColorT. The colors
                        // come from MikuPersonalize rather than the materials, so they are the
                        // last ones set by RandomColor, ResetColor or Start, even after an outfit
                        // button has re-tinted the materials.
                        Save.SaveFloat("Accesorio", ModuloVars.GetComponent<MikuPersonalize>().acc);
                        Save.SaveFloat("Outfit", ModuloVars.GetComponent<MikuPersonalize>().outfit);
                        Save.SaveFloat("Outfit2", ModuloVars.GetComponent<MikuPersonalize>().outfit2);
                        Save.SaveColor("ColorS", ModuloVars.GetComponent<MikuPersonalize>().ColorS);
                        Save.SaveColor("ColorB", ModuloVars.GetComponent<MikuPersonalize>().ColorB);
                        Save.SaveColor("ColorM", ModuloVars.GetComponent<MikuPersonalize>().ColorM);
                        Save.SaveColor("ColorT", ModuloVars.GetComponent<MikuPersonalize>().ColorT);

                        GameObject.Find("caption").GetComponent<TextMesh>().text = "OK";

                        
                        // Called after all the writes, so the selection is stored before the scene
                        // changes.
                        Carga();

                    }
                    else if (hit.collider.name == "BlackI" && this.name == "BlackI")
                    {
                        // Black outfit, code 2, with a white tint. It hides every accessory and
                        // clears acc and outfit2, so accessories and random colors chosen before
                        // it are not kept in the next save.
                        ModuloVars.GetComponent<AudioSource>().Play();

                        Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black1);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black2);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black3);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().black4);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(255, 255, 255, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(255, 255, 255, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(255, 255, 255, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(255, 255, 255, 0);

                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;

                        // Nothing reads these codes until another click or BtnSave, so setting
                        // them after the visual changes has the same effect as setting them first.
                        ModuloVars.GetComponent<MikuPersonalize>().outfit = 2;
                        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 0;
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 0;

                    }
                    else if (hit.collider.name == "BtnMusic" && this.name == "BtnMusic")
                    {
                        // Music outfit, code 3, with the 140 gray tint. Like BlackI, it hides all
                        // accessories and clears acc and outfit2.
                        ModuloVars.GetComponent<AudioSource>().Play();

                        Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus1);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus2);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus3);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex", Texturas.GetComponent<MenuModuloTexturas>().mus4);
                        Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(140, 140, 140, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(140, 140, 140, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().manillas.color = new Color32(140, 140, 140, 0);
                        Texturas.GetComponent<MenuModuloTexturas>().tenis.color = new Color32(140, 140, 140, 0);

                        
                        GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
                        GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;

                        ModuloVars.GetComponent<MikuPersonalize>().outfit = 3;
                        ModuloVars.GetComponent<MikuPersonalize>().outfit2 = 0;
                        ModuloVars.GetComponent<MikuPersonalize>().acc = 0;

                    }
                }
            }
        }
    }
}
