/*
 * Keeps dropping three kinds of pickup from random x positions around this object. Each kind has
 * its own endless coroutine that waits, clones its template at a random x within maxWidth of this
 * object, and then waits again. Start must set maxWidth before the first clone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour
{
		public Camera cam;
		public GameObject apple;
		public GameObject apple2;
		public GameObject goldenApple;
		public float time;
		public static bool isTime;

		float maxWidth;

		// Use this for initialization
		void Start()
		{
				// Time scale is forced back to 1 because pausing or losing sets it to 0, and
				// WaitForSeconds would then never finish.
				Time.timeScale = 1;
				isTime = true;
				if (cam == null) {
						cam = Camera.main;
				}
		
				Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
				Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);
				float appleWidth = apple.GetComponent<Renderer> ().bounds.extents.x;
				float apple2Width = apple2.GetComponent<Renderer> ().bounds.extents.x;
				float goldenAppleWidth = goldenApple.GetComponent<Renderer> ().bounds.extents.x;
				maxWidth = targetWidth.x - appleWidth;
				maxWidth = targetWidth.x - apple2Width;
				// Only this last assignment counts: maxWidth is the right screen edge minus the
				// golden apple's half-width. For example, an edge of 8.9 and extents of 0.4 give
				// 8.5.
				maxWidth = targetWidth.x - goldenAppleWidth;
		
				StartCoroutine (SpawnApple ());
				StartCoroutine (SpawnApple2 ());              
				StartCoroutine (SpawnGoldenApple ());
				goldenApple.GetComponent<Rigidbody2D> ().gravityScale = 0.5f;
		}
    
		// Update is called once per frame
		void Update()
		{
		
		}

		IEnumerator SpawnApple()
		{
				while (true) {
						yield return new WaitForSeconds (0.2f);
						Vector3 spawnPosition = new Vector3 (transform.position.x + Random.Range (-maxWidth, maxWidth), transform.position.y, 0.0f);
						Quaternion spawnRotation = Quaternion.identity;
						Instantiate (apple, spawnPosition, spawnRotation);
						// With the fixed 0.2 s wait above, red apples come every 0.3 to 0.7 s.
						yield return new WaitForSeconds (Random.Range (0.1f, 0.5f));
				}
		}

		IEnumerator SpawnApple2()
		{
				while (true) {
						yield return new WaitForSeconds (1f);
						Vector3 spawnPosition = new Vector3 (transform.position.x + Random.Range (-maxWidth, maxWidth), transform.position.y, 0.0f);
						Quaternion spawnRotation = Quaternion.identity;
						Instantiate (apple2, spawnPosition, spawnRotation);
						yield return new WaitForSeconds (Random.Range (0.1f, 0.15f));
				}
		}


        
		IEnumerator SpawnGoldenApple()
		{
				while (true) {
						yield return new WaitForSeconds (15f);
						float tempGravity = Random.Range (0.5f, 5f);
						// The gravity is set on the template before cloning, so each golden apple
						// gets its own random gravity between 0.5 and 5. They come every 16.5 to
						// 17 s.
						goldenApple.GetComponent<Rigidbody2D> ().gravityScale = tempGravity;
						Debug.Log ("Random value of gravity: " + tempGravity);
						Vector3 spawnPosition = new Vector3 (transform.position.x + Random.Range (-maxWidth, maxWidth), transform.position.y, 0.0f);
						Quaternion spawnRotation = Quaternion.identity;
						Instantiate (goldenApple, spawnPosition, spawnRotation);
						yield return new WaitForSeconds (Random.Range (1.5f, 2f));
				}
		}
}
