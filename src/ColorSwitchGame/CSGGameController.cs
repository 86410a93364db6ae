using UnityEngine;

namespace ColorSwitchGame
{
	/// <summary>
	/// The colour jumper's controller: the palette that blocks and the player share, and the gap to
	/// the next section.
	/// </summary>
	public class CSGGameController : MonoBehaviour {

		public static CSGGameController CSGcontroller;
		public Color[] colorList;
		// The distance in y from the latest section to the next one, as that section reported it.
		public float sectionGap;

		void Awake ()
		{
			CSGcontroller = this;
		}

		void ChangeGap (float gap)
		{
			sectionGap = gap;
		}
	}
}
