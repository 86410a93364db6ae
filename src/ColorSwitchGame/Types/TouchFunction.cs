using UnityEngine;

namespace ColorSwitchGame.Types{
	//this class will hold the function to be called
	//and the target to call
	
	[System.Serializable]
	public class TouchFunction {
		
		//put here both name of function and tag of target object
		public string					functionName = "ChangeScore";
		//value to be sent with the function
		public float					functionParameter;
		/// <summary>
		/// The value "TouchTarget" means the touching object itself. An empty tag disables the
		/// entry.
		/// </summary>
		public string					targetTag = "GameController";
		
	}
}
