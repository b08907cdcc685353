/*
 * Creates one shared instance the first time Instance is read. Its public fields hold selections
 * and counters that any caller can read or change.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance;

    private  GameManager() {
       
    }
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
    public int star_s = 1, round_s = 1;
    public int cookie_selection = 0;
    public int shape_selection = 0;
    public int a = 0;
}
