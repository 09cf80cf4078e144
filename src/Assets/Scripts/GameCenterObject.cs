using UnityEngine;

/// <summary>
/// Game center object. Implemented as a singleton.
/// </summary>
public class GameCenterObject : MonoBehaviour
{
    /// <summary>
    /// The static singleton reference
    /// </summary>
    public static GameCenterObject s_Mgr = null;

    /// <summary>
    /// Gets an instance of the Game Center object.
    /// </summary>
    /// <value>
    /// A singleton reference.
    /// </value>
    public static GameCenterObject Instance
    {
        get
        {
            // Stays null until some instance has run Start. The last one to start wins.
            return s_Mgr;
        }
    }

    void Start()
    {
        s_Mgr = this;
    }
};
