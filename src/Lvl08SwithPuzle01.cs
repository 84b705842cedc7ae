using UnityEngine;

public class Lvl08SwithPuzle01: MonoBehaviour
{
	/// <summary>
	/// Gigante is reset to 0 on every load, so a 1 saved in an earlier session does not carry over.
	/// </summary>
	void Start()
	{
		Save.SaveFloat ("Gigante", 0f); 
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player" && this.name == "Carpet01_M")
		{
			//Este bool nos ayudara a que solo crezca Miku cuando pise el boton
			Save.SaveFloat ("Gigante", 1f);
			
			//Para activar los botones al cruzar el boton
			try
			{
				GameObject.Find ("TBig").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find ("Tsmall").GetComponent <MeshRenderer>().enabled = true;
			}
			catch
			{
				Save.SaveFloat ("Gigante", 0f);
			}
		}
		//colocaliza un depositivo que nos ayudara a permitir o no si tiene el poder de saltar segun el area interactiva
		else if(other.gameObject.tag == "Player")
		{
			// These zones only set the flag and do not touch the buttons. Leaving any of them
			// writes 0, even if the player is still inside another zone.
			if (this.name == "Carpet01_M2" || this.name == "NoBrinca")
			{
				Save.SaveFloat ("Gigante", 1f);
			}
		}
	}

	//Cuando se salga se colocalizará a Miku en tamaño naturual y se desactivarán los botones
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player" && this.name == "Carpet01_M")
		{
			Save.SaveFloat ("Gigante", 0f);
			
			try
			{
				GameObject.Find ("TBig").GetComponent <MeshRenderer>().enabled = false;
				GameObject.Find ("Tsmall").GetComponent <MeshRenderer>().enabled = false;
			}
			catch
			{
				Save.SaveFloat ("Gigante", 0f);
			}
		}
		//colocaliza un depositivo que nos ayudara a permitir o no si tiene el poder de saltar segun el area interactiva POST
		else if(other.gameObject.tag == "Player")
		{
			if (this.name == "Carpet01_M2" || this.name == "NoBrinca")
			{
				Save.SaveFloat ("Gigante", 0f);
			}
		}
	}
}
