using UnityEngine;

public class ControlTrigers : MonoBehaviour {


    public string nomb;//El nombre del sitio.

    private float swp;

	
	void Start () {
        /// Si no hay posicion guardada o es la primera, se elimina el nombre; de lo contrario se mantiene.
        try                  
        {
            swp = Load.LoadFloat("PosiCheck");

        }
        catch
        {
            swp = 0;
        }

        // No saved PosiCheck, or a value of 0 or 1, clears the place name. Only values above 1
        // keep it.
        if (swp <= 1)
        {
            nomb = "";
        }

    }

}
