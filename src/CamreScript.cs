/*
 * Shakes this object sideways shortly after a rocket is fired, then snaps the objects named "Main
 * Camera" and "heliInterier" back to fixed local positions half a second after each shake starts.
 */
using UnityEngine;

public class CamreScript : MonoBehaviour
{
    private float cameraShakeFactor;

    public CamreScript()
    {


        this.cameraShakeFactor = 0.3f;
    }


    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (RocketSoldierAI.isRocketFire)
        {
            // Invoke finds Shake by its name, so renaming the method breaks this call. Each frame
            // that the flag stays set queues another shake.
            Invoke("Shake", 0.1f);
        }
    }

    public virtual void Shake()
    {

        print("Shake Camera");
        iTween.ShakePosition(gameObject, new Vector3(0.3f, 0, 0), cameraShakeFactor);
        Invoke("CameraRepositioning", 0.5f);
    }

    public virtual void CameraRepositioning()
    {

        print("Back to orignal position");

        GameObject.Find("Main Camera").transform.localPosition = new Vector3(0, 0.9070835f, 0);
        GameObject.Find("heliInterier").transform.localPosition = new Vector3(-0.0170173f, 1.294332f, -0.1130926f);
    }
}
