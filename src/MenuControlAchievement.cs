/*
 * Sets up an achievements menu scene from saved values when it starts. Start first dresses the
 * character model from three saved settings: it reads accessory and outfit numbers and writes
 * textures and tint colors onto the materials held by the MenuModuloTexturas component on
 * Texturas. It then reads fifteen achievement flags and plays one of five music sources, chosen by
 * how many flags are set. For each flag equal to 1, it swaps that slot's marker to the AchUblk
 * material and shows its reward objects. Every scene lookup goes by object name through
 * GameObject.Find, so those objects must exist and be active when Start runs.
 */
using UnityEngine;

public class MenuControlAchievement : MonoBehaviour {
	/// <summary>
	/// Must carry a MenuModuloTexturas component, since Vestir reads the four materials and every
	/// texture set through it.
	/// </summary>
	public GameObject Texturas;		
	private float acc, outfit, outfit2;
	private Color32 ColorS, ColorB, ColorM, ColorT;
	/// <summary>
	/// Achievement flags where exactly 1 means unlocked; count holds their sum and is used only to
	/// pick the music.
	/// </summary>
	private float ach1, ach2, ach3, ach4, ach5, ach6, ach7, ach8, ach9, ach10, ach11, ach12, ach13, ach14, ach15, count;
	public Material AchUblk;
	public Animator anim;
	/// <summary>
	/// Music sources for five bands of unlocked count: m0 for none, m1 for 1 to 4, m2 for 5 to 8,
	/// m3 for 9 to 12 and m4 for 13 to 15.
	/// </summary>
	public AudioSource m0, m1, m2, m3, m4;
	
	
	void Start(){
		// Vestir runs first, so an exception escaping it ends Start before StatusAchi can run.
		Vestir();
		StatusAchi();
		
	}
	/// <summary>
	/// Loads the fifteen flags, picks the music from their total, then reveals the marker and
	/// rewards of each unlocked slot.
	/// </summary>
	private void StatusAchi(){		
		// Each flag falls back to 0 when Load.LoadFloat throws, so a missing save entry reads as
		// locked instead of stopping the setup.
		try {
			ach1 = Load.LoadFloat("ach1");
		} catch {
			ach1 = 0f;
		}
		try {
			ach2 = Load.LoadFloat("ach2");
		} catch {
			ach2 = 0f;
		}
		try {
			ach3 = Load.LoadFloat("ach3");
		} catch {
			ach3 = 0f;
		}
		try {
			ach4 = Load.LoadFloat("ach4");
		} catch {
			ach4 = 0f;
		}
		try {
			ach5 = Load.LoadFloat("ach5");
		} catch {
			ach5 = 0f;
		}
		try {
			ach6 = Load.LoadFloat("ach6");
		} catch {
			ach6 = 0f;
		}
		try {
			ach7 = Load.LoadFloat("ach7");
		} catch {
			ach7 = 0f;
		}
		try {
			ach8 = Load.LoadFloat("ach8");
		} catch {
			ach8 = 0f;
		}
		try {
			ach9 = Load.LoadFloat("ach9");
		} catch {
			ach9 = 0f;
		}
		try {
			ach10 = Load.LoadFloat("ach10");
		} catch {
			ach10 = 0f;
		}
		try {
			ach11 = Load.LoadFloat("ach11");
		} catch {
			ach11 = 0f;
		}
		try {
			ach12 = Load.LoadFloat("ach12");
		} catch {
			ach12 = 0f;
		}
		try {
			ach13 = Load.LoadFloat("ach13");
		} catch {
			ach13 = 0f;
		}
		try {
			ach14 = Load.LoadFloat("ach14");
		} catch {
			ach14 = 0f;
		}
		try {
			ach15 = Load.LoadFloat("ach15");
		} catch {
			ach15 = 0f;
		}
		
		// With flags of 0 or 1 the sum is the number unlocked; for example, six set flags give 6,
		// which lands in the 5 to 8 band and plays m2.
		count = ach1+ach2+ach3+ach4+ach5+ach6+ach7+ach8+ach9+ach10+ach11+ach12+ach13+ach14+ach15;
		
		// Only a sum inside one of these closed ranges plays music; a value such as 4.5 or
		// anything above 15 matches no branch and leaves all five sources silent.
		if(count == 0f){
			m0.Play();
		} else if (count >= 1f && count <= 4f){
			m1.Play();	
		} else if (count >= 5f && count <= 8f){
			m2.Play();
		} else if (count >= 9f && count <= 12f){
			m3.Play();
		} else if (count >= 13f && count <= 15f){
			m4.Play();
		}
		
		
		// Each slot compares against exactly 1, so a flag stored as any other nonzero value keeps
		// its marker and rewards hidden even though it still adds to count.
		if (ach1 == 1){
			GameObject.Find("Status01").GetComponent<Renderer>().material = AchUblk;
		}
		if (ach2 == 1){
			GameObject.Find("Status02").GetComponent<Renderer>().material = AchUblk;
		}
		if (ach3 == 1){
			GameObject.Find("Status03").GetComponent<Renderer>().material = AchUblk;
		}
		if (ach4 == 1){
			GameObject.Find("Status04").GetComponent<Renderer>().material = AchUblk;
			// Each figure reward is three separate objects, so all three renderers are turned on
			// together.
			GameObject.Find("MikuFigure01ID1").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure01ID2").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure01ID3").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach5 == 1){
			GameObject.Find("Status05").GetComponent<Renderer>().material = AchUblk;
			// Some slots reveal a single object instead of a set of three.
			GameObject.Find("Earth").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach6 == 1){
			GameObject.Find("Status06").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("MikuFigure02ID1").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure02ID2").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure02ID3").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach7 == 1){
			GameObject.Find("Status07").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("Achi39").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach8 == 1){
			GameObject.Find("Status08").GetComponent<Renderer>().material = AchUblk;
			// This reward and the fish use a SkinnedMeshRenderer, so they are looked up by that
			// type rather than MeshRenderer.
			GameObject.Find("RABBIT").GetComponent<SkinnedMeshRenderer>().enabled = true;
		}
		if (ach9 == 1){
			GameObject.Find("Status09").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("CrystalOre01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("CrystalOre02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("CrystalOre03").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach10 == 1){
			GameObject.Find("Status10").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("MikuFigure03ID1").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure03ID2").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure03ID3").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach11 == 1){
			GameObject.Find("Status11").GetComponent<Renderer>().material = AchUblk;
			// The fish mesh and its Animation component sit on two differently named objects, and
			// both must be switched on for the reward to show moving.
			GameObject.Find("FishAchiev").GetComponent<SkinnedMeshRenderer>().enabled = true;
			GameObject.Find("Fish").GetComponent<Animation>().enabled = true;		
		}
		if (ach12 == 1){
			GameObject.Find("Status12").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("MikuFigure04ID1").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure04ID2").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MikuFigure04ID3").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach13 == 1){
			GameObject.Find("Status13").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("Pumpkin01").GetComponent<MeshRenderer>().enabled = true;
		}
		if (ach14 == 1){
			GameObject.Find("Status14").GetComponent<Renderer>().material = AchUblk;
			GameObject.Find("NotaParti01").GetComponent<MeshRenderer>().enabled = true;
			// This effect is started with Play instead of being enabled, each time the menu opens
			// with this flag set.
			GameObject.Find("PartiEfect01").GetComponent<ParticleSystem>().Play();	
		}
		if (ach15 == 1){
			// The last slot changes only its marker and reveals no reward object.
			GameObject.Find("Status15").GetComponent<Renderer>().material = AchUblk;
		}
	}	
	/// <summary>
	/// Reads the accessory and the two outfit settings, each falling back to 0 when loading throws,
	/// and applies them to the model. The accessory values 1 to 4 only turn renderers on and never
	/// hide another set. Only 0 hides every set, and any other value changes nothing.
	/// </summary>
	private void Vestir(){
		try {
			acc = Load.LoadFloat("Accesorio");
		} catch {
			acc = 0f;
		}		
		try {
			outfit = Load.LoadFloat("Outfit");
		} catch {
			outfit = 0f;
		}		
		try {
			outfit2 = Load.LoadFloat("Outfit2");
		} catch {
			outfit2 = 0f;
		}		
		if (acc==1f){
			GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
		}else if(acc == 2f){			
			GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = true;
		}else if(acc == 3f){			
			GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = true;
		}else if(acc == 4f){			
			GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = true;			
			GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = true;
		}else if(acc == 0f){
			GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = false;			
			GameObject.Find("Box001").GetComponent<MeshRenderer>().enabled = false;			
			GameObject.Find("Box002").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("MChibi").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("MCat").GetComponent<SkinnedMeshRenderer>().enabled = false;
		}		
		// Outfit 1 shows the wings when no accessory is chosen. When acc is 0, this
		// overrides the hiding done just above.
		if (outfit==1){
			if(acc==0f){
				GameObject.Find("MWing01").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("MWing02").GetComponent<MeshRenderer>().enabled = true;
			}
			// Outfits 1 to 3 each give all four materials their own textures. Each then tints them
			// with the four saved colors when outfit2 is 1, or otherwise with a fixed tint of its
			// own.
			Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().ang1);
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().ang2);
			Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().ang3);
			Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().ang4);
			// outfit2 equal to 1 means the saved ColorS, ColorB, ColorM and ColorT values replace
			// the outfit's fixed tint.
			if (outfit2 ==1){
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= Load.LoadColor("ColorM");
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
			}else{
				// Same 113,93,93 tint that outfit 0 applies.
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(113,93,93,0);
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(113,93,93,0);
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= new Color32(113,93,93,0);
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color= new Color32(113,93,93,0);
			}
		}else if(outfit == 2){
			Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().black1);
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().black2);
			Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().black3);
			Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().black4);
			if (outfit2 ==1){
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= Load.LoadColor("ColorM");
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
			}else{
				// Fixed tint for outfit 2 when no saved colors are used.
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(255,255,255,0);
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(255,255,255,0);
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= new Color32(255,255,255,0);
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color= new Color32(255,255,255,0);
			}
		}else if(outfit == 3){
			Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().mus1);
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().mus2);
			Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().mus3);
			Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().mus4);
			if (outfit2 ==1){
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= Load.LoadColor("ColorM");
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
			}else{
				// Fixed tint for outfit 3 when no saved colors are used.
				Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(140,140,140,0);
				Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(140,140,140,0);
				Texturas.GetComponent<MenuModuloTexturas>().manillas.color= new Color32(140,140,140,0);
				Texturas.GetComponent<MenuModuloTexturas>().tenis.color= new Color32(140,140,140,0);
			}
		}else if(outfit == 4){
			// Outfit 4 changes only the tint, so the materials keep whatever textures they already
			// hold.
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = Load.LoadColor("ColorS");
			Texturas.GetComponent<MenuModuloTexturas>().blusa.color = Load.LoadColor("ColorB");
			Texturas.GetComponent<MenuModuloTexturas>().manillas.color= Load.LoadColor("ColorM");
			Texturas.GetComponent<MenuModuloTexturas>().tenis.color = Load.LoadColor("ColorT");
		}else if(outfit==0){
			// Outfit 0 restores the orig textures and the 113,93,93 tint; an outfit value outside
			// 0 to 4 leaves every material untouched.
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.color = new Color32(113,93,93,0);
			Texturas.GetComponent<MenuModuloTexturas>().blusa.color = new Color32(113,93,93,0);
			Texturas.GetComponent<MenuModuloTexturas>().manillas.color= new Color32(113,93,93,0);
			Texturas.GetComponent<MenuModuloTexturas>().tenis.color= new Color32(113,93,93,0);
			Texturas.GetComponent<MenuModuloTexturas>().blusa.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().orig1);
			Texturas.GetComponent<MenuModuloTexturas>().Skirt.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().orig2);
			Texturas.GetComponent<MenuModuloTexturas>().manillas.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().orig3);
			Texturas.GetComponent<MenuModuloTexturas>().tenis.SetTexture("_MainTex",Texturas.GetComponent<MenuModuloTexturas>().orig4);
		}			
	}	
}
