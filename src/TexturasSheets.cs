/*
 * Holds values set in the Inspector and has no logic of its own: thirty public Texture slots and
 * three public floats that other scripts reach through GetComponent, as UIControl does.
 */
using UnityEngine;
using UnityEngine.UI;

public class TexturasSheets : MonoBehaviour {
	
	public Texture Par1Tex;
	public Texture Par2Tex;
	public Texture Par3Tex;
	public Texture Par4Tex;
	public Texture Par5Tex;
	public Texture Par6Tex;
	public Texture Par7Tex;
	public Texture Par8Tex;
	public Texture Par9Tex;
	public Texture Par10Tex;
	public Texture Par11Tex;
	public Texture Par12Tex;
	public Texture Par13Tex;
	public Texture Par14Tex;
	public Texture Par15Tex;
	public Texture Par16Tex;
	public Texture Par17Tex;
	public Texture Par18Tex;
	public Texture Par19Tex;
	public Texture Par20Tex;
	public Texture Par21Tex;
	public Texture Par22Tex;
	public Texture Par23Tex;
	public Texture Par24Tex;
	public Texture Par25Tex;
	public Texture Par26Tex;
	public Texture Par27Tex;
	public Texture Par28Tex;
	public Texture Par29Tex;
	public Texture Par30Tex;

	/// <summary>
	/// UIControl.BackGame2 resets this to 0 on the object named "Partituras".
	/// </summary>
	public float Conejo;
	public float Conejo2;

	public float wins;
	
	
}
