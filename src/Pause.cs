/*
 * Handles a pause popup whose buttons are found by a 3D raycast from the mouse. Pressing shrinks
 * home or resume by 0.04, and releasing restores the size and acts. The pause button stops time
 * and shows the popup, resume restarts time and hides it, and home restarts time, loads the GUI
 * scene and carries snowFall across the load. The carried snowfall is remembered in a static field
 * so that a later Start of this script removes it.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
    public GameObject popup;
    public GameObject snowFall;
    public AudioSource sound;
    // The snowfall kept into "GUI" on the last trip home.
    static GameObject keptSnow;
	// Use this for initialization
	void Start () {
        // The popup starts hidden; it is only shown by releasing on the pause button.
        popup.SetActive(false);
        // This scene has its own snowfall, so the one kept from the last trip home goes.
        if (keptSnow != null)
            Destroy(keptSnow);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            // Physics.Raycast only hits 3D colliders, so the buttons need those rather than 2D
            // ones.
            bool isHit = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
            if (isHit)
            {
                if (hit.transform.gameObject.name == "home")
                {
                    sound.Play();
                    GameObject obj = hit.transform.gameObject;
                    obj.transform.localScale = new Vector3(obj.transform.localScale.x - 0.04f, obj.transform.localScale.y - 0.04f, obj.transform.localScale.z);
                }
                if (hit.transform.gameObject.name == "resume")
                {
                    sound.Play();
                    GameObject obj = hit.transform.gameObject;
                    obj.transform.localScale = new Vector3(obj.transform.localScale.x - 0.04f, obj.transform.localScale.y - 0.04f, obj.transform.localScale.z);
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hit = new RaycastHit();
            bool isHit = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
            if (isHit)
            {
                if (hit.transform.gameObject.name == "pause")
                {
                    sound.Play();
                    // Update keeps running at time scale 0, so the popup's buttons still respond
                    // while play is frozen.
                    Time.timeScale = 0;
                    popup.SetActive(true);
                }
                if (hit.transform.gameObject.name == "home")
                {
                    GameObject obj = hit.transform.gameObject;
                    obj.transform.localScale = new Vector3(obj.transform.localScale.x + 0.04f, obj.transform.localScale.y + 0.04f, obj.transform.localScale.z);
                    // Time runs again in the "GUI" scene, so the snow kept into it goes on falling.
                    Time.timeScale = 1;
                    Application.LoadLevel("GUI");
                    // Without this, the snowfall would be destroyed along with the rest of this
                    // scene.
                    DontDestroyOnLoad(snowFall);
                    keptSnow = snowFall;
                }
                if (hit.transform.gameObject.name == "resume")
                {
                    GameObject obj = hit.transform.gameObject;
                    obj.transform.localScale = new Vector3(obj.transform.localScale.x + 0.04f, obj.transform.localScale.y + 0.04f, obj.transform.localScale.z);
                    // Undoes the freeze set by the pause button.
                    Time.timeScale = 1;
                    popup.SetActive(false);
                }
            }
        }
	}
}
