/*
 * Every frame, each showGun1 object copies the active state of the gun1 object at the same index,
 * so showGun1 needs at least as many entries as gun1.
 */
using UnityEngine;

public class showingGun : MonoBehaviour {
    public GameObject[] gun1;
    public GameObject[] showGun1;

    int index;


    // Update is called once per frame
    void Update () {
        for (int i = 0; i < gun1.Length; i++)
        {
            if (gun1[i].active == true)
            {
                showGun1[i].SetActive(true); 
            }
            else
            {
                showGun1[i].SetActive(false); 
            }
        }

    }





}
