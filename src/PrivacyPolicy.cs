/*
 * Opens one of two privacy policy web pages through Application.OpenURL, chosen by the Account
 * value set in the Inspector; an Account outside the two listed members opens nothing.
 */
using UnityEngine;

public class PrivacyPolicy : MonoBehaviour
{
    public enum Policy
    {
        TorveTorStudio,
        RalviLor,
    }

    [Header("PrivacyPolicyClick")]
    public Policy Account;



    // Start is called before the first frame update
    void Start()
    {

    }

    void PrivacyPolicyClick()
    {
        if (Account == Policy.TorveTorStudio)
        {
            Application.OpenURL("https://publisher-one.example/privcy-policy/");
        }
        else if (Account == Policy.RalviLor)
        {
            Application.OpenURL("https://publisher-two.example/privacy-policy/");
        }
    }
}
