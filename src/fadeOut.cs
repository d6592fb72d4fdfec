/*
 * Fades this renderer's material alpha from its starting value to zero over fadeTime seconds, in a
 * coroutine launched from Start.
 */
using UnityEngine;
using System.Collections;

public class fadeOut : MonoBehaviour {
	public  float fadeTime = 5;
	private Color solidColor;
	private Color fadedColor;
	private bool fading = true;
	private bool faded = true;

	// Use this for initialization
	 void Start () {
		fadeTime = 5;
		solidColor = renderer.material.color;
		fadedColor = new Color(solidColor.r,solidColor.g,solidColor.b,0);
		StartCoroutine(FadeOut());
	}
	
	
	public IEnumerator  FadeOut(){
		fading=true;
		float t=0;
		while (t<fadeTime){
			renderer.material.color = Color.Lerp(solidColor,fadedColor,t/fadeTime);
			// The tiny wait resumes about a frame later and t grows by deltaTime, so with fadeTime
			// 5 the alpha is halfway after 2.5 s.
			yield return new WaitForSeconds (0.00001f);
			t+=Time.deltaTime;
		}
		fading=true;
		faded=true; 
		
	}
	
	
}
