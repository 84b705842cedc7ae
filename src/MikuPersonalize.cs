using UnityEngine;

/// <summary>
/// The wardrobe's choice on "MenuModule": accessory, outfit textures and the four colours, saved by
/// MenuModuloRadon's BtnSave.
/// </summary>
public class MikuPersonalize : MonoBehaviour
{
	public float acc;
	public float outfit;
	public float outfit2;
	public Color ColorS;
	public Color ColorB;
	public Color ColorM;
	public Color ColorT;
}
