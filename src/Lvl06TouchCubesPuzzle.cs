/*
 * Runs a memory game of sixteen cubes in eight fixed pairs: a click shows a cube's face material,
 * a click on its partner next marks the pair solved and destroys both, and a click on any other
 * cube locks input and sets the unsolved cubes back to Par0Tex a second later. Each cube carries
 * its own copy of this script, and on a click only the copy whose object name equals the hit
 * collider's name acts. The copies share state through the Lvl06PuzzleImgVar component on vars. In
 * it, count locks input while a reset waits, cad holds the first face-up cube's name or an empty
 * string, and tvar01 to tvar08 become 2 once their pair is solved. Update writes that state and
 * starts ResetGame, which reads it back, restores materials and then clears the lock.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One instance sits on each cube, and every instance runs its own Update. They coordinate only
/// through the component on vars, so all of them must point vars at the same object.
/// </summary>
public class Lvl06TouchCubesPuzzle : MonoBehaviour
{
    /// <summary>
    /// Object whose Lvl06PuzzleImgVar component holds the shared lock, first-pick name, solved
    /// flags and the Par0Tex material. It is looked up with GetComponent on every use and never
    /// cached.
    /// </summary>
    public GameObject vars;
    /// <summary>
    /// The sixteen cube objects, CFig01 to CFig16. They are used only by ResetGame, which sets
    /// their renderers back to Par0Tex. The numbering matches the CubeFig names that Update
    /// compares against.
    /// </summary>
    public GameObject CFig01;
    public GameObject CFig02;
    public GameObject CFig03;
    public GameObject CFig04;
    public GameObject CFig05;
    public GameObject CFig06;
    public GameObject CFig07;
    public GameObject CFig08;
    public GameObject CFig09;
    public GameObject CFig10;
    public GameObject CFig11;
    public GameObject CFig12;
    public GameObject CFig13;
    public GameObject CFig14;
    public GameObject CFig15;
    public GameObject CFig16;


    /// <summary>
    /// Waits one second, then clears the lock and the first pick without changing any material. It
    /// is the same as the closing two steps of ResetGame.
    /// </summary>
    IEnumerator Count()
    {
        // WaitForSeconds uses scaled time, so the wait lasts longer when Time.timeScale is below 1
        // and never ends while it is 0.
        yield return new WaitForSeconds(1);
        vars.GetComponent<Lvl06PuzzleImgVar>().count = 0;
        vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
    }
    /// <summary>
    /// Uses the fields of the copy of the script on the cube that made the mismatch, so every cube carrying
    /// this script needs vars and all sixteen CFig fields assigned. It does not track the two shown
    /// cubes. It hides both cubes of every pair whose flag is not 2. Only two unmatched cubes can
    /// be face up at once, so the result is the same.
    /// </summary>
    IEnumerator ResetGame()
    {
        // The one-second wait leaves both mismatched faces visible long enough to be seen before
        // they are set back to Par0Tex.
        yield return new WaitForSeconds(1);
        // A flag of 2 means Update solved this pair, so its cubes are skipped. They keep their
        // faces until the delayed Destroy removes them, and calling GetComponent on a destroyed
        // cube would throw MissingReferenceException.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar01 != 2)
        {
            CFig01.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig14.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig02 and CubeFig10 shows Par2Tex and is solved when tvar02 is 2.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar02 != 2)
        {
            CFig02.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig10.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Each flag follows the material number rather than the cube number. tvar03 covers
        // CubeFig04 and CubeFig07, which show Par3Tex, while tvar04 covers CubeFig03 and
        // CubeFig05, which show Par4Tex.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar03 != 2)
        {
            CFig04.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig07.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig03 and CubeFig05, with Par4Tex and tvar04.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar04 != 2)
        {
            CFig03.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig05.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig06 and CubeFig16, with Par5Tex and tvar05.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar05 != 2)
        {
            CFig06.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig16.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig08 and CubeFig09, with Par6Tex and tvar06.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar06 != 2)
        {
            CFig08.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig09.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig11 and CubeFig15, with Par7Tex and tvar07.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar07 != 2)
        {
            CFig11.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig15.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // Pair CubeFig12 and CubeFig13, with Par8Tex and tvar08.
        if (vars.GetComponent<Lvl06PuzzleImgVar>().tvar08 != 2)
        {
            CFig12.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
            CFig13.GetComponent<Renderer>().material = vars.GetComponent<Lvl06PuzzleImgVar>().Par0Tex;
        }
        // The lock is released only after every material has been swapped back, so no click can
        // land on a cube in the middle of the reset. cad is emptied so the next accepted click
        // counts as a first pick.
        vars.GetComponent<Lvl06PuzzleImgVar>().count = 0;
        vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
    }
    /// <summary>
    /// Every cube's instance runs this on the same frame, so one click causes one raycast per
    /// instance. The name checks below let only the clicked cube's instance go further.
    /// </summary>
    void Update()
    {
        // GetMouseButtonDown is true only on the frame the left button goes down, so holding the
        // button registers a single click.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            // Camera.main finds the camera tagged MainCamera. The ray starts at the cursor's
            // screen position.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the nearest collider under the cursor counts, so a cube covered by another
            // collider cannot be picked.
            if (Physics.Raycast(ray, out hit))
            {
                // count stays 1 from a mismatch until ResetGame ends. During that second, every
                // instance ignores clicks, so no third cube can be shown.
                if (hit.collider != null && vars.GetComponent<Lvl06PuzzleImgVar>().count == 0)
                {
                    // CubeFig01 pairs with CubeFig14 through Par1Tex and tvar01. Both names must
                    // match, so the collider has to sit on the same object as this script, and the
                    // other fifteen instances fall through every branch.
                    if (hit.collider.name == "CubeFig01" && this.name == "CubeFig01")
                    {
                        // The "Tiburon" sound plays on each accepted click, whether it is a first
                        // pick, a match or a mismatch.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        // The cube is turned face up by swapping its material. The face material
                        // comes from the object named "CubeFig", not through vars.
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par1Tex;
                        // A match needs cad to hold the partner's name, so the partner must have
                        // been the first pick. For example, clicking CubeFig14 when cad is empty
                        // sets cad to "CubeFig14"; clicking CubeFig01 next takes this branch.
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig14")
                        {
                            // The flag is written on the object found by the name "CubeFig", while
                            // ResetGame reads flags through vars. A solved pair is skipped there
                            // only when both refer to the same component.
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar01 = 2;
                            // The one-second delay keeps both faces visible before the cubes
                            // vanish. GameObject.Find matches by name and returns only active
                            // objects.
                            GameObject.Destroy(GameObject.Find("CubeFig01"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig14"), 1);
                            // Clearing cad lets the next click start a new pair. count is left at
                            // 0, so input stays open.
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            // A second sound, on the "CubePartiTibu" object, marks a solved pair.
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            // First pick: the name is stored, and the cube stays face up until its
                            // partner or a mismatch follows.
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            // Here cad names a cube that is neither this one nor its partner, for
                            // example "CubeFig02" when CubeFig01 is clicked. If cad already equals
                            // this cube's name, no branch runs, so clicking the first pick again
                            // only replays the sound and material.
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            // The coroutine runs on vars, so it finishes and clears count even
                            // when this cube is a matched one destroyed during the wait.
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig02" && this.name == "CubeFig02")
                    {
                        // CubeFig02 pairs with CubeFig10 through Par2Tex and tvar02. Its steps are
                        // the same as those of CubeFig01.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par2Tex;
                        // The match succeeds only when CubeFig10 was the first pick.
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig10")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar02 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig02"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig10"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            // The reset starts on vars rather than on this cube, and it hides
                            // every unsolved pair, not just the two cubes showing.
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig03" && this.name == "CubeFig03")
                    {
                        // CubeFig03 pairs with CubeFig05 and shows Par4Tex rather than Par3Tex,
                        // because the material numbers do not follow the cube numbers.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par4Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig05")
                        {
                            // tvar04 is the flag that ResetGame checks before turning CubeFig03
                            // and CubeFig05 back.
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar04 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig03"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig05"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            // A mismatch here locks input for one second, exactly as in the other
                            // branches.
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig04" && this.name == "CubeFig04")
                    {
                        // CubeFig04 pairs with CubeFig07 and shows Par3Tex.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par3Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig07")
                        {
                            // tvar03 is the flag that keeps ResetGame from turning CubeFig04 and
                            // CubeFig07 back once they are solved.
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar03 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig04"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig07"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig05" && this.name == "CubeFig05")
                    {
                        // CubeFig05 is the second half of the Par4Tex pair. It matches when
                        // CubeFig03 was picked first, and it sets the same tvar04 flag.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par4Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig03")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar04 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig03"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig05"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            // As the first pick, CubeFig05 stays face up until the next accepted
                            // click.
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig06" && this.name == "CubeFig06")
                    {
                        // CubeFig06 pairs with CubeFig16 through Par5Tex and tvar05.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par5Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig16")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar05 = 2;
                            // Both cubes are scheduled for removal one second later, whichever of
                            // the two was clicked second.
                            GameObject.Destroy(GameObject.Find("CubeFig06"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig16"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig07" && this.name == "CubeFig07")
                    {
                        // CubeFig07 is the second half of the Par3Tex pair. It matches when
                        // CubeFig04 was picked first.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par3Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig04")
                        {
                            // It sets the same tvar03 as CubeFig04, so it makes no difference
                            // which cube of the pair completes it.
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar03 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig04"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig07"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig08" && this.name == "CubeFig08")
                    {
                        // CubeFig08 pairs with CubeFig09 through Par6Tex and tvar06.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par6Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig09")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar06 = 2;
                            // The order of the two Destroy calls has no effect, since both objects
                            // are removed after the same one-second delay.
                            GameObject.Destroy(GameObject.Find("CubeFig09"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig08"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig09" && this.name == "CubeFig09")
                    {
                        // CubeFig09 is the second half of the Par6Tex pair. It matches when
                        // CubeFig08 was picked first.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par6Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig08")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar06 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig09"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig08"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            // The mismatch path sets count before it starts the coroutine, so
                            // clicks arriving later in the same frame are already blocked.
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig10" && this.name == "CubeFig10")
                    {
                        // CubeFig10 is the second half of the Par2Tex pair. It matches when
                        // CubeFig02 was picked first and sets tvar02.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par2Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig02")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar02 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig10"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig02"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig11" && this.name == "CubeFig11")
                    {
                        // CubeFig11 pairs with CubeFig15 through Par7Tex and tvar07.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par7Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig15")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar07 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig11"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig15"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig12" && this.name == "CubeFig12")
                    {
                        // CubeFig12 pairs with CubeFig13 through Par8Tex and tvar08.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par8Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig13")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar08 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig12"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig13"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig13" && this.name == "CubeFig13")
                    {
                        // CubeFig13 is the second half of the Par8Tex pair. It matches when
                        // CubeFig12 was picked first.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par8Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig12")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar08 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig12"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig13"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig14" && this.name == "CubeFig14")
                    {
                        // CubeFig14 is the second half of the Par1Tex pair. It matches when
                        // CubeFig01 was picked first and sets tvar01.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par1Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig01")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar01 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig01"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig14"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig15" && this.name == "CubeFig15")
                    {
                        // CubeFig15 is the second half of the Par7Tex pair. It matches when
                        // CubeFig11 was picked first.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par7Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig11")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar07 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig11"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig15"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                    else if (hit.collider.name == "CubeFig16" && this.name == "CubeFig16")
                    {
                        // CubeFig16 is the second half of the Par5Tex pair. It matches when
                        // CubeFig06 was picked first and sets tvar05.
                        GameObject.Find("Tiburon").GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<Renderer>().material = GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().Par5Tex;
                        if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name && vars.GetComponent<Lvl06PuzzleImgVar>().cad == "CubeFig06")
                        {
                            GameObject.Find("CubeFig").GetComponent<Lvl06PuzzleImgVar>().tvar05 = 2;
                            GameObject.Destroy(GameObject.Find("CubeFig16"), 1);
                            GameObject.Destroy(GameObject.Find("CubeFig06"), 1);
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = "";
                            GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().Play();
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad == "")
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().cad = this.name;
                        }
                        else if (vars.GetComponent<Lvl06PuzzleImgVar>().cad != this.name)
                        {
                            vars.GetComponent<Lvl06PuzzleImgVar>().count = 1;
                            // After this last branch, any click on a collider not named CubeFig01
                            // to CubeFig16 changes nothing, not even the shared state.
                            vars.GetComponent<Lvl06PuzzleImgVar>().StartCoroutine(ResetGame());
                        }
                    }
                }
            }
        }
    }
};
