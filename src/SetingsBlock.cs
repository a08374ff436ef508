/*
 * Each board cell handles its own click. OnMouseDown finds the cell's row and column by searching
 * SpawnBlock.GameBlock for this GameObject and writes 1 or 2 into SetingsGame.Array. It then scans
 * the whole grid for a line of the needed length and spawns an X or O piece, stored in
 * SetingsGame.ArrayFishk. In two-player mode SetingsGame.Player alternates the mark; in bot mode a
 * click counts only on an empty cell while Player is true, and a move that doesn't win sets Player
 * to false. A win or a full board calls DestroyGame, which raises SetingsGame.Win and so blocks
 * every later click.
 */
using UnityEngine;

public class SetingsBlock : MonoBehaviour {

    //Id и позиция блока
    public int IdBlock;
    /// <summary>
    /// IdBlock is 0 for an unmarked cell and becomes 1 or 2 once marked. Key records which piece
    /// this cell has already spawned, with 0 meaning none, so in two-player mode a cell spawns at
    /// most one piece.
    /// </summary>
    public int Key;
    /// <summary>
    /// SetingsGame.DisainFisk 0 uses Disain_1 and Disain_2 as the X and O prefabs, and 1 uses
    /// Disain_1X and Disain_2O.
    /// </summary>
    public GameObject Disain_1;
    public GameObject Disain_2;
    public GameObject Disain_1X;
    public GameObject Disain_2O;
    /// <summary>
    /// Xblock and Oblock are reassigned on every click, so a design change takes effect on the next
    /// move. A DisainFisk other than 0 or 1 keeps the last pair, which is null on a cell never
    /// clicked.
    /// </summary>
    private GameObject Xblock;
    private GameObject Oblock;
    /// <summary>
    /// DestroyGame spawns WinStart at the prefab's own position when the game ends by a win or a
    /// draw.
    /// </summary>
    public GameObject WinStart;
    public GameObject cameras;
    //Id и позиция блока
    //Счётчики побед Игрок 1
    public int couti;
    public int coutj;
    /// <summary>
    /// Side length derived from countPole on each click; all scan loops and the cell search use it
    /// as their bound.
    /// </summary>
    private int countPoleSpawn;
    /// <summary>
    /// These hold the length of the line found by the latest scan (3, 4 or 5). They are instance
    /// fields of each cell, and they are reset to 0 after every check so that no result carries
    /// over to this cell's next click.
    /// </summary>
    int winsCount_1 = 0;
    //Счётчики побед Игрок 2
    int winsCount_1_p2 = 0;

