/*
 * Pulses the object's uniform scale between 5.5 and 6.5 over repeating windows of GROW_TOTAL_SECS;
 * the sine is shifted back by a quarter turn, so each window starts at the minimum and peaks
 * halfway.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleTexture : MonoBehaviour
{


		public float growEndSecs;

		public float GROW_TOTAL_SECS;
		
		public scaleTexture()
		{
			GROW_TOTAL_SECS = 40f;
		}

		public void Start()
		{
		}

		public void Update()
		{
			if (!(Time.time >= this.growEndSecs)) {
				float t = 1 - (this.growEndSecs - Time.time) / this.GROW_TOTAL_SECS;
				float adjustedT = t * 2 * Mathf.PI - 1.5707964f;
				float newScale = Mathf.Sin(adjustedT) * 0.5f + 6f;
				this.transform.localScale = Vector3.one * newScale;
			}
			else this.growEndSecs = Time.time + this.GROW_TOTAL_SECS;
		}
}
