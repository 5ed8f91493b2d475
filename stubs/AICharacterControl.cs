// Stand-in for the standard assets' AI character control (outside code): the enemies carry it and
// enemyaitwo.GetHit disables it on death. Steering is the host's here, so it holds nothing.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson {

	public class AICharacterControl : MonoBehaviour {
	}
}
