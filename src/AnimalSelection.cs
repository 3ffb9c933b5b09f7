/*
 * Drives an animal-choice menu. SelectAnimal shows the chosen model, fills four stat bars, and
 * saves the choice both to PlayerPrefs and to the static LoadScene. Next and Previous buttons step
 * a scrollbar across the animal list. Start restores the saved animal, or Zebra on the first run,
 * so Anim, the four models, the bars and a LevelSelection on this object must be in place first.
 * Update only keeps the arrow buttons matched to the scrollbar ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimalSelection : MonoBehaviour {

	public Animation Anim;

	public GameObject Zebra;
	public GameObject Boar;
	public GameObject Bear;
	public GameObject Stag;

	public AudioSource Audio;

	public Image Power;
	public Image Speed;
	public Image Weight;
	public Image Complexity;

	public Scrollbar ButtonSlider;

	public LevelSelection _LevelSelection;

	/// <summary>
	/// Static, so the chosen scene name outlives this component and any scene load. It is Jungle
	/// for Zebra and Boar and Desert for every other animal.
	/// </summary>
	public static string LoadScene;

	public GameObject Next;
	public GameObject Previous;

	void Start () {

		// Replaces any inspector value. GetComponent yields null when this object has no
		// LevelSelection, and SelectAnimal then throws at the level-selection call.
		_LevelSelection = GetComponent <LevelSelection> ();

		// A PlayCount1 of 0 means nothing was saved yet, so Zebra is chosen and the flag is set.
		// Later runs restore the saved Animal, and a name that matches no case changes nothing.
		if (PlayerPrefs.GetInt ("PlayCount1", 0) == 0) {
			SelectAnimal ("Zebra");
			PlayerPrefs.SetInt ("PlayCount1", 1);
		} else {
			SelectAnimal (PlayerPrefs.GetString ("Animal"));
		}
	}

	void Update () {
	
		// These are exact comparisons, so only the end values hide a button: 0 hides Previous, 1
		// hides Next, and any value strictly between shows both.
		if (ButtonSlider.value == 0) {
			Previous.SetActive (false);
			Next.SetActive (true);
		} else if (ButtonSlider.value == 1) {
			Previous.SetActive (true);
			Next.SetActive (false);
		} else if (ButtonSlider.value > 0 && ButtonSlider.value < 1) {
			Previous.SetActive (true);
			Next.SetActive (true);
		}

	}

	/// <summary>
	/// Every case runs the same steps in order: set MenuManager.Forbidden (true for Boar, Lion,
	/// Rhino, Elephant and Wolf), fill the bars, store a GUN index, play GunMov, show at most one
	/// model, run the animal's level selection, set LoadScene, and save the name for Start. Lion,
	/// Rhino, Elephant and Wolf have no model here, so all four are hidden.
	/// </summary>
	public void SelectAnimal(string Animal)			//When User Select an Animal this fucntion will be called.
	{		
		switch (Animal) 
		{

		case "Zebra":

			MenuManager.Forbidden = false;

			ZebraFeature ();

			PlayerPrefs.SetInt ("GUN", 0);

			Anim.Play ("GunMov");

			Zebra.SetActive (true);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.ZebraLevelSelection ();

			LoadScene = "Jungle";

			PlayerPrefs.SetString ("Animal", "Zebra");

			break;


		case "Boar":

			MenuManager.Forbidden = true;

			BoarFeature ();

			PlayerPrefs.SetInt ("GUN", 1);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (true);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.BoarLevelSelection ();

			LoadScene = "Jungle";

			PlayerPrefs.SetString ("Animal", "Boar");

			break;


		case "Bear":

			MenuManager.Forbidden = false;

			BearFeature ();

			PlayerPrefs.SetInt ("GUN", 2);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (true);
			Stag.SetActive (false);

			_LevelSelection.BearLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Bear");

			break;


		case "Stag":

			MenuManager.Forbidden = false;

			StagFeature ();

			PlayerPrefs.SetInt ("GUN", 3);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (true);

			_LevelSelection.StagLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Stag");

			break;


		case "Lion":


			MenuManager.Forbidden = true;

			LionFeature ();

			PlayerPrefs.SetInt ("GUN", 4);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.LionLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Lion");

			break;


		case "Rhino":


			MenuManager.Forbidden = true;

			RhinoFeature ();

			PlayerPrefs.SetInt ("GUN", 5);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.RhinorLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Rhino");

			break;


		case "Elephant":

			MenuManager.Forbidden = true;

			ElephantFeature ();

			PlayerPrefs.SetInt ("GUN", 6);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.ElephantLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Elephant");

			break;


		case "Wolf":


			MenuManager.Forbidden = true;

			WolfFeature ();

			PlayerPrefs.SetInt ("GUN", 6);

			Anim.Play ("GunMov");

			Zebra.SetActive (false);
			Boar.SetActive (false);
			Bear.SetActive (false);
			Stag.SetActive (false);

			_LevelSelection.WolfLevelSelection ();

			LoadScene = "Desert";

			PlayerPrefs.SetString ("Animal", "Wolf");

			break;

			

		}
	}



	/// <summary>
	/// Uses the legacy Application.LoadLevel to open the Jungle scene by name.
	/// </summary>
	public void GoForHunt()
	{
		Application.LoadLevel ("Jungle");
	}




	/// <summary>
	/// Each Feature method writes four fillAmount values from 0 to 1, the fraction of each filled
	/// Image that is drawn. For example, 0.9 draws nine tenths of the Speed bar.
	/// </summary>
	public void ZebraFeature()				//	Feature Of Animals For UI 
	{

		Power.fillAmount = 0.2f;			
		Speed.fillAmount = 0.9f;			
		Weight.fillAmount = 0.4f;			
		Complexity.fillAmount = 0.3f;	

	}


	public void BoarFeature()				
	{

		Power.fillAmount = 0.8f;			
		Speed.fillAmount = 0.3f;			
		Weight.fillAmount = 0.6f;			
		Complexity.fillAmount = 0.5f;	

	}



	public void BearFeature()				
	{

		Power.fillAmount = 0.7f;			
		Speed.fillAmount = 0.6f;			
		Weight.fillAmount = 0.7f;			
		Complexity.fillAmount = 0.9f;	

	}



	public void StagFeature()				
	{

		Power.fillAmount = 0.1f;			
		Speed.fillAmount = 1f;			
		Weight.fillAmount = 0.2f;			
		Complexity.fillAmount = 0.2f;	

	}



	public void LionFeature()				
	{

		Power.fillAmount = 1f;			
		Speed.fillAmount = 0.8f;			
		Weight.fillAmount = 0.7f;			
		Complexity.fillAmount =  0.9f;	

	}



	public void RhinoFeature()				
	{

		Power.fillAmount = 0.7f;			
		Speed.fillAmount = 0.6f;			
		Weight.fillAmount = 1f;			
		Complexity.fillAmount = 0.7f;	

	}



	public void ElephantFeature()				
	{

		Power.fillAmount = 1f;			
		Speed.fillAmount = 0.2f;			
		Weight.fillAmount = 1f;			
		Complexity.fillAmount = 0.8f;	

	}



	public void WolfFeature()				
	{

		Power.fillAmount = 0.5f;			
		Speed.fillAmount = 0.6f;			
		Weight.fillAmount = 0.4f;			
		Complexity.fillAmount = 0.5f;	

	}



	/// <summary>
	/// Moves the scrollbar a fixed 0.228 per press. From 0, four Next presses reach 0.912, still
	/// under 1, so Update keeps both arrows visible. Any other Button string does nothing.
	/// </summary>
	public void animalSlider(string Button)
	{
		switch (Button)
		{
		case "Next":

			ButtonSlider.value = ButtonSlider.value + 0.228f;

			break;


		case "Previous":

			ButtonSlider.value = ButtonSlider.value - 0.228f;

			break;

		}
	}

}
