/*
 * Holds shared game values in a single instance that Instance creates on first use; the private
 * constructor keeps other code from making a second one.
 */
using UnityEngine;

public class GameManager
{
    private GameManager() { }
    private static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public int AdClickValue;
    public int CottonSelect = 3;
    public int MechineSelect = 4;
}
