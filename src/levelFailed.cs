/*
 * Marks the level as over when an object tagged Car or Bike enters this trigger, by setting a
 * shared static flag.
 */
using UnityEngine;

public class levelFailed : MonoBehaviour
{
    private void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        Debug.Log("out if");
        if (col.gameObject.CompareTag("Car") || col.gameObject.CompareTag("Bike"))
        {
            Debug.Log("in if");
            GlobalGameHandler.LevelOverFlag = true;
        }
    }
}
