using UnityEngine;

/// <summary>
/// On the Juice of mini-game 2: juice turns true once the bounced cylinder reaches it, and
/// Lvl03G02Hit's next jump then finishes the game.
/// </summary>
public class colisionjuice : MonoBehaviour {

	public bool juice;

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Game02Cylinder001"){
			juice = true;
		}
	}
}
