using UnityEngine;


public class dontdestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetComponent<ParticleSystem>().enableEmission = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
