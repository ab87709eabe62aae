/*
 * The tests drive GameScene in-process through the same typed commands as the console, and
 * RunChoice can jump straight to a named event. They check button states, texts, resource changes,
 * the chief overlay and the backdrop. One test runs the built example as a child process, feeding
 * it menu lines on standard input. Two tests draw many events from RandomEventManager.GetEvent and
 * check their order and frequencies.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that no two tests share the engine's Random at once.
public class JobTests
{
    private static string RunExample(string input)
    {
        // This starts dotnet on the assembly that holds GameScene, which is the example itself.
        // The process must exit with code 0.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(GameScene).Assembly.Location)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process process = Process.Start(start);
        process.StandardInput.Write(input);
        // Closing input makes the example's ReadLine return null, so its loop ends.
        process.StandardInput.Close();
        // Output is read to the end before WaitForExit, so a full output pipe cannot block the
        // child while the test waits.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output;
    }

    private static bool[] Enabled(GameScene game)
    {
        ChoiceManager choices = game.choiceManager;
        // The order is the four choices, then Next. This matches the expected arrays: { true,
        // true, true, false, false } means choices 1 to 3 are enabled while choice 4 and Next are
        // not.
        return new[] { choices.button1, choices.button2, choices.button3, choices.button4, choices.nextButton }
            .Select(button => button.GetComponent<Button>().interactable).ToArray();
    }

    // Presses Next, answering 2 to every other event, until an event whose text starts so shows.
    private static void NextUntil(GameScene game, string start)
    {
        // Between Nexts it answers 2, because Next stays disabled until the current event is
        // answered. Fifty turns is the cap before the test fails.
        for (int turn = 0; turn < 50; turn++)
        {
            game.Command("n");
            if (game.choiceManager.displayText.text.StartsWith(start))
            {
                return;
            }
            game.Command("2");
        }
        Assert.Fail("No event starting with " + start);
    }

    [Fact]
    public void MenuPlaysDisplaysQuitsAndExits()
    {
        // "display" is a menu word, while "n" after "play" goes to the game. The first output line
        // comes from ConsoleTest's Start.
        string played = RunExample("display\nplay\nn\n");
        Assert.StartsWith("ConsoleTest.cs has started...", played);
        Assert.Contains("Called Display function", played);
        Assert.Contains("The time has come for women", played);
        // After quit or exit, the following display line must produce no Display output.
        Assert.DoesNotContain("Called Display function", RunExample("quit\ndisplay\n"));
        Assert.DoesNotContain("Called Display function", RunExample("exit\ndisplay\n"));
    }

    [Fact]
    public void NextShowsTheEventAndAddsThePreviousAnswersChanges()
    {
        GameScene game = new GameScene();
        ChoiceManager choices = game.choiceManager;
        game.Command("n");
        Assert.StartsWith("The time has come for women", choices.displayText.text);
        Assert.Equal("Our Women must raise the children and help our way of life flourish.", choices.button3.GetComponent<Text>().text);
        Assert.Equal(string.Empty, choices.button4.GetComponent<Text>().text);
        Assert.Equal(new[] { true, true, true, false, false }, Enabled(game));

        game.Command("2");
        // The expected values are taken before Next from the current value plus the pending
        // change. Next is what applies the previous answer's change, so health becomes health plus
        // healthChange.
        int food = game.playerVillage.food + game.playerVillage.foodChange;
        int health = game.playerVillage.health + game.playerVillage.healthChange;
        game.Command("n");
        Assert.StartsWith("Our Chieftain", choices.displayText.text);
        Assert.Equal(food.ToString(), choices.food.text);
        Assert.Equal(health.ToString(), choices.health.text);
        Assert.Equal(new[] { true, true, false, false, false }, Enabled(game));
    }

    [Fact]
    public void AnAnswerShowsItsResultAndChangesAndEnablesNext()
    {
        GameScene game = new GameScene();
        ChoiceManager choices = game.choiceManager;
        game.Command("n");
        // Choice 4 is disabled on the first event, so this click is refused and no result shows.
        game.Command("4");
        Assert.False(choices.resultOverlay.activeSelf);

        // WarEvent2 is reached directly, and its fourth choice is enabled.
        choices.RunChoice("WarEvent2");
        game.Command("4");
        Assert.True(choices.resultOverlay.activeSelf);
        Assert.StartsWith("The Ute will not soon forget", choices.resultText.text);
        Assert.Equal(new[] { false, false, false, false, true }, Enabled(game));
        Assert.Equal("-10", choices.populationChangeDisplay.GetComponent<Text>().text);
        Assert.Equal("-10", choices.armsChangeDisplay.GetComponent<Text>().text);
        Assert.True(choices.populationChangeDisplay.activeSelf);
        Assert.False(choices.foodChangeDisplay.activeSelf);
        // Passive growth comes on top of the answer's own change: 10 people eat 10 * 1 + 4.
        Assert.Equal(14, game.playerVillage.foodChange);

        choices.RunChoice("Weather1");
        game.Command("2");
        Assert.StartsWith("Heavy rains", choices.displayText.text);
        Assert.StartsWith("You have endured the strom", choices.resultText.text);
        // The second answer leaves foodChange at the same 14.
        Assert.Equal(14, game.playerVillage.foodChange);
    }

    [Fact]
    public void RaidsSucceedOrFailOnTheRoll()
    {
        GameScene game = new GameScene();
        // With arms at 1000 the raid succeeds and farming is gained. With arms at 0 and peaceful
        // at 5 it fails, leaving pueblo at -2.
        game.playerVillage.arms = 1000;
        game.choiceManager.RunChoice("Farming");
        game.Command("3");
        Assert.True(game.playerVillage.farming);

        game.playerVillage.arms = 0;
        game.playerVillage.peaceful = 5;
        game.choiceManager.RunChoice("Farming");
        game.Command("3");
        Assert.False(game.playerVillage.farming);
        Assert.Equal(-2, game.playerVillage.pueblo);
    }

    [Fact]
    public void TheChiefIsKeptOrReplaced()
    {
        GameScene game = new GameScene();
        PlayerVillage village = game.playerVillage;
        ChiefManager chief = game.chiefManager;
        NextUntil(game, "Our Chieftain");
        // Answering 2 keeps the chief, and experience rises to 1.
        game.Command("2");
        Assert.Equal(1, village.cheiftainExperience);

        NextUntil(game, "Our Chieftain");
        // Answering 1 opens the overlay and resets experience to 0. The names typed next are
        // applied only when that event is answered.
        game.Command("1");
        Assert.True(chief.chiefOverlay.activeSelf);
        Assert.Equal(0, village.cheiftainExperience);
        game.Command("chief Tall Eagle");
        game.Command("tribe Dine");
        game.Command("n");
        Assert.StartsWith("The winds of change", game.choiceManager.displayText.text);
        game.Command("3");
        Assert.Equal("Tall Eagle", village.cheiftainName);
        Assert.Equal("Dine", village.villageName);
        Assert.Equal("tradition", village.cheiftainType);
        Assert.False(chief.chiefOverlay.activeSelf);
        game.Command("n");
        Assert.DoesNotContain("winds of change", game.choiceManager.displayText.text);
    }

    [Fact]
    public void TheBackdropFollowsTheLocation()
    {
        GameScene game = new GameScene();
        game.choiceManager.RunChoice("resourceEvent");
        game.Command("2");
        game.Command("n");
        GameObject[] backdrops = GameScene.Objects(game.backgroundManager);
        Assert.Equal(new[] { "forestFull" }, backdrops.Where(backdrop => backdrop.activeSelf).Select(backdrop => backdrop.name));

        game.Command("1");
        // Setting the location by hand between the answer and Next still leaves only forestFull
        // shown.
        game.playerVillage.currentLocation = "desert";
        game.Command("n");
        Assert.Equal(new[] { "forestFull" }, backdrops.Where(backdrop => backdrop.activeSelf).Select(backdrop => backdrop.name));
    }

    [Fact]
    public void CriticalEventsComeInOrderEachFollowedByTheChief()
    {
        GameScene game = new GameScene();
        RandomEventManager events = game.scriptManager.GetComponent<RandomEventManager>();
        string[] critical = { "WomenJob", "WomenVote", "Farming", "Catholic", "Livestock", "Westernization", "Revolution", "MexicanAmericanWar" };
        string[] random = { "resourceEvent", "TradeEvent1", "TradeEvent2", "WarEvent1", "WarEvent2" };
        // Eighty draws cover all eight critical events. Removing "Chief" leaves one entry per
        // turn.
        List<string> drawn = Enumerable.Range(0, 80).Select(call => events.GetEvent()).ToList();
        List<string> turns = drawn.Where(name => name != "Chief").ToList();
        Assert.Equal(critical, turns.Where(critical.Contains));
        int[] at = critical.Select(name => turns.IndexOf(name)).ToArray();
        Assert.Equal(0, at[0]);
        // Pairing at.Skip(1) with at gives the gaps at[1] - at[0], at[2] - at[1] and so on. Each
        // gap must fall between 3 and 5 turns.
        Assert.All(at.Skip(1).Zip(at, (next, last) => next - last), gap => Assert.InRange(gap, 3, 5));
        Assert.All(critical, name => Assert.Equal("Chief", drawn[drawn.IndexOf(name) + 1]));
        Assert.Equal(critical.Length, drawn.Count(name => name == "Chief"));
        Assert.All(turns.Where(name => !critical.Contains(name)), name => Assert.Contains(name, random));
    }

    [Fact]
    public void AnEventAmongTheLastThreeIsHalfAsLikely()
    {
        GameScene game = new GameScene();
        RandomEventManager events = game.scriptManager.GetComponent<RandomEventManager>();
        // A fixed seed makes the 6000 draws the same on every run.
        UnityEngine.Random.seed = 7;
        List<string> drawn = Enumerable.Range(0, 6000).Select(call => events.GetEvent()).ToList();
        // Two draws in a row from the trade or the war events: the same one again, or the other.
        int same = 0, other = 0;
        for (int i = 1; i < drawn.Count; i++)
        {
            // Trimming the trailing digit turns "TradeEvent2" into "TradeEvent" and "WarEvent1"
            // into "WarEvent".
            string kind = drawn[i - 1].TrimEnd('1', '2');
            if ((kind == "TradeEvent" || kind == "WarEvent") && drawn[i].StartsWith(kind))
            {
                if (drawn[i] == drawn[i - 1]) same++; else other++;
            }
        }
        // Repeats must number between half and three quarters of the switches. With other at 200,
        // same must lie between 100 and 150.
        Assert.InRange(same, other / 2, other * 3 / 4);
    }

    [Fact]
    public void TheWomensVoteKeepsTheirJob()
    {
        GameScene game = new GameScene();
        game.choiceManager.RunChoice("WomenJob");
        game.Command("2");
        game.choiceManager.RunChoice("WomenVote");
        game.Command("2");
        Assert.Equal(2, game.playerVillage.womenJob);
        Assert.Equal(-1, game.playerVillage.womenVote);
    }

    [Fact]
    public void FleeingTheApacheLosesHerbsThroughTheChanges()
    {
        GameScene game = new GameScene();
        int herbs = game.playerVillage.herbs;
        game.choiceManager.RunChoice("WarEvent1");
        game.Command("3");
        Assert.True(game.choiceManager.herbsChangeDisplay.activeSelf);
        Assert.Equal("-10", game.choiceManager.herbsChangeDisplay.GetComponent<Text>().text);
        // Herbs stay unchanged until Next applies herbsChange.
        Assert.Equal(herbs, game.playerVillage.herbs);
        int change = game.playerVillage.herbsChange;
        game.Command("n");
        Assert.Equal(herbs + change, game.playerVillage.herbs);
    }
}
