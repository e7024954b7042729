using UnityEngine;

public class finshgame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Bike")||other.CompareTag("Car"))
        {
            GlobalGameHandler.LevelSuccessFlag = true;
            // A missing "Coins" key reads as 0; every entry by a car or bike adds 1000 again.
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
        }
    }
}
