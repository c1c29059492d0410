/*
 * Opens URL with Application.OpenURL; a value set in the inspector replaces the default address.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LinkScript : MonoBehaviour
{
    public string URL = "https://docs.google.com/spreadsheets/d/SPREADSHEET_ID_PLACEHOLDER/edit?usp=sharing";

    public void openURL()
    {
        Application.OpenURL(URL);
    }
}
