using UnityEngine;

public class stopall : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // timeScale is global and survives scene loads, so this freezes physics, deltaTime and
        // WaitForSeconds everywhere until something sets it back.
        Time.timeScale = 0f;
    }
    // Update is called once per frame
    void Update()
    {
       
    }
}
