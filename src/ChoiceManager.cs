/*
 * Runs a turn-based event loop for a village on Unity UI. NextEvent gets an event name from
 * RandomEventManager, or NewChief after a vote to replace the chief, and SendMessage calls the
 * method of that name, which writes the prompt and enables two to four choice buttons. ClickChoice
 * then calls the matching name-plus-Action handler, which zeroes PlayerVillage's change fields,
 * sets the effects of the choice, shows the nonzero changes and adds per-turn growth. The next
 * NextEvent adds those change fields to PlayerVillage's totals and refreshes the labels, so
 * change-field effects reach the totals one press of Next later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChoiceManager : MonoBehaviour
{
    //Scene Objects to be referenced
    public GameObject button1, button2, button3, button4, nextButton, resultOverlay;
    /// <summary>
    /// Badges for one resource's change each. UpdateResourcesChangeDisplay hides a badge whose
    /// change is zero and writes the number into the first Text under it otherwise.
    /// </summary>
    public GameObject healthChangeDisplay, populationChangeDisplay, foodChangeDisplay, waterChangeDisplay,
        woodChangeDisplay, herbsChangeDisplay, armsChangeDisplay, tradeGoodsChangeDisplay;
    /// <summary>
    /// displayText receives each event's prompt and resultText the outcome of the chosen button.
    /// </summary>
    public Text historyText, displayText, resultText;
    /// <summary>
    /// Labels for the village totals. Only UpdateResources writes them, so a handler that changes a
    /// total directly is not reflected here until the next press of Next.
    /// </summary>
    public Text health, population, food, water, wood, herbs, arms, tradeGoods;
    /// <summary>
    /// Object carrying PlayerVillage, RandomEventManager and ChiefManager; Start looks up all three
    /// on it.
    /// </summary>
    public GameObject scriptManager;

    /// <summary>
    /// Label of each choice button, cached in Start and rewritten by every event method.
    /// </summary>
    private Text button1Text, button2Text, button3Text, button4Text;
    /// <summary>
    /// Holds both the totals and the per-turn change fields that handlers fill and UpdateResources
    /// applies.
    /// </summary>
    private PlayerVillage playerVillage;
    private RandomEventManager randomEventManager;
    /// <summary>
    /// Receives the vote from ChiefAction and the path picked in NewChiefAction.
    /// </summary>
    private ChiefManager chiefManager;
    /// <summary>
    /// Name of the event shown last. ClickChoice appends Action to it to reach the handler, so each
    /// handler name must match its event name exactly, case included: resourceEvent leads to
    /// resourceEventAction.
    /// </summary>
    private string lastChoice = string.Empty;
    /// <summary>
    /// Set by ChiefAction choice 1 and cleared by NewChiefAction. While true, NextEvent runs
    /// NewChief instead of asking RandomEventManager.
    /// </summary>
    private bool isNewChiefEvent = false;

    //start is called before the first frame update
    void Start()
	{
		// GetComponentInChildren returns the first Text on the button or beneath it. These must be
		// cached before DeactivateButtons, which clears them.
		button1Text = button1.GetComponentInChildren<Text>();
		button2Text = button2.GetComponentInChildren<Text>();
		button3Text = button3.GetComponentInChildren<Text>();
		button4Text = button4.GetComponentInChildren<Text>();
		// PlayerVillage must be found before DeactivateButtons, which zeroes its change fields.
		playerVillage = scriptManager.GetComponent<PlayerVillage>();
		randomEventManager = scriptManager.GetComponent<RandomEventManager>();
		chiefManager = scriptManager.GetComponent<ChiefManager>();
		// The game starts with no choice open: buttons disabled, labels empty, overlay shown and
		// every change field at zero.
		DeactivateButtons();
    }

    // Update is called once per frame
    void Update()
	{

	}

    //when obeject to choose an event
    public void NextEvent()
    {
        Debug.Log("INTERFACE - Next button clicked");
        // Set only by choosing to replace the chief. The next press of Next then runs the NewChief
        // event instead of a random one.
        if (isNewChiefEvent)
        {
            // The changes from ChiefAction are applied here, before NewChiefAction zeroes them.
            RunChoice("NewChief");
            // Next stays disabled until ClickChoice turns it back on, so Next and a choice
            // alternate and each handler's change fields are added to the totals once.
            this.nextButton.GetComponent<Button>().interactable = false;
            UpdateResources();
        }
        else
        {
            // RunChoice runs before UpdateResources. The totals therefore take in the change
            // fields left by the previous event's Action handler, not the event being shown now.
            RunChoice(randomEventManager.GetEvent());
            this.nextButton.GetComponent<Button>().interactable = false;
			UpdateResources();
        }
    }

    //starts from method name
    public void RunChoice(string choice)
    {
        // SendMessage calls the method with this exact name on every MonoBehaviour of this
        // GameObject, private ones included, which is why the event methods need no access
        // modifier. With the default options Unity logs an error when no component has the method.
        this.SendMessage(choice);
        // Recorded even if no method answered; ClickChoice builds the handler name from it.
        lastChoice = choice;
    }

    //starts choice action with 'Action' after input string
    public void ClickChoice(int choiceNumber)
    {
        // The choice number arrives as the handler's int parameter. A number the handler does not
        // test still runs its DeactivateButtons and UpdateResourcesChangeDisplay, leaves
        // resultText from the previous choice and applies only the per-turn growth.
        this.SendMessage(lastChoice + "Action", choiceNumber);
        // Enabling Next here and disabling it in NextEvent makes the player answer each event
        // before another can be drawn.
        this.nextButton.GetComponent<Button>().interactable = true;
    }

    //makes all buttons non interactbale
    private void DeactivateButtons()
    {
        Debug.Log("INTERFACE - Deactivated Buttons");
        this.resultOverlay.SetActive(true);
        // Every handler must call this before writing change fields, since it zeroes them; writes
        // made before the call would be lost.
        this.ResetResourcesChange();
        button1.GetComponent<Button>().interactable = false;
        button2.GetComponent<Button>().interactable = false;
        button3.GetComponent<Button>().interactable = false;
        button4.GetComponent<Button>().interactable = false;
        // Labels are cleared so that buttons the next event does not use show no text, as event
        // methods label only the buttons they enable.
        button1Text.text = string.Empty;
        button2Text.text = string.Empty;
        button3Text.text = string.Empty;
        button4Text.text = string.Empty;
    }

    //turns on buttons so they can be used
    private void ActivateButtons(int numberToActivate)
    {
        Debug.Log("INTERFACE - Activated Buttons");
        this.resultOverlay.SetActive(false);
        // Only counts of 2, 3 and 4 are handled; any other count hides the overlay but enables
        // nothing. Buttons above the count stay disabled from the last DeactivateButtons, because
        // this method only ever enables.
        if (numberToActivate == 2)
        {
            button1.GetComponent<Button>().interactable = true;
            button2.GetComponent<Button>().interactable = true;
        }
        else if (numberToActivate == 3)
        {
            button1.GetComponent<Button>().interactable = true;
            button2.GetComponent<Button>().interactable = true;
            button3.GetComponent<Button>().interactable = true;
        }
        else if (numberToActivate == 4)
        {
            button1.GetComponent<Button>().interactable = true;
            button2.GetComponent<Button>().interactable = true;
            button3.GetComponent<Button>().interactable = true;
            button4.GetComponent<Button>().interactable = true;
        }
    }

    //resets all the resource chage display numbers
    private void ResetResourcesChange()
    {
        // Clears the change fields only; the totals keep their values.
        playerVillage.healthChange = 0;
        playerVillage.populationChange = 0;
        playerVillage.foodChange = 0;
        playerVillage.waterChange = 0;
        playerVillage.woodChange = 0;
        playerVillage.herbsChange = 0;
        playerVillage.armsChange = 0;
        playerVillage.tradeGoodsChange = 0;
    }

    //UI get the change number and display it
    void UpdateResourcesChangeDisplay()
    {
        // The badges show the handler's changes as they stand at this point, before the per-turn
        // growth further down is added. The numbers on screen therefore leave out growth that
        // UpdateResources will still add to the totals.
        if (playerVillage.healthChange != 0)
        {
            healthChangeDisplay.SetActive(true);
            healthChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.healthChange.ToString();
        }
        else
        {
            healthChangeDisplay.SetActive(false);
        }

        if (playerVillage.populationChange != 0)
        {
            populationChangeDisplay.SetActive(true);
            populationChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.populationChange.ToString();
        }
        else
        {
            populationChangeDisplay.SetActive(false);
        }

        if (playerVillage.foodChange != 0)
        {
            foodChangeDisplay.SetActive(true);
            foodChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.foodChange.ToString();
        }
        else
        {
            foodChangeDisplay.SetActive(false);
        }

        if (playerVillage.waterChange != 0)
        {
            waterChangeDisplay.SetActive(true);
            waterChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.waterChange.ToString();
        }
        else
        {
            waterChangeDisplay.SetActive(false);
        }

        if (playerVillage.woodChange != 0)
        {
            woodChangeDisplay.SetActive(true);
            woodChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.woodChange.ToString();
        }
        else
        {
            woodChangeDisplay.SetActive(false);
        }

        if (playerVillage.herbsChange != 0)
        {
            herbsChangeDisplay.SetActive(true);
            herbsChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.herbsChange.ToString();
        }
        else
        {
            herbsChangeDisplay.SetActive(false);
        }

        if (playerVillage.armsChange != 0)
        {
            armsChangeDisplay.SetActive(true);
            armsChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.armsChange.ToString();
        }
        else
        {
            armsChangeDisplay.SetActive(false);
        }

        if (playerVillage.tradeGoodsChange != 0)
        {
            tradeGoodsChangeDisplay.SetActive(true);
            tradeGoodsChangeDisplay.GetComponentInChildren<Text>().text = playerVillage.tradeGoodsChange.ToString();
        }
        else
        {
            tradeGoodsChangeDisplay.SetActive(false);
        }

		// Growth is 3 plus a quarter of the population scaled by how far health sits above 65.
		// Population 100 at health 80 gives 3 + 25 × 0.15 = 6.75, cast to 6; at health 40 it gives
		// 3 − 6.25 = −3.25, cast to −3, since the int cast truncates toward zero.
		playerVillage.populationChange += (int)(3.0 + (float)(playerVillage.population) * 0.25 * ((float)(playerVillage.health) * 0.01 - 0.65));

		// Integer division: population 100 adds 3 + 5 = 8 water and 2 + 10 = 12 wood. Populations
		// under 20 and under 10 get only the base 3 and 2.
		playerVillage.waterChange += 3 + (playerVillage.population / 20);
		playerVillage.woodChange += 2 + (playerVillage.population / 10);
		// Evaluated in double left to right: population 100 at health 80 gives 100 × 0.1 × 80 ×
		// 0.01 = 8, so herbs gain 11.
		playerVillage.herbsChange += 3 + (int)((float)(playerVillage.population) * 0.1 * (playerVillage.health) * 0.01);
		// Arms grow from the current wood stock, not from the population: wood 40 adds 1 + 6 = 7.
		playerVillage.armsChange += 1 + (int)((float)(playerVillage.wood) * 0.15);

		// Also driven by wood: wood 40 adds 2 + 10 = 12 trade goods.
		playerVillage.tradeGoodsChange += 2 + (int)((float)(playerVillage.wood) * 0.25);

		// Food per head is 1 without farming, 1.5 with farming and livestock 1, and 2.5 with
		// farming and any other livestock value. Population 100 gives 100, 150 or 250, before the
		// flat 4 added below.
		if (playerVillage.farming == false)
		{
			playerVillage.foodChange += playerVillage.population * 1;
		}
		else if (playerVillage.farming == true && playerVillage.livestock == 1)
		{
			playerVillage.foodChange += (int)((float)(playerVillage.population) * 1.5);
		}
		else
		{
			playerVillage.foodChange += (int)((float)(playerVillage.population) * 2.5);
		}

		playerVillage.foodChange += 4;

		// Each ratio compares a stock with a need per head: herbs against one per five people,
		// food one per person, water one per two, wood one per ten. A population of 0 makes the
		// divisor 0f; a positive stock then divides to infinity, which the cap brings down.
		float herbRatio = (float)(playerVillage.herbs) / (playerVillage.population / 5f);
		if (herbRatio > 1)
		{
			herbRatio = 1;
		}
		// After the cap herbs contribute at most 10. Food and water, capped at 2 and less 2, and
		// wood, capped at 1 and less 1, can only subtract or add nothing.
		herbRatio = herbRatio * 10;

		float foodRatio = (float)(playerVillage.food) / (float)(playerVillage.population);
		if (foodRatio > 2)
		{
			foodRatio = 2;
		}
		foodRatio = foodRatio - 2;

		float waterRatio = (float)(playerVillage.water) / (playerVillage.population / 2f);
		if (waterRatio > 2)
		{
			waterRatio = 2;
		}
		waterRatio = waterRatio - 2;

		float woodRatio = (float)(playerVillage.wood) / (playerVillage.population / 10f);
		if (woodRatio > 1)
		{
			woodRatio = 1;
		}
		woodRatio = woodRatio - 1;

		// The sum is at most −4 + 10 = 6. Population 100 with herbs 10, food 150, water 80 and
		// wood 5 gives −4 + 5 − 0.5 − 0.4 − 0.5 = −0.4, which the cast turns into 0.
		float healthChangeResources = -4 + herbRatio + foodRatio + waterRatio + woodRatio;

		playerVillage.healthChange += (int)(healthChangeResources);
	}

    //atualy adds the changes
    private void UpdateResources()
    {
        // Adds each change field as it stands. The fields are not cleared here but by the next
        // handler's DeactivateButtons, so this must run once per choice; NextEvent's Next-button
        // toggle keeps it so.
        playerVillage.health += playerVillage.healthChange;
        playerVillage.population += playerVillage.populationChange;
        playerVillage.food += playerVillage.foodChange;
        playerVillage.water += playerVillage.waterChange;
        playerVillage.wood += playerVillage.woodChange;
        playerVillage.herbs += playerVillage.herbsChange;
        playerVillage.arms += playerVillage.armsChange;
        playerVillage.tradeGoods += playerVillage.tradeGoodsChange;

        //used to display on UI
        health.text = (playerVillage.health).ToString();
        population.text = (playerVillage.population).ToString();
        food.text = (playerVillage.food).ToString();
        water.text = (playerVillage.water).ToString();
        wood.text = (playerVillage.wood).ToString();
        herbs.text = (playerVillage.herbs).ToString();
        arms.text = (playerVillage.arms).ToString();
        tradeGoods.text = (playerVillage.tradeGoods).ToString();
    }


    #region ALL EVENT BELOW

    /// <summary>
    /// Event methods like this one are reached by name through RunChoice. Each enables its buttons,
    /// writes the prompt and labels, and changes no village value, so the change fields left by the
    /// previous handler are still intact when NextEvent applies them.
    /// </summary>
    void Chief()
    {
        Debug.Log("EVENT - Ran Chief");
        ActivateButtons(2);
        displayText.text = "Our Chieftain has  been tested through many hardships. " +
            "Even the wisest eagles grow blind with age. Shall we appoint a new leader to nourish our way of life?";
        button1Text.text = "The sun sets on our Chieftain’s vigil";
        button2Text.text = "Our Chief is strong and will not falter.";
    }

    /// <summary>
    /// Handlers keep one order: DeactivateButtons zeroes the change fields, the branch sets effects
    /// and flags, and UpdateResourcesChangeDisplay shows them and adds growth. Here only choice 1
    /// sets isNewChiefEvent, so only it sends the next press of Next to NewChief.
    /// </summary>
    void ChiefAction(int choice)
	{
		DeactivateButtons();

        if (choice == 1)
        {
            resultText.text = "We shall move to select a new chieftain.";
            chiefManager.ChiefVote(true);
            isNewChiefEvent = true;
		}
        else if (choice == 2)
        {
            resultText.text = "Our Chieftain will lead us for many years to come.";
            chiefManager.ChiefVote(false);
		}

		UpdateResourcesChangeDisplay();
    }

    /// <summary>
    /// Run by NextEvent while isNewChiefEvent is set, in place of a random event.
    /// </summary>
    void NewChief()
    {
        ActivateButtons(4);
        displayText.text = "The winds of change have begun to blow. As one sun sets, another shall rise in it’s place. The time has come to for a new chieftain to lead our people. All who wish to be considered step forward.";
        button1Text.text = "War Path- Switch to war path";
        button2Text.text = "Peace Path- Switch to Peace path";
        button3Text.text = "Tradition- Switch to tradition path";
        button4Text.text = "Progression- switch to progression path";
    }

    void NewChiefAction(int choice)
	{
		DeactivateButtons();

		if (choice == 1)
		{
			resultText.text = "We shall defeat our enemies and yield to no one. The path before us will be covered in blood.";
			// Each button passes one of four path names to FromButton.
			chiefManager.FromButton("war");
		}
		else if (choice == 2)
		{
			resultText.text = "No more shall we walk the path of violence. Our senseless battles shall no longer plague our people. The time has come for peace.";
			chiefManager.FromButton("peace");
		}
		else if (choice == 3)
		{
			resultText.text = "The traditions of our people must be preserved. These outsiders must not be allowed to corrupt our way of life.";
			chiefManager.FromButton("tradition");
		}
		else if (choice == 4)
		{
			resultText.text = "Only through acceptance and understanding can we grow. We must embrace the new world in order to thrive.";
			chiefManager.FromButton("progression");
		}

        // Cleared whatever the choice, including a number that matched no branch, so the next
        // press of Next goes back to random events.
        isNewChiefEvent = false;

        UpdateResourcesChangeDisplay();
    }

    void WomenJob()
    {
        ActivateButtons(3);
        displayText.text = "The time has come for women to take their place in our tribe. They are not strong like men but possess finer skill with the hand. They could collect berries and scavenge wood for the tribe. A mother's touch can foster the children and our way of life. Let us decide what shall be their task.";
        button1Text.text = "Our Women are strong and can bear any burden as a man could.";
        button2Text.text = "Our Women can scavenge during the day to keep the tribe well stocked.";
        button3Text.text = "Our Women must raise the children and help our way of life flourish.";
    }

    void WomenJobAction(int choice)
    {
        DeactivateButtons();
        // womenJob values do not follow button order: button 1 stores 0, button 2 stores 2 and
        // button 3 stores 1.
        if (choice == 1)
        {
            playerVillage.womenJob = 0;
            resultText.text = "All will work. All will fight. To live is a struggle that all shall aid in.";
        }
        else if (choice == 2)
        {
            playerVillage.womenJob = 2;
            resultText.text = "Our Women are too precious to let battle, but there can be no idle hands. The women will gather supplies for the tribe.";
        }
        else if (choice == 3)
        {
            playerVillage.womenJob = 1;
            resultText.text = "Our Women are too precious to let battle. They shall remain with the Hogan and raise the children.";
        }

        UpdateResourcesChangeDisplay();
    }

    void WomenVote()
    {
        ActivateButtons(4);
        displayText.text = "The women have proven their worth as laborers. Our Tribe has flourished well with their efforts, but a tireless ant does not make a wise eagle." +
            "What say should our women have in our Tribe?";
        button1Text.text = "A woman's word is equal that of a man's. They may share their wisdom as the men do.";
        button2Text.text = "Our women have wisdom in numbers only. Their word is half that of a man's.";
        button3Text.text = "The women are wise in their duties only. They can have no say in our tribe.";
        button4Text.text = "It is the mother who teaches the boy. The Women are wiser than any man and will highly regarded in matters of the tribe.";
    }

    void WomenVoteAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            // womenVote values: 0 equal, -1 women counted half, -2 women cannot vote, 1 men counted
            // half.
            playerVillage.womenVote = 0;
            resultText.text = "Men and Womens' votes shall be treated equally.";
        }
        else if (choice == 2)
        {
            playerVillage.womenVote = -1;
            resultText.text = "Female votes shall be counted as half.";
        }
        else if (choice == 3)
        {
            playerVillage.womenVote = -2;
            resultText.text = "Females can no longer vote.";
        }
        else if (choice == 4)
        {
            playerVillage.womenVote = 1;
            resultText.text = "Male votes shall be counted as half.";
        }

        UpdateResourcesChangeDisplay();
    }
    void Farming()
    {
        ActivateButtons(3);
        displayText.text = "The Pueblo have come to us and offered their seeds and the knowledge of how to grow them in exchange for our goods. They will teach us to grow our food rather than hunt for it. We could grow roots rather than flow on the wind. Their true intentions are still unclear; they may mean us harm.";
        button1Text.text = "The Pueblo may be trusted. We no longer must travel with the herd to fill our bellies.";
        button2Text.text = "The words of the Pueblo mean nothing. We must travel with the herd to maintain our way of life.";
        button3Text.text = "All within our grasp is for the taking. We will give them nothing and take from them everything.";
    }

    void FarmingAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            playerVillage.farming = true;
            resultText.text = "A new way of life and a new ally are upon us. Surely it is good expand our knowledge.";
            // This cost goes through the change field, so its badge shows −10 and the total drops
            // on the next press of Next; pueblo and peaceful change at once.
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.pueblo += 2;
            // peaceful is subtracted from every battle roll in this class, so raising it lowers
            // the odds of later raids and battles succeeding, while the violent choices that lower
            // it raise those odds.
            playerVillage.peaceful += 1;
        }
        else if (choice == 2)
        {
            playerVillage.farming = false;
            resultText.text = "We will accept no help from outsiders. Our way of life must be preserved.";
            playerVillage.pueblo -= 1;

        }
        else if (choice == 3)
        {
            // Outcome roll. Random.Range(int, int) excludes its upper bound, so the roll is 0..9.
            // Peacefulness lowers the score and arms per head raise it. arms / population / 10 is
            // integer division taken left to right, so 300 arms over 10 people gives 3; a population
            // below 1 counts as 1. A score of 5 or more is the success branch. With peaceful 2 and a
            // roll of 4, that example scores 4 - 2 + 3 = 5 and succeeds.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10;
            // A failed raid leaves farming off, adds 5 food through the change field and lowers
            // pueblo by 2. A successful one only turns farming on and sets no resource change.
            if (battleScore < 5)
            {
                playerVillage.farming = false;
                resultText.text = "The Pueblo hid their strength well. They escaped with their lives and their seeds.";
                playerVillage.foodChange += 5;
                playerVillage.pueblo -= 2;
            }
            else
            {
                playerVillage.farming = true;
                resultText.text = "The Pueblo were no match for our strength. What was theirs now belongs to us.";
            }
        }

        UpdateResourcesChangeDisplay();
    }
    void Catholic()
    {
        ActivateButtons(4);
        displayText.text = "White men have come with words of a new deity. They have made many promises of goods and rewards for the afterlife. There is much we could learn from these strangers, but can we trust this foreign god of theirs?";
        button1Text.text = "Theirs is the true nature of life. We shall embrace the white man's teachings as our own.";
        button2Text.text = "Their deity could have a place among our own. This could be a part of life's true meaning of which we have never known";
        button3Text.text = "Our gods have protected us for generations. We need not seek a new path when ours is clear.";
        button4Text.text = "The white man has no place in our beliefs. They have no love for the land and must be punished.";
    }

    void CatholicAction(int choice)
    {
        DeactivateButtons();
        // Choices 1 and 2 both set catholic; only choice 1 adds 10 trade goods, through the change
        // field.
        if (choice == 1)
        {
            playerVillage.catholic = true;
            resultText.text = "Their teachings have rung true and we shall follow. Their peace offerings shall be useful for our tribe.";
            playerVillage.spanish += 2;
            playerVillage.peaceful += 2;
            playerVillage.tradeGoodsChange += 10;
        }
        else if (choice == 2)
        {
            playerVillage.catholic = true;
            resultText.text = "We shall worship their deity as we do our own. All of the gods shall protect us and show us the true path.";
            playerVillage.spanish += 1;
            playerVillage.peaceful += 1;
        }
        else if (choice == 3)
        {
            playerVillage.catholic = false;
            resultText.text = "Their deity would only corrupt our way of life. We shall not be swayed in our beliefs.";
            playerVillage.spanish -= 3;
            playerVillage.peaceful -= 2;
        }
        else if (choice == 4)
        {
            // Same roll as in FarmingAction with 3 subtracted, so reaching 5 needs roll − peaceful
            // + arms term of at least 8. With peaceful 0 and an arms term of 0 only rolls 8 and 9
            // succeed, 2 in 10.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 3;
            // Both outcomes clear catholic; the winning roll costs more, 4 spanish and 3 peaceful
            // against 2 and 2.
            if (battleScore < 5)
            {
                playerVillage.catholic = false;
                resultText.text = "They escaped with their lives, but the white men will think twice before returning to teach their lies.";
                playerVillage.spanish -= 2;
                playerVillage.peaceful -= 2;
            }
            else
            {
                playerVillage.catholic = false;
                resultText.text = "No more shall the white man trouble our spirits with lies.";
                playerVillage.spanish -= 4;
                playerVillage.peaceful -= 3;
            }
        }

        UpdateResourcesChangeDisplay();
    }
    void Livestock()
    {
        ActivateButtons(4);
        displayText.text = "The white men keep animals for food. They raise them from newborns until they are ready to eat. Perhaps we could benefit from this way of life.";
        button1Text.text = "Perhaps they can teach us their ways. We can offer them goods in exchange for these animals.";
        button2Text.text = "Animals are meant to be hunted. There is no honor in killing a trapped beast.";
        button3Text.text = "All within our grasp is for the taking. We will give them nothing and take from them everything. The beasts will provide for the tribe tonight.";
        button4Text.text = "The white man cannot be trusted. We will take their beasts and raise them as our own. The white men will not leave with their lives.";
    }

    void LivestockAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            // livestock 1 cuts farming food from 2.5 to 1.5 per head in
            // UpdateResourcesChangeDisplay while farming is on; without farming it changes nothing
            // there.
            playerVillage.livestock = 1;
            resultText.text = "We will prosper with these new animals. Our food will never be far from our reach.";
            playerVillage.spanish += 2;
            playerVillage.peaceful += 2;
            playerVillage.tradeGoodsChange -= 10;
        }
        else if (choice == 2)
        {
            playerVillage.livestock = 0;
            resultText.text = "We will continue as we always have. Our hunters shall continue their traditions.";
            playerVillage.spanish -= 1;
        }
        else if (choice == 3)
        {
            // With 2 subtracted, peaceful 0 and an arms term of 0 need a roll of 7 or more. Both
            // outcomes set the same values; only the text differs.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 2;
            if (battleScore < 5)
            {
                playerVillage.livestock = 0;
                resultText.text = "The white men are more hostile than they appeared. We suffered more losses than we anticipated. The beasts shall be consumed as was intended.";
                playerVillage.spanish -= 3;
                playerVillage.peaceful -= 2;
            }
            else
            {
                playerVillage.livestock = 0;
                resultText.text = "Animals are not meant to be kept, only hunted and eaten. The white men shall do none of those any longer.";
                playerVillage.spanish -= 3;
                playerVillage.peaceful -= 2;
            }
        }
        else if (choice == 4)
        {
            // With 3 subtracted, peaceful 0 and no arms term need a roll of 8 or 9. Only the
            // winning branch sets livestock to 1; both cost 3 spanish and 3 peaceful.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 3;
            if (battleScore < 5)
            {
                playerVillage.livestock = 0;
                resultText.text = "The beasts were slain during the battle. None have come out victorious this day.";
                playerVillage.spanish -= 3;
                playerVillage.peaceful -= 3;
            }
            else
            {
                playerVillage.livestock = 1;
                resultText.text = "The white men will not bother us any longer. These beasts shall provide for us for generations to come.";
                playerVillage.spanish -= 3;
                playerVillage.peaceful -= 3;
            }
        }

        UpdateResourcesChangeDisplay();
    }
    void Westernization()
    {
        ActivateButtons(2);
        displayText.text = "The white men come bearing strange weapons, clothes, and objects. They promise wonders of the world to us in exchange for goods and supplies. Their ways are not known to us and could be dangerous.";
        button1Text.text = "Our lives will posper with the aid of the white men. We should embrace their culture and become a part of their world.";
        button2Text.text = "Their ways are dangerous and not to be trusted. Our traditions must be protected. We will have nothing to do wtih these outsiders.";
    }

    void WesternizationAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            // Choice 1 sets firearms as well. Choice 2 clears westernization but leaves firearms
            // as it was.
            playerVillage.westernization = true;
            playerVillage.firearms = true;
            resultText.text = "The white men have given us technologies that have improved our lives. We will continue to adapt their way of life.";
            playerVillage.spanish += 3;
            playerVillage.peaceful += 2;
        }
        else if (choice == 2)
        {
            playerVillage.westernization = false;
            resultText.text = "Our traditions will remain for generations. The outsiders will nto disrupt our way of life.";
            playerVillage.spanish -= 1;
        }

        UpdateResourcesChangeDisplay();
    }

    void Revolution()
    {
        ActivateButtons(3);
        displayText.text = "The Mexicans to the South have begun a revolution for their freedom. They seek aid from any who would hear their cries. However, the Spanish Empire could provide us with many supplies if we joined them in quelling the revolt.";
        button1Text.text = "The Spaniards will surely reward us for our aid. They will make great allies in the years to come.";
        button2Text.text = "The Mexicans deserve their freedom. We shall aid them in throwing off their Spanish oppressors.";
        button3Text.text = "We have no place in the quarrels of the white men. The lives of our people are far too valuable for such a conflict.";
    }

    void RevolutionAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            // With 4 subtracted, peaceful 0 and no arms term succeed only on a roll of 9, 1 in 10.
            // Both outcomes cost 2 otherTribes and 2 peaceful; winning adds one more spanish.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 4;
            if (battleScore < 5)
            {
                resultText.text = "Our warriors have not returned from battle. The Spaniards say that the rebels have been victorious. The losses have been too great.";
                playerVillage.spanish += 1;
                playerVillage.otherTribes -= 2;
                playerVillage.peaceful -= 2;
            }
            else
            {
                resultText.text = "The rebellion was crushed with minimal losses. The Spanish are forever in our debt.";
                playerVillage.spanish += 2;
                playerVillage.otherTribes -= 2;
                playerVillage.peaceful -= 2;
            }
        }
        else if (choice == 2)
        {
            // With 2 subtracted, peaceful 0 and no arms term need a roll of 7 or more, 3 in 10.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 2;
            if (battleScore < 5)
            {
                resultText.text = "Our warriors have not returned from battle. The Spanish Empire has kept its hold on the people of these lands. The losses of our tribe have been great.";
                playerVillage.otherTribes += 1;
                playerVillage.spanish -= 2;
                playerVillage.peaceful -= 2;
            }
            else
            {
                resultText.text = "The Spaniards shall never again hold power over the people of these lands. The Mexicans shall be forever grateful for our aid.";
                playerVillage.otherTribes += 2;
                playerVillage.spanish -= 3;
                playerVillage.peaceful -= 2;
            }
        }
        else if (choice == 3)
        {
            resultText.text = "The squabbles of strangers is no business of ours. We shall have no part in their conflict.";
        }

        UpdateResourcesChangeDisplay();
    }

    void MexicanAmericanWar()
    {
        ActivateButtons(3);
        displayText.text = "The Americans are going to war with the Mexicans. They fight over the lands somewhere...";
        button1Text.text = "Side with Americans";
        button2Text.text = "Side with Mexicans";
        button3Text.text = "Stay neutral";
    }

    void MexicanAmericanWarAction(int choice)
    {
        DeactivateButtons();
        if (choice == 1)
        {
            // With 2 subtracted, peaceful 0 and no arms term need a roll of 7 or more. Both
            // outcomes lower peaceful by 2; only the text differs.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 2;
            if (battleScore < 5)
            {
                resultText.text = "Fail";
                playerVillage.peaceful -= 2;
            }
            else
            {
                resultText.text = "Success";
                playerVillage.peaceful -= 2;
            }
        }
        else if (choice == 2)
        {
            // With 5 subtracted, peaceful 0 and an arms term of 0 can never reach 5, since the
            // roll tops out at 9. Success needs peaceful below 0 or an arms term above 0: peaceful
            // −1 and a roll of 9 give 9 + 1 − 5 = 5.
            int battleScore = UnityEngine.Random.Range(0, 10) - playerVillage.peaceful + playerVillage.arms / Math.Max(playerVillage.population, 1) / 10 - 5;
            if (battleScore < 5)
            {
                resultText.text = "Fail";
                playerVillage.peaceful -= 2;
            }
            else
            {
                resultText.text = "Success";
                playerVillage.peaceful -= 2;
            }
        }
        else if (choice == 3)
        {
            resultText.text = "The squabbles of strangers is no business of ours. We shall have no part in their conflict.";
        }

        UpdateResourcesChangeDisplay();
    }

    void Resource1()
    {
        ActivateButtons(3);
        displayText.text = "The Apache have offered some extra food to you.";
        button1Text.text = "Accept";
        button2Text.text = "Decline";
        button3Text.text = "Steal it";
    }

    void Resource1Action(int choice)
    {
        // Food and population change here at once, directly on the totals rather than through the
        // change fields.
        if (choice == 1)
        {
            playerVillage.food += 5;
            resultText.text = "They happily give you some extra food.";
        }
        else if (choice == 2)
        {
            resultText.text = "They don't appear to be happy with you not accepting the food.";
        }
        else if (choice == 3)
        {
            playerVillage.food += 10;
            // Integer arithmetic: population 10 becomes 30 / 4 = 7, and 1 stays 3 / 4 = 0.
            playerVillage.population = (playerVillage.population * 3) / 4;
            resultText.text = "You have successfully raided their village. However, they managed to take out some of you warriors.";
        }
        // Called after the totals change, so zeroing the change fields does not undo them. The
        // badges stay hidden for these zero fields, and the food and population labels update only
        // at the next UpdateResources.
        DeactivateButtons();
        UpdateResourcesChangeDisplay();
    }

    void Trade1()
    {
        ActivateButtons(3);
        displayText.text = "The Apache have offered to trade some extra food to you.";
        button1Text.text = "Accept";
        button2Text.text = "Decline";
        button3Text.text = "Steal It";
    }

    void Trade1Action(int choice)
    {
        // Same effects as Resource1Action: totals change directly, choice 2 changes nothing but
        // growth, and the labels wait for the next UpdateResources.
        if (choice == 1)
        {
            playerVillage.food += 5;
            resultText.text = "They happily trade you some extra food.";
        }
        else if (choice == 2)
        {
            resultText.text = "They don't appear to be happy with you not accepting the trade.";
        }
        else if (choice == 3)
        {
            playerVillage.food += 10;
            playerVillage.population = (playerVillage.population * 3) / 4;
            resultText.text = "You have successfully raided their village. However, they managed to take out some of you warriors.";
        }
        DeactivateButtons();
        UpdateResourcesChangeDisplay();
    }

    void Chieftain1()
    {
        ActivateButtons(2);
        displayText.text = "Your chief has died. Elect a new one?";
        button1Text.text = "Wait till the next election";
        button2Text.text = "Elect a new chief now";
    }

    void Chieftain1Action(int choice)
    {
        // Both choices set the same text; no village value or chief state changes, so the turn
        // applies only growth.
        if (choice == 1)
        {
            resultText.text = "Only time will tell if this was a good decision.";
        }
        else if (choice == 2)
        {
            resultText.text = "Only time will tell if this was a good decision.";
        }
        DeactivateButtons();
        UpdateResourcesChangeDisplay();
    }

    void Movement1()
    {
        ActivateButtons(2);
        displayText.text = "The herd is moving.";
        button1Text.text = "Move with the herd";
        button2Text.text = "Stay with the farms";
    }

    void Movement1Action(int choice)
    {
        // Neither choice changes a village value; only the text differs and the turn applies only
        // growth.
        if (choice == 1)
        {
            resultText.text = "You tread on new lands. They appear to be more fertile than where you were before.";
        }
        else if (choice == 2)
        {
            resultText.text = "Your farms have grown as you have increased space for them.";
        }
        DeactivateButtons();
        UpdateResourcesChangeDisplay();
    }

    void Weather1()
    {
        ActivateButtons(3);
        displayText.text = "Heavy rains are on the horizon.";
        button1Text.text = "Move away from the storm";
        button2Text.text = "Wait out the storm";
        button3Text.text = "Fortify against the storm";
    }

    void Weather1Action(int choice)
    {
        // No choice changes a village value; only the text differs and the turn applies only
        // growth.
        if (choice == 1)
        {
            resultText.text = "You have lost what you left behind, but you are all alive.";
        }
        else if (choice == 2)
        {
            resultText.text = "You have endured the strom, but some of the other tribe members were not able to.";
        }
        else if (choice == 3)
        {
            resultText.text = "Your fortifications have held. Unfortunately, you had to use some of your building resources.";
        }
        DeactivateButtons();
        UpdateResourcesChangeDisplay();
    }

    void TradeEvent1()
    {
        ActivateButtons(4);
        displayText.text = "Traders from the Comanche tribe have arrived at our village. Conflict has often raged between our tribes, but perhaps it is time for peaceful negotiations.";
        button1Text.text = "When times are hard and food or other consumables are not easy to get in the wild, commerce is a good way to facilitate those things that you need.";
        button2Text.text = "We can manage on our own. There is no reason to trade.";
        button3Text.text = "Banish the trades. They are our sworn enemies and should consider themselves lucky to leave with their lives.";
        button4Text.text = "Kill them.";
    }

    void TradeEvent1Action(int choice)
    {
        DeactivateButtons();
        // Choices 1 and 4 both add 10 food, herbs and arms through the change fields. Choice 1
        // pays 10 trade goods; choice 4 instead costs 5 population and 3 otherTribes.
        if (choice == 1)
        {
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.foodChange += 10;
            playerVillage.herbsChange += 10;
            playerVillage.armsChange += 10;
            resultText.text = "Our village is much better prepared should we find ourselves in need of extra goods.";
        }
        else if (choice == 2)
        {
            resultText.text = "The traders leave.";
        }
        else if (choice == 3)
        {
            playerVillage.otherTribes -= 2;
            resultText.text = "Proud and indignant, the traders depart from your village.";
        }
        else if (choice == 4)
        {
            playerVillage.otherTribes -= 3;
            playerVillage.foodChange += 10;
            playerVillage.herbsChange += 10;
            playerVillage.armsChange += 10;
            playerVillage.populationChange -= 5;
            resultText.text = "The traders are dead, but we have lost several skilled warriors. Their sacrifice will provide for our village.";
        }
        UpdateResourcesChangeDisplay();
    }

    void TradeEvent2()
    {
        ActivateButtons(4);
        displayText.text = "Spanish traders arrived in our village this morning. While our ways of life may be different, we may both find find usefullness in trade between our people.";
        button1Text.text = "We shall trade with the white men.";
        button2Text.text = "Our current supplies should be sufficient.";
        button3Text.text = "White men have no business peddling their goods here. Be gone!";
        button4Text.text = "Kill them.";
    }

    void TradeEvent2Action(int choice)
    {
        DeactivateButtons();
        // Choice 1 pays 10 trade goods for 15 food, 10 wood and 10 water and raises peaceful by 1.
        // Choice 4 takes the same goods at the cost of 10 population and 3 spanish.
        if (choice == 1)
        {
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.foodChange += 15;
            playerVillage.woodChange += 10;
            playerVillage.waterChange += 10;
            playerVillage.peaceful += 1;
            resultText.text = "These goods will be useful in the coming seasons.";
        }
        else if (choice == 2)
        {
            resultText.text = "The traders leave.";
        }
        else if (choice == 3)
        {
            playerVillage.spanish -= 2;
            resultText.text = "Angry, the Spaniards depart from your tribe.";
        }
        else if (choice == 4)
        {
            playerVillage.spanish -= 3;
            playerVillage.foodChange += 15;
            playerVillage.woodChange += 10;
            playerVillage.waterChange += 10;
            playerVillage.populationChange -= 10;
            resultText.text = "The Spaniards are slain, but they too were great warriors. Many of our men have fallen today. Let us hope the goods they provided for us were worth it.";
        }
        UpdateResourcesChangeDisplay();
    }

    void WarEvent1()
    {
        ActivateButtons(4);
        displayText.text = "The nearby Apache  are struggling to survive, many of them are willing to do anything to protect their way of life. They have tread upon our lands!";
        button1Text.text = "We shall not oppose them. The battle would cost us much. We shall give them what they desire.";
        button2Text.text = "Perhaps we could trade for what little they have. An agreement can be reached.";
        button3Text.text = "We shall flee from the conflict. We could not hope to oppose them. We shall find a new home.";
        button4Text.text = "We shall not back down. Our way of life must be protected. We will fight for our lands.";
    }

    void WarEvent1Action(int choice)
    {
        DeactivateButtons();
        // Choices 1 and 3 pay goods for peace, +3 and +1. Choice 2 swaps food and water for trade
        // goods and arms and is the only one to set currentLocation. Choice 4 costs arms and
        // population and lowers peaceful by 3.
        if (choice == 1)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.armsChange -= 10;
            playerVillage.peaceful += 3;
            resultText.text = "They have taken our food, but not our lives. We will endure as a tribe.";
        }
        else if (choice == 2)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange += 10;
            playerVillage.armsChange += 10;
            playerVillage.peaceful += 3;
            playerVillage.currentLocation = "Desert";
            resultText.text = "They have taken our food in exchange for their remaining goods. All may prosper when a peaceful solution is reached.";
        }
        else if (choice == 3)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.armsChange -= 10;
            playerVillage.herbsChange -= 10;
            playerVillage.peaceful += 1;
            resultText.text = "We have lost much, but we shall strive to begin anew. As long as we have each other we  shall survive.";
        }
        else if (choice == 4)
        {
            playerVillage.armsChange -= 10;
            playerVillage.peaceful -= 3;
            playerVillage.populationChange -= 10;
            resultText.text = "The Apache will not soon forget our strength. The warriors lost shall not be forgotten.";
        }
        UpdateResourcesChangeDisplay();
    }

    void WarEvent2()
    {
        ActivateButtons(4);
        displayText.text = "The Ute are struggling to survive, many of them are willing to do anything to protect their way of life. They have tread upon our lands! ";
        button1Text.text = "We shall not oppose them. The battle would cost us much. We shall give them what they desire.";
        button2Text.text = "Perhaps we could trade for what little they have. An agreement can be reached.";
        button3Text.text = "We shall flee from the conflict. We could not hope to oppose them. We shall find a new home.";
        button4Text.text = "We shall not back down. Our way of life must be protected. We will fight for our lands.";
    }

    void WarEvent2Action(int choice)
    {
        DeactivateButtons();
        // Same effects as WarEvent1Action; only the text of choice 4 differs.
        if (choice == 1)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.armsChange -= 10;
            playerVillage.peaceful += 3;
            resultText.text = "They have taken our food, but not our lives. We will endure as a tribe.";
        }
        else if (choice == 2)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange += 10;
            playerVillage.armsChange += 10;
            playerVillage.peaceful += 3;
            playerVillage.currentLocation = "Desert";
            resultText.text = "They have taken our food in exchange for their remaining goods. All may prosper when a peaceful solution is reached.";
        }
        else if (choice == 3)
        {
            playerVillage.foodChange -= 10;
            playerVillage.waterChange -= 10;
            playerVillage.tradeGoodsChange -= 10;
            playerVillage.armsChange -= 10;
            playerVillage.herbsChange -= 10;
            playerVillage.peaceful += 1;
            resultText.text = "We have lost much, but we shall strive to begin anew. As long as we have each other we  shall survive.";
        }
        else if (choice == 4)
        {
            playerVillage.armsChange -= 10;
            playerVillage.peaceful -= 3;
            playerVillage.populationChange -= 10;
            resultText.text = "The Ute will not soon forget our strength. The warriors lost shall not be forgotten.";
        }
        UpdateResourcesChangeDisplay();
    }

    void resourceEvent()
    {
        ActivateButtons(4);
        displayText.text = "Food has become scarce throughout the land. The tribe will starve this winter if we do not act.";
        button1Text.text = "Our hunters must try harder. They have been lazy in their duties.";
        button2Text.text = "We must follow the herds. We cannot remain here if we wish to survive.";
        button3Text.text = "Send out the women to gather berries.";
        button4Text.text = "Send out those who cannot provide. We cannot feed them any longer";
    }

    void resourceEventAction(int choice)
    {
        DeactivateButtons();
        // Choices 1 and 3 have the same effects, +5 food and −10 population. Choice 2 gains 10
        // food with no population loss and sets currentLocation; choice 4 only costs 15
        // population.
        if (choice == 1)
        {
            playerVillage.foodChange += 5;
            playerVillage.populationChange -= 10;
            resultText.text = "The hunters have returned, but do not bring with them much food.";
        }
        else if (choice == 2)
        {
            playerVillage.foodChange += 10;
            playerVillage.currentLocation = "Forest";
            resultText.text = "The herds will sustain us. We must not hold dear to one place if we wish to survive.";
        }
        else if (choice == 3)
        {
            playerVillage.foodChange += 5;
            playerVillage.populationChange -= 10;
            resultText.text = "The women have brought back what they could find. Perhaps we may yet survive.";
        }
        else if (choice == 4)
        {
            playerVillage.populationChange -= 15;
            resultText.text = "The tribe must sometimes make difficult decisions. we shall endure as we always have ";
        }
        UpdateResourcesChangeDisplay();
    }

    #endregion
}
