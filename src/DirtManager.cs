/*
 * Accumulates dirt time across sessions and flags the character dirty. Awake shares the inspector
 * bubble array statically so Bubble can shut every enabled bubble.
 */
using UnityEngine;

public class DirtManager : MonoBehaviour
{

	public static int dirtCount;
	public static float dirtTime;
	public static bool isDirt = false;

	public TriggerBubbleBath[] bubbleGO;
	public static TriggerBubbleBath[] bubble;
	
  void  Awake (){
		bubble = bubbleGO;
	}

  public void  Bubble (){
		for (int i = 0; i < bubble.Length; i++) 
		{
			if (bubble[i].isEnable)
			{
				bubble[i].DisableBubbleFast();
			}
		}
	}
	
	public static void Init()
	{
		// The stored total grows by the elapsed gap: 70000 stored plus 3000 gives 73000, which is
		// above 72000, so isDirt turns true.
		PlayerPrefs.SetFloat("Dirt_Time", PlayerPrefs.GetFloat("Dirt_Time") + TimeCompare.timeDiff);
		dirtTime = PlayerPrefs.GetFloat("Dirt_Time");
		if (dirtTime > 72000)
		{
			isDirt = true;
		}
	}
	
	
	
  public static void  LevelUp (){
		LevelManager.addLevel = 20;
		LevelManager.BarLevel ();
	}
	
  public static void  Reward (){
		Loader.coinsAdd = 5;
		Loader.CoinsImmediate ();
	}
	

}
