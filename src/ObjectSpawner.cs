/*
 * On wake, places one randomly chosen pool prefab at every spawn point, parented to that point.
 */
using UnityEngine;

public class ObjectSpawner : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject[] objectPool;

    void Awake()
    {
        for (int i = 0; i < spawnPoints.Length; i++) {
            Instantiate(objectPool[Random.Range(0, objectPool.Length)], spawnPoints[i]);
        }
    }
   
}
