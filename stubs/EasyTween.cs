// Stand-in for the UI tween package (outside code): with no animation here, the tween opens its panel
// when it is closed and closes it when it is open.
using UnityEngine;

public class EasyTween : MonoBehaviour {

	public void OpenCloseObjectAnimation () {
		gameObject.SetActive (!gameObject.activeSelf);
	}
}
