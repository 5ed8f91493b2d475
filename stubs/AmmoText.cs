// Stand-in for the first-person weapon's ammo display (outside code): the number of rounds shown,
// which UIController maps onto the ammo bar.
using UnityEngine;

public class AmmoText : MonoBehaviour {
	public float ammoGui;
}