    /// <summary>
    /// Unity calls this when the cell's collider is clicked. The piece design and side length are
    /// resolved first, because the scans and the spawn below both depend on them.
    /// </summary>
    void OnMouseDown()
    {
        switch (SetingsGame.DisainFisk)
        {
            case 0:
                Xblock = Disain_1;
                Oblock = Disain_2;
                break;
            case 1:
                Xblock = Disain_1X;
                Oblock = Disain_2O;
                break;
        }

        // The cell count maps to the side length: 9 gives 3, 25 gives 5 and 100 gives 10. Any
        // other count keeps countPoleSpawn at its previous value, which is 0 on a fresh cell, so
        // the loops below then do nothing.
        switch (SetingsGame.countPole)
        {
            case 9:
                countPoleSpawn = 3;
                break;
            case 25:
                countPoleSpawn = 5;
                break;
            case 100:
                countPoleSpawn = 10;
                break;
            default:
                break;
        }

        // While Win is set, a click does nothing but print Game Over.
        if (!SetingsGame.Win)
        {
            if (SetingsGame.Bot == false)
            {
                // A marked cell skips marking and scanning, so clicking it again neither changes
                // its mark nor passes the turn.
                if (IdBlock == 0)
                {
                    //Количество элементов масива - countPoleSpawn
                    //Осмотр массива по X и Y
                    //2 - o; 1 - x; 0 - no
                    //countPoleSpawn - count elements array
                    //regular block
                    for (int i = 0; i < countPoleSpawn; i++)
                    {
                        for (int j = 0; j < countPoleSpawn; j++)
                        {
                            // The row and column come from a linear search of GameBlock for this
                            // object, so Array[i, j] uses the same indexing as GameBlock. A 10x10
                            // board compares up to 100 entries per click.
                            if (SpawnBlock.GameBlock[i, j] == gameObject)
                            {
                                print("Spawn i = " + i);
                                print("Spawn j = " + j);
                                // Player true places 1 and passes the turn; false places 2 and
                                // passes it back. For example, after DestroyGame has left Player
                                // true, the first click marks 1 and a click on another cell marks
                                // 2.
                                if (SetingsGame.Player)
                                {
                                    IdBlock = 1;
                                    SetingsGame.Array[i, j] = 1;
                                    SetingsGame.Player = false;
                                }
                                else
                                {
                                    IdBlock = 2;
                                    SetingsGame.Array[i, j] = 2;
                                    SetingsGame.Player = true;
                                }
                            }
                        }
                    }

                    //Кординаты игрового поля
                    switch (SetingsGame.countPole)
                    {
                        // On 3x3 each line is tested from a fixed starting edge: lines along j
                        // from j 0 for each i, lines along i from i 0 for each j, the diagonal
                        // from (0,0) and the other diagonal from (0,2). That covers all eight
                        // lines once per scan.
                        case 9:
                            for (int i = 0; i < 3; i++)
                            {
                                for (int j = 0; j < 3; j++)
                                {
                                    //по Y 1 2 3
                                    if (j == 0 && i >= 0 && i <= 2)
                                    {
                                        // Player 1 is tested first, and the else branch tests
                                        // player 2 only when that test fails; a cell holds one
                                        // mark, so a run matching 1 can't also match 2.
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i, j + 1] == 1) { if (SetingsGame.Array[i, j + 2] == 1) { winsCount_1 = 3; } }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2) { winsCount_1_p2 = 3; }
                                    }
                                    //по X 1 2 3
                                    if (j >= 0 && i == 0 && j <= 2)
                                    {
                                        // Example: 1 at (0,1), (1,1) and (2,1) matches here at j 1
                                        // and sets winsCount_1 to 3.
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 1)
                                        {
                                            winsCount_1 = 3;
                                        }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2) { winsCount_1_p2 = 3; }
                                    }
                                    //по диагонали 1 2 3
                                    if (i == 0 && j == 0)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 1)
                                        {
                                            winsCount_1 = 3;
                                        }
                                        //p2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2) { winsCount_1_p2 = 3; }
                                    }
                                    //по диагонали 3 2 1
                                    if (j == 2 && i == 0 && i < 3)
                                    {
                                        // Starting at (0,2), this tests (0,2), (1,1) and (2,0).
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 1)
                                        {
                                            winsCount_1 = 3;
                                        }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2) { winsCount_1_p2 = 3; }
                                    }
                                }
                            }
                            break;
                        case 25:
                            // On 5x5 a win needs four in a row, and every cell is a possible
                            // start. Each direction's guard keeps the run inside the board: j + 3
                            // < 5 allows starts at j 0 or 1, so each row has two windows, 0 to 3
                            // and 1 to 4.
                            for (int i = 0; i < countPoleSpawn; i++)
                            {
                                for (int j = 0; j < countPoleSpawn; j++)
                                {
                                    //По Y
                                    //1 2 3  4
                                    if (i < countPoleSpawn && j + 3 < countPoleSpawn)
                                    {
                                        // Example: 1 at (2,1), (2,2), (2,3) and (2,4) fails the
                                        // window starting at j 0 and matches the one at j 1,
                                        // setting winsCount_1 to 4.
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i, j + 1] == 1) { if (SetingsGame.Array[i, j + 2] == 1 && SetingsGame.Array[i, j + 3] == 1) { winsCount_1 = 4; print("усл 1"); } }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2 && SetingsGame.Array[i, j + 3] == 2) { winsCount_1_p2 = 4; print("усл 1.1"); }
                                    }
                                    //По Х
                                    //1 2 3  4
                                    if (j < countPoleSpawn && i + 3 < countPoleSpawn)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 1 && SetingsGame.Array[i + 3, j] == 1) { winsCount_1 = 4; print("усл 2"); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2 && SetingsGame.Array[i + 3, j] == 2) { winsCount_1_p2 = 4; print("усл 2.2"); }
                                    }

                                    //По диагонали
                                    //1 2 3 4  
                                    if (i + 3 < countPoleSpawn && j + 3 < countPoleSpawn)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 1 && SetingsGame.Array[i + 3, j + 3] == 1) { winsCount_1 = 4; print("усл 3 " + winsCount_1); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2 && SetingsGame.Array[i + 3, j + 3] == 2) { winsCount_1_p2 = 4; print("усл 3.3 " + winsCount_1_p2); }
                                    }

                                    //По диагонали
                                    //4 3 2 1
                                    if (i + 3 < countPoleSpawn && j - 3 >= 0)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 1 && SetingsGame.Array[i + 3, j - 3] == 1)
                                        {
                                            winsCount_1 = 4;
                                            print("усл 4");
                                        }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2 && SetingsGame.Array[i + 3, j - 3] == 2) { winsCount_1_p2 = 4; print("усл 4.4"); }
                                    }
                                }
                            }
                            break;
                        case 100:
                            // On 10x10 the run is five, so the guards use +4 and each row has six
                            // windows, starting at j 0 through 5.
                            for (int i = 0; i < countPoleSpawn; i++)
                            {
                                for (int j = 0; j < countPoleSpawn; j++)
                                {
                                    //По Y
                                    //1 2 3 4 5
                                    if (i < countPoleSpawn && j + 4 < countPoleSpawn)
                                    {
                                        // Example: 2 at (7,5) through (7,9) fails the player 1
                                        // test and matches the player 2 test at j 5, setting
                                        // winsCount_1_p2 to 5.
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i, j + 1] == 1 && SetingsGame.Array[i, j + 2] == 1 && SetingsGame.Array[i, j + 3] == 1 && SetingsGame.Array[i, j + 4] == 1) { winsCount_1 = 5; print("усл 1"); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2 && SetingsGame.Array[i, j + 3] == 2 && SetingsGame.Array[i, j + 4] == 2) { winsCount_1_p2 = 5; print("усл 1.1"); }
                                    }
                                    //По Х
                                    //1 2 3 4 5
                                    if (j < countPoleSpawn && i + 4 < countPoleSpawn)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 1 && SetingsGame.Array[i + 3, j] == 1 && SetingsGame.Array[i + 4, j] == 1) { winsCount_1 = 5; print("усл 2"); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2 && SetingsGame.Array[i + 3, j] == 2 && SetingsGame.Array[i + 4, j] == 2) { winsCount_1_p2 = 5; print("усл 2.2"); }
                                    }

                                    //По диагонали
                                    //1 2 3 4 5
                                    if (i + 4 < countPoleSpawn && j + 4 < countPoleSpawn)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 1 && SetingsGame.Array[i + 3, j + 3] == 1 && SetingsGame.Array[i + 4, j + 4] == 1) { winsCount_1 = 5; print("усл 3 " + winsCount_1); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2 && SetingsGame.Array[i + 3, j + 3] == 2 && SetingsGame.Array[i + 4, j + 4] == 2) { winsCount_1_p2 = 5; print("усл 3.3 " + winsCount_1_p2); }
                                    }

                                    //По диагонали
                                    //5 4 3 2 1
                                    if (i + 4 < countPoleSpawn && j - 4 >= 0)
                                    {
                                        if (SetingsGame.Array[i, j] == 1 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 1 && SetingsGame.Array[i + 3, j - 3] == 1 && SetingsGame.Array[i + 4, j - 4] == 1) { winsCount_1 = 5; print("усл 4"); }
                                        //P2
                                        else if (SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2 && SetingsGame.Array[i + 3, j - 3] == 2 && SetingsGame.Array[i + 4, j - 4] == 2) { winsCount_1_p2 = 5; print("усл 4.4"); }
                                    }
                                }
                            }
                            break;
                    }
                    //Player win
                    if (winsCount_1 >= 3)
                    {
                        print("Player 1 Win!");
                        SetingsGame.WinPlayer = true;
                        DestroyGame();
                    }
                    //Player2 win
                    else if (winsCount_1_p2 >= 3)
                    {
                        print("Player 2 Win!");
                        SetingsGame.WinPlayer = false;
                        DestroyGame();
                    }
                    // Reset whether or not a line was found, so that a later click on this cell
                    // starts from 0.
                    winsCount_1 = 0;
                    winsCount_1_p2 = 0;
                }

                // The spawn runs for any click while Key is 0 and reads the IdBlock just set
                // above, so it also runs after a winning move has raised Win and the winning piece
                // still appears. Once Key is nonzero, later clicks on this cell spawn nothing.
                if (Key == 0)
                {
                    if (IdBlock == 0)
                    {
                        //Заходим в блок =0
                    }
                    else if (IdBlock == 1)
                    {
                        if (Key != 1)
                        {
                            print("1.1fishk " + SetingsGame.Fishk);
                            // Fishk is incremented before the store, so it indexes the piece just
                            // placed. ArrayFishk has one slot per cell, so the last cell fills
                            // index countPole - 1.
                            SetingsGame.Fishk++;
                            // An X piece sits 0.2 above the cell and is turned 45 degrees about Y;
                            // an O piece has no rotation.
                            SetingsGame.ArrayFishk[SetingsGame.Fishk] = Instantiate(Xblock, gameObject.transform.position + new Vector3(0, 0.2f, 0), Quaternion.Euler(0, 45, 0));
                            Key = 1;
                            print("1.2fishk " + SetingsGame.Fishk);
                        }
                    }
                    else if (IdBlock == 2)
                    {
                        if (Key != 2)
                        {
                            print("2.1fishk " + SetingsGame.Fishk);
                            SetingsGame.Fishk++;
                            SetingsGame.ArrayFishk[SetingsGame.Fishk] = Instantiate(Oblock, gameObject.transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                            Key = 2;
                            print("2.2fishk " + SetingsGame.Fishk);
                        }
                    }
                }
            }
            else//bot
            {
                // In bot mode the human always places 1. A click counts only on an empty cell
                // while Player is true, so clicks on filled cells or while Player is false do
                // nothing.
                for (int i = 0; i < countPoleSpawn; i++)
                {
                    for (int j = 0; j < countPoleSpawn; j++)
                    {
                        if (SpawnBlock.GameBlock[i, j] == gameObject && SetingsGame.Array[i, j] == 0 && SetingsGame.Player)
                        {
                            IdBlock = 1;
                            SetingsGame.Array[i, j] = 1;
                            // couti and coutj keep the last human move; no script reads them.
                            couti = i;
                            coutj = j;
                            //Кординаты игрового поля
                            switch (SetingsGame.countPole)
                            {
                                case 9:
                                    // On 3x3 the guards y + 2 < 3 and x + 2 < 3 pass only at 0,
                                    // giving the same starting edges as the fixed-index tests in
                                    // the two-player scan.
                                    for (int x = 0; x < 3; x++)
                                    {
                                        for (int y = 0; y < 3; y++)
                                        {
                                            //по Y 1 2 3
                                                if (y + 2 < countPoleSpawn && SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x, y + 1] == 1 && SetingsGame.Array[x, y + 2] == 1) { winsCount_1 = 3; }
                                            //по X 1 2 3
                                                if (x + 2 < countPoleSpawn && SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y] == 1 && SetingsGame.Array[x + 2, y] == 1) { winsCount_1 = 3; }
                                            //по диагонали 1 2 3
                                            if (x == 0 && y == 0 && x + 2 < countPoleSpawn && y + 2 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y + 1] == 1 && SetingsGame.Array[x + 2, y + 2] == 1)
                                                {
                                                    winsCount_1 = 3;
                                                }
                                            }
                                            //по диагонали 3 2 1
                                            if (x == 0 && y == 2)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y - 1] == 1 && SetingsGame.Array[x + 2, y - 2] == 1)
                                                {
                                                    winsCount_1 = 3;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Same windows as the two-player 5x5 scan, with the tests for 2
                                // left out.
                                case 25:
                                    for (int x = 0; x < countPoleSpawn; x++)
                                    {
                                        for (int y = 0; y < countPoleSpawn; y++)
                                        {
                                            //По Y
                                            //1 2 3  4
                                            if (x < countPoleSpawn && y + 3 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x, y + 1] == 1 && SetingsGame.Array[x, y + 2] == 1 && SetingsGame.Array[x, y + 3] == 1) { winsCount_1 = 4; print("усл 1"); }
                                            }
                                            //По Х
                                            //1 2 3  4
                                            if (y < countPoleSpawn && x + 3 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y] == 1 && SetingsGame.Array[x + 2, y] == 1 && SetingsGame.Array[x + 3, y] == 1) { winsCount_1 = 4; print("усл 2"); }
                                            }

                                            //По диагонали
                                            //1 2 3 4  
                                            if (x + 3 < countPoleSpawn && y + 3 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y + 1] == 1 && SetingsGame.Array[x + 2, y + 2] == 1 && SetingsGame.Array[x + 3, y + 3] == 1) { winsCount_1 = 4; print("усл 3 " + winsCount_1); }
                                            }

                                            //По диагонали
                                            //4 3 2 1
                                            if (x + 3 < countPoleSpawn && y - 3 >= 0)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y - 1] == 1 && SetingsGame.Array[x + 2, y - 2] == 1 && SetingsGame.Array[x + 3, y - 3] == 1)
                                                {
                                                    winsCount_1 = 4;
                                                    print("усл 4");
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Same five-long windows as the two-player 10x10 scan, for 1 only.
                                case 100:
                                    for (int x = 0; x < countPoleSpawn; x++)
                                    {
                                        for (int y = 0; y < countPoleSpawn; y++)
                                        {
                                            //По Y
                                            //1 2 3 4 5
                                            if (x < countPoleSpawn && y + 4 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x, y + 1] == 1 && SetingsGame.Array[x, y + 2] == 1 && SetingsGame.Array[x, y + 3] == 1 && SetingsGame.Array[x, y + 4] == 1) { winsCount_1 = 5; }
                                            }
                                            //По Х
                                            //1 2 3 4 5
                                            if (y < countPoleSpawn && x + 4 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y] == 1 && SetingsGame.Array[x + 2, y] == 1 && SetingsGame.Array[x + 3, y] == 1 && SetingsGame.Array[x + 4, y] == 1) { winsCount_1 = 5; }
                                            }

                                            //По диагонали
                                            //1 2 3 4 5
                                            if (x + 4 < countPoleSpawn && y + 4 < countPoleSpawn)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y + 1] == 1 && SetingsGame.Array[x + 2, y + 2] == 1 && SetingsGame.Array[x + 3, y + 3] == 1 && SetingsGame.Array[x + 4, y + 4] == 1) { winsCount_1 = 5; }
                                            }

                                            //По диагонали
                                            //5 4 3 2 1
                                            if (x + 4 < countPoleSpawn && y - 4 >= 0)
                                            {
                                                if (SetingsGame.Array[x, y] == 1 && SetingsGame.Array[x + 1, y - 1] == 1 && SetingsGame.Array[x + 2, y - 2] == 1 && SetingsGame.Array[x + 3, y - 3] == 1 && SetingsGame.Array[x + 4, y - 4] == 1) { winsCount_1 = 5; }
                                            }
                                        }
                                    }
                                    break;
                            }

                            // A win ends the game through DestroyGame, which also sets Player back
                            // to true. Otherwise Player becomes false and this cell's later clicks
                            // are refused by the Player test above.
                            if (winsCount_1 >= 3)
                            {
                                print("Player 1 Win!");
                                SetingsGame.WinPlayer = true;
                                winsCount_1 = 0;
                                DestroyGame();
                            }
                            else
                            {
                                SetingsGame.Player = false;
                            }
                            winsCount_1 = 0;
                            // There is no Key check in this mode; the Array test above already
                            // limits each cell to one X, so the piece is spawned once, whether or
                            // not this move won.
                            SetingsGame.Fishk++;
                            SetingsGame.ArrayFishk[SetingsGame.Fishk] = Instantiate(Xblock, gameObject.transform.position + new Vector3(0, 0.2f, 0), Quaternion.Euler(0, 45, 0));
                        }
                    }
                }
            }
            // The draw check runs after a move in either mode, and only when that move did not
            // win. Example on 3x3: once Fishk reaches 8, draw is set and the game ends.
            if (!SetingsGame.Win)
            {
                switch(SetingsGame.countPole)
                {
                    case 9:
                        // With the indexing above, 8 is reached once nine pieces have been placed
                        // on 3x3, given Fishk starts at -1. The same pattern gives 24 for 5x5 and
                        // 99 for 10x10.
                        if (SetingsGame.Fishk >= 8)
                        {
                            SetingsGame.draw = true;
                            DestroyGame();
                        }
                        break;
                    case 25:
                        if(SetingsGame.Fishk >= 24)
                        {
                            SetingsGame.draw = true;
                            DestroyGame();
                        }
                        break;
                    case 100:
                        if (SetingsGame.Fishk >= 99)
                        {
                            SetingsGame.draw = true;
                            DestroyGame();
                        }
                        break;
                }
            }
        }
        else
        {
            print("Game Over!");
        }
    }

    /// <summary>
    /// Ends the game after a win or a draw, with callers setting WinPlayer or draw beforehand.
    /// Setting Player to true makes the next game's first two-player click mark 1. Setting Win
    /// blocks every further click on all cells, and startText is cleared.
    /// </summary>
    private void DestroyGame()
    {
        SetingsGame.Player = true;
        Instantiate(WinStart.gameObject, WinStart.gameObject.transform.position, Quaternion.identity);
        SetingsGame.Win = true;
        SetingsGame.startText = false;
    }
}
