using UnityEngine;

public class OnTrigger : MonoBehaviour {
    Mission mission;
	// Use this for initialization
	void Start () {
        mission = FindObjectOfType<Mission>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Fires on every physics step while any collider tagged "enemy" stays inside this trigger.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(other.tag == "enemy")
        {
            Debug.Log("lose");
            mission.YouLose();
        }
    }
}
