using UnityEngine;

/// <summary>
/// Has no behaviour; adding it to an object changes nothing at runtime.
/// </summary>
[System.Serializable]
public class levelchange : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
