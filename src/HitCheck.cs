using UnityEngine;

/// <summary>
/// The arm hit check under its other name: hitchecktwo holds all of it.
/// </summary>
public class HitCheck : hitchecktwo {
}
