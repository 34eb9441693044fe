using UnityEngine;

/// <summary>
/// GameManager keeps a field of this type; nothing calls it.
/// </summary>
public class Headbobber : MonoBehaviour {
}
