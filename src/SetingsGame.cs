/*
 * Holds the game's shared static state (board size, turn, placed-piece count, win and restart
 * flags) and each frame drives the turn labels and the board teardown. Start restores the saved
 * piece design and language from PlayerPrefs and spawns the menu and language objects. Other
 * scripts raise WinDestroy, and also povtor for a replay. The next Update then destroys the tiles,
 * placed pieces and four border pieces, resets the counters and, on a replay, sets Startg so
 * SpawnBlock builds a fresh board. ChekReklams counts calls and tries to show an ad on every third
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SetingsGame : MonoBehaviour
{
    public static int countPole;
    int countPoleSpawn;
    private static int reklama = 0;
    public static int Language = 0;
    public static bool Player = true;
    public static bool WinPlayer = true;
    /// <summary>
    /// Index of the last placed piece in ArrayFishk; -1 means none, so the teardown loop over
    /// pieces runs zero times.
    /// </summary>
    public static int Fishk = -1;
    public static bool Win = false;
    public static bool WinDestroy = false;
    public static bool povtor = false;
    public static bool Startg = false;
    public static bool startText = false;
    public static bool Bot = false;
    public static bool draw = false;
    public static bool destroysMenu = false;
    public static bool destroylang = false;
    public static int DisainFisk = 0;
    public static int CountClick = 0;

    public static int[,] Array = new int[3, 3];
    public static GameObject[] ArrayFishk = new GameObject[9];
    public static int createArray = 1;

    public GameObject Menu;
    public GameObject lang;
    public GameObject cameras;

    public Text PlayerText;
    public Text PlayerText2;


    void Start()
    {
        DisainFisk = PlayerPrefs.GetInt("DisainNumber");
        Language = PlayerPrefs.GetInt("LanguageMenu");
        Instantiate(Menu);
        Instantiate(lang);
    }

    public void Update()
    {
        // With startText on and Bot off, only the label of the side to move gets text. With Bot
        // on, neither label is touched here. With startText off, both are blanked.
        if (startText)
        {
            if(!Bot)
            if (Player)
            {
                PlayerText2.text = " ";
                PlayerText.text = "Player 1";
            }
            else
            {
                PlayerText.text = " ";
                PlayerText2.text = "Player 2";
            }
        }
        else
        {
            PlayerText.text = " ";
            PlayerText2.text = " ";
        }
        if (WinDestroy)
        {
            // Runs once per teardown because WinDestroy is cleared below; nothing reads reklama.
            reklama++;
            // For 25 and 100 the camera goes back to the 3x3 position and is tilted -20 degrees,
            // undoing SpawnBlock's +20 tilt. The next build's position check then sees a change
            // and tilts again.
            switch (countPole)
            {
                case 9: countPoleSpawn = 3; break;
                case 25: cameras.transform.position = new Vector3(1, 3, -0.3f); cameras.transform.Rotate(new Vector3(-20, 0, 0)); countPoleSpawn = 5; break;
                case 100: cameras.transform.position = new Vector3(1, 3, 0.3f); cameras.transform.Rotate(new Vector3(-20, 0, 0)); countPoleSpawn = 10; break;
            }

            for (int i = 0; i < countPoleSpawn; i++)
            {
                for(int r = 0; r < countPoleSpawn; r++)
                {
                    Destroy(SpawnBlock.GameBlock[i, r]);
                    Array[i, r] = 0;
                }
            }
            // The bound is inclusive: with Fishk = 2, pieces 0, 1 and 2 are destroyed.
            for (int i = 0; i <= Fishk; i++)
            {
                Destroy(ArrayFishk[i]);
            }

            for(int r = 0; r < 4; r++)
            {
                Destroy(SpawnBlock.ArrayGrays[r]);
            }
         
            createArray = 0;
            Win = false;
            WinDestroy = false;
            Fishk = -1;

            // On a replay, Startg makes SpawnBlock rebuild the board at the same countPole on its
            // next Update.
            if(povtor == true)
            {
                Startg = true;
                povtor = false;
            }
        }
    }

    public static void ChekReklams()
    {
        CountClick++;
        // The counter resets after the third call whether or not an ad was shown, so a missed ad
        // waits for three more calls.
        if (CountClick >= 3)
        {
            if (Advertisement.isSupported)
                Advertisement.Initialize("YOUR_GAME_ID", false);
            if (Advertisement.IsReady())
                Advertisement.Show();

            CountClick = 0;
        }
    }
}
