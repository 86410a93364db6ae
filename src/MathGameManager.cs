using UnityEngine;

/// <summary>
/// Poses sums and checks the answer clicked: a right one scores, a wrong one opens the continue
/// menu.
/// </summary>
public class MathGameManager : MonoBehaviour {

	public static MathGameManager gameManager;
	public MathGameManager gameManagerGO;
	public UILabel questionLabel;
	public UILabel[] answerLabels;
	internal int answer;

	void Awake () {
		gameManager = gameManagerGO;
	}

	void Start () {
		NextSum();
	}

	/// <summary>
	/// Writes a new sum, with the right answer on one random button and other numbers on the rest.
	/// </summary>
	public void NextSum () {
		int a = Random.Range(1, 10);
		int b = Random.Range(1, 10);
		answer = a + b;
		questionLabel.text = a + " + " + b;
		int right = Random.Range(0, answerLabels.Length);
		for (int i = 0; i < answerLabels.Length; i++) {
			answerLabels[i].text = (i == right ? answer : answer + i - right).ToString();
		}
	}

	public void OnClicked (UILabel text) {
		if (text.text == answer.ToString()) {
			LoaderGame.loaderGame.Score();
			NextSum();
		}
		else {
			LoaderGame.loaderGame.ContinueMenu();
		}
	}
}
