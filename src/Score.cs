/*
 * Counts points when pickups touch this trigger, shows the total every frame, and raises the
 * gravity of the two apple objects as the total grows. score and goldenAppleNumber are static, so
 * Start resets them for each new run and other scripts can read them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Score : MonoBehaviour {
    public Text scoreText;
    public GameObject basket;
    public GameObject apple;
    public GameObject apple2;

    public static int score;
    public float time;
    public static int goldenAppleNumber = 0;
    public int appleValue = 1;
    public int apple2Value = 1;
    
	// Use this for initialization
	void Start () {
        score = 0;
        UpdateScore();
        // With this at -1, the golden bonus applies only when trueNumber is at its starting value
        // of -1, meaning no life is currently lost.
        goldenAppleNumber = -1;
        // These are the gravities used below 50 points, since no tier in Update applies until
        // then.
        apple.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
        apple2.GetComponent<Rigidbody2D>().gravityScale = 0.7f;
	}
	
	// Update is called once per frame
	void Update () {
        UpdateScore();
        // Accumulates scaled time, so it stops while the game is paused.
        time += Time.deltaTime;
        // Tiers are checked in rising order and each met tier overwrites the last, so the highest
        // one reached wins. For example, a score of 120 runs the 50 and 100 blocks and ends at 1.5
        // and 2.1.
        if (score >= 50)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 1f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 1.4f;
        }
        if (score >= 100)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 1.5f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 2.1f;
        }
        if (score >= 150)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 2f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 2.8f;
        }
        if (score >= 200)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 2.5f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 3.5f;
        }
        if (score >= 250)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 3f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 3.5f;
        }
        if (score >= 300)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 3.5f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 4.5f;
        }
        if (score >= 350)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 4f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 5f;
        }
        if (score >= 400)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 4.5f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 5.5f;
        }
        if (score >= 450)
        {
            apple.GetComponent<Rigidbody2D>().gravityScale = 5f;
            apple2.GetComponent<Rigidbody2D>().gravityScale = 6f;
        }
	}

    void OnTriggerEnter2D(Collider2D col)
    {
            //if apple collides with the basket then score is adding
            if (col.transform.gameObject.tag == "RedApple")
            {
                    // appleValue and apple2Value default to 1 but can be changed in the inspector.
                    score += appleValue;
            }
			
            if (col.transform.gameObject.tag == "Apple2")
            {
                    score += apple2Value;
            }

            if (col.transform.gameObject.tag == "GoldenApple" && goldenAppleNumber >= SubtractLife.trueNumber)
            {
                    score += 10;
            }
    }

    void UpdateScore()
    {
            //Just update score text
            scoreText.text = "Score : " + score;
    }

    IEnumerator Spawn()
    {
    	yield return new WaitForSeconds(0.5f);
    }
}
