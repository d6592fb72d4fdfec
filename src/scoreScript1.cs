/*
 * Turns one-shot flags on mainController into a running score: when a level ends, Update computes
 * a total, saves it in PlayerPrefs under "scoreLevel" plus the level number, copies it into
 * mainController.scoreArray and shows it on ScoreBoard. A cleared level adds tapScore to the
 * previous level's saved total, while a failed level carries that total forward unchanged.
 * Clearing the flags afterwards applies each result only once.
 */
using UnityEngine;

public class scoreScript1 : MonoBehaviour {
//------------------------------------------------
public int buck = 1;
public  GUIText ScoreBoard;
public  int prevLevels;
public  int previousScore;
 
  public object levelScore;
  public string levels; 

//------------------------------------------------
  void Start () {
	ScoreBoard.enabled=false;
   levelScore="scoreLevel" + mainController.levelNumber;
	
	}
//--------------------------------------------------		
	
	void Update () {

    if(mainController.showScore || mainController.showLevelFailedScore)
       {
		ScoreBoard.enabled=true;
		}  

    int prevLevel = 0;
    if(mainController.showScore)
    {
      var prevScore=0;
	   
	   // Example: finishing level 3 with tapScore 40 after level 2 saved 150 gives a total of 190,
	   // stored as scoreLevel3.
	   if(mainController.levelNumber >1)

			{													
	           prevLevel = mainController.levelNumber - 1;
			  
			   var prevLevelKey="scoreLevel"+prevLevel;
			 
	         // A missing key reads as 0, so an earlier level with no saved score adds nothing.
	         prevScore=PlayerPrefs.GetInt(prevLevelKey);
			 
		     mainController.totalScore=prevScore + mainController.tapScore;
		     }
		    
			else
		      {
			     mainController.totalScore=mainController.tapScore;
				 mainController.showScore=false;
			        }
			    
          var levelKey="scoreLevel" + mainController.levelNumber;
          PlayerPrefs.SetInt(levelKey,mainController.totalScore); 
		  
			// prevLevel stays 0 on level 1, so slot 0 holds level 1 and slot n-1 holds level n.
			mainController.scoreArray[(prevLevel)]= mainController.totalScore;
			print(mainController.scoreArray);
		  
		    ScoreBoard.text = "" + mainController.totalScore; 
		   
		    mainController.showScore = false;
		    // Clearing the failure flag here means a frame with both flags set records only this
		    // success result.
		    mainController.showLevelFailedScore=false;
	   
	   }
	   
	  
	   if(mainController.showLevelFailedScore)
	   {
		   
		   	  // Level 1 has no earlier total, so a failure there records 0.
		   	  if(mainController.levelNumber >1)

			     {									
			       var levelBefore = mainController.levelNumber-1;
			       var prevLevelKey="scoreLevel"+levelBefore;
			   
	               var prevScore=PlayerPrefs.GetInt(prevLevelKey);
				   print("Previous Level Score : " + prevScore);
		           mainController.totalScore=prevScore;
		           }
		    
			   else
		            { mainController.totalScore= 0;
			           }
	 		     
			    var levelKey="scoreLevel" + mainController.levelNumber;
          PlayerPrefs.SetInt(levelKey,mainController.totalScore); 
		  
			mainController.scoreArray[(mainController.levelNumber-1)]= mainController.totalScore;
			print(mainController.scoreArray);
		  mainController.showLevelFailedScore = false;
		  	ScoreBoard.text = "" + mainController.totalScore; 
		  
	   
	   }
	  }
}
