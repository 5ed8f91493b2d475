using UnityEngine;

/// <summary>
/// The enemy AI under its other name: enemyaitwo holds all of it.
/// </summary>
public class EnemyAI : enemyaitwo {
}
