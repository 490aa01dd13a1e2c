/*
 * Runs a vehicle selection screen whose state lives in PlayerPrefs: the "TotalEarning" cash, the
 * ownership flags "Vehicle1" to "Vehicle3", and the chosen vehicle. Each frame, Update rereads
 * that state, shows or hides the arrow buttons at the ends of List, and swaps between the Buy and
 * Select buttons through setLocks. The arrow handlers step selectedVehicle, turn RotateME by 90
 * degrees and show only the matching spec and price panels. A purchase runs BuyButton, then
 * yesButton, then unlockFunction, which deducts the price and sets the ownership flag. NextButton
 * saves the choice and loads level selection only when the vehicle is not locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleSelection : MonoBehaviour
{
	public GameObject leftButton;

	public GameObject rightButton;

	public GameObject backButton;

	public GameObject selectButton;

	public Text totalEarningTxt;

	public GameObject unlockDialog;

	public GameObject unlockDialogYesButton;

	public GameObject unlockDialogNoButton;

	public GameObject insuficientCash;

	private bool isLocked;

	public GameObject buyBtn;

	public GameObject[] List;

	public int Vehicle2Price;

	public int Vehicle3Price;

	public int selectedVehicle;

	public Transform[] Car_Specs;

	public GameObject RotateME;

	private float rotationAngle;

	public GameObject[] HarvesterPrice;

	private void Start()
	{
		// Index 0 is marked as owned on every load, so the first vehicle never shows a Buy button.
		PlayerPrefs.SetInt("Vehicle1", 1);
		this.isLocked = false;
		this.totalEarningTxt.text = " $ " + PlayerPrefs.GetInt("TotalEarning", 0);
		PlayerPrefs.SetInt("Level", 1);
	}

	private void Update()
	{
		// The bounds are 0 and List.Length - 1. Hiding an arrow at either end is what keeps
		// LeftButton and RightButton from stepping the index outside the arrays.
		this.setLeftRightButtons(this.selectedVehicle, 0, this.List.Length - 1);
		this.setLocks();
		this.totalEarningTxt.text = " $ " + PlayerPrefs.GetInt("TotalEarning", 0);
	}

	/// <summary>
	/// With a single-entry List, min equals max, so the last check wins: the left button shows and
	/// the right one is hidden.
	/// </summary>
	private void setLeftRightButtons(int number, int min, int max)
	{
		if (number != min && number != max)
		{
			this.rightButton.SetActive(true);
			this.leftButton.SetActive(true);
		}
		if (number == min)
		{
			this.leftButton.SetActive(false);
			this.rightButton.SetActive(true);
		}
		if (number == max)
		{
			this.rightButton.SetActive(false);
			this.leftButton.SetActive(true);
		}
	}

	/// <summary>
	/// Only indices 1 and 2 are handled. The dialog slides to y = -1 over one second, and only when
	/// the vehicle is unowned and the cash covers its price.
	/// </summary>
	private void showDialogs()
	{
		if (this.selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") >= this.Vehicle2Price && PlayerPrefs.GetInt("Vehicle2") == 0)
		{
			iTween.MoveTo(this.unlockDialog, iTween.Hash(new object[]
			{
				"y",
				-1f,
				"easeType",
				iTween.EaseType.easeOutBack,
				"loopType",
				iTween.LoopType.none,
				"time",
				1f
			}));
		}
		else if (this.selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") >= this.Vehicle3Price && PlayerPrefs.GetInt("Vehicle3") == 0)
		{
			iTween.MoveTo(this.unlockDialog, iTween.Hash(new object[]
			{
				"y",
				-1f,
				"easeType",
				iTween.EaseType.easeOutBack,
				"loopType",
				iTween.LoopType.none,
				"time",
				1f
			}));
		}
	}

	/// <summary>
	/// For example, with 500 cash and a Vehicle2Price of 300, selecting index 1 leaves 200 cash and
	/// sets Vehicle2 to 1.
	/// </summary>
	private void unlockFunction()
	{
		if (this.selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") >= this.Vehicle2Price)
		{
			PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - this.Vehicle2Price);
			PlayerPrefs.SetInt("Vehicle2", 1);
			this.isLocked = true;
		}
		else if (this.selectedVehicle == 1 && PlayerPrefs.GetInt("TotalEarning") <= this.Vehicle2Price)
		{
			this.insuficientCash.SetActive(true);
		}
		if (this.selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") >= this.Vehicle3Price)
		{
			PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - this.Vehicle3Price);
			PlayerPrefs.SetInt("Vehicle3", 1);
			this.isLocked = true;
		}
		else if (this.selectedVehicle == 2 && PlayerPrefs.GetInt("TotalEarning") <= this.Vehicle3Price)
		{
			this.insuficientCash.SetActive(true);
		}
	}

	/// <summary>
	/// This is rebuilt from PlayerPrefs on every Update, so after each frame isLocked and the
	/// Buy/Select buttons match the stored flag for selectedVehicle. An index outside 0 to 2 hides
	/// Buy and leaves Select as it was.
	/// </summary>
	private void setLocks()
	{
		this.buyBtn.SetActive(false);
		this.isLocked = false;
		if (this.selectedVehicle == 0 && PlayerPrefs.GetInt("Vehicle1") == 0)
		{
			this.buyBtn.SetActive(true);
			this.selectButton.SetActive(false);
			this.isLocked = true;
		}
		else if (this.selectedVehicle == 0 && PlayerPrefs.GetInt("Vehicle1") == 1)
		{
			this.buyBtn.SetActive(false);
			this.selectButton.SetActive(true);
			this.isLocked = false;
		}
		if (this.selectedVehicle == 1 && PlayerPrefs.GetInt("Vehicle2") == 0)
		{
			this.buyBtn.SetActive(true);
			this.selectButton.SetActive(false);
			this.isLocked = true;
		}
		else if (this.selectedVehicle == 1 && PlayerPrefs.GetInt("Vehicle2") == 1)
		{
			this.buyBtn.SetActive(false);
			this.selectButton.SetActive(true);
			this.isLocked = false;
		}
		if (this.selectedVehicle == 2 && PlayerPrefs.GetInt("Vehicle3") == 0)
		{
			this.buyBtn.SetActive(true);
			this.selectButton.SetActive(false);
			this.isLocked = true;
		}
		else if (this.selectedVehicle == 2 && PlayerPrefs.GetInt("Vehicle3") == 1)
		{
			this.buyBtn.SetActive(false);
			this.selectButton.SetActive(true);
			this.isLocked = false;
		}
	}

	/// <summary>
	/// mlist supplies only the count, so Car_Specs and HarvesterPrice must each have at least as
	/// many entries as List.
	/// </summary>
	private void setAllGameObjectFalse(GameObject[] mlist)
	{
		for (int i = 0; i < mlist.Length; i++)
		{
			this.Car_Specs[i].gameObject.SetActive(false);
			this.HarvesterPrice[i].SetActive(false);
		}
	}

	private void setGameObjectActive(GameObject[] mlist, int n)
	{
		this.Car_Specs[n].gameObject.SetActive(true);
		this.HarvesterPrice[n].SetActive(true);
	}

	public void LeftButton()
	{
		// There is no bounds check here; the left arrow, hidden at index 0, is what prevents the
		// index going below zero.
		this.selectedVehicle--;
		// rotationAngle accumulates in 90-degree steps; for example, two right presses and then
		// one left press give 90 degrees.
		this.RotateME.transform.rotation = Quaternion.Euler(0f, this.rotationAngle - 90f, 0f);
		this.rotationAngle -= 90f;
		this.setAllGameObjectFalse(this.List);
		this.setGameObjectActive(this.List, this.selectedVehicle);
	}

	public void RightButton()
	{
		this.selectedVehicle++;
		this.RotateME.transform.rotation = Quaternion.Euler(0f, this.rotationAngle + 90f, 0f);
		this.rotationAngle += 90f;
		this.setAllGameObjectFalse(this.List);
		this.setGameObjectActive(this.List, this.selectedVehicle);
	}

	public void NextButton()
	{
		if (this.isLocked)
		{
			this.showDialogs();
		}
		else
		{
			// The index is stored 1-based, so index 0 is saved as 1.
			PlayerPrefs.SetInt("Vehicle", this.selectedVehicle + 1);
			Application.LoadLevel("Level Selection");
		}
	}

	public void HomeButton()
	{
		Application.LoadLevel("Main Menu");
	}

	public void BuyButton()
	{
		this.unlockDialog.SetActive(true);
	}

	public void yesButton()
	{
		this.unlockFunction();
		// Update rewrites this text in its own " $ " format on the next frame.
		this.totalEarningTxt.text = " " + PlayerPrefs.GetInt("TotalEarning") + " $";
		this.unlockDialog.SetActive(false);
	}

	public void noButton()
	{
		this.unlockDialog.SetActive(false);
	}

	public void OKButton()
	{
		this.insuficientCash.SetActive(false);
	}
}
