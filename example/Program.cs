// The console example: it plays the Unity engine's part for the scripts in src/ and holds no game
// rule. It builds the scene objects, assigns the Inspector fields, runs Start, turns typed commands
// into button clicks and prints the screen.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class GameScene
{
    /// <summary>
    /// scriptManager carries PlayerVillage, RandomEventManager, ChiefManager and ChoiceManager, so
    /// the one SendMessage("Start") at the end of the constructor reaches all four.
    /// BackgroundManager sits on this separate object and gets no Start from that call.
    /// </summary>
    public GameObject scriptManager = new GameObject("ScriptManager");
    public GameObject background = new GameObject("BackgroundManager");
    public PlayerVillage playerVillage;
    public ChiefManager chiefManager;
    public ChoiceManager choiceManager;
    public BackgroundManager backgroundManager;

    // Builds the game scene as the editor would have saved it, then runs Start on its scripts.
    public GameScene()
    {
        // Send walks the components in the order they were added. Start therefore runs on
        // PlayerVillage first, then on RandomEventManager, ChiefManager and ChoiceManager.
        playerVillage = scriptManager.AddComponent<PlayerVillage>();
        scriptManager.AddComponent<RandomEventManager>();
        chiefManager = scriptManager.AddComponent<ChiefManager>();
        choiceManager = scriptManager.AddComponent<ChoiceManager>();
        backgroundManager = background.AddComponent<BackgroundManager>();

        // The loop fills fields by declared type. scriptManager gets the shared object, and a Text
        // field gets a fresh Text. Every other field gets a GameObject that carries both a Button
        // and a Text, so button labels and change displays are both read with
        // GetComponent<Text>().
        foreach (FieldInfo field in typeof(ChoiceManager).GetFields())
        {
            if (field.Name == "scriptManager")
            {
                field.SetValue(choiceManager, scriptManager);
                continue;
            }
            GameObject item = new GameObject(field.Name);
            if (field.FieldType == typeof(Text))
            {
                field.SetValue(choiceManager, item.AddComponent<Text>());
            }
            else
            {
                item.AddComponent<Button>();
                item.AddComponent<Text>();
                // Objects whose name ends in ChangeDisplay start hidden, and all others, the
                // buttons included, start active. PrintScreen lists only active change displays,
                // so foodChangeDisplay appears only once something sets it active.
                item.SetActive(!field.Name.EndsWith("ChangeDisplay"));
                field.SetValue(choiceManager, item);
            }
        }

        // The overlay starts hidden. Command accepts chief and tribe names only while it is
        // active.
        chiefManager.chiefOverlay = new GameObject("chiefOverlay");
        chiefManager.chiefOverlay.SetActive(false);
        chiefManager.chiefName = new GameObject("chiefName").AddComponent<Text>();
        chiefManager.tribeName = new GameObject("tribeName").AddComponent<Text>();

        backgroundManager.playerVillage = playerVillage;
        // Each GameObject field of BackgroundManager gets its own hidden object named after the
        // field. playerVillage is a PlayerVillage, so Fields skips it.
        foreach (FieldInfo field in Fields(backgroundManager))
        {
            GameObject backdrop = new GameObject(field.Name);
            backdrop.SetActive(false);
            field.SetValue(backgroundManager, backdrop);
        }

        // Start runs last so that it sees every reference assigned above. Called earlier, it would
        // find those fields null.
        scriptManager.SendMessage("Start");
    }

    /// <summary>
    /// Only fields whose declared type is exactly GameObject are kept, not Text or script fields.
    /// </summary>
    private static FieldInfo[] Fields(object owner)
    {
        return owner.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)).ToArray();
    }

    // The objects that a script's GameObject fields hold.
    public static GameObject[] Objects(object owner)
    {
        // PrintScreen and the tests both read the change displays and backdrops through this.
        return Fields(owner).Select(field => (GameObject)field.GetValue(owner)).ToArray();
    }

    private GameObject[] Choices()
    {
        // Slot 0 is choice 1, so Command turns a typed "3" into button3 by subtracting one.
        return new[] { choiceManager.button1, choiceManager.button2, choiceManager.button3, choiceManager.button4 };
    }

    // Turns one typed command into the click or typing the player would do.
    public void Command(string line)
    {
        // With a limit of two parts, everything after the first space stays whole, so "chief Tall
        // Eagle" gives the word "chief" and the value "Tall Eagle". An empty line splits to a
        // single empty word and falls to the help text.
        string[] words = line.Trim().Split(' ', 2);
        string value = words.Length > 1 ? words[1] : string.Empty;
        switch (words[0])
        {
            case "n":
                // The Next button's two listeners, in their order.
                Click(choiceManager.nextButton, () =>
                {
                    choiceManager.NextEvent();
                    backgroundManager.UpdateBackground();
                });
                break;
            case "1":
            case "2":
            case "3":
            case "4":
                // The word already matched one of "1" to "4", so the parse cannot fail here.
                // ClickChoice receives the one-based number.
                int choice = int.Parse(words[0]);
                Click(Choices()[choice - 1], () => choiceManager.ClickChoice(choice));
                break;
            case "chief":
            case "tribe":
                if (chiefManager.chiefOverlay.activeSelf)
                {
                    (words[0] == "chief" ? chiefManager.chiefName : chiefManager.tribeName).text = value;
                }
                else
                {
                    Console.WriteLine("The chief overlay is not open.");
                }
                break;
            default:
                Console.WriteLine("Commands: n (Next), 1 to 4 (a choice), chief NAME, tribe NAME");
                break;
        }
    }

    // The engine never clicks a disabled button.
    private static void Click(GameObject button, Action onClick)
    {
        // A disabled button prints its object's name, such as "button4 is disabled.", and the
        // action does not run.
        if (button.GetComponent<Button>().interactable)
        {
            onClick();
        }
        else
        {
            Console.WriteLine(button.name + " is disabled.");
        }
    }

    public void PrintScreen()
    {
        Console.WriteLine("----");
        Console.WriteLine(choiceManager.displayText.text);
        if (choiceManager.resultOverlay.activeSelf)
        {
            Console.WriteLine("Result: " + choiceManager.resultText.text);
        }
        GameObject[] choices = Choices();
        for (int i = 0; i < choices.Length; i++)
        {
            // Only interactable choices are listed, each under its slot number. A disabled button2
            // therefore leaves a gap between 1 and 3.
            if (choices[i].GetComponent<Button>().interactable)
            {
                Console.WriteLine((i + 1) + ": " + choices[i].GetComponent<Text>().text);
            }
        }
        Console.WriteLine("Next: " + (choiceManager.nextButton.GetComponent<Button>().interactable ? "enabled" : "disabled"));
        Text[] resources = { choiceManager.health, choiceManager.population, choiceManager.food, choiceManager.water,
            choiceManager.wood, choiceManager.herbs, choiceManager.arms, choiceManager.tradeGoods };
        // Each resource prints under its GameObject's name, which the constructor took from the
        // field name. The food field thus prints as "food" followed by its text.
        Console.WriteLine(string.Join("  ", resources.Select(text => text.gameObject.name + " " + text.text)));
        // The suffix is cut from the name, so populationChangeDisplay showing "-10" prints as
        // "population -10".
        Console.WriteLine("Changes: " + string.Join("  ", Objects(choiceManager)
            .Where(item => item.name.EndsWith("ChangeDisplay") && item.activeSelf)
            .Select(item => item.name.Replace("ChangeDisplay", string.Empty) + " " + item.GetComponent<Text>().text)));
        if (chiefManager.chiefOverlay.activeSelf)
        {
            Console.WriteLine("Chief overlay open: chief '" + chiefManager.chiefName.text + "', tribe '" + chiefManager.tribeName.text + "'");
        }
        Console.WriteLine("Backdrop: " + string.Join(" ", Objects(backgroundManager)
            .Where(backdrop => backdrop.activeSelf).Select(backdrop => backdrop.name)));
    }
}

