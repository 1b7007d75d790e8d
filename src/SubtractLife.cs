using UnityEngine;

public class SubtractLife : MonoBehaviour
{
		/// <summary>
		/// Index of the last life hidden; -1 means no life lost yet.
		/// </summary>
		public static int trueNumber = 0;
		public GameObject[] lifes;

		public static bool isDoWork;

		public AudioSource ClickSound;

		public AudioSource stopGameplaySound;
		public AudioSource failerSoundEffect;
	
		// Use this for initialization
		void Start()
		{
				isDoWork = false;
				trueNumber = -1;
				stopGameplaySound.Play ();
		}
	
		// Update is called once per frame
		void Update()
		{
				isDoWork = true;
		}

		void OnTriggerEnter2D(Collider2D col)
		{
				
				// Acts only when isDoWork is true: Update arms it each frame, and it is reset to
				// false after each life is taken.
				if (col.transform.gameObject.tag == "Stone" && isDoWork == true) {
						trueNumber++;
						if (trueNumber <= 4) {
								// Index comes straight from trueNumber, so it must be within 0 to
								// 4 and the lifes array must cover it.
								lifes [trueNumber].SetActive (false);
								isDoWork = false;
						} else {
								//After lifes are finished game stops and goes to GUI page

								Time.timeScale = 0;
								stopGameplaySound.Stop ();
								failerSoundEffect.Play ();
								Application.LoadLevel ("GUI");

						}
				}
				//if player catches golden apple player restores the life
				if (col.transform.gameObject.tag == "GoldenApple") {
						// At -1 every life is already shown, so nothing is restored.
						if (trueNumber == -1) {
								trueNumber = -1;
						} else {
								// Shows the last hidden life again and steps the index back by
								// one.
								lifes [trueNumber].SetActive (true);
								trueNumber--;
						}
				}
		}
}
