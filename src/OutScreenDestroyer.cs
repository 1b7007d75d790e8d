using UnityEngine;

/// <summary>
/// Placed below the screen so anything falling past the basket is removed.
/// </summary>
public class OutScreenDestroyer : MonoBehaviour {
    void OnTriggerEnter2D(Collider2D other)
    {
            //destroy all artifacts that are not caught by user
            Destroy(other.gameObject);
    }
}
