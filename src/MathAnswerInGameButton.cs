/*
 * Passes this button's label to MathGameManager.gameManager.OnClicked when clicked.
 */
using UnityEngine.SceneManagement;
public class MathAnswerInGameButton : UnityEngine.MonoBehaviour {

	public UILabel text;

	public void OnClicked() {
		MathGameManager.gameManager.OnClicked (text);
	}
}
