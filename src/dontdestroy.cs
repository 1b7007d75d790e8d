using UnityEngine;


public class dontdestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Looks up the component by its type-name string.
        ParticleSystem tmpSystem =
       (ParticleSystem)gameObject.GetComponent("ParticleSystem");
        tmpSystem.enableEmission = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
