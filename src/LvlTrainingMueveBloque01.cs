/*
 * Moves the block back and forth on z between -162.2245 and -153.6383, starting towards the higher
 * bound, at 0.1 units per frame, or about 86 frames per leg.
 */
using UnityEngine;

public class LvlTrainingMueveBloque01 : MonoBehaviour 
{
	//--------------------------------
	
	
	//--------------------------------
	
	bool swp;
	
	//-------------------------------------------------
	
	void Update () 
	{
		if(swp == false)
		{
			// Translate works in local space while the bounds are checked on world z, so the
			// block's z axis must line up with the world's.
			transform.Translate (Time.deltaTime * 0.0f, 0, 0.1f);
			if(transform.position.z >= -153.6383f)
			{
				swp = true;
			}
		}//---------------
		else
		{
			transform.Translate (Time.deltaTime * 0.0f, 0, -0.1f);
			
			
			if(transform.position.z <= -162.2245f)
			{
				swp = false;
			}
		}//--------------------
		
	}//----------------  void Update
	
	//------------------------------------------
	
}
