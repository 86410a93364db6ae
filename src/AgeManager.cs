using UnityEngine;

/// <summary>
/// Reads the saved age rule ("IsCoppa" 1 is a child) for the ads and the rating prompt, then
/// starts the ads and services through Controller.Init.
/// </summary>
public class AgeManager : MonoBehaviour {

	public static bool isCoppa;

	void Start () {
		isCoppa = PlayerPrefs.GetInt("IsCoppa") == 1;
		Controller.Init();
	}
}
