/*
 * Collects one robot's match-scouting answers from button taps and text setters, shows the current
 * choices each frame, and posts them as form fields to a URL picked from a competition and game
 * selection. Start wires every button once: choice buttons store a fixed string in a field, plus
 * and minus buttons keep paired note and attempt counts, and the send button starts the Post
 * coroutine with the fields as they stand at that click. Update recomputes the selection flags
 * from compHandler and yearHandler every frame and sets URL from them, so a send uses whatever
 * selection the last frame resolved. The save methods keep user details in PlayerPrefs, and Start
 * and the custom-URL button read some of them back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using HeathenEngineering.UX;
using TMPro;

public class FormSend : MonoBehaviour
{
    //Make Buttons
    public Button sendButton;
    /// <summary>
    /// Only Update changes these two begin buttons: it shows and enables the one that matches the
    /// selected game.
    /// </summary>
    public Button beginCresendoButton;
    public Button beginReefscapeButton;

    /// <summary>
    /// These four strings start at "0", so a send before any speaker or amp tap carries "0"; the
    /// matching int counts start at 0, and each count handler rewrites a string from its int.
    /// </summary>
    public string speakerNotes = "0";
    public string speakerAttempts = "0";
    public string ampNotes = "0";
    public string ampAttempts = "0";

    //Data Students want
    public string usersName;
    public string usersTeam;
    public string usersTeamNumber;

    //Data asked
    public string teamName;
    public string teamNumber;
    public string matchNumber;
    public string additionalInfo;

    /* Driverstation
        Blue 1
        Blue 2
        Blue 3
        Red 1
        Red 2
        Red 3 
    */
    //Driverstation_Buttons
    public Button Blue1;
    public Button Blue2;
    public Button Blue3;
    public Button Red1;
    public Button Red2;
    public Button Red3;

    //Alliance_Number
    public TextMeshProUGUI allianceDriverstationSelected;
    public string allianceDriverstation;

    /*  Drivetrain
        Tank Drive
        Swerve Drive
        Macanum Drive
    */

    public Button tank;
    public Button swerve;
    public Button macanum;

    public TextMeshProUGUI drivetrainSelected;
    public string drivetrain;

    /*  Start Position
        Amp Side
        Center
        Source Side
        Random Position
    */
    //Starting_Position_Buttons
    public Button ampSideStart;
    public Button centerStart;
    public Button sourceStart;
    public Button randomStart;

    public TextMeshProUGUI startingPosSelected;
    public string startingPos;

    //+/- Auto Note & Attempts
    public Button autoNotesPlus, autoNotesMinus;
    public Button autoAttemptsPlus, autoAttemptsMinus;
    public TextMeshProUGUI autoNoteText;
    public TextMeshProUGUI autoAttemptsText;
    /// <summary>
    /// Each count is kept twice: the handlers compare and change the int, and the send listener
    /// passes the string beside it. autoNotes and autoAttempts have no initial value, so they stay
    /// null until one of the auto count buttons is tapped.
    /// </summary>
    public int autoNotesValue;
    public string autoNotes;
    public int autoAttemptsValue;
    public string autoAttempts;

    /*  Did robot achive mobility points? Yes or No 
        Yes
        No
    */
    //Leave_Starting_Zone_Buttons
    public Button leftStartingZone;
    public Button didntLeave;

    public TextMeshProUGUI leaveStartingZoneSelected;
    public string leaveStartingZone;

    /*  Did robot play defence?
        Defensive
        Not Defensive
    */
    //Defence_Buttons
    public Button isDefence;
    public Button notDefence;

    public TextMeshProUGUI defenceSelected;
    public string defence;

    /*  Speaker Notes & Attempts
        Buttons
        Did the robot score a speaker note? Yes or No
        Did the robot attemped to score a speaker note? Yes or No
    */

    //+/- Spekaer Notes & Attempts
    public Button speakerNotesPlus, speakerNotesMinus;
    public Button speakerAttemptsPlus, speakerAttemptsMinus;
    public TextMeshProUGUI speakerNoteText;
    public TextMeshProUGUI speakerAttemptsText;
    public int speakerNotesValue;
    public int speakerAttemptsValue;

    /*  Amp Notes & Attempts
        Buttons
        Did the robot score a amp note? Yes or No
        Did the robot attemped to score a amp note? Yes or No
    */

    //+/- Amp Notes & Attempts
    public Button ampNotesPlus, ampNotesMinus;
    public Button ampAttemptsPlus, ampAttemptsMinus;
    public TextMeshProUGUI ampNoteText;
    public TextMeshProUGUI ampAttemptsText;
    public int ampNotesValue;
    public int ampAttemptsValue;

    /*  Did robot climb?
        Yes
        No
    */
    //climb_Buttons
    public Button climbed;
    public Button didntClimb;

    public TextMeshProUGUI climbSelected;
    public string climb;

    /*  Did the robot attempt to harmony?
        Yes
        No
    */
    //harmony_Buttons
    public Button didHarmony;
    public Button didntHarmony;

    public TextMeshProUGUI harmonySelected;
    public string harmony;

    /// <summary>
    /// Free text set only by readWhoHarmony, unlike the yes/no fields around it, which buttons set.
    /// </summary>
    public string whoHarmony;

    /*  Did the robot score a trap?
        Yes
        No
    */
    public Button didTrap;
    public Button didntTrap;

    public TextMeshProUGUI trapSelected;
    public string trap;

    /* Was the robot spotlighted? (Q Matches Only)
        Yes
        No
    */
    public Button didSpotlight;
    public Button didntSpotlight;

    public TextMeshProUGUI spotlightSelected;
    public string spotlight;

    /// <summary>
    /// customURL is filled from PlayerPrefs by the createCustom button or directly by
    /// readCustomURL, and Update uses it as URL only while compHandler is "CURL".
    /// </summary>
    public string customURL;


    //Final data setting
    public static string southernCross2024URL = "https://docs.google.com/forms/u/0/d/e/FORM_ID_PLACEHOLDER_1/formResponse";
    public static string ddu2024URL = "https://docs.google.com/forms/u/0/d/e/FORM_ID_PLACEHOLDER_2/formResponse";
    public static string southernCross2025URL = "";
    public static string ddu2025URL = "";
    /// <summary>
    /// URL is rewritten by Update every frame from the selection flags and read by Post when a send
    /// starts, so a value set anywhere else lasts only until the next frame.
    /// </summary>
    public string URL;

    /// <summary>
    /// yearHandler holds "2024" or "2025" and compHandler holds "SC", "DDU" or "CURL", each set by
    /// its buttons in Start. Both start unset, so Update falls to its last branch until a pair is
    /// chosen.
    /// </summary>
    public string yearHandler;
    public TextMeshProUGUI yearSelected;

    public string compHandler;
    public TextMeshProUGUI compSelected;

    /// <summary>
    /// These five flags hold "Selected" or an empty string. Update sets at most one of them to
    /// "Selected" each frame from compHandler and yearHandler, then reads them to pick the URL and
    /// the begin button.
    /// </summary>
    public string SC24 = "";
    public string DDU24 = "";
    public string SC25 = "Selected";
    public string DDU25 = "";
    public string Create = "";

    public Button southernCross;
    public Button duelDownUnder;
    public Button cresendo;
    public Button reefscape;

    public Button createCustom;
    public TextMeshProUGUI customUrlDisplay;

    /// <summary>
    /// Start runs once before the first Update. It loads the user's team details and attaches
    /// listeners, and each anonymous delegate reads and writes this instance's fields when it is
    /// clicked, not when it is attached.
    /// </summary>
    void Start()
    {
        //for loading their data
        usersTeam = PlayerPrefs.GetString("UsersTeam");
        // PlayerPrefs.GetString returns an empty string for a missing key, so these two stay empty
        // until saveUsersTeam and saveUsersTeamNumber have stored values.
        usersTeamNumber = PlayerPrefs.GetString("UsersTeamNumber");

        //Send Button
        sendButton.onClick.AddListener(delegate { 
            // The argument list is evaluated at each click, so the post carries the selections and
            // counts current at that moment. StartCoroutine runs Post up to its first yield at
            // once, so URL is read at the click too. Arguments line up with Post's parameters by
            // position, so usersTeam fills YourTeamName. Each click starts a separate request.
            StartCoroutine(Post(usersTeam, usersTeamNumber, teamName, teamNumber, matchNumber, allianceDriverstation, drivetrain, startingPos, autoNotes, autoAttempts, leaveStartingZone, defence, speakerNotes, speakerAttempts, ampNotes, ampAttempts, climb, harmony, whoHarmony, trap, spotlight, additionalInfo)); 
        });

        //ChooseComp Sendoff
        southernCross.onClick.AddListener(delegate { 
            // Picking a competition leaves yearHandler alone; except in custom mode, Update needs
            // both values before it picks a URL.
            compHandler = "SC"; 
        });

        duelDownUnder.onClick.AddListener(delegate { 
            compHandler = "DDU"; 
        });

        //ChooseGame Sendoff
        cresendo.onClick.AddListener(delegate { 
            yearHandler = "2024"; 
        });

        reefscape.onClick.AddListener(delegate { 
            yearHandler = "2025"; 
        });

        //Custom URL 
        createCustom.onClick.AddListener(delegate { 
            // Custom mode ignores yearHandler in Update. customURL is reloaded from the
            // "CustomURL" key written by saveCustomURL, so a value set only through readCustomURL
            // is replaced here.
            compHandler = "CURL"; 
            customURL = PlayerPrefs.GetString("CustomURL"); 
            customUrlDisplay.text = $"{customURL}";
        });



        //DriverStation Button Listeners
        Blue1.onClick.AddListener(delegate { 
            // Each station button overwrites the one allianceDriverstation string. The last tap
            // wins, no button clears it, and Update puts it in the label.
            allianceDriverstation = "Blue 1";
            });
        Blue2.onClick.AddListener(delegate { 
            allianceDriverstation = "Blue 2"; 
        });
        Blue3.onClick.AddListener(delegate { 
            allianceDriverstation = "Blue 3"; 
        });
        Red1.onClick.AddListener(delegate { 
            allianceDriverstation = "Red 1"; 
        });
        Red2.onClick.AddListener(delegate { 
            allianceDriverstation = "Red 2";
        });
        Red3.onClick.AddListener(delegate { 
            allianceDriverstation = "Red 3"; 
        });

        //Drivetrain Button Listeners
        tank.onClick.AddListener(delegate { 
            drivetrain = "Tank Drive"; 
        });
        swerve.onClick.AddListener(delegate { 
            drivetrain = "Swerve Drive"; 
        });
        macanum.onClick.AddListener(delegate { 
            drivetrain = "Mecanum Drive"; 
        });

        //Starting Position Button Listeners
        ampSideStart.onClick.AddListener(delegate { 
            startingPos = "Amp Side"; 
        });
        centerStart.onClick.AddListener(delegate { 
            startingPos = "Center"; 
        });
        sourceStart.onClick.AddListener(delegate { 
            startingPos = "Source Side"; 
        });
        randomStart.onClick.AddListener(delegate { 
            startingPos = "Random Position"; 
        });

        // +/- Autonomous Note & Attempt Listeners
        autoNotesPlus.onClick.AddListener(delegate {
            // A scored note also counts as an attempt, so plus on notes raises both counts and
            // keeps attempts at least equal to notes; for example, notes 1 and attempts 3 become
            // notes 2 and attempts 4.
            autoNotesValue += 1;
            autoNoteText.text = $"{autoNotesValue}";
            autoNotes = $"{autoNotesValue}";

            autoAttemptsValue += 1;
            autoAttemptsText.text = $"{autoAttemptsValue}";
            autoAttempts = $"{autoAttemptsValue}";
        });

        autoNotesMinus.onClick.AddListener(delegate {
            // Lowering notes leaves attempts alone: notes 2 and attempts 2 become notes 1 and
            // attempts 2. At zero the count stays 0 and only the string is set, which also gives
            // autoNotes a value if it had none.
            if (autoNotesValue > 0)
            {
                autoNotesValue -= 1;
                autoNoteText.text = $"{autoNotesValue}";
                autoNotes = $"{autoNotesValue}";
            }
            else
            {
                autoNotesValue = 0;
                autoNotes = $"{autoNotesValue}";
            }
        });

        autoAttemptsPlus.onClick.AddListener(delegate {
            autoAttemptsValue += 1;
            autoAttemptsText.text = $"{autoAttemptsValue}";
            autoAttempts = $"{autoAttemptsValue}";
        });

        autoAttemptsMinus.onClick.AddListener(delegate {
            // Attempts can't drop below notes: notes 2 and attempts 3 become notes 2 and attempts
            // 2, and a further tap fails the test and sets attempts to notes. While only these
            // handlers change the counts, attempts never falls below notes, so the else branch
            // keeps the value and only rewrites the string, leaving the label as it was.
            if ((autoAttemptsValue > 0) && (autoAttemptsValue > autoNotesValue))
            {
                autoAttemptsValue -= 1;
                autoAttemptsText.text = $"{autoAttemptsValue}";
                autoAttempts = $"{autoAttemptsValue}";
            }
            else
            {
                autoAttemptsValue = autoNotesValue;
                autoAttempts = $"{autoAttemptsValue}";
            }
        });

        //leave_Starting_Zone_Button Listeners
        leftStartingZone.onClick.AddListener(delegate { 
            // Like the other choice pairs, these two buttons write opposite fixed strings into one
            // field; until one is tapped, the field is unset and its label shows empty
            // parentheses.
            leaveStartingZone = "Mobility Points"; 
        });
        didntLeave.onClick.AddListener(delegate { 
            leaveStartingZone = "No Mobility Points"; 
        });

        //Defence_Button Listeners
        isDefence.onClick.AddListener(delegate { 
            defence = "Defensive"; 
        });
        notDefence.onClick.AddListener(delegate { 
            defence = "Not Defensive"; 
        });

        //+/- Speaker Notes & Attempts
        speakerNotesPlus.onClick.AddListener(delegate {
            // Speaker counts follow the same rules as the auto counts: plus on notes also adds an
            // attempt, notes minus stops at 0, and attempts minus stops at the notes count.
            speakerNotesValue += 1;
            speakerNoteText.text = $"{speakerNotesValue}";
            speakerNotes = $"{speakerNotesValue}";

            speakerAttemptsValue += 1;
            speakerAttemptsText.text = $"{speakerAttemptsValue}";
            speakerAttempts = $"{speakerAttemptsValue}";
        });

        speakerNotesMinus.onClick.AddListener(delegate {
            if (speakerNotesValue > 0)
            {
                speakerNotesValue -= 1;
                speakerNoteText.text = $"{speakerNotesValue}";
                speakerNotes = $"{speakerNotesValue}";
            }
            else
            {
                speakerNotesValue = 0;
                speakerNotes = $"{speakerNotesValue}";
            }
        });

        speakerAttemptsPlus.onClick.AddListener(delegate {
            speakerAttemptsValue += 1;
            speakerAttemptsText.text = $"{speakerAttemptsValue}";
            speakerAttempts = $"{speakerAttemptsValue}";
        });

        speakerAttemptsMinus.onClick.AddListener(delegate {
            if ((speakerAttemptsValue > 0) && (speakerAttemptsValue > speakerNotesValue))
            {
                speakerAttemptsValue -= 1;
                speakerAttemptsText.text = $"{speakerAttemptsValue}";
                speakerAttempts = $"{speakerAttemptsValue}";
            }
            else
            {
                speakerAttemptsValue = speakerNotesValue;
                speakerAttempts = $"{speakerAttemptsValue}";
            }
        });

        //+/- Amp Notes & Attempts
        ampNotesPlus.onClick.AddListener(delegate {
            // The same paired-count rules again, for amp notes and attempts.
            ampNotesValue += 1;
            ampNoteText.text = $"{ampNotesValue}";
            ampNotes = $"{ampNotesValue}";

            ampAttemptsValue += 1;
            ampAttemptsText.text = $"{ampAttemptsValue}";
            ampAttempts = $"{ampAttemptsValue}";
        });

        ampNotesMinus.onClick.AddListener(delegate {
            if (ampNotesValue > 0)
            {
                ampNotesValue -= 1;
                ampNoteText.text = $"{ampNotesValue}";
                ampNotes = $"{ampNotesValue}";
            }
            else
            {
                ampNotesValue = 0;
                ampNotes = $"{ampNotesValue}";
            }
        });

        ampAttemptsPlus.onClick.AddListener(delegate {
            ampAttemptsValue += 1;
            ampAttemptsText.text = $"{ampAttemptsValue}";
            ampAttempts = $"{ampAttemptsValue}";
        });

        ampAttemptsMinus.onClick.AddListener(delegate {
            if ((ampAttemptsValue > 0) && (ampAttemptsValue > ampNotesValue))
            {
                ampAttemptsValue -= 1;
                ampAttemptsText.text = $"{ampAttemptsValue}";
                ampAttempts = $"{ampAttemptsValue}";
            }
            else
            {
                ampAttemptsValue = ampNotesValue;
                ampAttempts = $"{ampAttemptsValue}";
            }
        });

        //climb_Button Listeners
        climbed.onClick.AddListener(delegate {
            climb = "Yes"; 
        });
        didntClimb.onClick.AddListener(delegate {
            climb = "No"; 
        });

        didHarmony.onClick.AddListener(delegate { 
            harmony = "Yes";
        });
        didntHarmony.onClick.AddListener(delegate { 
            harmony = "No"; 
        });

        didTrap.onClick.AddListener(delegate {
            trap = "Yes";
        });
        didntTrap.onClick.AddListener(delegate {
            trap = "No";
        });

        didSpotlight.onClick.AddListener(delegate {
            spotlight = "Yes";
        });
        didntSpotlight.onClick.AddListener(delegate {
            spotlight = "No";
        });
    }

    /// <summary>
    /// Update runs every frame and is the only place that refreshes the choice labels and the URL;
    /// the handlers in Start just set strings, so a tap shows up on the next frame. An unset field
    /// prints as empty parentheses.
    /// </summary>
    void Update()
    {
        //For decsion making
        allianceDriverstationSelected.text = $"Alliance number ({allianceDriverstation})";
        startingPosSelected.text = $"Starting posiiton of the robot ({startingPos})";
        drivetrainSelected.text = $"Drivetrain ({drivetrain})";
        leaveStartingZoneSelected.text = $"Robot achived mobility points ({leaveStartingZone})";
        climbSelected.text = $"Did the robot climb? ({climb})";

        harmonySelected.text = $"Did the robot harmony? ({harmony})";

        trapSelected.text = $"Did the robot score a trap? ({trap})";
        spotlightSelected.text = $"Was the robot spotlighted? ({spotlight})";
        defenceSelected.text = $"Is the robot playing defence? ({defence})";


        // The chain maps compHandler and yearHandler to one flag: "SC" with "2025" gives SC25.
        // "CURL" is chosen whatever yearHandler holds, since no earlier branch matches it. Any
        // other mix, such as a competition with no game, clears all five.
        if (compHandler == "SC" && yearHandler == "2024")
        {
            SC24 = "Selected";
            DDU24 = "";
            SC25 = "";
            DDU25 = "";
            Create = "";
        }

        else if (compHandler == "DDU" && yearHandler == "2024")
        {
            SC24 = "";
            DDU24 = "Selected";
            SC25 = "";
            DDU25 = "";
            Create = "";
        }

        else if (compHandler == "SC" && yearHandler == "2025")
        {
            SC24 = "";
            DDU24 = "";
            SC25 = "Selected";
            DDU25 = "";
            Create = "";
        }

        else if (compHandler == "DDU" && yearHandler == "2025")
        {
            SC24 = "";
            DDU24 = "";
            SC25 = "";
            DDU25 = "Selected";
            Create = "";
        }

        else if (compHandler == "CURL")
        {
            SC24 = "";
            DDU24 = "";
            SC25 = "";
            DDU25 = "";
            Create = "Selected";    
        }

        else
        {
            SC24 = "";
            DDU24 = "";
            SC25 = "";
            DDU25 = "";
            Create = "";
        }

        // The second stage turns the flag into URL, the two labels, and which begin button is
        // shown and clickable: the 2024 entries and Custom use beginCresendoButton, and the 2025
        // entries use beginReefscapeButton.
        if (SC24 == "Selected")
        {
            URL = southernCross2024URL;
            compSelected.text = $"Select Competition (Southern Cross 2024)";
            yearSelected.text = $"Select Game (Cresendo)";
            beginCresendoButton.gameObject.SetActive(true);
            beginReefscapeButton.gameObject.SetActive(false);
            beginCresendoButton.interactable = true;
            beginReefscapeButton.interactable = false;
        }

        else if (DDU24 == "Selected")
        {
            URL = ddu2024URL;
            compSelected.text = $"Select Competition (Duel Down Under 2024)";
            yearSelected.text = $"Select Game (Cresendo)";
            beginCresendoButton.gameObject.SetActive(true);
            beginReefscapeButton.gameObject.SetActive(false);
            beginCresendoButton.interactable = true;
            beginReefscapeButton.interactable = false;
        }

        else if (SC25 == "Selected")
        {
            URL = southernCross2025URL;
            compSelected.text = $"Select Competition (Southern Cross 2025)";
            yearSelected.text = $"Select Game (Reefscape)";
            beginCresendoButton.gameObject.SetActive(false);
            beginReefscapeButton.gameObject.SetActive(true);
            beginCresendoButton.interactable = false;
            beginReefscapeButton.interactable = true;
        }

        else if (DDU25 == "Selected")
        {
            URL = ddu2025URL;
            compSelected.text = $"Select Competition (Duel Down Under 2025)";
            yearSelected.text = $"Select Game (Reefscape)";
            beginCresendoButton.gameObject.SetActive(false);
            beginReefscapeButton.gameObject.SetActive(true);
            beginCresendoButton.interactable = false;
            beginReefscapeButton.interactable = true;
        }

        else if (Create == "Selected")
        {
            URL = customURL;
            compSelected.text = $"Select Competition (Custom)";
            yearSelected.text = $"Select Game (Custom)";
            beginCresendoButton.gameObject.SetActive(true);
            beginReefscapeButton.gameObject.SetActive(false);
            beginCresendoButton.interactable = true;
            beginReefscapeButton.interactable = false;
        }

        else
        {
            // With no valid pair, URL is emptied and both begin buttons are made non-interactable.
            // Their active state is left as the last branch set it, so whichever was shown stays
            // visible but disabled.
            URL = "";
            compSelected.text = $"Select Competition ()";
            yearSelected.text = $"Select Game ()";
            beginCresendoButton.interactable = false;
            beginReefscapeButton.interactable = false;
        }
    }

    /// <summary>
    /// Post builds the form with one field per parameter, in parameter order, and posts it to URL
    /// as read when the coroutine starts. The entry keys are fixed, so the same keys go to every
    /// selectable URL, and the form at that URL must accept them. The coroutine pauses at
    /// SendWebRequest until the request finishes or fails.
    /// </summary>
    IEnumerator Post(
        string YourTeamName, string YourTeamNumber, string TeamName, string TeamNumber, string MatchNumber, string AllianceDriverstation, string Drivetrain, string StartingPos, string AutoNotes, string AutoShotAttempts, string LeftStartingZone, string Defence, string SpeakerNotes, string SpeakerNotesAttempts, string AmpNotes, string AmpNotesAttempts, string Climb, string Harmony, string WhoHarmony, string Trap, string Spotlight, string AdditionalInformation
        )
    {
        WWWForm form = new();

        form.AddField("entry.94499822", YourTeamName); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1033857107", YourTeamNumber); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1126099846", TeamName); // Entry Order Follows the form, not google sheets
        form.AddField("entry.826237377", TeamNumber); // Entry Order Follows the form, not google sheets
        form.AddField("entry.603522174", MatchNumber); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1007983257", AllianceDriverstation); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1853635474", Drivetrain); // Entry Order Follows the form, not google sheets
        form.AddField("entry.247480830", StartingPos); // Entry Order Follows the form, not google sheets
        form.AddField("entry.541837834", AutoNotes); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1157618955", AutoShotAttempts); // Entry Order Follows the form, not google sheets
        form.AddField("entry.584839697", LeftStartingZone); // Entry Order Follows the form, not google sheets
        form.AddField("entry.29170454", Defence); // Entry Order Follows the form, not google sheets
        form.AddField("entry.5082359", SpeakerNotes); // Entry Order Follows the form, not google sheets
        form.AddField("entry.539726666", SpeakerNotesAttempts); // Entry Order Follows the form, not google sheets
        form.AddField("entry.2028817161", AmpNotes); // Entry Order Follows the form, not google sheets
        form.AddField("entry.862868763", AmpNotesAttempts); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1327267645", Climb); // Entry Order Follows the form, not google sheets
        form.AddField("entry.244130243", Harmony); // Entry Order Follows the form, not google sheets
        form.AddField("entry.306782775", WhoHarmony); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1543335407", Trap); // Entry Order Follows the form, not google sheets
        form.AddField("entry.606028819", Spotlight); // Entry Order Follows the form, not google sheets
        form.AddField("entry.1710045682", AdditionalInformation); // Entry Order Follows the form, not google sheets

        UnityWebRequest www = UnityWebRequest.Post(URL, form);

        yield return www.SendWebRequest();

        //A failed send is reported, its data stays to send again
        if (www.result != UnityWebRequest.Result.Success)
        {
            Debug.LogError($"Send to {URL} failed: {www.error}");
        }
    }

    /// <summary>
    /// Each save method sets its field, writes it under its own PlayerPrefs key, and calls Save so
    /// the value is written to disk at once rather than at quit.
    /// </summary>
    public void saveUsersName(string name)
    {
        usersName = name;
        PlayerPrefs.SetString("UsersName", usersName);
        PlayerPrefs.Save();
    }

    public void saveUsersTeam(string team)
    {
        usersTeam = team;
        PlayerPrefs.SetString("UsersTeam", usersTeam);
        PlayerPrefs.Save();
    }

    public void saveUsersTeamNumber(string teamNumber)
    {
        usersTeamNumber = teamNumber;
        PlayerPrefs.SetString("UsersTeamNumber", usersTeamNumber);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// saveCustomURL stores the address that the createCustom button loads back; without it,
    /// createCustom gets the last saved address, or an empty string if none was saved.
    /// </summary>
    public void saveCustomURL(string CustomURL)
    {
        customURL = CustomURL;
        PlayerPrefs.SetString("CustomURL", customURL);
        PlayerPrefs.Save();
    }

    public void loadData(string data)
    {
        Debug.Log(data);
        PlayerPrefs.GetString(data);
    }

    /// <summary>
    /// These setters only store the text as given, with no check or conversion; the send listener
    /// reads the latest values when it is clicked.
    /// </summary>
    public void readTeamName(string s)
    {
        teamName = s;
    }

    public void readTeamNumber(string s)
    {
        teamNumber = s;
    }

    public void readMatchNumber(string s)
    {
        matchNumber = s;
    }

    public void readWhoHarmony(string s)
    {
        whoHarmony = s;
    }

    public void readAddtionalInfo(string s)
    {
        additionalInfo = s;
    }

    /// <summary>
    /// readCustomURL changes customURL without saving it: in custom mode, Update puts it into URL
    /// on the next frame, but the next createCustom click replaces it with the saved value.
    /// </summary>
    public void readCustomURL(string s)
    {
        customURL= s;
    }
}
