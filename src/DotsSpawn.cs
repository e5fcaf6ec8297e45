/*
 * Creates one random dot prefab at a time at one of two child spawn points and sends it a
 * direction. Start must run before SpawnDots because it caches the first three children. Each dot
 * is parented under the third child.
 */
using UnityEngine;

public class DotsSpawn : MonoBehaviour 
{
    private static DotsSpawn m_Instance;
    public GameObject[] dots;
    Transform pooler;
    Transform[] sPos;
    public float delay=0.2f; 

    private DotsSpawn() { m_Instance = this; }

    public static DotsSpawn Instance { get { return m_Instance; } }
	
	void Start() 
    {
        sPos = new Transform[2];
        sPos[0] = transform.GetChild(0);
        sPos[1] = transform.GetChild(1);
        pooler = transform.GetChild(2);
	}

    public void SpawnDots()
    {
        SpawnThisObj(PoolObjs());
    }
    

    void SpawnThisObj(GameObject mObj)
    {
        mObj.transform.parent = pooler;
        // The integer Random.Range excludes its upper bound, so the index is 0 or 1.
        int spawnIndex = Random.Range(0, sPos.Length);
        mObj.transform.position = sPos[spawnIndex].position;
        // Index 0 gives -1 and index 1 gives 1. SendMessage reaches DotsMover.SetDir even though
        // it is private.
        mObj.SendMessage("SetDir", spawnIndex == 0 ? -1 : 1);
    }

    GameObject PoolObjs()
    {
        return Instantiate(dots[Random.Range(0,dots.Length)]);
    }
}
