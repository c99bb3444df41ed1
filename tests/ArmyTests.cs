using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArmyTests : Player {

	Selection_Scene_Script army;

	void Enter (params string[] lines) {
		Play ("wait 6");
		Play (lines);
		Play ("Play_Button");
		army = Find<Selection_Scene_Script> ();
	}

	[Fact]
	public void CarouselStepsThroughTheCellsAndOffersLockedOnesForSale () {
		Enter ("Video_Button");
		Assert.Equal ("100", army.coinText.text);
		Play ("Left_Click", "Right_Click", "Right_Click");
		Assert.Equal (2, army.Active_Cell);
		Assert.False (army.Buy_Object.activeSelf);
		Assert.True (army.Select_Button.interactable);
		Play ("Right_Click");
		Assert.True (army.Soldiers_Available [3].activeSelf);
		Assert.False (army.Soldiers_Available [2].activeSelf);
		Assert.True (army.Buy_Object.activeSelf);
		Assert.Equal ("100", army.priceText.text);
		Assert.False (army.Select_Button.interactable);
		Play ("Right_Click", "Right_Click", "Right_Click");
		Assert.Equal (5, army.Active_Cell);
		Assert.Equal ("300", army.priceText.text);
		Play ("Left_Click", "Left_Click", "Left_Click");
		Assert.False (army.Buy_Object.activeSelf);
		Assert.True (army.Select_Button.interactable);
	}

	[Fact]
	public void TenPicksEnableNextWhichOpensTheLevelSelection () {
		Enter ();
		Play ("Remove_Click", "Right_Click");
		for (int i = 0; i < 9; i++)
			Play ("Select_Click");
		Assert.False (army.Next_Button.interactable);
		Assert.Equal ("soldiers_ui/2", army.Selected_Army_Object.transform.GetChild (8).GetComponent<Image> ().sprite.name);
		Assert.True (army.Selected_Army_Object.transform.GetChild (8).GetComponent<Image> ().enabled);
		Play ("Select_Click", "Select_Click");
		Assert.Equal (10, Constants.Army_index_list.Count);
		Assert.True (army.Next_Button.interactable);
		Play ("Remove_Click");
		Assert.False (army.Next_Button.interactable);
		Assert.False (army.Selected_Army_Object.transform.GetChild (9).GetComponent<Image> ().enabled);
		Play ("Select_Click", "Next_Button_Click");
		Assert.True (army.Loading_Bar.activeSelf);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void BuyingWithEnoughCoinsUnlocksTheSoldierAndCountsTheCoinsDown () {
		Enter ("Video_Button", "Video_Button");
		Play ("Right_Click", "Right_Click", "Right_Click", "Right_Click", "Buy_Click", "wait 0.45");
		Assert.Equal (0, PlayerPrefs.GetInt ("coins"));
		Assert.Equal ("160", army.coinText.text);
		Assert.Same (army.Canvas.transform, Find<iTween> ().transform.parent);
		Assert.True (army.Buy_Object.activeSelf);
		Play ("wait 2.1");
		Assert.Equal ("0", army.coinText.text);
		Assert.Equal (5, PlayerPrefs.GetInt ("soldierInfo"));
		Assert.False (army.Soldiers_Available [4].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled);
		Assert.True (army.Select_Button.interactable);
		Assert.False (army.Buy_Object.activeSelf);
		Assert.Null (Find<iTween> ());
	}

	[Fact]
	public void BuyingWithTooFewCoinsChangesNothing () {
		Enter ("Video_Button");
		Play ("Right_Click", "Right_Click", "Right_Click", "Right_Click", "Buy_Click", "wait 2");
		Assert.Equal (100, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (3, PlayerPrefs.GetInt ("soldierInfo"));
		Assert.True (army.Soldiers_Available [4].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled);
		Assert.True (army.Buy_Object.activeSelf);
		Assert.False (army.Select_Button.interactable);
	}
}
