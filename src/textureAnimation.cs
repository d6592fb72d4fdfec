using UnityEngine;

public class textureAnimation : MonoBehaviour {
    // The possible textures.
    public Texture2D[] textures;
	public float delay  = 1.0f;
    // The index to the texture shown.
    private int textureCounter = 0;
	// Starts cycle time. 
	void Start() {
        // First swap after delay seconds, then every 0.1 s.
        InvokeRepeating("CycleTextures", delay, 0.1f);
    }
	
	void CycleTextures() {
	  // Animation freezes on its current frame once the level is failed or cleared.
	  if(mainController.isLevelFailed==true || mainController.isLevelClear==true){
	 return ;
	 }
		// Wraps around, e.g. with 4 textures the index runs 1,2,3,0.
		textureCounter = (textureCounter + 1) % textures.Length;
       renderer.material.mainTexture = textures[textureCounter];	
	}
}
