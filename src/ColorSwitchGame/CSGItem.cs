using UnityEngine;
using ColorSwitchGame.Types;

namespace ColorSwitchGame
{
	/// <summary>
	/// A pickup that reacts once to an object tagged touchTargetTag. It plays the coin sound,
	/// awards bonus coins, runs each TouchFunction, then optionally animates and removes itself.
	/// </summary>
	public class CSGItem : MonoBehaviour {

		//cached transform of this item
		internal Transform							thisTransform;
		//put here the tag of the objects that can take the item
		public string 								touchTargetTag = "Player";
		//here you will decide how the item will affect the GameController(or the player)
		public TouchFunction[] 						touchFunctions;
		//here you can insert an animation that will play before the item is destroyed
		public Animation							pickupEffect;
		internal bool								isPickedUp = false;
		public bool									removeOnPickup = true;
		public AudioClip							soundPickup;
		internal GameObject							soundSource;
		public string								soundSourceTag = "GameController";
		internal bool								isSpawning = true;

		void Start()
		{
			thisTransform = transform;
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
			// Guards against a second trigger contact awarding coins again before the deferred
			// Destroy removes the object.
			if(!isPickedUp)
			{
				if(other.tag == touchTargetTag)
				{
					isPickedUp = true;
					JumperSound.sound.Coins();
					// Each pickup adds two coins through CoinsBonus.
					LoaderGame.loaderGame.CoinsBonus();
					CSGPlayer.isDead = false;

					//loops through all the TouchFunctions the user adds
					foreach(TouchFunction touchFunction in touchFunctions)
					{
						if(touchFunction.functionName != string.Empty)
						{
							//if the target is the TouchTarget we just send 
							//the message to the object(player)
							if(touchFunction.targetTag == "TouchTarget")
							{
								other.SendMessage(touchFunction.functionName,
								                  this.transform,
								                  SendMessageOptions.DontRequireReceiver);
							}
							
							//else, if the target has a different target tag
							//we find it by its tag 
							else if(touchFunction.targetTag != string.Empty)
							{
								//we get the object
								GameObject target = GameObject.FindGameObjectWithTag(touchFunction.targetTag);
								//send it the message
								target.SendMessage(touchFunction.functionName,
								                   touchFunction.functionParameter,
								                   SendMessageOptions.DontRequireReceiver);
							}
						}
					}


					//if there's a pickup animation we play it
					if(pickupEffect)
					{
						ActiveAnimation.Play(pickupEffect, "Jumper_Coins", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward);
					}

					if(removeOnPickup)
					{
						Destroy(this.gameObject);
					}
				}
			}
		}
		
	}

}
