/*
 * Shows the logo scene for one second, then loads the story scene.
 */
using System;

[Serializable]
public class logo : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(1f);
		UnityEngine.Application.LoadLevel("story");
	}
}
