using UnityEngine;

/// <summary>
/// A subclass that handles main menu actions
/// </summary>
public class MainMenu : MonoBehaviour {

    #region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
    public MainMenu()
    {

    }
    #endregion

    #region Functions
    public void LoadLevel(string level)
    {
        // The level is looked up by scene name, which must be in the build settings.
        Application.LoadLevel(level);
    }

    public void Quit()
    {
        // Only closes a built player; in the editor the call is ignored.
        Application.Quit();
    }
    #endregion

}
