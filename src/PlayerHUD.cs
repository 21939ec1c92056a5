using UnityEngine;

/// <summary>
/// Shows the finish panel while panelFinishMission is set; Mission sets it when a mission is won.
/// </summary>
public class PlayerHUD : MonoBehaviour
{
    public bool panelFinishMission;
    public GameObject finishPanel;

    // Update is called once per frame
    void Update()
    {
        finishPanel.SetActive(panelFinishMission);
    }
}
