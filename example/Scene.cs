/*
 * Runs the screen without the engine and prints one state line after opening and after each press.
 * The constructor wires objects and stores the earnings and level name before Start runs, so Start
 * sees them. PlayerPrefs and the level name are static, so their values carry across Scene
 * instances in one process.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the vehicle selection screen: builds its scene's objects, calls Start and
/// Update by name, and presses the buttons named on standard input, one a line.
/// </summary>
public class Scene
{
	public VehicleSelection screen;

	public Scene(int totalEarning)
	{
		// Three vehicles: each array has one slot per vehicle index 0 to 2, and only the second
		// and third carry a price.
		this.screen = new VehicleSelection
		{
			leftButton = new GameObject(),
			rightButton = new GameObject(),
			backButton = new GameObject(),
			selectButton = new GameObject(),
			buyBtn = new GameObject(),
			totalEarningTxt = new Text(),
			unlockDialog = new GameObject(),
			unlockDialogYesButton = new GameObject(),
			unlockDialogNoButton = new GameObject(),
			insuficientCash = new GameObject(),
			RotateME = new GameObject(),
			List = new GameObject[3],
			Car_Specs = new Transform[3],
			HarvesterPrice = new GameObject[3],
			Vehicle2Price = 5000,
			Vehicle3Price = 10000
		};
		this.screen.unlockDialog.SetActive(false);
		this.screen.insuficientCash.SetActive(false);
		for (int i = 0; i < 3; i++)
		{
			this.screen.List[i] = new GameObject();
			this.screen.Car_Specs[i] = new GameObject().transform;
			// Only index 0 starts shown, so State first reports specs=0 price=0.
			this.screen.Car_Specs[i].gameObject.SetActive(i == 0);
			this.screen.HarvesterPrice[i] = new GameObject();
			this.screen.HarvesterPrice[i].SetActive(i == 0);
		}
		// Unity has loaded this screen's own level when the scene starts.
		Application.LoadLevel("Vehicle Selection");
		// Stored before Start, which runs next, so the screen opens with these earnings.
		PlayerPrefs.SetInt("TotalEarning", totalEarning);
		this.Call("Start");
		this.Call("Update");
	}

	/// <summary>Calls a button's handler, then runs one frame.</summary>
	public void Press(string handler)
	{
		this.Call(handler);
		this.Call("Update");
	}

	private void Call(string name)
	{
		// Only parameterless methods can be called. A name that matches none makes GetMethod
		// return null, so Invoke throws and Main stops.
		typeof(VehicleSelection).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this.screen, null);
	}

	public string State()
	{
		VehicleSelection s = this.screen;
		string prefs = "";
		foreach (string key in new[] { "TotalEarning", "Vehicle", "Vehicle1", "Vehicle2", "Vehicle3", "Level" })
		{
			prefs += " " + key + "=" + PlayerPrefs.GetInt(key);
		}
		return $"vehicle={s.selectedVehicle} text=\"{s.totalEarningTxt.text}\" left={s.leftButton.activeSelf} right={s.rightButton.activeSelf} select={s.selectButton.activeSelf} buy={s.buyBtn.activeSelf} dialog={s.unlockDialog.activeSelf} dialogY={s.unlockDialog.transform.position.y} cash={s.insuficientCash.activeSelf} rotationY={s.RotateME.transform.rotation.eulerAngles.y} specs={Scene.Shown(Array.ConvertAll(s.Car_Specs, t => t.gameObject))} price={Scene.Shown(s.HarvesterPrice)}{prefs} level=\"{Application.loadedLevelName}\"";
	}

	private static string Shown(GameObject[] objects)
	{
		// Lists the indices of active objects: actives false,true,false give "1", and none active
		// gives an empty string.
		return string.Join(",", Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf));
	}

	public static void Main(string[] args)
	{
		Scene scene = new Scene(int.Parse(args[0]));
		Console.WriteLine(scene.State());
		string line;
		// Reads until end of input, printing one state line per press after the opening one.
		while ((line = Console.ReadLine()) != null)
		{
			scene.Press(line.Trim());
			Console.WriteLine(scene.State());
		}
	}
}
