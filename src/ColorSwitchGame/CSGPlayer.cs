using UnityEngine;

namespace ColorSwitchGame
{
	/// <summary>
	/// The colour jumper's player. A block of another colour sends Die; a picked item clears
	/// isDead.
	/// </summary>
	public class CSGPlayer : MonoBehaviour {

		public int colorIndex;
		public static bool isDead;

		void Awake ()
		{
			// A new game starts alive, even after a restart from a death.
			isDead = false;
		}

		void Die (Transform killer)
		{
			if (!isDead)
			{
				isDead = true;
				JumperSound.sound.Explosion();
				LoaderGame.loaderGame.ContinueMenu();
			}
		}
	}
}
