using UnityEngine;

// The helicopter enemy, which EnemyCounr counts whether it is active or not.
public class ENmy : MonoBehaviour {
}
