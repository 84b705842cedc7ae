/*
 * Relays on-screen button and axis events to CrossPlatformInputManager, with extra checks on a
 * press. A press is forwarded only while the loaded "Gigante" value is 0. If "Accesorio" loaded as
 * 4 and "NxtLevel" is not 7, a press also plays the animation on "MariposaMov" for two seconds.
 */
using System.Collections;
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
    public class ButtonHandler : MonoBehaviour
    {
        /// <summary>
        /// Set when the animation starts and cleared by Mariposa, so presses during a run don't
        /// restart it.
        /// </summary>
        private bool mar=false;
        
        private GameObject windm;
        
        private float swnxt;
        private float acc;
        private float gigante;
        void Start()
        {
            // If the read throws, acc becomes 0 and windm stays unset; the acc==4 check in
            // SetDownState then keeps windm from being used.
            try{acc=Load.LoadFloat("Accesorio");}
            catch{acc=0;}
            if(acc==4)
            {
                windm=GameObject.Find("MariposaMov");
                
            }
        }
        
        IEnumerator Mariposa() {
        	
        	yield return new WaitForSeconds(2);
        	mar=false;
        	windm.GetComponent<Animation>().Stop();
        	
        }
        
        public void SetDownState(string name)
        {
            gigante=Load.LoadFloat("Gigante");
            // Releases in SetUpState are forwarded even when this skips the press.
            if(gigante==0)
            {CrossPlatformInputManager.SetButtonDown(name);}
            swnxt=Load.LoadFloat("NxtLevel");
            if(!mar && acc==4 && swnxt!=7)
            {
	            windm.GetComponent<Animation>().Play();
	            mar=true;
	            StartCoroutine(Mariposa());}
        }
        
        
        public void SetUpState(string name)
        {	
            CrossPlatformInputManager.SetButtonUp(name);
        }
        
        public void SetAxisPositiveState(string name)
        {
            CrossPlatformInputManager.SetAxisPositive(name);
        }
        
        
        public void SetAxisNeutralState(string name)
        {
            CrossPlatformInputManager.SetAxisZero(name);
        }
        
        
        public void SetAxisNegativeState(string name)
        {
            CrossPlatformInputManager.SetAxisNegative(name);
        }
    }
}
