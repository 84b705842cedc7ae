/*
 * Reads the "Diva" flag into `again` at start, then on each left click raycasts through
 * `cameradlg` and sends the hit collider's name to one handler. The No, No2, No3 and No4 handlers
 * switch on different sets of on-screen control canvases, disable the "CameraDialogBAck" camera
 * and their dialog button colliders, then run AnimMenuNo. Each of those handlers assigns
 * `animmenu` before starting that coroutine. No5 gives input back to the main menu buttons. Yes
 * resets two saved flags, shows a random loading image, swaps cameras and loads a scene chosen by
 * `again`.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Modal dialog driven by raycasts from its own camera; each named button collider maps to one
/// handler, and every handler but Yes2, which quits, disables that camera to close the dialog.
/// </summary>
public class UIControlDialog : MonoBehaviour {

	public Camera cameradlg;
	public Texture Textura01;
	public Texture Textura02;
	public Texture Textura03;
	public Texture Textura04;
		int load;
		float swnxt;
		float helps;
		float tuto;
		float swach;
		float again;
		string module;
		string mlevel;
				
			
			float psmall;
			float pbig;
			Animator animmenu;
 void Start()
{
	// Read only here. A value of 1 enables the Volar canvas in the No handlers and sends Yes to
	// "LevelSelect". A value of 0 sends Yes to the module's main menu, and any other value makes
	// Yes load no scene.
	again = Load.LoadFloat("Diva");
}
		
		/// <summary>
		/// Depends on `animmenu` having been set by the calling handler. It raises Clap and plays
		/// hearts and audio for one second, then clears Clap and stops the hearts.
		/// </summary>
		System.Collections.IEnumerator AnimMenuNo()
		{
					animmenu.SetBool("Clap", true);
							GameObject.Find("MHearts").GetComponent<ParticleSystem>().Play();
					GameObject.Find("DialogBackGroup").GetComponent<AudioSource>().Play();
						yield return new WaitForSeconds(1);
					animmenu.SetBool("Clap", false);
				GameObject.Find("MHearts").GetComponent<ParticleSystem>().Stop();
		}
		/// <summary>
		/// Used by No5, which starts the hearts itself, so this only stops them after one second.
		/// </summary>
		System.Collections.IEnumerator StopHearts()
		{
						yield return new WaitForSeconds(1);
				GameObject.Find("MHearts").GetComponent<ParticleSystem>().Stop();
		}
void Update()
	{
		if(Input.GetMouseButtonDown(0))
        {
				RaycastHit hit;
			    // With no hit the click is ignored. `cameradlg` must be assigned in the inspector,
			    // or this line throws.
			    if(!Physics.Raycast(cameradlg.ScreenPointToRay(Input.mousePosition),out hit))
			    {
			    	return;
			    }
			    // The names are tested with separate ifs rather than else-if. A collider has one
			    // name, so at most one handler runs per click.
			    if(hit.collider != null){
			    	if(hit.collider.name=="BtnYes")
			    {
					Yes();
			    	
                    
        }
			    	if(hit.collider.name =="BtnNo")
			    {
				No();
				}
				if(hit.collider.name =="BtnNo2")
			    {
				No2();
				}
				if(hit.collider.name =="BtnNo3")
			    {
				No3();
				}
				if(hit.collider.name =="BtnNo4")
			    {
				No4();
				}
				if(hit.collider.name =="BtnNo5")
			    {
				No5();
				}
				if(hit.collider.name =="BtnYes2")
			    {
				Yes2();
				}
			}
		}
	}
	public void No()
			{
				
				animmenu = GameObject.Find("miku").GetComponent<Animator>();
				GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
				// GameObject.Find returns null when no active object has the name, so the
				// GetComponent call throws. The catch then falls back to the single-stick rig
				// canvas.
				try
				{
				GameObject.Find("virtualControls").GetComponent<Canvas>().enabled =true;
				}
				catch
				{
				GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled =true;
				}
				GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled =true;
					if(again ==1)
							{
				GameObject.Find("Volar").GetComponent<Canvas>().enabled =true;
							}
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("BtnYes").GetComponent<BoxCollider>().enabled =false;
				// The same fallback applies here. BtnNo2's collider is disabled only when no
				// active BtnNo is found.
				try
				{
				GameObject.Find("BtnNo").GetComponent<BoxCollider>().enabled =false;
				}
				catch
				{
				GameObject.Find("BtnNo2").GetComponent<BoxCollider>().enabled =false;
				}
				StartCoroutine(AnimMenuNo());
			}
			public void No2()
			{
				
				animmenu = GameObject.Find("miku").GetComponent<Animator>();
				GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
				GameObject.Find("Mover").GetComponent<Canvas>().enabled =true;
				GameObject.Find("Girar").GetComponent<Canvas>().enabled =true;
				GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled =true;
					if(again ==1)
							{
				GameObject.Find("Volar").GetComponent<Canvas>().enabled =true;
							}
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("BtnYes").GetComponent<BoxCollider>().enabled =false;
				try
				{
				GameObject.Find("BtnNo").GetComponent<BoxCollider>().enabled =false;
				}
				catch
				{
				GameObject.Find("BtnNo2").GetComponent<BoxCollider>().enabled =false;
				}
				StartCoroutine(AnimMenuNo());
			}
			public void No3()
			{
				
				animmenu = GameObject.Find("miku").GetComponent<Animator>();
				GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
				GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled =true;
				GameObject.Find("MobileSingleStickControlRig2").GetComponent<Canvas>().enabled =true;
					if(again ==1)
							{
				GameObject.Find("Volar").GetComponent<Canvas>().enabled =true;
							}
				GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled =true;
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("BtnYes").GetComponent<BoxCollider>().enabled =false;
				try
				{
				GameObject.Find("BtnNo").GetComponent<BoxCollider>().enabled =false;
				}
				catch
				{
				// BtnNo3 is disabled only if BtnNo is absent, mirroring the fallback in No and
				// No2.
				GameObject.Find("BtnNo3").GetComponent<BoxCollider>().enabled =false;
				}
				StartCoroutine(AnimMenuNo());
			}
			public void No4()
			{
				
				animmenu = GameObject.Find("miku").GetComponent<Animator>();
				// These saved flags decide the size buttons. A value of 1 shows BtnSmall or
				// BtnBig, and any other value leaves that canvas as it is.
				pbig = Load.LoadFloat("pbig");
				psmall =Load.LoadFloat("psmall");
				GameObject.Find("virtualControls").GetComponent<Canvas>().enabled =true;
				
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("BtnYes").GetComponent<BoxCollider>().enabled =false;
				GameObject.Find("BtnNo4").GetComponent<BoxCollider>().enabled =false;
				if(psmall==1)
				{
					GameObject.Find("BtnSmall").GetComponent<Canvas>().enabled =true;
				}
				if(pbig==1)
				{
					GameObject.Find("BtnBig").GetComponent<Canvas>().enabled =true;
				}
						if(again ==1)
								{
				GameObject.Find("Volar").GetComponent<Canvas>().enabled =true;
								}
					// Volar is also shown when UIControl's swsmall is true, even if `again` is not
					// 1.
					if(GameObject.Find("UIControlBtns").GetComponent<UIControl>().swsmall)
								{
				GameObject.Find("Volar").GetComponent<Canvas>().enabled =true;
								}
				StartCoroutine(AnimMenuNo());
			}
			public void No5()
			{
					GameObject.Find("BPlay").GetComponent<AudioSource>().Play();
					GameObject.Find("DialogBackGroup").GetComponent<AudioSource>().Play();
					GameObject.Find("MHearts").GetComponent<ParticleSystem>().Play();
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("BtnYes2").GetComponent<BoxCollider>().enabled =false;
				GameObject.Find("BtnNo5").GetComponent<BoxCollider>().enabled =false;
				// Re-enabling the BHelp, BPlay and BExit colliders returns clicks to the main menu
				// that this dialog covered.
				GameObject.Find("BHelp").GetComponent<BoxCollider>().enabled =true;
				GameObject.Find("BPlay").GetComponent<BoxCollider>().enabled =true;
				GameObject.Find("BExit").GetComponent<BoxCollider>().enabled =true;
				StartCoroutine(StopHearts());
			}
			public void Yes2()
			{
				
				
				GameObject.Find("BPlay").GetComponent<AudioSource>().Play();
				GameObject.Find("CameraDialogBAck").GetComponent<AudioSource>().Play();
				// Application.Quit does nothing in the editor, so only the two sounds are
				// noticeable there.
				Application.Quit();
			}
			
			public void Yes()
			{
					GameObject.Find("CameraDialogBAck").GetComponent<AudioSource>().Play();
					
				// Zeroing both flags means that a later No4 shows neither BtnSmall nor BtnBig
				// until something saves 1 again.
				Save.SaveFloat("psmall",0);	
				Save.SaveFloat("pbig",0);	
				// The integer overload of Random.Range excludes its maximum, so `load` is 1 to 4
				// and every value has a case. For example, 3 shows Textura03 on LoadImg2.
				load = Random.Range(1,5);
				switch (load)
				{
				 case 1:
				 GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
					break;
				 case 2:
				GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura02;
					break;
				 case 3:
				GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura03;
					break;
				 case 4:
				GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura04;
					break;
				}
			
				GameObject.Find("CameraDialogBAck").GetComponent<Camera>().enabled =false;
				GameObject.Find("CameraImg2").GetComponent<Camera>().enabled =true;
				
				// WindowsManager is destroyed before either scene load, so it is gone from the
				// next scene.
				Destroy(GameObject.Find("WindowsManager"));
				if(again == 0)
				{
				module = Load.LoadString("module");
				// For example, a saved module "Forest" loads the scene "ForestMainMenu".
				mlevel = module + "MainMenu";
				UnityEngine.SceneManagement.SceneManager.LoadScene(mlevel);
				}
				else if(again ==1)
				{				
				UnityEngine.SceneManagement.SceneManager.LoadScene("LevelSelect");
				}
			
			}
}
