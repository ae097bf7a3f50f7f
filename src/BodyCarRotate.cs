using UnityEngine;

[System.Serializable]
public class BodyCarRotate : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rises 0.1 units per second on one frame in five and sinks on the other four, so per five
        // equal frames it nets a drop of three frames' worth.
        if (Time.frameCount % 5 == 0)
        {
            transform.Translate(0, Time.deltaTime * 0.1f, 0);
        }
        else
        {
            transform.Translate(0, -Time.deltaTime * 0.1f, 0);
        }
    }
}
