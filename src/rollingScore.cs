/*
 * Splits the game's running score into decimal digits for a rolling display and publishes them in
 * static fields that other scripts read. Update copies mainController.totalScore every frame. When
 * mainController.starScoreShow is raised, Update starts the scoreUpdate coroutine, which spins the
 * static digits one step per frame and then snaps them to the true values. When no star has been
 * collected, Update calls showScore instead, which sets the digits at once. While rolling, the
 * coroutine sets mainController.wheelRotate and plays the rolling clip each frame if the saved
 * sound preference is "True".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rollingScore : MonoBehaviour
{

		public int totalNumber;


		/// <summary>
		/// Static digit slots shared by every instance: thirdDigit holds the hundreds place of the
		/// score and each later one the next power of ten; firstDigit and secondDigit are only spun
		/// during the roll.
		/// </summary>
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

		[NonSerialized]
		public static int seventhDigit;

		public int first;

		public int second;

		public int third;

		public int fourth;

		public int fifth;

		/// <summary>
		/// Score digits counted from the right: nthree is the third digit (hundreds), up to nseven
		/// (millions).
		/// </summary>
		public int nthree;

		public int nfour;

		public int nfive;

		public int nsix;
		
		public int nseven;
		
		public float  intervalTimer;
		public float  interval;
		
		[NonSerialized]
		public static int tempTotal;


		public int totalTapScore ;

		public bool showScoreBoard;
		public AudioClip RollingSound;

		public void Start()
		{
			showScoreBoard = false;
			print("main controller total Score :" + mainController.totalScore);
		}

		public void Update()
		{
			totalTapScore = mainController.totalScore;
			if (mainController.starScoreShow) { //show the score
				// StartCoroutine runs scoreUpdate up to its first yield before returning, so the
				// flag is still true when the coroutine checks it; the flag is cleared only after
				// that, which also stops a second coroutine from starting next frame.
				StartCoroutine(scoreUpdate()); //when a star has been collected show rolling score
				mainController.starScoreShow = false; //turn that trigger off
			}
			if ((!mainController.starScoreShow) && mainController.starCount == 0) { //if no stars have been collected show score
				showScore(); //if there is no star updated show the previous score
			}
		}//end of UPDATE

		/// <summary>
		/// Sets the static digits straight from the current total with no animation. For example,
		/// 12345 gives nthree 3, nfour 2, nfive 1, and 0 for the sixth and seventh places. A total
		/// of two or fewer digits leaves nthree at its previous value.
		/// </summary>
		public void showScore()
		{
			this.totalTapScore = mainController.totalScore;
			string aTotal = this.totalTapScore.ToString();
			int lengthTotal = aTotal.Length;
			if (lengthTotal > 2) {
				string athree = aTotal.Substring(lengthTotal - 3, 1);
				this.nthree = int.Parse(athree);
			}

			if (lengthTotal > 3) {
				string afour = aTotal.Substring(lengthTotal - 4, 1);
				this.nfour = int.Parse(afour);
			}
			else {
				this.nfour = 0;
			}
			if (lengthTotal > 4) {
				string afive = aTotal.Substring(lengthTotal - 5, 1);
				this.nfive = int.Parse(afive);
			}
			else {
				this.nfive = 0;
			}
			if (lengthTotal > 5) {
				string asix = aTotal.Substring(lengthTotal - 6, 1);
				this.nsix = int.Parse(asix);
			}
			else {
				this.nsix = 0;
			}
			if (lengthTotal > 6) {
				string aseven = aTotal.Substring(lengthTotal - 7, 1);
				this.nseven = int.Parse(aseven);
			}
			else {
				this.nseven = 0;
			}
			rollingScore.thirdDigit = this.nthree;
			rollingScore.fourthDigit = this.nfour;
			rollingScore.fifthDigit = this.nfive;
			rollingScore.sixthDigit = this.nsix;
			rollingScore.seventhDigit = this.nseven;
			showScoreBoard = true;
		}

		/// <summary>
		/// Animates the static digits toward the new total as a coroutine, one step per frame.
		/// </summary>
		public IEnumerator scoreUpdate()
		{
			string sndPlay		  = PlayerPrefs.GetString("sound");
			if (!mainController.starScoreShow) {
				yield break;
			}
			this.totalNumber = this.totalTapScore;
				
			
			print("Total Number : " + this.totalNumber);
			string nTotal = this.totalNumber.ToString();
			int nLength = nTotal.Length;
			print("Length" + nLength);

			if (nLength > 2) {
				string athree = nTotal.Substring(nLength - 3, 1);
				this.nthree = int.Parse(athree);
			}
			else {
				this.nthree = 0;
			}
			if (nLength > 3) {
				string afour = nTotal.Substring(nLength - 4, 1);
				this.nfour = int.Parse(afour);
			}
			else {
				this.nfour = 0;
			}
			if (nLength > 4) {
				string afive = nTotal.Substring(nLength - 5, 1);
				this.nfive = int.Parse(afive);
			}
			else {
				this.nfive = 0;
			}
			if (nLength > 5) {
				string asix = nTotal.Substring(nLength - 6, 1);
				this.nsix = int.Parse(asix);
			}
			else {
				this.nsix = 0;
			}
			if (nLength > 6) {
				string aseven = nTotal.Substring(nLength - 7, 1);
				this.nseven = int.Parse(aseven);
			}
			else {
				this.nseven = 0;
			}
			int scoreAmount = this.nseven * 1000000 + this.nsix * 100000 + this.nfive * 10000 + this.nfour * 500 + this.nthree * 100;
			// Score before this level's stars, at 500 per star. For example, a total of 1500 with
			// one star gives 1000, which is below totalNumber, so the roll runs.
			int tempAmount = this.totalTapScore - mainController.starCount * 500;
			print("Score .....................................: " + scoreAmount);
			print("Show Score : " + mainController.starScoreShow);
			print("Main Controller ...." + mainController.tapScore);

			// With no stars there is nothing to roll, so the digits are set at once, the same way
			// showScore sets them.
			if (mainController.starCount == 0) {
				thirdDigit = this.nthree;
				fourthDigit = this.nfour;
				fifthDigit = this.nfive;
				sixthDigit = this.nsix;
				seventhDigit = this.nseven; 
				yield break;
			}

			// tempAmount grows only when the second or third digit wraps past 9, by 1000000 each
			// time, so the roll ends at the first such wrap rather than after a count of points.
			// The tempTotal += 5 below plays no part in this condition.
			while (tempAmount < this.totalNumber) {
				playSound(sndPlay, RollingSound);
				mainController.wheelRotate = true;
				rollingScore.firstDigit++;
				rollingScore.secondDigit++;
				rollingScore.thirdDigit++;
				rollingScore.fourthDigit++;
				// Places beyond the number's length are held at 0, so no leading digit shows while
				// spinning.
				if (nLength > 4) {
					rollingScore.fifthDigit++;
				}
				else {
					rollingScore.fifthDigit = 0;
				}
				if (nLength > 5) {
					rollingScore.sixthDigit++;
				}
				else {
					rollingScore.sixthDigit = 0;
				}
				if (nLength > 6) {
					rollingScore.seventhDigit++;
				}
				else {
					rollingScore.seventhDigit = 0;
				}

				if (rollingScore.firstDigit > 9) {
					rollingScore.firstDigit = 0;
					rollingScore.secondDigit++;
				}
				if (rollingScore.secondDigit > 9) {
					rollingScore.firstDigit = 0;
					rollingScore.secondDigit = 0;
					tempAmount += 1000000;
				}
				if (rollingScore.thirdDigit > 9) {
					rollingScore.firstDigit = 0;
					rollingScore.secondDigit = 0;
					rollingScore.thirdDigit = 0;
					tempAmount += 1000000;
				}
				if (rollingScore.fourthDigit > 9) {
					rollingScore.secondDigit = 0;
					rollingScore.thirdDigit = 0;
					rollingScore.fourthDigit = 0;
				}
				if (rollingScore.fifthDigit > 9) {
					rollingScore.thirdDigit = 0;
					rollingScore.fourthDigit = 0;
					rollingScore.fifthDigit = 0;
				}
				if (rollingScore.sixthDigit > 9) {
					rollingScore.thirdDigit = 0;
					rollingScore.fourthDigit = 0;
					rollingScore.fifthDigit = 0;
					rollingScore.sixthDigit = 0;
				}
				if (rollingScore.seventhDigit > 9) {
					rollingScore.thirdDigit = 0;
					rollingScore.fourthDigit = 0;
					rollingScore.fifthDigit = 0;
					rollingScore.sixthDigit = 0;
					rollingScore.seventhDigit = 0;
				}
				// Yield once per frame so that each digit change gets drawn.
				yield return null;
				rollingScore.tempTotal += 5;
			}

			// Snap to the real digits after the spin, whatever values the roll left behind.
			rollingScore.thirdDigit = this.nthree;
			rollingScore.fourthDigit = this.nfour;
			rollingScore.fifthDigit = this.nfive;
			rollingScore.sixthDigit = this.nsix;
			rollingScore.seventhDigit = this.nseven;

			mainController.wheelRotate = false;
			mainController.starScoreShow = false;
		}

		/// <summary>
		/// Plays the clip once, over any sound already playing, when the stored preference string
		/// is exactly "True".
		/// </summary>
		public void playSound(string isSound, AudioClip pSound) {
			if (isSound == "True") {
				this.audio.PlayOneShot(pSound);
			}
		}
}
