// Plays the engine's part: builds the scenes, runs frames from typed commands.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Load calls the builder at once, so it must be set first; every later scene change also goes
// through Build.
SceneManager.builder = Build;
SceneManager.Load("Menu");
string command;
// The quit flag is checked before each read, so after a quit command the remaining input is never
// read. End of input also ends the loop.
while (!Application.quit && (command = Console.ReadLine()) != null)
{
    try
    {
        Console.WriteLine(Run(command));
    }
    catch
    {
        // Any exception from a command lands here and prints this usage, for example from a
        // missing word, an unparseable number or a name Find does not return.
        Console.WriteLine("commands: play | quit | move H V SECONDS | enter NAME | exit NAME");
    }
}

static void Build(string scene)
{
    // Every scene other than MainScene gets just the two buttons, and that includes the starting
    // Menu.
    if (scene != "MainScene")
    {
        new GameObject("Play").AddComponent<PlayGameButton>();
        new GameObject("Quit").AddComponent<QuitGameButton>();
        return;
    }
    GameObject player = new GameObject("Player");
    player.AddComponent<Collider2D>();
    player.AddComponent<FourWayMovement>();
    player.AddComponent<FunGenerator>();
    player.AddComponent<SaveAndKill>();
    GameObject box = new GameObject("MessageBox");
    box.AddComponent<SpriteRenderer>();
    box.AddComponent<Collider2D>();
    box.AddComponent<DisplayMessageBox>();
    for (int i = 0; i < 3; i++)
    {
        // Gives bounds 0–1, 1–2 and 2–3, so the three determiners together cover 0 to 3.
        FunDeterminer determiner = new GameObject($"Fun{i}-{i + 1}").AddComponent<FunDeterminer>();
        determiner.DeterminerMin = i;
        determiner.DeterminerMax = i + 1;
    }
    new GameObject("Teddy").AddComponent<TeddyAttack>();
    foreach (string tag in new[] { "Checkpoints", "Hazards", "Secret", "Bad", "Good" })
    {
        // Each tagged object is also named after its tag, so enter and exit can find it by name.
        new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
    }
}

// Runs a command at 50 frames a second; returns the active objects
static string Run(string command)
{
    string[] words = command.Split(' ');
    int frames = 1;
    // Clearing the axes for each command keeps a move's input from carrying over, so other
    // commands run one frame with no input.
    Input.axes.Clear();
    switch (words[0])
    {
        case "play":
            GameObject.Find("Play").GetComponent<PlayGameButton>().play = true;
            break;
        case "quit":
            GameObject.Find("Quit").GetComponent<QuitGameButton>().quit = true;
            break;
        case "move":
            Input.axes["Horizontal"] = float.Parse(words[1]);
            Input.axes["Vertical"] = float.Parse(words[2]);
            // Seconds times 50, rounded: "move 1 -0.5 2" runs 100 frames of 0.02 s, and 0 seconds
            // runs none.
            frames = (int)Math.Round(float.Parse(words[3]) * 50);
            break;
        case "enter":
        case "exit":
            string message = words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
            GameObject player = GameObject.Find("Player"), other = GameObject.Find(words[1]);
            player.SendMessage(message, other.GetComponent<Collider2D>());
            other.SendMessage(message, player.GetComponent<Collider2D>());
            break;
        default:
            throw new FormatException();
    }
    for (int i = 0; i < frames; i++)
    {
        SceneManager.Frame(0.02f);
    }
    string line = SceneManager.sceneName + ":";
    foreach (GameObject o in SceneManager.objects.FindAll(o => o.activeSelf))
    {
        line += $" {o.name} {o.transform.position.x:0.##} {o.transform.position.y:0.##}";
        // Only an object whose SpriteRenderer exists and is disabled counts as hidden. With no
        // renderer the comparison sees null, not false.
        line += o.GetComponent<SpriteRenderer>()?.enabled == false ? " hidden," : ",";
    }
    // Drops the comma after the last object, giving lines like "Menu: Play 0 0, Quit 0 0".
    return line.TrimEnd(',');
}
