using UnityEngine;

public class boundaryEffect : MonoBehaviour
{
    public GameObject spark;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("outer if");
        if (col.gameObject.tag == "Boundary")
        {
            Debug.Log("in if");
            // Sparks spawn at the first contact point only, with no rotation, wherever the
            // boundary was hit.
            ContactPoint contact = col.contacts[0];
            Instantiate(spark, contact.point, Quaternion.identity);
        }
    }

}
