// Stand-in for the iTween tweening library: a small replacement with the one call the scripts
// make. ShakePosition moves the object's local position by random offsets within plus or minus
// the amount on each frame for that many seconds, then puts it back where it was.
using UnityEngine;

public static class iTween
{
    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        iTweenShake shake = target.GetComponent<iTweenShake>();
        if (shake == null)
        {
            shake = target.AddComponent<iTweenShake>();
            shake.origin = target.transform.localPosition;
        }
        shake.amount = amount;
        shake.left = time;
    }
}

public class iTweenShake : MonoBehaviour
{
    internal Vector3 origin;
    internal Vector3 amount;
    internal float left;

    void Update()
    {
        left -= Time.deltaTime;
        if (left <= 0)
        {
            transform.localPosition = origin;
            Destroy(this);
            return;
        }
        transform.localPosition = origin + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
    }
}
