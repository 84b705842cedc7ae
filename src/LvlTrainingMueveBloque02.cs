/*
 * Gives the same back-and-forth motion on z between -162.2245 and -153.6383 at 0.1 units per
 * frame, but starts towards the lower bound.
 */
using UnityEngine;

public class LvlTrainingMueveBloque02 : MonoBehaviour 
{
	
	//--------------------------------
	
	
	//--------------------------------
	
	bool swp;
	
	//-------------------------------------------------

	void Update () 
	{
		if(swp == false)
		{
			// Moves along local z while the limits test world z, so the object's z axis has to
			// match the world's for the bounds to be reached.
			transform.Translate (Time.deltaTime * 0.0f, 0, -0.1f);
			if(transform.position.z <= -162.2245f)
			{
				swp = true;
			}
		}//---------------
		else
		{
			transform.Translate (Time.deltaTime * 0.0f, 0, 0.1f);
			
			
			if(transform.position.z >= -153.6383f)
			{
				swp = false;
			}
		}//--------------------
		
	}//----------------  void Update
	
	//------------------------------------------
	
}