public static class Program
{
    public static void Main()
    {
        // MainMenu and ConsoleTest share one object, so the single SendMessage("Start") reaches
        // both, in the order they were added.
        GameObject menu = new GameObject("MainMenu");
        MainMenu mainMenu = menu.AddComponent<MainMenu>();
        ConsoleTest consoleTest = menu.AddComponent<ConsoleTest>();
        menu.SendMessage("Start");
        Console.WriteLine("Menu commands: play, display, quit, exit");

        GameScene game = null;
        string line;
        // ReadLine gives null once standard input ends, which ends the loop and the program.
        while ((line = Console.ReadLine()) != null)
        {
            // Once the scene exists, every line goes to GameScene and the menu words are no longer
            // recognised.
            if (game != null)
            {
                game.Command(line);
                game.PrintScreen();
                continue;
            }
            switch (line.Trim())
            {
                case "play":
                    // LoadLevel only records the name. The check after the switch is what builds
                    // the scene.
                    mainMenu.LoadLevel("Game");
                    break;
                case "display":
                    consoleTest.Display();
                    break;
                case "quit":
                    mainMenu.Quit();
                    break;
                case "exit":
                    consoleTest.Exit();
                    break;
                default:
                    Console.WriteLine("Menu commands: play, display, quit, exit");
                    break;
            }
            // The engine loads the scene that LoadLevel asked for.
            if (Application.loadedLevelName == "Game")
            {
                // The scene is built once: game is non-null from here on, so the code never
                // reaches this check again.
                game = new GameScene();
                game.PrintScreen();
            }
        }
    }
}
