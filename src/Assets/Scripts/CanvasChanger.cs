/*
 * Swaps panels: change hides current, then shows desired.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CanvasChanger : MonoBehaviour
{
    public GameObject current;
    public GameObject desired;

    public void change()
    {
        current.SetActive(false);
        desired.SetActive(true);

    }
}
