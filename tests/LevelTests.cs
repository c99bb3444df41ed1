/*
 * Drives the game through Player from the splash to the army selection and on to the placement and
 * level screens. It checks which buttons unlock, what the picks store in PlayerPrefs and which
 * scene loads after each pick.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Player {

	[Fact]
	public void PlacementsOpenUpToLevelInfoAndAPickLeadsIntoTheBattle () {
		Play ("wait 6", "Play_Button");
		PickTheArmy ();
		PlacementSelectionManager placements = Find<PlacementSelectionManager> ();
		// enemyPlacement is already stored when the placement screen opens, within 0 to 3
		// inclusive.
		Assert.InRange (PlayerPrefs.GetInt ("enemyPlacement"), 0, 3);
		// With no levelInfo stored, only the first of the five placement buttons is interactable.
		Assert.Equal (new[] { true, false, false, false, false }, placements.Placements.Select (b => b.interactable));
		// Back must leave playerPlacement at GetInt's default of 0, even after placement 6 was
		// clicked.
		Play ("Next_Button_Click", "Placement_Button 6", "Back_Button");
		Assert.Equal (0, PlayerPrefs.GetInt ("playerPlacement"));
		Assert.Equal (2, Application.loadedLevel);
		// Setting levelInfo to 3 before reopening the screen is expected to unlock the first three
		// placements.
		PlayerPrefs.SetInt ("levelInfo", 3);
		PickTheArmy ();
		placements = Find<PlacementSelectionManager> ();
		Assert.Equal (new[] { true, true, true, false, false }, placements.Placements.Select (b => b.interactable));
		Play ("Placement_Button 7");
		Assert.Equal (7, PlayerPrefs.GetInt ("playerPlacement"));
		Assert.True (placements.Next_Button.interactable);
		// Printed captures the console, so the interstitial shown by Next_Button_Click is checked
		// as text.
		Assert.Contains ("Showing ad interstitial_4", Printed ("Next_Button_Click"));
		Assert.True (placements.Laoding_Bar.activeSelf);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void StoredLevelsUnlockTheirButtonsWhichOpenTheBattle () {
		PlayerPrefs.SetInt ("level1", 1);
		PlayerPrefs.SetInt ("level5", 1);
		Play ("wait 6", "Play_Button");
		// The scale is lowered before the level screen opens, so the check below shows that
		// opening it resets the scale to 1.
		Time.timeScale = 0.5f;
		PickTheArmy ();
		LevelManager levels = Find<LevelManager> ();
		Assert.Equal (1f, Time.timeScale);
		// Storing level1 and level5 as 1 unlocks the first and fifth buttons only.
		Assert.Equal (new[] { true, false, false, false, true }, levels.Levels_Array.Select (o => o.GetComponent<Button> ().interactable));
		Play ("OpenLevelGamePlay 6", "Back");
		Assert.Equal (0, PlayerPrefs.GetInt ("playerPlacement"));
		Assert.Equal (2, Application.loadedLevel);
		PickTheArmy ();
		levels = Find<LevelManager> ();
		// The number passed to OpenLevelGamePlay is the one expected in playerPlacement before
		// scene 4 loads.
		Play ("OpenLevelGamePlay 9");
		Assert.True (levels.Loading_Image.activeSelf);
		Assert.Equal (9, PlayerPrefs.GetInt ("playerPlacement"));
		Assert.Equal (4, Application.loadedLevel);
	}
}
