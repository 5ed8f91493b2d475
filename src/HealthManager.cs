using UnityEngine;

/// <summary>
/// Health of the player, an enemy or the car; the Inspector sets where it starts.
/// </summary>
public class HealthManager : MonoBehaviour {

	public int health;
}
