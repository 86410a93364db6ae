/*
 * Shows one stocked food at a time and applies the effects when a food is eaten. Each prefab's
 * name doubles as the PlayerPrefs key for its stock count, and only foods with a positive count
 * are shown. Init, Next and Previous scan for such a food, spawn it under Parent and update the
 * count label. Eat acts on foodName, which TriggerEat sets from the dropped object. Eat then
 * spends one unit and calls Init to refresh the display.
 */
using UnityEngine;

public class Food : MonoBehaviour 
{
	/// <summary>
	/// Index into Prefab and the bonus label arrays for the food on display.
	/// </summary>
	internal int foodOrder;
	int items;

	/// <summary>
	/// Written by each scan and by TriggerEat, and cleared at the end of Eat.
	/// </summary>
	internal string foodName ;
	internal GameObject prefabFood;

	public GameObject Parent;
	public GameObject market;
	public GameObject nextButton;
	public GameObject previousButton;
	public UILabel foodCount;

	public GameObject[] Prefab;
	/// <summary>
	/// Label text is used as numbers: the hunger bonus sets both the food gain and the level
	/// points.
	/// </summary>
	public UILabel[] hungryBonus;
	public UILabel[] healthBonus;

	void Start () 
	{
		items = Prefab.Length;
	}
	
	public void Init () 
	{
		Destroy();
		// Shows the first food, in Prefab order, whose stored count is above 0.
		for (int i = 0; i < Prefab.Length; i++) 
		{
			// A GameObject's ToString gives its name followed by " (UnityEngine.GameObject)", so
			// stripping that suffix leaves the bare name.
			foodName = Prefab[i].ToString().Replace(" (UnityEngine.GameObject)", string.Empty);
			
			if (PlayerPrefs.GetInt(foodName) > 0) 
			{
				prefabFood = NGUITools.AddChild(Parent, Prefab[i]);
				foodOrder = i;
				foodCount.text = PlayerPrefs.GetInt(foodName).ToString();
				break;
			}
		}
		ShowNoFoodButton();
	}

	public void Next () 
	{
		// Clamping to items lets the index equal Prefab.Length; the loop then just finds nothing,
		// and foodOrder stays on the food shown.
		for (int i = Mathf.Clamp(foodOrder + 1, 0, items); i < Prefab.Length; i++) 
		{
			foodName = Prefab[i].ToString().Replace(" (UnityEngine.GameObject)", string.Empty);
			
			if (PlayerPrefs.GetInt(foodName) > 0) 
			{
				Destroy();
				prefabFood = NGUITools.AddChild(Parent, Prefab[i]);
				foodOrder = i;
				foodCount.text = PlayerPrefs.GetInt(foodName).ToString();
				break;
			}
		}
	
		ShowNoFoodButton();
	}
	
	public void Previous () 
	{
		// From index 0 the clamp gives 0 again, so the scan only rechecks the first food.
		for (int i = Mathf.Clamp(foodOrder - 1, 0, items); i >= 0; i--) 
		{
			foodName = Prefab[i].ToString().Replace(" (UnityEngine.GameObject)", string.Empty);
			
			if (PlayerPrefs.GetInt(foodName) > 0) 
			{
				Destroy();
				prefabFood = NGUITools.AddChild(Parent, Prefab[i]);
				foodOrder = i;
				foodCount.text = PlayerPrefs.GetInt(foodName).ToString();
				break;
			}
		}
		
		ShowNoFoodButton();
	}
	
	
	
	public void Eat () 
	{
		// Potions skip the hunger check, play their animation, trigger the level-up particles
		// after 5 seconds and spend one unit.
		if (foodName == "PotionEnergy")
				{
			AnimationManager.animationManager.Potions ();
			Invoke("Particle", 5f);
			PlayerPrefs.SetInt (foodName, PlayerPrefs.GetInt (foodName) - 1);
			BarManager.addEnergy = 1f;
			CharacterManager.bar.BarEnergy ();
			Init ();

				} else if (foodName == "PotionFood")
				{
			AnimationManager.animationManager.Potions ();
			Invoke("Particle", 5f);
			PlayerPrefs.SetInt (foodName, PlayerPrefs.GetInt (foodName) - 1);
			BarManager.substractFood = 2f;
			CharacterManager.bar.BarFood ();
			Init ();

				} else if (foodName == "PotionAll")
				{
			AnimationManager.animationManager.Potions ();
			Invoke("Particle", 5f);
			PlayerPrefs.SetInt (foodName, PlayerPrefs.GetInt (foodName) - 1);
			BarManager.addEnergy = 1f;
			BarManager.addFood = 1f;
			BarManager.addLife = 1f;
			BarManager.addJoy = 1f;
			CharacterManager.bar.BarFood();
			CharacterManager.bar.BarEnergy();
			CharacterManager.bar.BarJoy ();
			CharacterManager.bar.BarLife ();
			Init ();

				} else if (BarManager.foodNow < 1.4f)
				{
			AnimationManager.animationManager.Eat ();
			if (!Teeth.isWashDirt)
			{
				PlayerPrefs.SetFloat("TeethWashDirt_Time", 40000);
				// The time away is already in the teeth timers: the meal only brings the stains.
				float away = TimeCompare.timeDiff;
				TimeCompare.timeDiff = 0;
				Teeth.Init();
				TimeCompare.timeDiff = away;
				BarManager.substractLife = 0.33333333f;
			}
			PlayerPrefs.SetInt (foodName, PlayerPrefs.GetInt (foodName) - 1);
			// A bonus label reading 25 adds 0.25 food.
			BarManager.addFood = float.Parse(hungryBonus[foodOrder].text)/100;

			if(TutoManager.isTutoEnable)
			{
				// During the tutorial the gain is fixed at 0.5 and the bath step opens.
				BarManager.addFood = 0.5f;
				TutoManager.tuto.OpenBath();
				NGUITools.SetActive(TutoManager.tuto.arrowFood, false);
			}

			LevelUp();
			CharacterManager.bar.BarFood ();
			CharacterManager.bar.BarLife ();
			PlayerPrefs.SetInt("feeder", PlayerPrefs.GetInt("feeder") + 1);

			Init ();

				} else
				{
			AnimationManager.animationManager.Full ();
				}
		// Clearing the name overwrites whatever Init's scan left there, so the next Eat acts only
		// on a name that TriggerEat supplies.
		foodName = null;
		}

	void Destroy()
	{
		NGUITools.Destroy(prefabFood);
	}

	void ShowNoFoodButton()
	{
		// A Parent with no children means no food was spawned, so the market button replaces the
		// browse buttons and the count is blanked.
		if (Parent.transform.childCount == 0)
		{
			NGUITools.SetActive(market, true);
			NGUITools.SetActive(nextButton, false);
			NGUITools.SetActive(previousButton, false);
			foodCount.text = string.Empty;
		}else{
			NGUITools.SetActive(market, false);
			NGUITools.SetActive(nextButton, true);
			NGUITools.SetActive(previousButton, true);
		}
	}

void LevelUp()
	{
		// Level points are earned only below 0.95 food; they equal the hunger bonus, for example
		// 25 points.
		if (BarManager.foodNow < 0.95f)
		{
			LevelManager.addLevel = int.Parse(hungryBonus[foodOrder].text);
			LevelManager.BarLevel();
		}
	}

	void Particle()
	{
		Loader.levelUpParticle.Play();
	}
}
