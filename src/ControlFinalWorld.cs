/*
 * Guards the exit of a level. A player entering the trigger either gets a dialog about missing
 * Music Sheets or, once all three are found, is sent to Level02. Each entry first re-reads the
 * three saved sheet values through Status, so the decision uses the latest saves. The first
 * blocked visit also shows the MazeSolve wall and saves SaveMaze as 1. Start reads that value on
 * later loads to show the wall from the beginning.
 */
using UnityEngine;

public class ControlFinalWorld : MonoBehaviour {


    /// <summary>
    /// partis holds the sum that Status builds from part01 to part03. mazestatus is the SaveMaze
    /// value read in Start.
    /// </summary>
    private float partis, part01, part02, part03, mazestatus;

    public Texture Textura01; //Imagen de loading.
    public Texture TexturaMaze01; //Textura de la pared1 de la mazmorra.
    public Texture TexturaMaze02;
    public AudioSource audiodlg; //Audio del dialogo.

    void Start()
    {
        
        /// Si ya se habia pasado la meta del laberinto, entonces que se 
        /// muestre la pared abierta. De lo contrario, mostrar la pared cerrada.
        try
        {
            // A failed load is caught and read as 0, so the wall stays as the scene has it; only
            // an exact 1 shows it.
            mazestatus = Load.LoadFloat("SaveMaze");
        }
        catch 
        {
            mazestatus = 0;
        }      
        
        if (mazestatus == 1)
        {
            GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("MazeSolve").GetComponent<Renderer>().material.mainTexture = TexturaMaze01;
   
        }

 
    }


    /// <summary>
    /// Runs when all sheets are found, all in one frame: it hides the touch controls and shows the
    /// loading image through its own camera. It then saves NxtLevel as 2 and removes WindowsManager
    /// before loading Level02.
    /// </summary>
    void NextLevel()
    {

        GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();


        GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;
        GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;

        GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;

        GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;



        Save.SaveFloat("NxtLevel", 2);


        Destroy(GameObject.Find("WindowsManager"));

        Application.LoadLevel("Level02");

    }

    /// <summary>
    /// Each sheet key is loaded in its own try, so one missing save counts as 0 without losing the
    /// others.
    /// </summary>
    void Status() {
        try
        {

            part01 = Load.LoadFloat("PartiCheck01"); //Los archivos guardados.
        }
        catch {

            part01 = 0;
        }

        try
        {
            part02 = Load.LoadFloat("PartiCheck02");

        }
        catch
        {

            part02 = 0;
        }


        try
        {

            part03 = Load.LoadFloat("PartiCheck03");

        }
        catch
        {

            part03 = 0;
        }

       

        // Passing needs this sum to be exactly 3. For example, saves of 1, 1 and 0 give 2, and the
        // dialog then says 2 of 3.
        partis = (part01 + part02 + part03); /// La suma de partituras. 3 son: Normal!

    }
	
	void OnTriggerEnter(Collider other) { /// El dialogo con el player.

        Status();



        if (other.gameObject.tag == "Player")
        {


            if (partis != 3)
            {

                audiodlg.Play();


                GameObject.Find("BoxContinue").GetComponent<UIControlMsg>().enabled = true;
                GameObject.Find("BoxCerrar").GetComponent<UIControlMsg>().enabled = true;

                GameObject.Find("TmsgContinue").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("MainCamera").GetComponent<Camera>().enabled = false;

                GameObject.Find("Cameradlg").GetComponent<Camera>().enabled = true;






                GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;

                GameObject.Find("Tmsg01").GetComponent<TextMesh>().text = "You need to find all Music Sheets in this level in order to pass. " + "\n" + "You have " + (partis).ToString() + " of 3 found. " + "\n" + "I need it to sing the song 'Finder' at end the game. "+ "\n" + "Count with You.";


                GameObject.Find("MazeSolve").GetComponent<Renderer>().material.mainTexture = TexturaMaze02;


                // Only the first blocked visit turns the wall on and writes SaveMaze; later visits
                // just swap its texture to TexturaMaze02.
                if (!GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled)
                {
                    GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled = true;
                    Save.SaveFloat("SaveMaze", 1);
                }



           
            
            }else{

                NextLevel();


            }

   
        }



     



    }


}
