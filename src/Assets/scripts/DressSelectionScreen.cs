/*
 * Recolours the male and female models from dress-screen buttons. Each method maps a colour name
 * to a texture index and plays a click sound. It then puts that texture both on a shared material
 * and on the material of a fixed child renderer: child 8 for the shirt or top, child 4 for the
 * hair. Unknown colour names change nothing.
 */
using UnityEngine;


public class DressSelectionScreen : MonoBehaviour
{
	public GameObject Male ,Female;

    /// <summary>
    /// Each array is indexed in the order its method checks names, so element 0 must match the
    /// first colour listed there.
    /// </summary>
    public Texture[] Shirt_Texture ,Top_Texture ,Hair_Male_Texture ,Hair_Female_Texture;
    /// <summary>
    /// Writing mainTexture on these materials affects every renderer that uses them, not only the
    /// models on this screen.
    /// </summary>
    public Material shirt ,top ,hair_dad ,hair_mom;


	public void ChangeShirt(string color)
	{
		// Called without a null check, so SoundManager_Script._instance must already exist when a
		// button is pressed.
		SoundManager_Script._instance.buttonClickSound ();
		
		// Colour to index: "White" 0, "Blue" 1, "Beige" 2, "Black" 3. For example, "Blue" puts
		// Shirt_Texture[1] on both targets.
		if (color == "White")
		{
			shirt.mainTexture  = Shirt_Texture[0];
			// Once Renderer.material has been read, this renderer uses its own material instance,
			// which changes to the shared material do not reach; that is why both are set. Child
			// index 8 depends on the model's hierarchy order.
			Male.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Shirt_Texture[0]);
		}
		else if (color == "Blue")
		{
			shirt.mainTexture  = Shirt_Texture[1];
			Male.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Shirt_Texture[1]);
		}
		else if (color == "Beige")
		{
			shirt.mainTexture  = Shirt_Texture[2];
			Male.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Shirt_Texture[2]);
		}
		else if (color == "Black")
		{
			shirt.mainTexture  = Shirt_Texture[3];
			Male.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Shirt_Texture[3]);
		}
	}

	

	public void ChangeTop(string color)
	{
		SoundManager_Script._instance.buttonClickSound ();
		
		// Top indices: "White" 0, "Red" 1, "Yellow" 2, "Black" 3.
		if (color == "White")
		{
			top.mainTexture  = Top_Texture[0];
			Female.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Top_Texture[0]);
		}
		else if (color == "Red")
		{
			top.mainTexture  = Top_Texture[1];
			Female.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Top_Texture[1]);
		}
		else if (color == "Yellow")
		{
			top.mainTexture  = Top_Texture[2];
			Female.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Top_Texture[2]);
		}
		else if (color == "Black")
		{
			top.mainTexture  = Top_Texture[3];
			Female.transform.GetChild(8).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Top_Texture[3]);
		}
	}
	
	
	public void ChangeHairMale(string color)
	{
		SoundManager_Script._instance.buttonClickSound ();
		
		// Male hair indices: "Brown" 0, "Grey" 1, "Blonde" 2, "Black" 3.
		if (color == "Brown")
		{
			hair_dad.mainTexture  = Hair_Male_Texture[0];
			Male.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Male_Texture[0]);
		}
		else if (color == "Grey")
		{
			hair_dad.mainTexture  = Hair_Male_Texture[1];
			Male.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Male_Texture[1]);
		}
		else if (color == "Blonde")
		{
			hair_dad.mainTexture  = Hair_Male_Texture[2];
			Male.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Male_Texture[2]);
		}
		else if (color == "Black")
		{
			hair_dad.mainTexture  = Hair_Male_Texture[3];
			Male.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Male_Texture[3]);
		}
	}
	
	
	public void ChangeHairFemale(string color)
	{
		SoundManager_Script._instance.buttonClickSound ();
		
		// Female hair indices: "Reddish" 0, "Grey" 1, "Blonde" 2, "Black" 3.
		if (color == "Reddish")
		{
			hair_mom.mainTexture  = Hair_Female_Texture[0];
			Female.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Female_Texture[0]);
		}
		else if (color == "Grey")
		{
			hair_mom.mainTexture  = Hair_Female_Texture[1];
			Female.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Female_Texture[1]);
		}
		else if (color == "Blonde")
		{
			hair_mom.mainTexture  =  Hair_Female_Texture[2];
			Female.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Female_Texture[2]);
		}
		else if (color == "Black")
		{
			hair_mom.mainTexture  =  Hair_Female_Texture[3];
			Female.transform.GetChild(4).GetComponent<SkinnedMeshRenderer>( ).material.SetTexture("_MainTex",Hair_Female_Texture[3]);
		}

	}





	

}
