/*
 * Shows the data view when a team number is saved; otherwise it swaps current for desired.
 */
using UnityEngine;

public class SignUpScript : MonoBehaviour
{
    public GameObject current;
    public GameObject desired;
    public GameObject viewData;
    public GameObject signUp;
    
    public string teamNumber;
    public string teamName;

    public void changeSignUp()
    {
        teamNumber = PlayerPrefs.GetString("UsersTeamNumber");

        // teamNumber was just read from this key, so only the non-empty check decides.
        if (teamNumber == PlayerPrefs.GetString("UsersTeamNumber") && teamNumber != "")
        {
            signUp.SetActive(false);
            viewData.SetActive(true);
        }

        else
        {
            current.SetActive(false);
            desired.SetActive(true);
        }
    }
}
