/*
 * Shows the policy panel until the player accepts, then remembers that acceptance in PlayerPrefs
 * under the "POLICY" key.
 */
using UnityEngine;

public class PrivacyPolicy : MonoBehaviour
{
    public GameObject policyPanel;
    public const string isPolicy = "POLICY";
    void Start()
    {
        // A key that was never set reads as 0, so the panel shows on first launch.
        if (GetPolicyValue() == 0)
        {
            policyPanel.SetActive(true);
        }
        else
        {
            policyPanel.SetActive(false);
        }
    }
    public static void SetPolicyValue(int value)
    {
        PlayerPrefs.SetInt(isPolicy, value);
    }
    public static int GetPolicyValue()
    {
        return PlayerPrefs.GetInt(isPolicy, 0);
    }
    public void Accept()
    {
        policyPanel.SetActive(false);
        SetPolicyValue(1);
    }
    public void Later()
    {
        // Hides the panel without saving, so Start shows it again next time.
        policyPanel.SetActive(false);
    }
    public void PrivacyPolicyRedirection()
    {
        Application.OpenURL("https://docs.google.com/document/d/POLICY_DOCUMENT_ID/edit");
    }
}
