// The start: the host's part. It registers the build list, builds each scene's objects in code as
// the Unity scenes would hold them, runs frames, and takes the player's clicks as typed lines:
// `wait S`, `look`, or `NAME [ARG]` for a button or handler (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class Game {

	static void Main () {
		Boot ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Line (line);
	}

	// Starts a new run on the splash, leaving nothing of an earlier one but PlayerPrefs.
	public static void Boot () {
		Engine.Reset (("Splash_Screen", Splash), ("Main_Scene", Menu), ("Army_Selection", Army), ("Level_Selection", Levels), ("GamePlay", Battle));
		Engine.pending = 0;
		Engine.Frame ();
	}

	public static void Line (string line) {
		line = line.Trim ();
		string[] word = line.Split (' ');
		if (word [0] == "wait") {
			for (int f = (int)Math.Round (double.Parse (word [1], CultureInfo.InvariantCulture) * 60); f > 0; f--)
				Engine.Frame ();
			return;
		}
		if (word [0] == "look") {
			Engine.Look ();
			return;
		}
		try {
			Click (line, word);
		} catch (Exception e) {
			Console.WriteLine (e.Message);
		}
		EventSystem.current.currentSelectedGameObject = null;
		Engine.Frame ();
	}

	static void Click (string name, string[] word) {
		Button button = Engine.Active ().Where (o => o.name == name).Select (o => o.GetComponent<Button> ()).FirstOrDefault (b => b != null);
		if (button != null && !(button.interactable && button.enabled)) {
			Console.WriteLine (name + " is not interactable");
			return;
		}
		EventSystem.current.currentSelectedGameObject = button?.gameObject;
		MonoBehaviour target = Engine.Behaviours ().FirstOrDefault (b => Engine.Method (b, word [0]) != null);
		if (target == null) {
			Console.WriteLine ("Nothing handles " + word [0]);
			return;
		}
		ParameterInfo[] parameters = Engine.Method (target, word [0]).GetParameters ();
		object[] args = parameters.Length == 0 ? null : new[] { parameters [0].ParameterType == typeof (Collider)
			? Engine.Active ().First (o => o.name == word [1]).GetComponent<Collider> () : (object)int.Parse (word [1]) };
		Engine.Call (target, word [0], args);
	}

	static GameObject Obj (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent?.transform;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new() {
		return Obj (name, parent).AddComponent<T> ();
	}

	static Button Btn (string name, bool interactable = true, GameObject parent = null) {
		Button button = Add<Button> (name, parent);
		button.interactable = interactable;
		return button;
	}

	static void Splash () {
		Obj ("Splash_Screen").AddComponent<Splash_Screen> ();
		GameObject music = Obj ("SoundManager");
		SoundManager sound = music.AddComponent<SoundManager> ();
		sound.BgSound = music.AddComponent<AudioSource> ();
		sound.ButtonClickedSound = new AudioClip { name = "Button_Click" };
		sound.levelCompleteSound = new AudioClip { name = "Level_Complete" };
		sound.levelFailedSound = new AudioClip { name = "Level_Failed" };
		AdsManager ads = Add<AdsManager> ("AdsManager");
		ads.rateUsURL = "market://details?id=com.company.game";
		ads.moreGamesURL = "market://search?q=pub:company";
		Add<Constants> ("Constants");
	}

	static void Menu () {
		Add<Main_Scene> ("Main_Scene").Loading_Bar = Obj ("Loading_Bar", null, false);
		foreach (string name in new[] { "Play_Button", "Rate_Us", "More", "Video_Button", "Back_Button" })
			Btn (name);
	}

	static void Army () {
		Selection_Scene_Script army = Add<Selection_Scene_Script> ("Selection_Scene_Script");
		army.Soldiers_Available = new GameObject[6];
		army.Army_UI = new GameObject[6];
		GameObject ui = Obj ("Army_UI");
		for (int i = 0; i < 6; i++) {
			army.Soldiers_Available [i] = Obj ("Soldier " + i, null, i == 0);
			Obj ("Model", army.Soldiers_Available [i]);
			Add<Text> ("Name", army.Soldiers_Available [i]).text = "Soldier " + i;
			Add<SpriteRenderer> ("Lock", army.Soldiers_Available [i]);
			Image image = Add<Image> ("Soldier_UI " + (i + 1), ui);
			image.sprite = Resources.Load<Sprite> ("soldiers_ui/" + (i + 1));
			army.Army_UI [i] = image.gameObject;
		}
		army.Selected_Army_Object = Obj ("Selected_Army_Object");
		for (int i = 0; i < 10; i++)
			Add<Image> ("Slot " + i, army.Selected_Army_Object).enabled = false;
		Btn ("Right_Click");
		Btn ("Left_Click");
		army.Select_Button = Btn ("Select_Click");
		Btn ("Remove_Click");
		army.Next_Button = Btn ("Next_Button_Click", false);
		army.Buy_Object = Obj ("Buy_Object", null, false);
		army.priceText = Add<Text> ("priceText", army.Buy_Object);
		army.priceText.text = "0";
		army.Buy_Button = Btn ("Buy_Click", true, army.Buy_Object);
		army.pricingArray = new[] { 0, 0, 0, 100, 200, 300 };
		army.coinText = Add<Text> ("coinText");
		army.Canvas = Obj ("Canvas");
		army.coinAnimationObject = Add<Image> ("Coin", army.Canvas).gameObject;
		army.coinAnimationObject.GetComponent<Image> ().enabled = false;
		army.Loading_Bar = Obj ("Loading_Bar", null, false);
	}

	static void Levels () {
		PlacementSelectionManager placements = Add<PlacementSelectionManager> ("PlacementSelectionManager");
		placements.Placements = Enumerable.Range (5, 5).Select (i => Btn ("Placement_Button " + i, false)).ToArray ();
		placements.Next_Button = Btn ("Next_Button_Click", false);
		Btn ("Back_Button");
		placements.Laoding_Bar = Obj ("Laoding_Bar", null, false);
		LevelManager levels = Add<LevelManager> ("LevelManager");
		levels.Levels_Array = Enumerable.Range (5, 5).Select (i => Btn ("OpenLevelGamePlay " + i, i == 5).gameObject).ToArray ();
		levels.Loading_Image = Obj ("Loading_Image", null, false);
		Btn ("Back");
	}

	static GameObject[] Group (string name, string item, int count, bool active, GameObject parent = null) {
		GameObject group = Obj (name, parent);
		return Enumerable.Range (0, count).Select (i => Obj (item + " " + i, group, active)).ToArray ();
	}

	static GameObject[] Images (string name, int count) {
		GameObject[] images = Group (name, "Image", count, true);
		foreach (GameObject image in images)
			image.AddComponent<Image> ();
		return images;
	}

	static void Battle () {
		GameManager battle = Add<GameManager> ("GameManager");
		// The spots are empty markers; their root is inactive so that look leaves them out.
		GameObject spots = Obj ("Placements", null, false);
		battle.Placements = new GamePlacements[10];
		for (int p = 0; p < 10; p++) {
			battle.Placements [p] = new GamePlacements { Positions = Group ("Placement " + p, "Spot", 10, true, spots).Select (o => o.transform).ToArray () };
			for (int i = 0; i < 10; i++)
				battle.Placements [p].Positions [i].position = new Vector3 (20 * p - 100, 0, 5 * i);
		}
		battle.enemeyTeam1 = Group ("Enemy_Team_1", "Enemy", 3, false);
		battle.enemeyTeam2 = Group ("Enemy_Team_2", "Enemy", 3, false);
		battle.enemeyTeam3 = Group ("Enemy_Team_3", "Enemy", 3, false);
		battle.enemeyTeam4 = Group ("Enemy_Team_4", "Enemy", 3, false);
		battle.temp_list = Group ("Soldier_Types", "Soldier", 6, false);
		battle.soldiersSelected = new GameObject[10];
		battle.Player_Team = Obj ("Player_Team");

		GamePlayManager manager = Add<GamePlayManager> ("GamePlayManager");
		manager.CameraPositons = new[] { Obj ("Camera_Holder") };
		manager.MainCamera = Obj ("Main Camera", manager.CameraPositons [0]);
		manager.MainCamera.AddComponent<Camera> ();
		manager.Selected_Army_UI = Images ("Selected_Army_UI", 10);
		manager.Enemy_Army_UI = Images ("Enemy_Army_UI", 3);
		manager.Objective_Panel = Obj ("Objective_Panel");
		manager.Pause_Panel = Obj ("Pause_Panel", null, false);
		manager.Loading_Bar = Obj ("Loading_Bar", null, false);
		for (int i = 5; i < 10; i++)
			Btn ("Placement_Button " + i);

		Soldier_Selection weapons = Add<Soldier_Selection> ("Soldier_Selection");
		weapons.Available_Soldiers_Types = battle.temp_list;
		weapons.Team_1 = Obj ("Team_1").transform;
		weapons.Team_1_Soldiers = new GameObject[7];
		weapons.temp_list = new List<GameObject> ();
		weapons.Weapon_Panel = Obj ("Weapon_Panel");
		weapons.Soldier_Nums = Add<Text> ("Soldier_Nums", weapons.Weapon_Panel);

		Add<flashtext> ("Flash_Trigger").text = Obj ("Flash_Text", null, false);
		Add<Collider> ("Heli");
		Add<Collider> ("Jeep");
	}
}
