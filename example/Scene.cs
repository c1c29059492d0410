/*
 * Builds the whole app in memory: five scripts on objects of their own, a new object and component
 * for each public component field they declare, and the three screens with only home shown. Start
 * and Frame run each script's non-public Start or Update by reflection, and Input turns one text
 * line into a button tap or a public method call. Callers watch the objects and labels lists
 * between frames to see what changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HeathenEngineering.UX.Samples;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The app's scene, joined as the Unity editor would join it: the screens, the scripts on their objects and their fields filled
public class Scene
{
    public GameObject home = new("Home");
    public GameObject signUpScreen = new("SignUp");
    public GameObject crescendo = new("Crescendo");

    public FormSend formSend = new GameObject("FormSend").AddComponent<FormSend>();
    public SignUpScript signUpScript = new GameObject("SignUpScript").AddComponent<SignUpScript>();
    public CanvasChanger canvasChanger = new GameObject("CanvasChanger").AddComponent<CanvasChanger>();
    public LinkScript linkScript = new GameObject("LinkScript").AddComponent<LinkScript>();
    public ToggleSetProperty toggle = new GameObject("ToggleSwitch").AddComponent<ToggleSetProperty>();

    /// <summary>
    /// Sets the order in which Start, Update and Input's method lookup visit the scripts; if two
    /// scripts declare a public method of the same name, the earlier one here takes the call.
    /// </summary>
    public MonoBehaviour[] scripts;
    public List<GameObject> objects = new();
    public List<TextMeshProUGUI> labels = new();

    public Scene()
    {
        scripts = new MonoBehaviour[] { formSend, signUpScript, canvasChanger, linkScript, toggle };

        //Each Button, TextMeshProUGUI and Animator gets an object of its own, named after its field
        foreach (var script in scripts)
        {
            // GetFields returns only public fields, and a GameObject field such as current or
            // desired is not a Component, so those are left for the wiring below.
            foreach (var field in script.GetType().GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(Component))))
            {
                var component = new GameObject(field.Name).AddComponent(field.FieldType);
                field.SetValue(script, component);
                objects.Add(component.gameObject);
                if (component is TextMeshProUGUI label)
                {
                    labels.Add(label);
                }
            }
        }

        //Screens
        signUpScreen.SetActive(false);
        crescendo.SetActive(false);

        signUpScript.current = home;
        signUpScript.desired = signUpScreen;
        signUpScript.signUp = new GameObject("signUp");
        signUpScript.viewData = new GameObject("viewData");
        signUpScript.viewData.SetActive(false);

        canvasChanger.current = home;
        canvasChanger.desired = crescendo;
        // Must come after the loop, which is what puts a Button into beginCresendoButton; a tap on
        // it then runs canvasChanger.change.
        formSend.beginCresendoButton.onClick.AddListener(canvasChanger.change);

        toggle.booleanName = "isOn";

        objects.AddRange(new[] { home, signUpScreen, crescendo, signUpScript.signUp, signUpScript.viewData });
    }

    public void Start()
    {
        Call("Start");
    }

    public void Frame()
    {
        Call("Update");
    }

    void Call(string message)
    {
        foreach (var script in scripts)
        {
            // Only a non-public instance method is found, so a script without a private Start or
            // Update is skipped by the null check.
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    // One line of input: the name of a FormSend button is a tap; the name of a script's public method, then its text, is a call
    public string Input(string line)
    {
        // At most two parts: "readTeamNumber 1678" gives the name and "1678", and any spaces after
        // the first stay in the text.
        var words = line.Split(' ', 2);

        if (typeof(FormSend).GetField(words[0])?.GetValue(formSend) is Button button)
        {
            if (!button.interactable || !button.gameObject.activeSelf)
            {
                return $"{words[0]} takes no tap";
            }
            button.onClick.Invoke();
            return null;
        }

        foreach (var script in scripts)
        {
            // DeclaredOnly limits the search to methods the script's own class declares, so
            // inherited ones such as StartCoroutine cannot be called from input.
            var method = script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                var text = words.Length > 1 ? words[1] : "";
                // Every parameter gets the same text, converted to its type: "SetBoolean true"
                // passes the bool true, a method without parameters gets an empty array, and a
                // missing text passes an empty string.
                method.Invoke(script, method.GetParameters().Select(p => Convert.ChangeType(text, p.ParameterType)).ToArray());
                return null;
            }
        }

        return $"{words[0]} is unknown";
    }
}
