/*
 * Keeps a static instance, set in Awake, whose Health_Panel shows healthPanel.
 */
using UnityEngine;

public class UIScript : MonoBehaviour
{
    public static UIScript instanse;
    public GameObject healthPanel;
    private void Awake()
    {
        instanse = this;
    }
    public void Health_Panel()
    {
        healthPanel.SetActive(true);
    }
}
