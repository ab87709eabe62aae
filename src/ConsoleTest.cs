using UnityEngine;

/// <summary>
/// A class to test that C# is working in the unity engine
/// </summary>
public class ConsoleTest : MonoBehaviour {

    #region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
    public ConsoleTest()
    {

    }
    #endregion

    #region Functions

    /// <summary>
    /// Writes a message to the Unity console to show that a button or caller reached this method.
    /// </summary>
    public void Display()
    {
        Debug.Log("Called Display function");
    }

    /// <summary>
    /// Has no effect in the editor; it only closes a built player.
    /// </summary>
    public void Exit()
    {
        Application.Quit();
    }

    void Start()
    {
        Debug.Log("ConsoleTest.cs has started...");
    }
	
	void Update()
    {
	
	}

    void CallWithButton()
    {
        Debug.Log("CallWithButton has run");
    }
    #endregion
}
