/*
 * Rights a vehicle when the reset button is pressed and disables the button for two seconds. The
 * vehicle is looked up by the Car tag three seconds after start, or on a press if still unset,
 * trying Car then Bike.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Resetbutton : MonoBehaviour
{
    private float resetTime;
    public GameObject MRigbody;
    public Button btn;
    
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(FindCar());
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator FindCar()
    {
        yield return new WaitForSeconds(3);
        MRigbody = GameObject.FindWithTag("Car");
    }
    
    public void ResetCar()
    {
        StartCoroutine(ResetButtonCoroutine());
        if (MRigbody == null) MRigbody = GameObject.FindWithTag("Car") ?? GameObject.FindWithTag("Bike");
        // Lifts it 3 units, pushes it upward and keeps only its yaw, so it comes down level and
        // facing the same way.
        MRigbody.transform.position = new Vector3(MRigbody.transform.position.x, MRigbody.transform.position.y + 3, MRigbody.transform.position.z);
        MRigbody.GetComponent<Rigidbody>().AddForce(Vector3.up * 500000f);
        MRigbody.GetComponent<Rigidbody>().MoveRotation(Quaternion.Euler(0, MRigbody.transform.eulerAngles.y, 0));
        resetTime = 2.0f;
    }
    
    IEnumerator ResetButtonCoroutine()
    {
        btn.interactable = false;
        yield return new WaitForSeconds(2.0f);
        btn.interactable = true;
    }
    
}
