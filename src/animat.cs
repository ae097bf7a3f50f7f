/*
 * Plays clip on this object's Animation component each time any collider enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class animat : MonoBehaviour
{
    public AnimationClip clip;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter()
    {
        animation.Play(clip.name);

    }

}
