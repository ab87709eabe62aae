using UnityEngine;
using UnityEngine.UI;

public class ChiefManager : MonoBehaviour
{
    public GameObject chiefOverlay;

    //user created values
    public Text chiefName;
    public Text tribeName;

    //a boolean that tells whether the current instance of the game has a chief.
    //if not, sets the game to show the chief panel.
    //if chief already exists, simply updates the chief values
    public void ChiefVote(bool isNew) {
        // Both branches fetch PlayerVillage from this same object, so it must sit beside this
        // component.
        if (isNew) {
            ShowOverlay(true);
            // A new chief starts at zero experience; an existing one gains one per vote.
            gameObject.GetComponent<PlayerVillage>().cheiftainExperience = 0;
        } else {
            gameObject.GetComponent<PlayerVillage>().cheiftainExperience += 1;
        }
    }

    //Button values set chief type values
    public void FromButton(string chieftainType) {
        // Reads whatever is typed at click time, so empty fields store empty names.
        SetChieftain(chiefName.text, tribeName.text, chieftainType);
        ShowOverlay(false);
    }

    //hide or show the chief panel/ overlay
    private void ShowOverlay(bool toShow) {
        // Any value lands in one of the two branches.
        if (toShow == true) {
            chiefOverlay.SetActive(true);
        } else if (toShow == false) {
            chiefOverlay.SetActive(false);
        }
    }

    //Sets the chief properties in the player village script
    private void SetChieftain(string name, string villageName, string type) {
        // Note the tribe text is stored as the village name.
        gameObject.GetComponent<PlayerVillage>().cheiftainName = name;
        gameObject.GetComponent<PlayerVillage>().villageName = villageName;
        gameObject.GetComponent<PlayerVillage>().cheiftainType = type;
    }

    
}
