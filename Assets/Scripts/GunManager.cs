using UnityEngine;

// The player's weapon system, which PlayerRelativeControl holds in weaponSystem.
public class GunManager : MonoBehaviour {
}
