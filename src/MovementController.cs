/*
 * Moves the player sideways to follow the mouse at a fixed height of -4, clamped so it stays
 * mostly on screen.
 */
using UnityEngine;

public class MovementController : MonoBehaviour
{
		public Camera cam;

		float maxWidth;
		// Use this for initialization
		void Start()
		{

		
				if (cam == null) {
						cam = Camera.main;
				}
		
				Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
				Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);
				float playerWidth = GetComponent<Renderer> ().bounds.extents.x;
				// Only 0.4 of the half-width is subtracted, so the body may overhang the screen
				// edge by up to 60% of its half-width.
				maxWidth = targetWidth.x - playerWidth / 2.5f;
		}

		void FixedUpdate()
		{
		
				Vector3 rawPosition = cam.ScreenToWorldPoint (Input.mousePosition);
				Vector3 targetPosition = new Vector3 (rawPosition.x, -4.0f, 0.0f);
				float targetX = Mathf.Clamp (targetPosition.x, -maxWidth, maxWidth);
				targetPosition = new Vector3 (targetX, targetPosition.y, targetPosition.z);
				GetComponent<Rigidbody2D> ().MovePosition (targetPosition);
		}
}
