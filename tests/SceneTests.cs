/*
 * Drives the example's scene through input lines and frames, one test per job of the app, then
 * checks fields, label texts and which objects are shown. Each test starts from Started, which
 * matches the program's first Start and frame, and feeds lines through Enter. Nothing here clears
 * saved values between tests, so a test that depends on one sets it first.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web;
using TMPro;
using UnityEngine;
using Xunit;

// PlayerPrefs and the console are shared: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the app, run through the example's scene as the program joins it
public class SceneTests
{
    static Scene Started()
    {
        var scene = new Scene();
        scene.Start();
        scene.Frame();
        return scene;
    }

    // Taps or calls each line, running a frame after each, as the program does
    static void Enter(Scene scene, params string[] lines)
    {
        foreach (var line in lines)
        {
            // A returned message means a refused tap or an unknown name, so every line passed here
            // must be accepted or the test fails.
            Assert.Null(scene.Input(line));
            scene.Frame();
        }
    }

    static string Label(Scene scene, string field)
    {
        return ((TextMeshProUGUI)typeof(FormSend).GetField(field).GetValue(scene.formSend)).text;
    }

    [Fact]
    public void SignUpIsReadBackByTheNextScene()
    {
        Enter(Started(), "saveUsersTeam Cheesy Poofs", "saveUsersTeamNumber 254");

        // The new scene shares no objects with the first, so the team and number can reach it only
        // through static state that its Start reads back.
        var next = Started();
        Assert.Equal("Cheesy Poofs", next.formSend.usersTeam);
        Assert.Equal("254", next.formSend.usersTeamNumber);
    }

    [Fact]
    public void SignUpGateShowsViewDataOnlyForASavedTeamNumber()
    {
        var scene = Started();
        Enter(scene, "saveUsersTeamNumber 254", "changeSignUp");
        Assert.False(scene.signUpScript.signUp.activeSelf);
        Assert.True(scene.signUpScript.viewData.activeSelf);
        Assert.True(scene.home.activeSelf);

        scene = Started();
        // The name with no text saves an empty number, which also replaces the one saved above or
        // by an earlier test; then the sign-up screen replaces home.
        Enter(scene, "saveUsersTeamNumber", "changeSignUp");
        Assert.False(scene.home.activeSelf);
        Assert.True(scene.signUpScreen.activeSelf);
        Assert.True(scene.signUpScript.signUp.activeSelf);
    }

    [Theory]
    [InlineData("southernCross", "cresendo", nameof(FormSend.southernCross2024URL), "Southern Cross 2024", "Cresendo", true)]
    [InlineData("duelDownUnder", "cresendo", nameof(FormSend.ddu2024URL), "Duel Down Under 2024", "Cresendo", true)]
    [InlineData("southernCross", "reefscape", nameof(FormSend.southernCross2025URL), "Southern Cross 2025", "Reefscape", false)]
    [InlineData("duelDownUnder", "reefscape", nameof(FormSend.ddu2025URL), "Duel Down Under 2025", "Reefscape", false)]
    public void CompetitionAndGameChooseTheFormAndItsBeginButton(string competition, string game, string url, string competitionLabel, string gameLabel, bool crescendo)
    {
        var scene = Started();
        Enter(scene, competition, game);

        // The url argument names a static FormSend field, hence the null target of GetValue.
        Assert.Equal(typeof(FormSend).GetField(url).GetValue(null), scene.formSend.URL);
        Assert.Equal($"Select Competition ({competitionLabel})", scene.formSend.compSelected.text);
        Assert.Equal($"Select Game ({gameLabel})", scene.formSend.yearSelected.text);
        // A begin button counts as on only when it is both interactable and shown, the same two
        // checks Input makes before a tap.
        Assert.Equal(crescendo, scene.formSend.beginCresendoButton.interactable && scene.formSend.beginCresendoButton.gameObject.activeSelf);
        Assert.Equal(!crescendo, scene.formSend.beginReefscapeButton.interactable && scene.formSend.beginReefscapeButton.gameObject.activeSelf);
    }

    [Fact]
    public void HalfAChoiceLeavesBothBeginButtonsOff()
    {
        var scene = Started();
        Enter(scene, "southernCross");

        Assert.Equal("", scene.formSend.URL);
        // Input is called directly because Enter would fail on the refusal message these lines
        // expect.
        Assert.Equal("beginCresendoButton takes no tap", scene.Input("beginCresendoButton"));
        Assert.Equal("beginReefscapeButton takes no tap", scene.Input("beginReefscapeButton"));
        Assert.True(scene.home.activeSelf);
    }

    [Fact]
    public void BeginChangesTheScreen()
    {
        var scene = Started();
        Enter(scene, "southernCross", "cresendo", "beginCresendoButton");

        Assert.False(scene.home.activeSelf);
        Assert.True(scene.crescendo.activeSelf);
    }

    [Theory]
    [InlineData("Red3", "allianceDriverstationSelected", "Alliance number (Red 3)")]
    [InlineData("macanum", "drivetrainSelected", "Drivetrain (Mecanum Drive)")]
    [InlineData("sourceStart", "startingPosSelected", "Starting posiiton of the robot (Source Side)")]
    [InlineData("leftStartingZone", "leaveStartingZoneSelected", "Robot achived mobility points (Mobility Points)")]
    [InlineData("notDefence", "defenceSelected", "Is the robot playing defence? (Not Defensive)")]
    [InlineData("climbed", "climbSelected", "Did the robot climb? (Yes)")]
    [InlineData("didntHarmony", "harmonySelected", "Did the robot harmony? (No)")]
    [InlineData("didTrap", "trapSelected", "Did the robot score a trap? (Yes)")]
    [InlineData("didntSpotlight", "spotlightSelected", "Was the robot spotlighted? (No)")]
    public void ChoiceButtonsShowOnTheirLabels(string button, string label, string text)
    {
        var scene = Started();
        Enter(scene, button);

        Assert.Equal(text, Label(scene, label));
    }

    [Theory]
    [InlineData("auto")]
    [InlineData("speaker")]
    [InlineData("amp")]
    public void CountersKeepNotesAtLeastZeroAndAttemptsAtLeastNotes(string counter)
    {
        var scene = Started();
        // After one notes plus and one attempts plus the test expects 1 note and 2 attempts, so a
        // note counts as an attempt too.
        Enter(scene, $"{counter}NotesPlus", $"{counter}AttemptsPlus");
        Assert.Equal("1", Label(scene, $"{counter}NoteText"));
        Assert.Equal("2", Label(scene, $"{counter}AttemptsText"));

        // Two attempts minus from 2 stop at 1, the note count, instead of reaching 0; the stored
        // field is checked as well as the label.
        Enter(scene, $"{counter}AttemptsMinus", $"{counter}AttemptsMinus");
        Assert.Equal("1", Label(scene, $"{counter}AttemptsText"));
        Assert.Equal(1, typeof(FormSend).GetField($"{counter}AttemptsValue").GetValue(scene.formSend));

        // Two notes minus from 1 stop at 0, in both the text and the value.
        Enter(scene, $"{counter}NotesMinus", $"{counter}NotesMinus");
        Assert.Equal("0", Label(scene, $"{counter}NoteText"));
        Assert.Equal(0, typeof(FormSend).GetField($"{counter}NotesValue").GetValue(scene.formSend));
    }

    [Fact]
    public void ViewDataOpensTheSheet()
    {
        var scene = Started();
        var output = new StringWriter();
        var console = Console.Out;
        // OpenURL writes the URL to standard output; restoring the writer in finally keeps an
        // exception from leaving later tests writing into this buffer.
        Console.SetOut(output);
        try
        {
            Enter(scene, "openURL");
        }
        finally
        {
            Console.SetOut(console);
        }

        // Trim drops the line break WriteLine adds; any other output during the call or its frame
        // would fail the comparison.
        Assert.Equal(scene.linkScript.URL, output.ToString().Trim());
    }

    [Fact]
    public void ToggleSwitchSetsItsAnimatorBool()
    {
        var scene = Started();
        // Input converts the text to a bool, and the scene has set the toggle's booleanName to
        // isOn.
        Enter(scene, "SetBoolean true");
        Assert.True(scene.toggle.animator.GetBool("isOn"));

        Enter(scene, "SetBoolean false");
        Assert.False(scene.toggle.animator.GetBool("isOn"));
    }

    [Fact]
    public async Task SendPostsEachValueUnderItsEntryIdToTheCustomForm()
    {
        // Port 0 lets the system pick a free port; the probe is stopped at once so the
        // HttpListener can bind that number.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://localhost:{port}/");
        listener.Start();
        // Answers one request on a background thread and returns its parsed body, so the test can
        // await the form the app posts.
        var received = Task.Run(() =>
        {
            var context = listener.GetContext();
            var body = new StreamReader(context.Request.InputStream).ReadToEnd();
            context.Response.Close();
            return HttpUtility.ParseQueryString(body);
        });

        try
        {
            // The first scene saves team, number and custom form URL; the second scene's Start
            // must read them, as the URL display assertion checks.
            Enter(Started(), "saveUsersTeam Cheesy Poofs", "saveUsersTeamNumber 254", $"saveCustomURL http://localhost:{port}/formResponse");
            var scene = Started();
            Enter(scene, "createCustom", "Red2", "swerve", "readTeamNumber 1678", "speakerNotesPlus", "readAddtionalInfo Fast, \"clean\" cycles", "sendButton");

            Assert.Equal($"http://localhost:{port}/formResponse", scene.formSend.customUrlDisplay.text);
            // The ten second limit makes a send that never arrives fail the test instead of
            // hanging it.
            var form = await received.WaitAsync(TimeSpan.FromSeconds(10));
            // Choice words arrive as their label text, the comma and quotes in the extra text
            // arrive unaltered, and an unchosen field is still sent, empty.
            Assert.Equal(22, form.Count);
            Assert.Equal("Cheesy Poofs", form["entry.94499822"]);
            Assert.Equal("254", form["entry.1033857107"]);
            Assert.Equal("1678", form["entry.826237377"]);
            Assert.Equal("Red 2", form["entry.1007983257"]);
            Assert.Equal("Swerve Drive", form["entry.1853635474"]);
            Assert.Equal("1", form["entry.5082359"]);
            Assert.Equal("1", form["entry.539726666"]);
            Assert.Equal("Fast, \"clean\" cycles", form["entry.1710045682"]);
            Assert.Equal("", form["entry.603522174"]);
        }
        finally
        {
            listener.Stop();
        }

        //With nothing listening, the failed send is reported
        var errors = new StringWriter();
        var console = Console.Error;
        Console.SetError(errors);
        try
        {
            // The saved URL now has nothing listening; the failure goes to standard error and the
            // call still returns no message, as Enter requires.
            Enter(Started(), "createCustom", "sendButton");
        }
        finally
        {
            Console.SetError(console);
        }

        // Only the start is compared because the rest is the connection error's own message.
        Assert.StartsWith($"Send to http://localhost:{port}/formResponse failed:", errors.ToString());
    }
}
