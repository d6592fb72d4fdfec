/*
 * Keeps a second set of static score digits built from mainController.tapScore. plankScoreUpdate
 * sets the hundreds to hundred-thousands digits directly. scoreUpdate counts the digits up like an
 * odometer by the points the collected stars add, 500 each, all within a single call with no
 * frame-by-frame animation.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rollingScoreFinal : MonoBehaviour
{

		[NonSerialized]
		public static int totalNumber;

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

		public string aTotal = "0";
		public float  intervalTimer;

		public float  interval;
		
		[NonSerialized]
		public static int tempTotal;

		public object athree;

		public object afour;

		public object afive;

		public object aSix;

		public string email;

		public string subject;

		public string body;
		
		
		public void Start()
		{
		}

		/// <summary>
		/// Digit positions the total is too short to have are not written, so they keep their
		/// previous values.
		/// </summary>
		public void plankScoreUpdate()
		{
			totalNumber = mainController.tapScore;
			string aTotal = totalNumber.ToString(); // temp storage variable for total number

			int lengthTotal = aTotal.Length;
			if (lengthTotal > 2) {
				athree = aTotal.Substring(lengthTotal - 3, 1);
				nthree = int.Parse((string) athree);
			}
			if (lengthTotal > 3) {
				afour = aTotal.Substring(lengthTotal - 4, 1);
				nfour = int.Parse((string) afour);
			}
			print("three ....................:" + nthree);
			if (lengthTotal > 4) {
				afive = aTotal.Substring(lengthTotal - 5, 1);
				nfive = int.Parse((string) afive);
			}
			if (lengthTotal > 5) {
				aSix = aTotal.Substring(lengthTotal - 6, 1);
				nsix = int.Parse((string) aSix);
			}
			thirdDigit = nthree;
			fourthDigit = nfour;
			fifthDigit = nfive;
			sixthDigit = nsix;
			// The first operand is an int, so this prints the numeric sum of the four digits
			// rather than the digits side by side.
			print(nsix + nfive + nfour + nthree);
		}

		public void scoreUpdate()
		{
			
			totalNumber = mainController.tapScore;
			// Example: tapScore 1000 with 2 stars gives tempTotal 2000, so the loop below makes
			// 1000 passes, each counting one point.
			tempTotal = totalNumber + mainController.starCount * 500;
				
			string nTotal = totalNumber.ToString(); // temp storage variable for total number
			int nLength = nTotal.Length;
			print("Length" + nLength);
			print("Total Number : " + totalNumber + " temp :" + tempTotal);
			while (tempTotal > totalNumber) {
				// firstDigit is the units place; every tenth pass carries into secondDigit and
				// every hundredth into thirdDigit, so starting from zeroed lower digits, 500
				// points per star advance thirdDigit by 5.
				firstDigit++;
				print("FirstDigit :" + firstDigit);
				if (firstDigit > 9) {
					firstDigit = 0;
					secondDigit++;
				}
				if (secondDigit > 9) {
					firstDigit = 0;
					secondDigit = 0;
					thirdDigit++;
				}
				if (thirdDigit > 9) {
					firstDigit = 0;
					secondDigit = 0;
					thirdDigit = 0;
					fourthDigit++;
				}
				new WaitForSeconds(1);
				if (fourthDigit > 9) {
					fourthDigit = 0;
					// The fifth digit only takes a carry when the score has more than four digits;
					// otherwise fourthDigit just wraps to 0.
					if (nLength > 4) {
						firstDigit = 0;
						secondDigit = 0;
						thirdDigit = 0;
						fifthDigit++;
					}
				}
				if (nLength > 4 && fifthDigit > 9) {
					firstDigit = 0;
					secondDigit = 0;
					thirdDigit = 0;
					fourthDigit = 0;
					fifthDigit = 0;
				}
				totalNumber++;
			}
		}

		
		
		public void Reload()
		{
			new WaitForSeconds(1);
			// Subtracting 0.01 and truncating lowers a positive value by one, so 1500 becomes
			// 1499; at 0 the result is -0.01, which truncates back to 0.
			tempTotal = (int) ((float) tempTotal - 0.01f);
		}
}
