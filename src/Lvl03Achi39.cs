/*
 * Awards the ach7 achievement once. Any collider entering, with no tag check, plays Ruta39, saves
 * ach7 as 1, shows ach7Tex, and removes Riel39 and this component. Start checks the saved flag, so
 * an award already earned is cleaned up on load.
 */
using UnityEngine;

public class Lvl03Achi39 : MonoBehaviour
{
    public Texture ach7Tex;
    private float swch;

    private void Start()
    {
        try
        {
            // If ach7 was never saved it reads 0, so the achievement counts as not earned.
            swch = Load.LoadFloat("ach7");
        }
        catch
        {
            swch = 0f;
        }
        if (swch == 1f)
        {
            Destroy(GameObject.Find("Riel39"));
            // Destroy(this) removes only this component, not its GameObject.
            Destroy(this);
        }
    }

    private void OnTriggerEnter(Collider other)
    {

        GameObject.Find("Ruta39").GetComponent<AudioSource>().Play();
        Save.SaveFloat("ach7", 1f);
        WindowsManager.AddWindow(ach7Tex, 170f, 7f);
        Destroy(GameObject.Find("Riel39"));
        Destroy(this);
    }
}
