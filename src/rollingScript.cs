/*
 * Animates a score counter. A GUI button adds 500 to a static score and starts a coroutine that
 * spins static digit fields one step per frame until a shared counter catches up, then snaps them
 * to the new score's digits. Two other buttons open a web page and compose a mail whose body
 * carries the score. Start and scoreUpdate both split the score into its hundreds to
 * hundred-thousands digits.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rollingScript : MonoBehaviour
{

			[NonSerialized]
			public static int totalNumber = 1500;

			[NonSerialized]
			public static int firstDigit;

			[NonSerialized]
			public static int secondDigit;

			[NonSerialized]
			public static int thirdDigit;

			[NonSerialized]
			public static int fourthDigit;

			[NonSerialized]
			public static int fifthDigit;

			[NonSerialized]
			public static int sixthDigit;

			public int first;

			public int second;

			public int third;

			public int fourth;

			public int fifth;

			public int nthree;

			public int nfour;

			public int nfive;

			public int nsix;
			public float  intervalTimer;
			public float  interval;
			
			[NonSerialized]
			public static int tempTotal;

			public string email;

			public string subject;

			public string body;
		
		
		public void Start()
		{
			string aTotal = totalNumber.ToString();
			int lengthTotal = aTotal.Length;
			print("Length" + lengthTotal);
			// The fourth digit from the right is read without a length check, so totalNumber needs
			// at least four digits or Substring throws; the initial 1500 meets this.
			string athree = aTotal.Substring(lengthTotal - 3, 1);
			nthree = int.Parse(athree);
			string afour = aTotal.Substring(lengthTotal - 4, 1);
			nfour = int.Parse(afour);
			if (lengthTotal > 4) {
				string afive = aTotal.Substring(lengthTotal - 5, 1);
				nfive = int.Parse(afive);
			}
			if (lengthTotal > 5) {
				string asix = aTotal.Substring(lengthTotal - 6, 1);
				nsix = int.Parse(asix);
			}
			print("Third " + nthree);
			print("Fourth " + nfour);
		}

		
		public void OnGUI()
		{

			// OnGUI runs at least once per frame, so this prints continuously.
			print("True");
			

			//FaceBook & Tell A Friend Buttons

			if (GUI.Button(new Rect(10, 70, 50, 30), "Click")) {
				// The old total is saved before adding, so the coroutine rolls across the
				// 500-point gap; at 5 per frame that takes 100 frames.
				tempTotal = totalNumber;
				totalNumber += 500;
				
				StartCoroutine(scoreUpdate());
			}

			if (GUI.Button(new Rect(10, 10, 150, 30), "FaceBook")) {
				Application.OpenURL("http://www.facebook.com/examplegamepage");
			}

			if (GUI.Button(new Rect(10, 100, 150, 30), "Email")) {
				// Subject and body are percent-escaped for the mailto link; the score goes in
				// as-is, joined to the body by an encoded space.
				Application.OpenURL("mailto:" + this.email + "?subject=" + Uri.EscapeDataString(this.subject) + "&body=" + totalNumber + "%20" + Uri.EscapeDataString(this.body));
				Debug.Log("TellFriend");
			}
		}

		public IEnumerator scoreUpdate()
		{
			
			string nTotal = totalNumber.ToString();
			int nLength = nTotal.Length;
			print("Length" + nLength);

			string athree = nTotal.Substring(nLength - 3, 1);
			this.nthree = int.Parse(athree);
			
			string afour = nTotal.Substring(nLength - 4, 1);
			this.nfour = int.Parse(afour);
			if (nLength > 4) {
				string afive = nTotal.Substring(nLength - 5, 1);
				this.nfive = int.Parse(afive);
			}
			if (nLength > 5) {
				string asix = nTotal.Substring(nLength - 6, 1);
				this.nsix = int.Parse(asix);
			}

			// tempTotal is static, so a second click mid-roll starts another coroutine that also
			// adds 5 per frame, and the shared gap closes faster.
			while (tempTotal < totalNumber) {
				rollingScript.firstDigit++;
				// The digits spin for show and carry like an odometer; places beyond the score's
				// length stay still.
				rollingScript.thirdDigit++;
				if (nLength > 3) {
					rollingScript.fourthDigit++;
				}
				if (nLength > 4) {
					rollingScript.fifthDigit++;
				}
				if (nLength > 5) {
					rollingScript.sixthDigit++;
				}
				if (rollingScript.firstDigit > 9) {
					rollingScript.firstDigit = 0;
					rollingScript.secondDigit++;
				}
				if (rollingScript.secondDigit > 9) {
					rollingScript.firstDigit = 0;
					rollingScript.secondDigit = 0;
				}
				if (rollingScript.thirdDigit > 9) {
					rollingScript.thirdDigit = 0;
					rollingScript.fourthDigit++;
				}
				if (rollingScript.fourthDigit > 9) {
					rollingScript.thirdDigit = 0;
					rollingScript.fourthDigit = 0;
				}
				if (rollingScript.fifthDigit > 9) {
					rollingScript.thirdDigit = 0;
					rollingScript.fourthDigit = 0;
					rollingScript.fifthDigit = 0;
				}
				yield return null;
				rollingScript.tempTotal += 5;
			}
			// Once tempTotal reaches totalNumber, the spun values are replaced by the real digits.
			rollingScript.thirdDigit = this.nthree;
			rollingScript.fourthDigit = this.nfour;
			rollingScript.fifthDigit = this.nfive;
			rollingScript.sixthDigit = this.nsix;
		}
}
