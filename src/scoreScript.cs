/*
 * Shows star and score totals on scene text meshes and records a finished level's score. Start
 * sums mainController.starCollected and scoreArray for the display. When mainController.showScore
 * is raised, Update stores tapScore as the level's score in scoreArray and PlayerPrefs, swaps it
 * into the running "mode1Score" total and clears the flags. When showLevelFailedScore is raised,
 * it shows the saved total on the failed screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class scoreScript : MonoBehaviour
{

		public int buck;

		public GUIText ScoreBoard;

		public GUIText starText;

		public GUIText star2Text;

		public GUIText scoreText;

		public int totalScored;

		public int prevLevels;

		public int previousScore;

		public object levelScore;

		public string levels;

		public int prevLevelScore;

		public object currentLevel;
		
		public int stage1TotalStar;
		public int stage2TotalStar;

		public scoreScript()
		{
			buck = 1;
		}
		

		public void Start()
		{
	        GameObject myStarObject = GameObject.Find("StagePhaseOne");
	        TextMesh tempTextLevelProps = (TextMesh) myStarObject.GetComponent(typeof(TextMesh));
			// This text is replaced below, because the same object is found again and given the
			// star count.
			tempTextLevelProps.text = rollingScore.secondDigit.ToString();
			
			levelScore = "scoreLevel" + mainController.levelNumber;
				    
			//total star
			for (int i = 0; i < 20; i++) {
				// UnboxInt32 needs each of the first 20 entries to hold an int, and the array must
				// have at least 20 entries.
				int eachLevelStar = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(mainController.starCollected[i]);
				stage1TotalStar = stage1TotalStar + eachLevelStar;
			}
			
			GameObject myStarObject2 = GameObject.Find("StagePhaseOne");
	        TextMesh tempTextLevelProps2 = (TextMesh) myStarObject2.GetComponent(typeof(TextMesh));
			tempTextLevelProps2.text = stage1TotalStar + "/36";
	        
	        
	        // total score
			int totalMode1Score = 0;
			for (int i = 0; i < 60; i++) {
				int mode1Score = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(mainController.scoreArray[i]);
				totalMode1Score = totalMode1Score + mode1Score;
			}	
			
			// TotalScore stays hidden until some level has a positive score.
			if (totalMode1Score > 0) {
				GameObject myScoreObject = GameObject.Find("TotalScore");
				myScoreObject.renderer.enabled = true;
				TextMesh tempText = (TextMesh) myScoreObject.GetComponent(typeof(TextMesh));
				tempText.text = totalMode1Score.ToString();
			}
			else {
				GameObject myScoreObject = GameObject.Find("TotalScore");
				myScoreObject.renderer.enabled = false;
			}
		
		}

		public void Update()
		{
			if (mainController.showScore) {
				int storedScore = 0;
				// The finished level is stored under index levelNumber - 1, so level 1 and level 0
				// both use scoreLevel0.
				if (mainController.levelNumber > 1) {
					int prevLevelCount = mainController.levelNumber - 1;
					string prevLevelKey = "scoreLevel" + prevLevelCount;
					// PlayerPrefs.GetInt returns 0 for a missing key, so a level's first clear
					// subtracts nothing below.
					storedScore = PlayerPrefs.GetInt(prevLevelKey);
					mainController.totalScore = mainController.tapScore;
					print("Previoous Score : " + storedScore + " Last Level Score : " + mainController.tapScore);
					mainController.scoreArray[prevLevelCount] = mainController.totalScore;
					currentLevel = "scoreLevel" + prevLevelCount;
					PlayerPrefs.SetInt((string) currentLevel, mainController.totalScore);
				}
				else {
					storedScore = PlayerPrefs.GetInt("scoreLevel0");
					mainController.totalScore = mainController.tapScore;
					mainController.showScore = false;
					mainController.scoreArray[0] = mainController.totalScore;
					currentLevel = "scoreLevel0";
					PlayerPrefs.SetInt((string) currentLevel, mainController.totalScore);
				}
				this.prevLevelScore = PlayerPrefs.GetInt("mode1Score");
				// Replaces the level's old contribution with the new one; for example, a total of
				// 5000, stored 1200 and tapScore 1500 give 5300.
				mainController.mode1TotalScore = this.prevLevelScore - storedScore + mainController.tapScore;
				PlayerPrefs.SetInt("mode1Score", mainController.mode1TotalScore);
				int newPrevLevelScore = this.prevLevelScore - storedScore + mainController.tapScore;
				// This overwrites the tapScore assigned above, so totalScore ends up as the
				// running total.
				mainController.totalScore = newPrevLevelScore;
				print("Main controller Total Score ...." + newPrevLevelScore);
				mainController.showScore = false;
				// Clearing this here means a failed-score request raised in the same frame is
				// dropped before the block below can run.
				mainController.showLevelFailedScore = false;
				print("Main controller Total Score ...." + mainController.totalScore);
			}
			
			if (mainController.showLevelFailedScore) {
				prevLevelScore = PlayerPrefs.GetInt("mode1Score"); // score before the level failed
				GameObject myFailedScoreObject = GameObject.Find("failedScore");
				TextMesh tempText = (TextMesh) myFailedScoreObject.GetComponent(typeof(TextMesh));
				tempText.text = prevLevelScore.ToString();
				mainController.showLevelFailedScore = false;
			}
		}
}
