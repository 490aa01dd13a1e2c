/*
 * Opens the screen with given earnings and a list of handler presses. Each test then matches parts
 * of the state line to check the earnings text, which buttons show, the turn of the display, the
 * unlock dialog, the cash warning, the stored ownership keys and the level asked for.
 */
using UnityEngine;
using Xunit;

// PlayerPrefs is static, so every test opens the screen through Open, which sets the keys it reads.
public class VehicleSelectionTests
{
	private static Scene Open(int totalEarning, params string[] presses)
	{
		// TotalEarning is left out because the Scene constructor sets it from the argument.
		foreach (string key in new[] { "Vehicle", "Vehicle1", "Vehicle2", "Vehicle3", "Level" })
		{
			PlayerPrefs.SetInt(key, 0);
		}
		Scene scene = new Scene(totalEarning);
		foreach (string press in presses)
		{
			scene.Press(press);
		}
		return scene;
	}

	[Fact]
	public void OpeningOwnsTheFirstVehicleAndShowsEarnings()
	{
		string state = VehicleSelectionTests.Open(700).State();
		Assert.Contains("text=\" $ 700\" left=False right=True select=True buy=False", state);
		// Open zeroed Vehicle1 and Level, so reading 1 shows that opening sets them.
		Assert.Contains("Vehicle1=1 Vehicle2=0 Vehicle3=0 Level=1", state);
	}

	[Fact]
	public void BrowsingTurnsTheDisplayAndShowsOnlyTheSelectedVehicle()
	{
		Scene scene = VehicleSelectionTests.Open(0, "RightButton");
		Assert.Contains("vehicle=1 text=\" $ 0\" left=True right=True select=False buy=True", scene.State());
		scene.Press("RightButton");
		Assert.Contains("vehicle=2 text=\" $ 0\" left=True right=False select=False buy=True", scene.State());
		// Rotation is 90 degrees per vehicle index: index 2 gives 180, then going back to 1 gives
		// 90.
		Assert.Contains("rotationY=180 specs=2 price=2", scene.State());
		scene.Press("LeftButton");
		Assert.Contains("rotationY=90 specs=1 price=1", scene.State());
	}

	[Fact]
	public void NextOnAnOwnedVehicleSavesItAndAsksForLevelSelection()
	{
		Assert.EndsWith("Vehicle=1 Vehicle1=1 Vehicle2=0 Vehicle3=0 Level=1 level=\"Level Selection\"", VehicleSelectionTests.Open(0, "NextButton").State());
	}

	[Fact]
	public void NextOnALockedVehicleSlidesTheDialogOnlyWhenAffordable()
	{
		// 5000 equals the second vehicle's price, so the dialog is moved to y=-1. 9999 is short of
		// 10000 for the third, so it stays at 0 and nothing is saved.
		Assert.Contains("dialogY=-1", VehicleSelectionTests.Open(5000, "RightButton", "NextButton").State());
		string tooLittle = VehicleSelectionTests.Open(9999, "RightButton", "RightButton", "NextButton").State();
		Assert.Contains("dialogY=0", tooLittle);
		Assert.EndsWith("Vehicle=0 Vehicle1=1 Vehicle2=0 Vehicle3=0 Level=1 level=\"Vehicle Selection\"", tooLittle);
	}

	[Fact]
	public void BuyingDeductsThePriceOnlyWhenConfirmedAndAffordable()
	{
		Scene scene = VehicleSelectionTests.Open(6000, "RightButton", "BuyButton");
		Assert.Contains("dialog=True", scene.State());
		scene.Press("yesButton");
		// 6000 minus 5000 leaves 1000; owning index 1 is stored under Vehicle2, one above the
		// index.
		Assert.Contains("text=\" $ 1000\" left=True right=True select=True buy=False dialog=False", scene.State());
		Assert.Contains("TotalEarning=1000 Vehicle=0 Vehicle1=1 Vehicle2=1 Vehicle3=0", scene.State());
		// Exactly 10000 is enough for the third vehicle.
		Assert.EndsWith("Vehicle3=1 Level=1 level=\"Vehicle Selection\"", VehicleSelectionTests.Open(10000, "RightButton", "RightButton", "BuyButton", "yesButton").State());
		scene = VehicleSelectionTests.Open(9999, "RightButton", "RightButton", "BuyButton", "yesButton");
		Assert.Contains("cash=True", scene.State());
		Assert.Contains("TotalEarning=9999 Vehicle=0 Vehicle1=1 Vehicle2=0 Vehicle3=0", scene.State());
		scene.Press("OKButton");
		Assert.Contains("cash=False", scene.State());
		// Declining closes the dialog without charging or granting ownership.
		scene = VehicleSelectionTests.Open(6000, "RightButton", "BuyButton", "noButton");
		Assert.Contains("dialog=False", scene.State());
		Assert.Contains("TotalEarning=6000 Vehicle=0 Vehicle1=1 Vehicle2=0", scene.State());
	}

	[Fact]
	public void HomeAsksForTheMainMenu()
	{
		Assert.EndsWith("level=\"Main Menu\"", VehicleSelectionTests.Open(0, "HomeButton").State());
	}
}
