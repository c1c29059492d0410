// Plays the engine's part: loads the scene, runs its frames and hands it each line of standard input
using System;
using System.Linq;

var scene = new Scene();
// Snapshots are taken before Start, so a label or object that Start changes is printed by the
// first Frame.
var texts = scene.labels.ToDictionary(label => label, label => label.text);
var shown = scene.objects.ToDictionary(o => o, o => o.activeSelf);

scene.Start();
Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    var answer = scene.Input(line);
    if (answer != null)
    {
        Console.WriteLine(answer);
    }
    // A frame runs after every line, even one answered as unknown.
    Frame();
}

// Runs every Update, then prints each label whose text changed and each object shown or hidden
void Frame()
{
    scene.Frame();

    foreach (var label in scene.labels.Where(label => label.text != texts[label]))
    {
        texts[label] = label.text;
        Console.WriteLine($"{label.gameObject.name}: {label.text}");
    }

    foreach (var o in scene.objects.Where(o => o.activeSelf != shown[o]))
    {
        shown[o] = o.activeSelf;
        Console.WriteLine($"{o.name} {(o.activeSelf ? "shown" : "hidden")}");
    }
}
