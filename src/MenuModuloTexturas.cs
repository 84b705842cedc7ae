using UnityEngine;

/// <summary>
/// The wardrobe's materials and outfit textures on "Texturas", filled in the inspector: the blouse,
/// skirt, wristbands and shoes, and four textures for each outfit (original, angel, black, music).
/// </summary>
public class MenuModuloTexturas : MonoBehaviour
{
	public Material blusa;
	public Material Skirt;
	public Material manillas;
	public Material tenis;
	public Texture orig1, orig2, orig3, orig4;
	public Texture ang1, ang2, ang3, ang4;
	public Texture black1, black2, black3, black4;
	public Texture mus1, mus2, mus3, mus4;
}
