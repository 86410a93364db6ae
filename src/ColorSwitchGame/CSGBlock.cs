/*
 * Colours a block from the game controller's palette by its colorIndex, and sends "Die" to an
 * object with the target tag that touches it while the player's colorIndex differs from the
 * block's.
 */
using System;
using UnityEngine;
namespace ColorSwitchGame
{
	[ExecuteInEditMode]
	public class CSGBlock : MonoBehaviour
	{
		public int colorIndex;

		public string touchTargetTag = "Player";

		internal Transform thisTransform;

		/// <summary>
		/// Static, so every block shares one lookup, done by whichever block starts first while it
		/// is still null.
		/// </summary>
		private static CSGPlayer PlayerObject;

		private void Start()
		{
			this.thisTransform = base.transform;
			if (PlayerObject == null)
			{
				PlayerObject = (CSGPlayer)UnityEngine.Object.FindObjectOfType(typeof(CSGPlayer));
			}
			// An index past the palette's end leaves the sprite colour unchanged instead of
			// throwing.
			if (this.colorIndex < CSGGameController.CSGcontroller.colorList.Length)
			{
				base.GetComponent<UISprite>().color = CSGGameController.CSGcontroller.colorList[this.colorIndex];
			}
		}

		private void OnTriggerEnter2D(Collider2D other)
		{
			if (other.tag == this.touchTargetTag && PlayerObject.colorIndex != this.colorIndex)
			{
				other.SendMessage("Die", base.transform);
			}
		}
	}
}
