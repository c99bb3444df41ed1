using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : Player {

	GameManager battle;
	GamePlayManager manager;

	// Ten picks of the second soldier on placement 5, as a player gets into a battle.
	void Enter () {
		Play ("wait 6", "Play_Button", "Right_Click");
		PickTheArmy ();
		Play ("Placement_Button 5", "Next_Button_Click");
		battle = Find<GameManager> ();
		manager = Find<GamePlayManager> ();
	}

	[Fact]
	public void EnemiesStandReadyAndTheArmySpawnsOnlyAfterTheObjective () {
		Enter ();
		Assert.True (manager.Objective_Panel.activeSelf);
		Assert.True (Time.timeScale < 0.001f);
		Assert.Equal (0.3f, SoundManager.instance.BgSound.volume);
		Assert.All (manager.Selected_Army_UI, o => Assert.Equal ("soldiers_ui/2", o.GetComponent<Image> ().sprite.name));
		for (int i = 0; i < 3; i++) {
			Assert.True (battle.enemeyTeam1 [i].activeSelf);
			Assert.Equal (battle.Placements [PlayerPrefs.GetInt ("enemyPlacement")].Positions [i].position, battle.enemeyTeam1 [i].transform.position);
			Assert.Equal ("Enemy_UI/5/" + (i + 1), manager.Enemy_Army_UI [i].GetComponent<Image> ().sprite.name);
		}
		Assert.False (battle.enemeyTeam2 [0].activeSelf);
		Assert.DoesNotContain ("(Clone)", Printed ("wait 3", "look"));
		Play ("Objective_Ok", "wait 0.9");
		Assert.False (manager.Objective_Panel.activeSelf);
		Assert.DoesNotContain ("(Clone)", Printed ("look"));
		Play ("wait 1.7");
		for (int i = 0; i < 10; i++) {
			GameObject soldier = battle.Player_Team.transform.GetChild (i).gameObject;
			Assert.True (soldier.activeSelf);
			Assert.Equal ("1", soldier.tag);
			Assert.Equal (battle.Placements [5].Positions [i].position, soldier.transform.position);
		}
		Assert.Equal ("(-25.8, 18.1, -82.76)", manager.MainCamera.transform.position.ToString ());
		Assert.Equal (new Vector3 (32, 90, 0), manager.MainCamera.transform.eulerAngles);
	}

	[Fact]
	public void CameraZoomsWithinItsLimitsPansAndStopsOnRelease () {
		Enter ();
		Camera camera = manager.MainCamera.GetComponent<Camera> ();
		Play ("Objective_Ok", "Camera_Zoom_In_Down", "wait 0.5");
		Assert.Equal (29, camera.fieldOfView);
		Play ("wait 1", "Camera_Zoom_In_Up");
		Assert.Equal (10, camera.fieldOfView);
		Play ("Camera_Zoom_Out_Down", "wait 1", "Camera_Zoom_Out_Up");
		Assert.Equal (60, camera.fieldOfView);
		Transform holder = manager.CameraPositons [0].transform;
		Play ("Up_Side_Camera", "wait 1.1");
		Assert.Equal (25.8f, holder.position.x);
		Play ("Right_Side_Camera", "wait 0.5", "_Mouse_Up");
		float z = holder.position.z;
		Assert.InRange (z, -70, -50);
		Play ("wait 1");
		Assert.Equal (z, holder.position.z);
		Play ("Camera_Button");
		Assert.True (manager.CameraFlag);
		Play ("Camera_Button");
		Assert.False (manager.CameraFlag);
	}

	[Fact]
	public void PauseRestartNextLevelAndHome () {
		Enter ();
		Play ("Objective_Ok");
		Assert.Contains ("Showing ad interstitial_3", Printed ("PauseButton"));
		Assert.True (manager.Pause_Panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Play ("ResumeButton");
		Assert.False (manager.Pause_Panel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Play ("Restart_Click");
		Assert.NotSame (manager, Find<GamePlayManager> ());
		manager = Find<GamePlayManager> ();
		Play ("next_level");
		Assert.Equal (2, PlayerPrefs.GetInt ("levelInfo"));
		Assert.NotSame (manager, Find<GamePlayManager> ());
		PlayerPrefs.SetInt ("levelInfo", 5);
		manager = Find<GamePlayManager> ();
		Play ("next_level");
		Assert.NotSame (manager, Find<GamePlayManager> ());
		Assert.Equal (5, PlayerPrefs.GetInt ("levelInfo"));
		Play ("PauseButton", "Home_Click");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void PlacementButtonStoresThePlacementAndDisablesItself () {
		Enter ();
		Play ("Placement_Button 6");
		Assert.Equal (6, PlayerPrefs.GetInt ("playerPlacement"));
		Assert.Contains ("Placement_Button 6 is not interactable", Printed ("Placement_Button 6"));
	}

	[Fact]
	public void WeaponPanelFillsTeamOneWithSevenSoldiersThenCloses () {
		Enter ();
		Soldier_Selection weapons = Find<Soldier_Selection> ();
		for (int i = 0; i < 7; i++)
			Play ("_Soldier_Selection 2");
		Assert.Equal ("7", weapons.Soldier_Nums.text);
		Assert.All (weapons.temp_list, o => Assert.Same (weapons.Team_1, o.transform.parent));
		Assert.All (weapons.temp_list, o => Assert.Equal ("Soldier 2", o.name));
		Assert.True (weapons.Weapon_Panel.activeSelf);
		Play ("_Soldier_Selection 3");
		Assert.Equal (weapons.temp_list, weapons.Team_1_Soldiers);
		Assert.False (weapons.Weapon_Panel.activeSelf);
	}

	[Fact]
	public void OnlyTheHeliFlashesTheTextForFiveSeconds () {
		Enter ();
		flashtext flash = Find<flashtext> ();
		Play ("Objective_Ok", "OnTriggerEnter Jeep");
		Assert.False (flash.text.activeSelf);
		Play ("OnTriggerEnter Heli", "wait 4.9");
		Assert.True (flash.text.activeSelf);
		Play ("wait 0.2");
		Assert.False (flash.text.activeSelf);
	}
}
