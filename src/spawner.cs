/*
 * After a timeSpawn delay, and then every repeatSpawnTimeRate seconds, spawns a random enemy at
 * height 10 and a random friend inside the X and Y marker ranges.
 */
using UnityEngine;

public class spawner : MonoBehaviour
{
    public GameObject[] enemies;
    public GameObject[] friends;
    public float repeatSpawnTimeRate;
    public Transform XRangeLeft;
    public Transform XRangeRight;
    public Transform YRangeLeft;
    public Transform YRangeRight;

    public float timeSpawn = 1;
    void Start()
    {
        InvokeRepeating("SpawnEnemies", timeSpawn, repeatSpawnTimeRate);
        InvokeRepeating("SpawnFruits", timeSpawn, repeatSpawnTimeRate);

    }
    public void SpawnEnemies()
    {
        Vector3 pos = new Vector3(Random.Range(XRangeLeft.position.x, XRangeRight.position.x), 10, 0);
        // Integer Random.Range excludes its upper bound, so only the first two entries of enemies
        // and friends are ever chosen.
        Instantiate(enemies[Random.Range(0, 2)], pos, gameObject.transform.rotation);
    }
    public void SpawnFruits()
    {
        Vector3 pos = new Vector3(Random.Range(XRangeLeft.position.x, XRangeRight.position.x), Random.Range(YRangeLeft.position.y, YRangeRight.position.y), 0);
        Instantiate(friends[Random.Range(0, 2)], pos, gameObject.transform.rotation);
    }
}
