// The example host's scenes: the engine's scene files are not here, so this makes, for each scene
// the game loads, the objects its scripts find and tag-test, puts the scripts on them and fills
// the fields the engine's inspector would. Art is blank: a clip, texture or prefab is a plain
// named object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// One object a word: name[:tag][+script...]; "+script" alone names the object after its script.
	const string Camera = "Camera:MainCamera";
	const string MenuLike = "+mainController+menuScript BGSound SoundYes SoundNo MusicYes MusicNo levelprevious:previousLevels levelpreviousGlow "
		+ "levelnext:nextLevels levelnextGlow level2previous level2previousGlow level2next level2nextGlow levelStage1 levelStage2 "
		+ "levelLockPopUp closePopUp closePopUpGlow setting:setting settingGlow resume:resume resumeGlow";
	const string Back = " back:back backGlow back2:back2 back2Glow";
	const string LevelSelect = " +levelLockUnlock levelanimation+levelanimation back3:back3 back3Glow back4:back4 back4Glow";
	const string Scores = " StagePhaseOne TotalScore";

	static readonly Dictionary<string, string> Layout = new Dictionary<string, string>
	{
		["logo"] = Camera + "+logo+soundSetting",
		["story"] = Camera + MenuLike + " story+autoload Skip:skip+skip SkipGlow",
		["splash"] = Camera + "+autoload1",
		["menu"] = Camera + "+musicManager" + MenuLike + " play:play playGlow inst:inst instGlow moregames:moregames moreGlow full fullGlow pirateSite pirateSiteGlow",
		["setting"] = Camera + MenuLike + " Sound:Sound Music:Music MusicYesShadow MusicNoShadow back:back backGlow",
		["instruction"] = Camera + MenuLike + Back,
		["new level"] = Camera + MenuLike + Back,
		["stages"] = Camera + MenuLike + " +scoreScript" + Scores + " levels:levels levelsGlow levels1:levels1 arrowGlow ClearGlow levelfailGlow all:all levelGlow back2:back2 back2Glow",
		["level"] = Camera + MenuLike + LevelSelect,
		["leveldouble"] = Camera + MenuLike + LevelSelect + " +levelDouble",
		["Level_cleared_1"] = Camera,
	};

	const string Level = "+ho+hobe" + MenuLike + " pirate+pirateCollision Ground:Ground Treasure:Treasure plank1:plank plank2:plank box:box "
		+ "bomb1:BombExplode1 bomb2:BombExplode2 bomb3:BombExplode3 explodePos:explodePos Fan:Fan Fan2:Fan2 Fan22:Fan22 fanBlow:fanBlow "
		+ "scoreRow:scoreRow slideMoveFailed slideMoveCleared pauseMenu collectStar1:collectStar1 collectStar2:collectStar2 collectStar3:collectStar3 "
		+ "Pause:Paused+pause PauseGlow refresh:refresh+refresh replayGlow refreshClearFailed:refreshClearFailed refreshGlow "
		+ "levelrefresh:refresh levelrefreshGlow nextLevel:nextLevel+nextLevel nextGlow previous:back backGlow levelClear levelsClearGlow "
		+ "levelpause levelpauseGlow menu menuGlow failedScore piratefail_1 piratefail_2 piratefail_3 piratefail_4 waypoint1 waypoint2 "
		+ "waypointFirst waypointSecond secondWayPoint:secondWayPoint effect effects preFab target";
	static readonly string Social = string.Concat(from panel in new[] { "clear", "fail", "pause" }
		from button in new[] { "facebook", "mail", "Web" } select $" {panel}{button} {panel}{button}Glow");
	// The level's score script (LevelOwn) comes after the pirate, whose clear raises the score
	// flags, and before these wheels that show the score.
	const string LevelTail = " secondDigit+secondDigit thirdDigit+thirdDigit sixthDigit+sixthDigit seventhDigit+seventhDigit +MoveStar1 +MoveStar2 +MoveStar3 +StarAnim +rollingScore +rollingScoreFinal "
		+ "+rollingScript +wheelRotate +wheelRotate2 +pirateRotate +fanMovement +wayPointArrow1 +wayPointArrow3 +texture +textureAnimation +fadeOut "
		+ "+scaleTexture +triggerNextLevel +levelfailed";

	static readonly HashSet<string> Texts = new HashSet<string> { "StagePhaseOne", "TotalScore", "failedScore", "secondDigit", "thirdDigit", "sixthDigit", "seventhDigit" };
	static readonly HashSet<string> Bodies = new HashSet<string> { "pirate", "piratefail_1", "piratefail_2", "piratefail_3", "piratefail_4", "fanMovement", "wayPointArrow1", "wayPointArrow3" };
	static int place;
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	public static void Build(string scene)
	{
		place = 0;
		scripts.Clear();
		int n = scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out var number) ? number : -1;
		string layout = n >= 0 ? Camera + Level + Social + LevelOwn(n) + LevelTail : Layout.TryGetValue(scene, out var l) ? l : Camera;
		foreach (var word in layout.Split(' ')) Make(word);
		if (scene.StartsWith("level"))
			for (int i = 0; i < 60; i++)
			{
				var box = Make("level" + i + (i < 13 ? ":Level" + (i + 1) : ""));
				foreach (var child in new[] { "lock" + i, "pointstar0", "pointstar1", "pointstar2" }) Make(child).transform.parent = box.transform;
			}
		var given = new Dictionary<string, object>
		{
			["levelNum"] = n, ["airBlow"] = 200, ["speed"] = 30, ["speed3"] = 60, ["endPoint"] = new Vector3(0, -100, 0),
			["waypoint"] = new[] { Part("waypoint1"), Part("waypoint2") }, ["waypoint2"] = new[] { Part("waypoint2") },
			["subject"] = "My Score", ["body"] = "points",
		};
		foreach (var script in scripts) Fill(script, given);
	}

	// The level number's own scripts: level 1 and 2 report themselves; stage two keeps its
	// cumulative score board (scoreScript1) where stage one keeps the running total (scoreScript).
	static string LevelOwn(int n) =>
		" loadLevelNumber+loadLevelNumber" + (n == 1 ? "+level1Script" : n == 2 ? "+level2Script" : "")
		+ (n <= 20 ? " +scoreScript" + Scores : " ScoreBoard+scoreScript1");

	static GameObject Make(string word)
	{
		var parts = word.Split('+');
		var nameTag = parts[0].Split(':');
		var o = new GameObject(nameTag[0] != "" ? nameTag[0] : parts[1]);
		if (nameTag.Length > 1) o.tag = nameTag[1];
		o.transform.position = new Vector3(0, 20 * place++, o.tag == "MainCamera" ? -10 : 0);
		o.transform.localScale = new Vector3(10, 10, 1);
		o.AddComponent<Renderer>();
		o.AddComponent<Collider>();
		o.AddComponent<AudioSource>();
		if (o.tag == "MainCamera") o.AddComponent<UnityEngine.Camera>();
		if (Texts.Contains(o.name)) o.AddComponent<TextMesh>();
		if (o.name == "ScoreBoard") o.AddComponent<GUIText>();
		if (Bodies.Contains(o.name)) o.AddComponent<Rigidbody>().useGravity = false;
		if (o.name == "story" || o.name == "levelanimation")
			o.AddComponent<Animation>().clip = new AnimationClip { name = o.name, length = 3 };
		foreach (var script in parts.Skip(1)) scripts.Add((MonoBehaviour)o.AddComponent(typeof(mainController).Assembly.GetType(script)));
		return o;
	}

	static Transform Part(string name) => GameObject.Find(name)?.transform;

	// The inspector: given values by field name; a clip or texture is a blank one named after the
	// field; an object or component field takes the scene object of the field's name.
	static void Fill(MonoBehaviour script, Dictionary<string, object> given)
	{
		foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			if (given.TryGetValue(f.Name, out var v) && t.IsInstanceOfType(v)) f.SetValue(script, v);
			else if (f.GetValue(script) != null) continue;
			else if (t == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (t == typeof(Texture2D)) f.SetValue(script, new Texture2D { name = f.Name });
			else if (t == typeof(Texture2D[])) f.SetValue(script, Enumerable.Range(1, 3).Select(i => new Texture2D { name = f.Name + i }).ToArray());
			else if (t == typeof(GameObject)) f.SetValue(script, GameObject.Find(f.Name));
			else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(script, GameObject.Find(f.Name)?.GetComponent(t));
		}
	}
}
