// The Unity player's part: makes each scene's objects as its scene file would, runs the frames, and
// turns the commands typed on standard input into key presses, button clicks, switches and collisions.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

class Program
{
    static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.SetActive(active);
        return gameObject;
    }

    static void MakeScene(int level)
    {
        if (level == 0)
        {
            Make("Loading").AddComponent<LoadingScript>().LoadingScreen = Make("LoadingScreen");
        }
        else if (level == 1)
        {
            GameObject menu = Make("Menu");
            menu.AddComponent<AudioSource>();
            MainMenu mainMenu = menu.AddComponent<MainMenu>();
            mainMenu.MainPanel = Make("MainPanel", false);
            mainMenu.QuitPanel = Make("QuitPanel", false);
            mainMenu.Levels = Make("Levels", false);
            mainMenu.SoundOff = Make("SoundOff", false);
            mainMenu.SoundOn = Make("SoundOn");
            mainMenu.Loadin = Make("Loadin");
            mainMenu.lockImages = Enumerable.Range(1, 20).Select(i => Make("Lock" + i)).ToArray();
            mainMenu.SelectionlockImages = new[] { Make("SelectionLock") };
        }
        else if (level == 2)
        {
            GameObject car = Make("Car");
            levelcomplete finish = car.AddComponent<levelcomplete>();
            car.AddComponent<RCCCarControllerV2>();
            finish.levelcomp = Make("LevelComplete", false);
            finish.levelfail = Make("LevelFail", false);
            finish.Crash = Make("Crash", false);
            Make("Steering").AddComponent<SteeringController>();
            Make("MusicOff", false).AddComponent<musicONOFF>();
            Make("BackButton").AddComponent<StartAppBackPlugin>();
            Make("FinishLine", true, "Finish").AddComponent<Collider>();
            Make("Obstacle", true, "Crash").AddComponent<Collider>();
            Make("Wall").AddComponent<Collider>();
        }
    }

    static void Status()
    {
        // The tests pick these lines by the "scene " prefix and split them at " | active: ".
        Console.WriteLine("scene " + Application.loadedLevel + " | timeScale " + Time.timeScale
            + " | audio " + (AudioListener.pause ? "paused" : "playing")
            + " | steering " + (RCCCarControllerV2.SteeringDraw ? "drawn" : "not drawn")
            + " | active: " + string.Join(" ", Application.scene.Where(o => o.activeSelf).Select(o => o.name)));
    }

    static void Main()
    {
        Application.makeScene = MakeScene;
        MakeScene(0);
        Status();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only two-word commands carry a name. Any other word count falls to default.
            string name = words.Length == 2 ? words[1] : "";
            GameObject target = Application.scene.Find(o => o.name == name);
            Collider collider = target?.GetComponent<Collider>();
            switch (words.Length == 2 ? words[0] : "")
            {
                case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    // Runs frames of at most 0.125 s, so "wait 0.3" gives 0.125, 0.125 and about
                    // 0.05. Zero or a negative time runs no frame but still prints a status.
                    for (; seconds > 0; seconds -= 0.125f)
                    {
                        Application.Frame(Math.Min(seconds, 0.125f));
                    }
                    break;
                // IsDefined turns away numeric text such as "999", which TryParse accepts as an
                // unnamed value.
                case "press" when Enum.TryParse(name, out KeyCode key) && Enum.IsDefined(key):
                    // The key goes with one zero-length frame only, and the next frame runs
                    // without it.
                    Application.Frame(0, key);
                    Application.Frame(0);
                    break;
                // ToList fixes the set of active objects before any handler runs, so objects a
                // handler shows, hides or makes are not visited. Count, unlike Any, sends the
                // message to every one of them. Zero receivers means the button name is unknown.
                case "click" when Application.scene.Where(o => o.activeSelf).ToList().Count(o => o.SendMessage(name)) > 0:
                    Application.Frame(0);
                    break;
                case "show" when target != null:
                case "hide" when target != null:
                    target.SetActive(words[0] == "show");
                    Application.Frame(0);
                    break;
                // Only scene 2 makes objects with a Collider, so the Car is there whenever this
                // case runs.
                case "hit" when collider != null:
                    Application.scene.Find(o => o.name == "Car").SendMessage("OnTriggerEnter", collider);
                    Application.Frame(0);
                    break;
                default:
                    Console.WriteLine("unknown command or name: " + line);
                    // A rejected command prints no status line, and the tests count status lines.
                    continue;
            }
            Status();
        }
    }
}
