// Stand-in for the standard assets' third-person character (outside code): the enemies carry it as a
// component and enemyaitwo.GetHit destroys it on death. Movement is the host's here, so it holds nothing.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson {

	public class ThirdPersonCharacter : MonoBehaviour {
	}
}
