/*
 * Keeps exactly one location backdrop visible, chosen from the player's current location.
 * UpdateBackground reads playerVillage.currentLocation and maps it to that location's full
 * backdrop. ShowLocation then switches off every backdrop and flag object before enabling the
 * chosen one. This class only deactivates the empty and flag objects; it never enables them.
 */
using UnityEngine;

public class BackgroundManager : MonoBehaviour
{

    /// <summary>
    /// Must be assigned before UpdateBackground runs, since its currentLocation string decides
    /// which backdrop is shown.
    /// </summary>
    public PlayerVillage playerVillage;

    //locations
    //Forest
    public GameObject forestEmtpy;
    public GameObject forestFull;

    public GameObject forestFlag1;
    public GameObject forestFlag2;
    public GameObject forestFlag3;

    //Sedona
    public GameObject sedonaEmtpy;
    public GameObject sedonaFull;

    public GameObject sedonaFlag1;
    public GameObject sedonaFlag2;
    public GameObject sedonaFlag3;


    //SedonaSnowy
    public GameObject sedonaSnowyEmpty;
    public GameObject sedonaSnowyFull;

    public GameObject sedonaSnowyFlag1;
    public GameObject sedonaSnowyFlag2;
    public GameObject sedonaSnowyFlag3;

    //Desert
    public GameObject desertEmpty;
    public GameObject desertFull;

    public GameObject desertFlag1;
    public GameObject desertFlag2;
    public GameObject desertFlag3;

    //Canyon
    public GameObject canyonEmpty;
    public GameObject canyonFull;

    public GameObject canyonFlag1;
    public GameObject canyonFlag2;
    public GameObject canyonFlag3;

    /// <summary>
    /// Set by ShowLocation to the backdrop it just enabled; nothing else in this class reads it.
    /// </summary>
    private GameObject currentLocation;



    /// <summary>
    /// Matching is exact and case-sensitive. A location outside the five names shows nothing new
    /// and leaves the current backdrop as it is; for example, "forest" changes nothing.
    /// </summary>
    public void UpdateBackground()
    {
        if (playerVillage.currentLocation == "Forest") {
            ShowLocation(forestFull);
        }
        else if (playerVillage.currentLocation == "Sedona") { ShowLocation(sedonaFull); }
        else if (playerVillage.currentLocation == "SedonaSnowy"){ ShowLocation(sedonaSnowyFull); }
        else if (playerVillage.currentLocation == "Desert") { ShowLocation(desertFull); }
        else if (playerVillage.currentLocation == "Canyon") { ShowLocation(canyonFull); }
    }

    /// <summary>
    /// Shows only the given location's backdrop and holds it as the current one.
    /// </summary>
    private void ShowLocation(GameObject location)
    {
        // Clearing everything first keeps only one backdrop active. If the chosen backdrop was
        // already showing, it is switched off here and then back on.
        DeactivateBackground();
        currentLocation = location;
        currentLocation.SetActive(true);
    }

    /// <summary>
    /// Every field needs an Inspector reference; an unassigned one throws, and the objects after it
    /// stay active.
    /// </summary>
    private void DeactivateBackground() {
        //forest
        forestEmtpy.SetActive(false);
        forestFull.SetActive(false);
        forestFlag1.SetActive(false);
        forestFlag2.SetActive(false);
        forestFlag3.SetActive(false);
        //sedona
        sedonaEmtpy.SetActive(false);
        sedonaFull.SetActive(false);
        sedonaFlag1.SetActive(false);
        sedonaFlag2.SetActive(false);
        sedonaFlag3.SetActive(false);
        //sedonaSnowy
        sedonaSnowyEmpty.SetActive(false);
        sedonaSnowyFull.SetActive(false);
        sedonaSnowyFlag1.SetActive(false);
        sedonaSnowyFlag2.SetActive(false);
        sedonaSnowyFlag3.SetActive(false);
        //desert
        desertEmpty.SetActive(false);
        desertFull.SetActive(false);
        desertFlag1.SetActive(false);
        desertFlag2.SetActive(false);
        desertFlag3.SetActive(false);
        //canyon
        canyonEmpty.SetActive(false);
        canyonFull.SetActive(false);
        canyonFlag1.SetActive(false);
        canyonFlag2.SetActive(false);
        canyonFlag3.SetActive(false);
    }
}
