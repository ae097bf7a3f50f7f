/*
 * Keeps one live instance of each of two enemy prefabs, spawning them at the scene objects
 * rw_ins_point and center_ins_point in Start and respawning either one in the first frame after it
 * is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class EnemySpawner : MonoBehaviour
{

    public GameObject enemy1;
    public GameObject enemy2;
    private GameObject enemyIns1;
    private GameObject enemyIns2;
    public bool startInsTopEnemy = false;
    // Use this for initialization
    void Start()
    {
        enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("rw_ins_point").transform.position, Quaternion.identity);
        enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("center_ins_point").transform.position, Quaternion.identity);
    }

    // Update is called once per frame

    void Update()
    {
        int val = Random.Range(0, 5);
        // Unity's overloaded == treats destroyed objects as null, which is what triggers the
        // respawn.
        if (enemyIns1 == null)
            enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("rw_ins_point").transform.position, Quaternion.identity);

        if (enemyIns2 == null)
            enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("center_ins_point").transform.position, Quaternion.identity);



    }
}
