/*
 * Picks the event name for each turn. GetEvent advances a turn counter and, on scheduled turns,
 * returns the critical events in their fixed order, then flags that the next call returns "Chief"
 * without counting a turn. Other turns go to RandomEvent, which draws a category and then an event
 * from it, each from a bank where a name appears as many times as its weight. Weights are kept as
 * strings in column 1, and events among the last three drawn get half the weight of the rest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RandomEventManager : MonoBehaviour {

    /// <summary>
    /// Only column 0 is read; rows are handed out in order, one per scheduled critical turn, eight
    /// in all.
    /// </summary>
    string[,] criticalEvents = new string[,] { { "WomenJob", string.Empty },
                                                 { "WomenVote", string.Empty },
                                                 { "Farming", string.Empty },
                                                 { "Catholic", string.Empty },
                                                 { "Livestock", string.Empty },
                                                 { "Westernization", string.Empty },
                                                 { "Revolution", string.Empty },
                                                 { "MexicanAmericanWar", string.Empty }};

    /// <summary>
    /// In each event table, column 0 is the name returned and column 1 is the weight, rewritten by
    /// ChanceCalculator before every draw from that table.
    /// </summary>
    string[,] resourceEvents = new string[,] { { "resourceEvent", string.Empty } };

    string[,] tradeEvents = new string[,] { { "TradeEvent1", string.Empty },
                                              { "TradeEvent2", string.Empty } };

    string[,] chieftainEvents = new string[,] { { "Chieftain1", string.Empty } };

    string[,] movementEvents = new string[,] { { "Movement1", string.Empty } };

    string[,] weatherEvents = new string[,] { { "Weather1", string.Empty } };

    string[,] warEvents = new string[,] { { "WarEvent1", string.Empty },
                                            { "WarEvent2", string.Empty } };

    string[,] specialConditionEvents = new string[,] { { "SpecialCondition1", string.Empty } };

    string[,] relationsOtherEvents = new string[,] { { "RelationOther1", string.Empty } };

    string[,] relationsSpanishEvents = new string[,] { { "RelationSpanish1", string.Empty } };

    string[,] relationsPuebloEvents = new string[,] { { "RelationPueblo1", string.Empty } };

    string[,] diseaseEvent = new string[,] { { "Disease1", string.Empty } };
    
    /// <summary>
    /// Categories RandomEvent can draw; a name yields an event only if it matches one of the branch
    /// strings in RandomEvent.
    /// </summary>
    string[,] eventTypes = new string[,] { { "resourceEvents", string.Empty },
                                             { "tradeEvents", string.Empty },
                                             { "warEvents", string.Empty } };

    /// <summary>
    /// Newest first; empty slots hold null and match no event name.
    /// </summary>
    string[] previousEvents = new string[3];

    /// <summary>
    /// Because turn is incremented before the check, the first GetEvent call (turn 1) returns the
    /// first critical event.
    /// </summary>
    int nextCriticalEventTurn = 1;
    bool isChiefEvent = false;

    /// <summary>
    /// Scratch list filled and cleared by both RandomEvent and RandomizeEvents.
    /// </summary>
    List<string> eventBank = new List<string>();

    int turn = 0;
    int passedCriticalEvents = 0;


	// Use this for initialization
	void Start () {
        // Seeds Unity's random generator from the current time as a 14-digit yyyyMMddHHmmss
        // number; the cast to int keeps only its low 32 bits.
        UnityEngine.Random.seed = (int)Int64.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public string GetEvent()
    {
        string eventDescription = string.Empty;
        if(isChiefEvent)
        {
            // Cleared before returning so exactly one "Chief" follows each critical event; the
            // turn counter is not advanced for it.
            isChiefEvent = false;
            return "Chief";
        }

        turn++;

        // Once all eight critical events have passed, every turn draws a random event.
        if (nextCriticalEventTurn == turn && passedCriticalEvents < criticalEvents.GetLength(0))
        {
            eventDescription = criticalEvents[passedCriticalEvents, 0];
            passedCriticalEvents++;
            // Integer Random.Range excludes its max, so the gap is 3, 4 or 5 turns: a critical
            // event on turn 1 schedules the next for turn 4, 5 or 6.
            nextCriticalEventTurn = turn + UnityEngine.Random.Range(3, 6);
            isChiefEvent = true;
            return eventDescription;
        }
        else
        {
            return RandomEvent();
        }
    }

    private string RandomEvent()
    {
        int eventCount = 0;
        int eventNumber = 0;
        string eventSelected = string.Empty;

        // Clear Event Bank
        eventBank.Clear();

        // Assign Event Categories to Event Bank
        EventChanceCalculator(ref eventTypes);

        // With every category weighted 1, the bank becomes resourceEvents, tradeEvents, warEvents
        // and eventCount is 3.
        for (int i = 0; i < eventTypes.GetLength(0); i++)
        {
            eventCount += Int32.Parse(eventTypes[i, 1]);
            for (int x = 0; x < (Int32.Parse(eventTypes[i, 1])); x++)
            {
                eventBank.Add(eventTypes[i, 0]);
            }
        }

        // The max is exclusive, so the index runs from 0 to eventCount - 1 and always falls inside
        // the bank.
        eventNumber = UnityEngine.Random.Range(0, eventCount);

        if (eventBank[eventNumber] == "resourceEvents")
        {
            // Weights are set from previousEvents before the draw, since RandomizeEvents only
            // reads column 1.
            ChanceCalculator(ref resourceEvents);
            eventSelected = RandomizeEvents(resourceEvents);
        }
        else if (eventBank[eventNumber] == "tradeEvents")
        {
            ChanceCalculator(ref tradeEvents);
            eventSelected = RandomizeEvents(tradeEvents);
        }
        else if (eventBank[eventNumber] == "chieftainEvents")
        {
            ChanceCalculator(ref chieftainEvents);
            eventSelected = RandomizeEvents(chieftainEvents);
        }
        else if (eventBank[eventNumber] == "movementEvents")
        {
            ChanceCalculator(ref movementEvents);
            eventSelected = RandomizeEvents(movementEvents);
        }
        else if (eventBank[eventNumber] == "weatherEvents")
        {
            ChanceCalculator(ref weatherEvents);
            eventSelected = RandomizeEvents(weatherEvents);
        }
        else if (eventBank[eventNumber] == "warEvents")
        {
            ChanceCalculator(ref warEvents);
            eventSelected = RandomizeEvents(warEvents);
        }
        else if (eventBank[eventNumber] == "specialConditionEvents")
        {
            ChanceCalculator(ref specialConditionEvents);
            eventSelected = RandomizeEvents(specialConditionEvents);
        }
        else if (eventBank[eventNumber] == "relationsOtherEvents")
        {
            ChanceCalculator(ref relationsOtherEvents);
            eventSelected = RandomizeEvents(relationsOtherEvents);
        }
        else if (eventBank[eventNumber] == "relationsSpanishEvents")
        {
            ChanceCalculator(ref relationsSpanishEvents);
            eventSelected = RandomizeEvents(relationsSpanishEvents);
        }
        else if (eventBank[eventNumber] == "relationsPuebloEvents")
        {
            ChanceCalculator(ref relationsPuebloEvents);
            eventSelected = RandomizeEvents(relationsPuebloEvents);
        }

        // The drawn event becomes the newest of the last three; the oldest drops out.
        previousEvents[2] = previousEvents[1];
        previousEvents[1] = previousEvents[0];
        previousEvents[0] = eventSelected;

        return eventSelected;
    }

    /// <summary>
    /// Gives weight 1 to events among the last three drawn and 2 to all others, editing the table
    /// in place. For tradeEvents with TradeEvent1 recent, the bank becomes TradeEvent1,
    /// TradeEvent2, TradeEvent2, so TradeEvent2 has a 2 in 3 chance.
    /// </summary>
    private void ChanceCalculator(ref string[,] arrayIn)
    {
        for (int i = 0; i < arrayIn.GetLength(0); i++)
        {
            if (arrayIn[i, 0] == previousEvents[0] || arrayIn[i, 0] == previousEvents[1] || arrayIn[i, 0] == previousEvents[2])
            {
                arrayIn[i, 1] = "1";
            }
            else
            {
                arrayIn[i, 1] = "2";
            }
        }

    }

    /// <summary>
    /// Sets every category to weight 1, so the category draw is uniform.
    /// </summary>
    private void EventChanceCalculator(ref string[,] arrayIn)
    {
        for (int i = 0; i < arrayIn.GetLength(0); i++)
        {
            arrayIn[i, 1] = "1";
        }
    }

    /// <summary>
    /// Draws one event name with chance proportional to its weight; eventBank is reused and
    /// cleared here, so the category bank is lost after this call.
    /// </summary>
    private string RandomizeEvents(string[,] arrayIn)
    {
        int eventCount = 0;
        int eventNumber = 0;

        // Clear Event Bank
        eventBank.Clear();

        // Each name is added as many times as its parsed weight; a zero weight leaves it out, and
        // a non-numeric weight makes Int32.Parse throw.
        for (int i = 0; i < arrayIn.GetLength(0); i++)
        {
            eventCount += Int32.Parse(arrayIn[i, 1]);
            for (int x = 0; x < (Int32.Parse(arrayIn[i, 1])); x++)
            {
                eventBank.Add(arrayIn[i, 0]);
            }
        }

        eventNumber = UnityEngine.Random.Range(0, eventCount);

        // Event description
        return eventBank[eventNumber];
    }

}
