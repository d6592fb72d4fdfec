using UnityEngine;

public class texture : MonoBehaviour {
    // The possible textures.
    public Texture2D[] textures;
	public float delay  = 1.0f;
    // The index to the texture shown.
    private int textureCounter = 0;
	// Starts cycle time. 
	void Start() {
        // First swap after delay seconds, then every 0.5 s.
        InvokeRepeating("CycleTextures", delay, 0.5f);
    }
	
	void CycleTextures() 
	{
	     // Stops cycling once the level ends, leaving the current texture in place.
	     if(mainController.isLevelFailed==true || mainController.isLevelClear==true)
		{
	 		return ;
		}
	
	
	
		// Modulo keeps the index within the array, e.g. 3 textures give 1,2,0.
		textureCounter = (textureCounter + 1) % textures.Length;
       renderer.material.mainTexture = textures[textureCounter];	
	
	}
}
