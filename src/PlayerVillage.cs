/*
 * Holds the player's village state as public fields for other scripts to read and change: names,
 * stats, relations, resources, per-turn change amounts, technology flags and stage counters. The
 * class has no methods of its own. Only health, population and the six resources appear in the
 * Unity Inspector; every other field is hidden there but stays public.
 */
using UnityEngine;

/// <summary>
///A class to hold the players village object.
/// </summary>
public class PlayerVillage : MonoBehaviour {

    #region Attributes

    #region Village
    /// <summary>
    /// HideInInspector covers only the field right after it, which is why it is repeated before
    /// each hidden field.
    /// </summary>
    [HideInInspector]
    public string villageName = "Navajo";
    [HideInInspector]
    public string cheiftainType;
    [HideInInspector]
    public string cheiftainName;
    [HideInInspector]
    public string currentLocation;
    [HideInInspector]
    public int cheiftainExperience = 0;
    #endregion

    #region Stats
    public int health = 80;
    public int population = 10;
    [HideInInspector]
    public int peaceful;
    [HideInInspector]
    public int otherTribes = 0;
    [HideInInspector]
    public int pueblo = 0; // Or Hopi
    [HideInInspector]
    public int spanish = 0;
    #endregion

    #region Resources
    public int food;
    public int water;
    public int wood;
    public int herbs;
    public int arms;
    public int tradeGoods;
    #endregion
    
    #region ItemChanges
    /// <summary>
    /// Each change field pairs with a stat or resource of the same base name; this class never
    /// applies them itself.
    /// </summary>
    [HideInInspector]
    public int healthChange;
    [HideInInspector]
    public int populationChange;

    [HideInInspector]
    public int foodChange;
    [HideInInspector]
    public int waterChange;
    [HideInInspector]
    public int woodChange;
    [HideInInspector]
    public int herbsChange;
    [HideInInspector]
    public int armsChange;
    [HideInInspector]
    public int tradeGoodsChange;
    #endregion


    #region Technology
    [HideInInspector]
    public bool farming = false;
    [HideInInspector]
    public bool firearms = false;
    [HideInInspector]
    public bool catholic = false;
    [HideInInspector]
    public bool westernization = false;
    #endregion

    #region Stage
    [HideInInspector]
    public int revolution;
    [HideInInspector]
    public int mexicanAmericanWar;
    [HideInInspector]
    public int livestock;
    [HideInInspector]
    public int womenJob;
    [HideInInspector]
    public int womenVote;
    [HideInInspector]
    public int turnsInLocation = 0;
    #endregion

    #endregion
}
