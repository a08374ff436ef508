/*
 * Drives a computer opponent on a square grid: each frame, while SetingsGame says a bot game is
 * running, no ending has been reached and the Player flag is clear, Update chooses one empty cell
 * of SetingsGame.Array, writes 2 into it and puts a piece there. levelBot decides how the cell is
 * chosen. Level 1 picks at random. Level 2 mixes random picks with scans that grow the bot's marks
 * or block pairs of 1s. Level 3 adds scans for runs of three and weights the choices with random
 * draws. Every move follows the same order: write the cell, call WinBot to look for a finished
 * line of 2s, then call createFiskBot to spawn the piece and hand the turn back by setting Player.
 * SpawnFisk and variants persist between frames and carry one pass's outcome into the next choice.
 */
using UnityEngine;

/// <summary>
/// Holds no board of its own. The grid, the turn flag and the piece list live in SetingsGame, and
/// the cell tiles live in SpawnBlock.GameBlock; this class only reads and writes them. The cell
/// values used here are 0 for empty, 1 for the other side and 2 for the bot.
/// </summary>
public class BotPlay : MonoBehaviour {
    /// <summary>
    /// Piece prefab used when SetingsGame.DisainFisk is 0; Update copies it into Oblock before any
    /// move is made.
    /// </summary>
    public GameObject Disain_2;
    /// <summary>
    /// Piece prefab used when SetingsGame.DisainFisk is 1.
    /// </summary>
    public GameObject Disain_2O;
    /// <summary>
    /// Prefab that createFiskBot instantiates. Update reassigns it every frame and leaves it
    /// unchanged when DisainFisk is neither 0 nor 1, so it stays unassigned until one of those
    /// values is seen.
    /// </summary>
    private GameObject Oblock;
    /// <summary>
    /// Object cloned by DestroyGame when the game ends by a bot line or a draw.
    /// </summary>
    public GameObject WinStart;
    /// <summary>
    /// Side length of the square board, derived from SetingsGame.countPole: 9, 25 and 100 cells
    /// give 3, 5 and 10. Every scan bound and range test in Update and in WinBot's larger boards
    /// compares against it.
    /// </summary>
    int countPoleSpawn;
    /// <summary>
    /// winsCount_1_p2 receives the length of a bot line that WinBot finds (3, 4 or 5) and is set
    /// back to 0 once that win is handled.
    /// </summary>
    int winsCount_1, winsCount_1_p2;
    /// <summary>
    /// Row and column of the latest random pick, kept as fields so that the same pair is both
    /// written to the grid and passed to createFiskBot.
    /// </summary>
    int RandCountI, RandCountJ;
    /// <summary>
    /// Difficulty read by Update: 1, 2 or 3; any other value makes Update do nothing. Being static,
    /// it is shared by all BotPlay instances and can be set before one exists.
    /// </summary>
    public static int levelBot = 1;
    /// <summary>
    /// Random draw in [0, 1] taken once per scan pass; the levels compare it with 0.8, 0.7 and 0.9
    /// to choose which scan runs.
    /// </summary>
    double variant;
    int[, ] ArrayRand = new int[10, 10];
    /// <summary>
    /// SpawnFisk starts true, so the bot's first move is random. A random placement clears it, and
    /// a scan that reaches the last cell without placing sets it again, so a later move falls back
    /// to random.
    /// </summary>
    bool SpawnFisk = true, v2start;
    /// <summary>
    /// variants is set when a level 3 scan runs to the board's last cell. On 5×5 and 10×10 boards
    /// it gates the pair scans that follow in the same frame.
    /// </summary>
    bool StOblock = true, variants;
    /// <summary>
    /// Runs every frame but makes at most one move per turn. Each placement calls createFiskBot,
    /// which sets SetingsGame.Player, and both the guard below and the per-row Player checks inside
    /// the scans stop once that flag is set. A frame that finds no move leaves Player clear, so the
    /// same logic runs again on the next frame.
    /// </summary>
    void Update() {
        // Win blocks the bot once any ending has been reached; Player blocks it while the turn
        // belongs to the other side.
        if (SetingsGame.Bot && !SetingsGame.Win && !SetingsGame.Player) {
            // Chooses the piece look. DisainFisk values other than 0 and 1 keep whatever Oblock
            // held before.
            switch (SetingsGame.DisainFisk) {
                case 0:
                    Oblock = Disain_2;
                    break;
                case 1:
                    Oblock = Disain_2O;
                    break;
            }
            // Maps the total cell count to a side length. For example, countPole 25 gives
            // countPoleSpawn 5, so the scans run indices 0 to 4.
            switch (SetingsGame.countPole) {
                case 9:
                    countPoleSpawn = 3;
                    break;
                case 25:
                    countPoleSpawn = 5;
                    break;
                case 100:
                    countPoleSpawn = 10;
                    break;
            }
            // Level 1: one random pick per frame, with no strategy.
            if (levelBot == 1) {
                // The body ends with an unconditional break, so it runs once per frame. When the
                // picked cell is taken, nothing is placed, Player stays false, and the next frame
                // draws again. On a 3×3 board with 8 cells taken, each frame has a 1 in 9 chance
                // of hitting the empty one.
                for (int x = 0; x > -1; x++) {

                    // Random.Range with int bounds excludes the upper bound, so 3 yields rows and
                    // columns 0 to 2, which matches the side length.
                    switch (SetingsGame.countPole) {
                        case 9:
                            RandCountI = Random.Range(0, 3);
                            RandCountJ = Random.Range(0, 3);
                            break;
                        case 25:
                            RandCountI = Random.Range(0, 5);
                            RandCountJ = Random.Range(0, 5);
                            break;
                        case 100:
                            RandCountI = Random.Range(0, 10);
                            RandCountJ = Random.Range(0, 10);
                            break;
                    }
                    // Only empty cells (0) are taken. The cell is written before WinBot runs, so
                    // the new mark counts in its line search.
                    if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                        SetingsGame.Array[RandCountI, RandCountJ] = 2;
                        WinBot();
                        winsCount_1 = 0;
                        winsCount_1_p2 = 0;
                        createFiskBot(RandCountI, RandCountJ);
                    }
                    break;
                }
            } else if (levelBot == 2) {
                // Level 2 while SpawnFisk is set: up to 500 random picks, stopping at the first
                // empty cell.
                if (SpawnFisk) {
                    // The cap bounds the work done in one frame. If all 500 picks land on taken
                    // cells, nothing is placed, SpawnFisk stays true and the next frame tries
                    // again.
                    for (int i = 0; i < 500; i++) {
                        switch (SetingsGame.countPole) {
                            case 9:
                                RandCountI = Random.Range(0, 3);
                                RandCountJ = Random.Range(0, 3);
                                break;
                            case 25:
                                RandCountI = Random.Range(0, 5);
                                RandCountJ = Random.Range(0, 5);
                                break;
                            case 100:
                                RandCountI = Random.Range(0, 10);
                                RandCountJ = Random.Range(0, 10);
                                break;
                        }
                        if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                            SetingsGame.Array[RandCountI, RandCountJ] = 2;
                            WinBot();
                            createFiskBot(RandCountI, RandCountJ);
                            // Clearing SpawnFisk sends the bot's next turn into the scans below.
                            SpawnFisk = false;
                            break;
                        }
                    }
                } else {
                    // Random.Range with float bounds can return either end. This single draw
                    // chooses between growing the bot's own marks and blocking.
                    variant = Random.Range(0.0f, 1.0f);
                    // About 20% of turns (draw above 0.8) take the grow scan; the rest go to the
                    // block scan in the else below.
                    if (variant > 0.8) {
                        // Row-major scan from (0,0), so the first qualifying bot cell decides the
                        // move. After a placement, the inner break leaves the row and this Player
                        // check ends the outer loop.
                        for (int i = 0; i < countPoleSpawn; i++) {
                            if (!SetingsGame.Player) {
                                for (int j = 0; j < countPoleSpawn; j++) {
                                    // From each bot cell, tries the four orthogonal neighbours in
                                    // the fixed order right, left, down, up, and takes the first
                                    // that is on the board and empty. Example on 3×3 with a bot
                                    // mark at (1,1) and (1,2) empty: the first test succeeds and
                                    // the move is (1,2).
                                    if (SetingsGame.Array[i, j] == 2) {
                                        if (j + 1 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 0) {
                                            SetingsGame.Array[i, j + 1] = 2;
                                            WinBot();
                                            createFiskBot(i, j + 1);
                                            break;
                                        } else if (j - 1 >= 0 && SetingsGame.Array[i, j - 1] == 0) {
                                            SetingsGame.Array[i, j - 1] = 2;
                                            WinBot();
                                            createFiskBot(i, j - 1);
                                            break;
                                        } else if (i + 1 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 0) {
                                            SetingsGame.Array[i + 1, j] = 2;
                                            WinBot();
                                            createFiskBot(i + 1, j);
                                            break;
                                        } else if (i - 1 >= 0 && SetingsGame.Array[i - 1, j] == 0) {
                                            SetingsGame.Array[i - 1, j] = 2;
                                            WinBot();
                                            createFiskBot(i - 1, j);
                                            break;
                                        } else if (i == j) {
                                            if (i + 1 < countPoleSpawn && j + 1 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 0) {
                                                SetingsGame.Array[i + 1, j + 1] = 2;
                                                WinBot();
                                                createFiskBot(i + 1, j + 1);
                                                break;
                                            } else if (i - 1 >= 0 && j - 1 >= 0 && SetingsGame.Array[i - 1, j - 1] == 0) {
                                                SetingsGame.Array[i - 1, j - 1] = 2;
                                                WinBot();
                                                createFiskBot(i - 1, j - 1);
                                                break;
                                            }
                                        }
                                        // Cells on the other diagonal, where row plus column
                                        // equals side minus one (for example (0,2) on 3×3), may
                                        // step up-right or down-left. This test sits outside the
                                        // chain above, so a centre cell on both diagonals gets
                                        // both chances.
                                        if (i + j == countPoleSpawn - 1) {
                                            if (i - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 0) {
                                                SetingsGame.Array[i - 1, j + 1] = 2;
                                                WinBot();
                                                createFiskBot(i - 1, j + 1);
                                                break;
                                            } else if (i + 1 < countPoleSpawn && j - 1 >= 0 && SetingsGame.Array[i + 1, j - 1] == 0) {
                                                SetingsGame.Array[i + 1, j - 1] = 2;
                                                WinBot();
                                                createFiskBot(i + 1, j - 1);
                                                break;
                                            }
                                        }
                                    }
                                    // Reached only when the scan visits the last cell without
                                    // having placed, because every placement breaks out before
                                    // this point. SpawnFisk then makes the next frame pick at
                                    // random, and Player stays clear so that frame proceeds.
                                    if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                        SpawnFisk = true;
                                    }
                                }
                            } else { break; }
                        }
                    } else {
                        // About 80% of level 2 turns: a block scan over the other side's marks
                        // (1).
                        for (int i = 0; i < countPoleSpawn; i++) {
                            if (!SetingsGame.Player) {
                                for (int j = 0; j < countPoleSpawn; j++) {
                                    // From each cell holding 1, looks for a second 1 right next to
                                    // it and an empty cell just beyond. The order is right, left,
                                    // down, up, then the four diagonals, and the third cell is
                                    // filled. The pair test does not depend on board size, so on
                                    // 10×10 a pair of two adjacent 1s is already blocked.
                                    if (SetingsGame.Array[i, j] == 1) {
                                        // Example: 1s at (0,0) and (0,1) with (0,2) empty. The
                                        // scan at (0,0) passes j+2 < 3 and places at (0,2). The
                                        // bound is tested before the reads, so the array indices
                                        // stay inside the grid.
                                        if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 1 && SetingsGame.Array[i, j + 2] == 0) {
                                            SetingsGame.Array[i, j + 2] = 2;
                                            WinBot();
                                            createFiskBot(i, j + 2);
                                            break;
                                        } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j - 2] == 0) {
                                            SetingsGame.Array[i, j - 2] = 2;
                                            WinBot();
                                            createFiskBot(i, j - 2);
                                            break;
                                        } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 0) {
                                            SetingsGame.Array[i + 2, j] = 2;
                                            WinBot();
                                            createFiskBot(i + 2, j);
                                            break;
                                        } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i - 2, j] == 0) {
                                            SetingsGame.Array[i - 2, j] = 2;
                                            WinBot();
                                            createFiskBot(i - 2, j);
                                            break;
                                        } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                            SetingsGame.Array[i + 2, j + 2] = 2;
                                            WinBot();
                                            createFiskBot(i + 2, j + 2);
                                            break;
                                        } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                            SetingsGame.Array[i - 2, j - 2] = 2;
                                            WinBot();
                                            createFiskBot(i - 2, j - 2);
                                            break;
                                        } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                            SetingsGame.Array[i - 2, j + 2] = 2;
                                            WinBot();
                                            createFiskBot(i - 2, j + 2);
                                            break;
                                        } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                            SetingsGame.Array[i + 2, j - 2] = 2;
                                            WinBot();
                                            createFiskBot(i + 2, j - 2);
                                            break;
                                        }
                                    }
                                    // No pair was found anywhere, so SpawnFisk makes the next
                                    // frame fall back to a random move.
                                    if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                        SpawnFisk = true;
                                    }
                                }
                            } else { break; }
                        }
                    }
                }
            } else if (levelBot == 3) {
                // Level 3 has a separate branch per board size. 3×3 chooses between two scans with
                // one draw, while 5×5 and 10×10 run two scans of runs of three in sequence and
                // then a pair scan.
                switch (SetingsGame.countPole) {
                    case 9:
                        // First level 3 turn, or a turn after a scan found nothing: a random empty
                        // cell, as in level 2.
                        if (SpawnFisk) {
                            for (int i = 0; i < 500; i++) {
                                switch (SetingsGame.countPole) {
                                    case 9:
                                        RandCountI = Random.Range(0, 3);
                                        RandCountJ = Random.Range(0, 3);
                                        break;
                                    case 25:
                                        RandCountI = Random.Range(0, 5);
                                        RandCountJ = Random.Range(0, 5);
                                        break;
                                    case 100:
                                        RandCountI = Random.Range(0, 10);
                                        RandCountJ = Random.Range(0, 10);
                                        break;
                                }
                                if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                    SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                    WinBot();
                                    createFiskBot(RandCountI, RandCountJ);
                                    SpawnFisk = false;
                                    break;
                                }

                            }
                            // Clears the flag set by the run-of-three scan, so each pass starts
                            // with it false.
                            variants = false;
                        } else {
                            // One draw per pass: above 0.7 (about 30%) tries to extend runs of bot
                            // marks; otherwise the bot blocks.
                            variant = Random.Range(0.0f, 1.0f);
                            if (variant > 0.7) {
                                for (int i = 0; i < countPoleSpawn; i++) {
                                    if (!SetingsGame.Player) {
                                        for (int j = 0; j < countPoleSpawn; j++) {
                                            // Looks for a bot cell whose two neighbours along one
                                            // line are also bot marks, that is, the middle of a
                                            // run of three. It then tries to extend the run at the
                                            // end nearer index 0 first, then at the other end.
                                            if (SetingsGame.Array[i, j] == 2) {
                                                // Row case: (i,j-1), (i,j) and (i,j+1) all hold 2.
                                                // The move goes to (i,j-2) if that is on the board
                                                // and empty, otherwise to (i,j+2). The four line
                                                // directions are separate ifs, so when the row
                                                // cannot be extended, the column and diagonals are
                                                // still tried.
                                                if (j - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i, j - 1] == 2 && SetingsGame.Array[i, j + 1] == 2) {
                                                    if (j - 2 >= 0 && SetingsGame.Array[i, j - 2] == 0) {
                                                        SetingsGame.Array[i, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j - 2);
                                                        break;
                                                    } else if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 2] == 0) {
                                                        SetingsGame.Array[i, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j + 2);
                                                        break;
                                                    }
                                                }
                                                // Column case, same shape: a vertical run from row
                                                // i-1 to i+1, extended at row i-2 first, then at
                                                // i+2.
                                                if (i - 1 >= 0 && i + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j] == 2 && SetingsGame.Array[i + 1, j] == 2) {
                                                    if (i - 2 >= 0 && SetingsGame.Array[i - 2, j] == 0) {
                                                        SetingsGame.Array[i - 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j] == 0) {
                                                        SetingsGame.Array[i + 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j);
                                                        break;
                                                    }
                                                }
                                                // Both diagonal tests read all four corner
                                                // neighbours, so they run only for cells at least
                                                // one step away from every edge.
                                                if (i - 1 >= 0 && i + 1 < countPoleSpawn && j - 1 >= 0 && j + 1 < countPoleSpawn) {
                                                    if (SetingsGame.Array[i - 1, j - 1] == 2 && SetingsGame.Array[i + 1, j + 1] == 2) {
                                                        if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                            SetingsGame.Array[i - 2, j - 2] = 2;
                                                            WinBot();
                                                            createFiskBot(i - 2, j - 2);
                                                            break;
                                                        } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                            SetingsGame.Array[i + 2, j + 2] = 2;
                                                            WinBot();
                                                            createFiskBot(i + 2, j + 2);
                                                            break;
                                                        }
                                                    }
                                                    // Anti-diagonal run through (i-1,j+1) and (i+1,j-1);
                                                    // extension tries up-right (i-2,j+2) before
                                                    // down-left (i+2,j-2).
                                                    if (SetingsGame.Array[i - 1, j + 1] == 2 && SetingsGame.Array[i + 1, j - 1] == 2) {
                                                        if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                            SetingsGame.Array[i - 2, j + 2] = 2;
                                                            WinBot();
                                                            createFiskBot(i - 2, j + 2);
                                                            break;
                                                        } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                            SetingsGame.Array[i + 2, j - 2] = 2;
                                                            WinBot();
                                                            createFiskBot(i + 2, j - 2);
                                                            break;
                                                        }
                                                    }
                                                }
                                                // Set only when the last cell itself holds a bot
                                                // mark and was passed without a move.
                                                if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                    variants = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            } else {
                                // The blocking scan on 3×3 uses the same pair-then-third pattern
                                // as level 2.
                                for (int i = 0; i < countPoleSpawn; i++) {
                                    // Rows are entered only while Player is clear. The else break
                                    // leaves the outer loop as soon as a move has been made.
                                    if (!SetingsGame.Player) {
                                        for (int j = 0; j < countPoleSpawn; j++) {
                                            if (SetingsGame.Array[i, j] == 1) {
                                                if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 1 && SetingsGame.Array[i, j + 2] == 0) {
                                                    SetingsGame.Array[i, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j + 2);
                                                    break;
                                                } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j - 2] == 0) {
                                                    SetingsGame.Array[i, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j - 2);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 0) {
                                                    SetingsGame.Array[i + 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j);
                                                    break;
                                                } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i - 2, j] == 0) {
                                                    SetingsGame.Array[i - 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                    SetingsGame.Array[i + 2, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j + 2);
                                                    break;
                                                } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                    SetingsGame.Array[i - 2, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j - 2);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                    SetingsGame.Array[i + 2, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j - 2);
                                                    break;
                                                } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                    SetingsGame.Array[i - 2, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j + 2);
                                                    break;
                                                }
                                            }
                                            // End of the block scan with no move: SpawnFisk is
                                            // set, and the random pick just below runs in this
                                            // same frame.
                                            if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                SpawnFisk = true;
                                            }
                                        }
                                    } else { break; }
                                }
                            }
                            // Random fallback within the same frame, so a 3×3 block pass that
                            // finds nothing still produces a move. The extend branch never sets
                            // SpawnFisk, so when it finds nothing this is skipped, Player stays
                            // clear and the next frame draws again.
                            if (SpawnFisk) {
                                for (int i = 0; i < 500; i++) {
                                    switch (SetingsGame.countPole) {
                                        case 9:
                                            RandCountI = Random.Range(0, 3);
                                            RandCountJ = Random.Range(0, 3);
                                            break;
                                        case 25:
                                            RandCountI = Random.Range(0, 5);
                                            RandCountJ = Random.Range(0, 5);
                                            break;
                                        case 100:
                                            RandCountI = Random.Range(0, 10);
                                            RandCountJ = Random.Range(0, 10);
                                            break;
                                    }
                                    if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                        SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                        WinBot();
                                        createFiskBot(RandCountI, RandCountJ);
                                        SpawnFisk = false;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // 5×5 boards, where WinBot needs four in a row.
                    case 25:
                        // Same random opening as the other sizes; clearing SpawnFisk sends later
                        // turns into the scan sequence below.
                        if (SpawnFisk) {
                            for (int i = 0; i < 500; i++) {
                                switch (SetingsGame.countPole) {
                                    case 9:
                                        RandCountI = Random.Range(0, 3);
                                        RandCountJ = Random.Range(0, 3);
                                        break;
                                    case 25:
                                        RandCountI = Random.Range(0, 5);
                                        RandCountJ = Random.Range(0, 5);
                                        break;
                                    case 100:
                                        RandCountI = Random.Range(0, 10);
                                        RandCountJ = Random.Range(0, 10);
                                        break;
                                }
                                if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                    SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                    WinBot();
                                    createFiskBot(RandCountI, RandCountJ);
                                    SpawnFisk = false;
                                    break;
                                }

                            }
                        } else {
                            // Drawn before the scans but read only after them, by the choice of
                            // pair scan near the end of this branch.
                            variant = Random.Range(0.0f, 1.0f);
                            // First scan: extend a run of three bot marks at either end. Example:
                            // 2s at (2,1), (2,2) and (2,3). At (2,2) the row test holds, and
                            // (2,0), if empty, completes four in a row, which WinBot then reports
                            // as a win.
                            for (int i = 0; i < countPoleSpawn; i++) {
                                if (!SetingsGame.Player) {
                                    for (int j = 0; j < countPoleSpawn; j++) {
                                        if (SetingsGame.Array[i, j] == 2) {
                                            if (j - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i, j - 1] == 2 && SetingsGame.Array[i, j + 1] == 2) {
                                                if (j - 2 >= 0 && SetingsGame.Array[i, j - 2] == 0) {
                                                    SetingsGame.Array[i, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j - 2);
                                                    break;
                                                } else if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 2] == 0) {
                                                    SetingsGame.Array[i, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j + 2);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j] == 2 && SetingsGame.Array[i + 1, j] == 2) {
                                                if (i - 2 >= 0 && SetingsGame.Array[i - 2, j] == 0) {
                                                    SetingsGame.Array[i - 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j] == 0) {
                                                    SetingsGame.Array[i + 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && j - 1 >= 0 && j + 1 < countPoleSpawn) {
                                                if (SetingsGame.Array[i - 1, j - 1] == 2 && SetingsGame.Array[i + 1, j + 1] == 2) {
                                                    if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                if (SetingsGame.Array[i - 1, j + 1] == 2 && SetingsGame.Array[i + 1, j - 1] == 2) {
                                                    if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    }
                                                }
                                            }
                                            // Marks the scan as finished when the last cell holds
                                            // a bot mark; any earlier move would have broken out
                                            // before this point.
                                            if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                variants = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Second scan, skipped row by row once the first scan has moved: it
                            // finds a run of three 1s and blocks one end.
                            for (int i = 0; i < countPoleSpawn; i++) {
                                if (!SetingsGame.Player) {
                                    for (int j = 0; j < countPoleSpawn; j++) {
                                        if (SetingsGame.Array[i, j] == 1) {
                                            // Example: 1s at (1,0), (1,1) and (1,2). At (1,1) the
                                            // left end (1,-1) is off the board, so the move is
                                            // (1,3) if that is empty. The end nearer index 0 is
                                            // always tried first.
                                            if (j - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j + 1] == 1) {
                                                if (j - 2 >= 0 && SetingsGame.Array[i, j - 2] == 0) {
                                                    SetingsGame.Array[i, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j - 2);
                                                    break;
                                                } else if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 2] == 0) {
                                                    SetingsGame.Array[i, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j + 2);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i + 1, j] == 1) {
                                                if (i - 2 >= 0 && SetingsGame.Array[i - 2, j] == 0) {
                                                    SetingsGame.Array[i - 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j] == 0) {
                                                    SetingsGame.Array[i + 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j);
                                                    break;
                                                }
                                            }
                                            // Diagonal runs are checked only from interior cells,
                                            // by reading the four corner neighbours of (i,j).
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && j - 1 >= 0 && j + 1 < countPoleSpawn) {
                                                if (SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i + 1, j + 1] == 1) {
                                                    if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                if (SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i + 1, j - 1] == 1) {
                                                    if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Unlike in the first scan, this is set when the last cell
                                        // is reached whatever it holds. variants is therefore true
                                        // after any full pass of this scan that made no move.
                                        if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                            variants = true;
                                        }
                                    }
                                }
                            }
                            // variants gates the pair scans below. It stays false when the first
                            // scan, or the second one before its last cell, placed a piece. If it
                            // is true after a move, the Player checks below still skip the scans.
                            if (variants) {
                                // Using the draw from the start of the pass, about 10% of turns
                                // try to grow a pair of bot marks into three, and the other 90%
                                // block pairs of 1s.
                                if (variant > 0.9) {
                                    for (int i = 0; i < countPoleSpawn; i++) {
                                        if (!SetingsGame.Player) {
                                            for (int j = 0; j < countPoleSpawn; j++) {
                                                if (SetingsGame.Array[i, j] == 2) {
                                                    // Checks for a pair followed by an empty third cell
                                                    // in eight directions, in the same order as the
                                                    // level 2 block scan but over bot marks. Example: 2s
                                                    // at (3,0) and (3,1) with (3,2) empty give the move
                                                    // (3,2).
                                                    if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 0) {
                                                        SetingsGame.Array[i, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j + 2);
                                                        break;
                                                    } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 2 && SetingsGame.Array[i, j - 2] == 0) {
                                                        SetingsGame.Array[i, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 0) {
                                                        SetingsGame.Array[i + 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j);
                                                        break;
                                                    } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 2 && SetingsGame.Array[i - 2, j] == 0) {
                                                        SetingsGame.Array[i - 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 2 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 2 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                // Finding nothing here sets SpawnFisk but adds no
                                                // random move in this frame. Player stays clear, so
                                                // the next frame opens with the random pick at the
                                                // top of this case.
                                                if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                    SpawnFisk = true;
                                                }
                                            }
                                        } else { break; }
                                    }
                                } else {
                                    // Pair block scan with the same shape as level 2's: two
                                    // adjacent 1s and an empty third cell beyond them.
                                    for (int i = 0; i < countPoleSpawn; i++) {
                                        if (!SetingsGame.Player) {
                                            for (int j = 0; j < countPoleSpawn; j++) {
                                                if (SetingsGame.Array[i, j] == 1) {
                                                    if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 1 && SetingsGame.Array[i, j + 2] == 0) {
                                                        SetingsGame.Array[i, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j + 2);
                                                        break;
                                                    } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j - 2] == 0) {
                                                        SetingsGame.Array[i, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 0) {
                                                        SetingsGame.Array[i + 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j);
                                                        break;
                                                    } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i - 2, j] == 0) {
                                                        SetingsGame.Array[i - 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                // No pair to block: SpawnFisk is set, and the random
                                                // pick just below fills this turn.
                                                if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                    SpawnFisk = true;
                                                }
                                            }
                                        } else { break; }
                                    }
                                    // Same-frame random fallback. After a move it leaves SpawnFisk
                                    // false again, so the next turn returns to the scans.
                                    if (SpawnFisk) {
                                        for (int x = 0; x < 500; x++) {
                                            switch (SetingsGame.countPole) {
                                                case 9:
                                                    RandCountI = Random.Range(0, 3);
                                                    RandCountJ = Random.Range(0, 3);
                                                    break;
                                                case 25:
                                                    RandCountI = Random.Range(0, 5);
                                                    RandCountJ = Random.Range(0, 5);
                                                    break;
                                                case 100:
                                                    RandCountI = Random.Range(0, 10);
                                                    RandCountJ = Random.Range(0, 10);
                                                    break;
                                            }
                                            if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                                SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                                WinBot();
                                                createFiskBot(RandCountI, RandCountJ);
                                                SpawnFisk = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Reset so that the next pass starts with variants false.
                                variants = false;
                            }
                        }

                        break;
                    // 10×10 boards, where WinBot needs five in a row. The turn logic matches the
                    // 5×5 case; only the board bounds differ.
                    case 100:
                        if (SpawnFisk) {
                            for (int i = 0; i < 500; i++) {
                                switch (SetingsGame.countPole) {
                                    case 9:
                                        RandCountI = Random.Range(0, 3);
                                        RandCountJ = Random.Range(0, 3);
                                        break;
                                    case 25:
                                        RandCountI = Random.Range(0, 5);
                                        RandCountJ = Random.Range(0, 5);
                                        break;
                                    case 100:
                                        RandCountI = Random.Range(0, 10);
                                        RandCountJ = Random.Range(0, 10);
                                        break;
                                }
                                if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                    SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                    WinBot();
                                    createFiskBot(RandCountI, RandCountJ);
                                    SpawnFisk = false;
                                    break;
                                }
                            }
                        } else {
                            // The same single draw, read after the two run scans.
                            variant = Random.Range(0.0f, 1.0f);
                            for (int i = 0; i < countPoleSpawn; i++) {
                                if (!SetingsGame.Player) {
                                    for (int j = 0; j < countPoleSpawn; j++) {
                                        if (SetingsGame.Array[i, j] == 2) {
                                            // Example: 2s at (4,5), (4,6) and (4,7). At (4,5) the
                                            // left neighbour is not a bot mark, so nothing happens
                                            // there. At (4,6) the move is (4,4) if empty,
                                            // otherwise (4,8), giving four in a row, one short of
                                            // a win on this board.
                                            if (j - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i, j - 1] == 2 && SetingsGame.Array[i, j + 1] == 2) {
                                                if (j - 2 >= 0 && SetingsGame.Array[i, j - 2] == 0) {
                                                    SetingsGame.Array[i, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j - 2);
                                                    break;
                                                } else if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 2] == 0) {
                                                    SetingsGame.Array[i, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j + 2);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j] == 2 && SetingsGame.Array[i + 1, j] == 2) {
                                                if (i - 2 >= 0 && SetingsGame.Array[i - 2, j] == 0) {
                                                    SetingsGame.Array[i - 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j] == 0) {
                                                    SetingsGame.Array[i + 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j);
                                                    break;
                                                }
                                            }
                                            // Corner neighbours are read only after this range
                                            // test, so cells on the border skip both diagonal
                                            // checks.
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && j - 1 >= 0 && j + 1 < countPoleSpawn) {
                                                if (SetingsGame.Array[i - 1, j - 1] == 2 && SetingsGame.Array[i + 1, j + 1] == 2) {
                                                    if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                if (SetingsGame.Array[i - 1, j + 1] == 2 && SetingsGame.Array[i + 1, j - 1] == 2) {
                                                    if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    }
                                                }
                                            }
                                            // Set only when the last cell, (9,9) here, holds a bot
                                            // mark and no earlier move was made.
                                            if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                variants = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Block scan for runs of three 1s, entered row by row only while the
                            // previous scan has made no move.
                            for (int i = 0; i < countPoleSpawn; i++) {
                                if (!SetingsGame.Player) {
                                    for (int j = 0; j < countPoleSpawn; j++) {
                                        if (SetingsGame.Array[i, j] == 1) {
                                            // Example: 1s at (0,3), (0,4) and (0,5). At (0,4) the
                                            // move is (0,2) if empty, otherwise (0,6).
                                            if (j - 1 >= 0 && j + 1 < countPoleSpawn && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j + 1] == 1) {
                                                if (j - 2 >= 0 && SetingsGame.Array[i, j - 2] == 0) {
                                                    SetingsGame.Array[i, j - 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j - 2);
                                                    break;
                                                } else if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 2] == 0) {
                                                    SetingsGame.Array[i, j + 2] = 2;
                                                    WinBot();
                                                    createFiskBot(i, j + 2);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i + 1, j] == 1) {
                                                if (i - 2 >= 0 && SetingsGame.Array[i - 2, j] == 0) {
                                                    SetingsGame.Array[i - 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i - 2, j);
                                                    break;
                                                } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j] == 0) {
                                                    SetingsGame.Array[i + 2, j] = 2;
                                                    WinBot();
                                                    createFiskBot(i + 2, j);
                                                    break;
                                                }
                                            }
                                            if (i - 1 >= 0 && i + 1 < countPoleSpawn && j - 1 >= 0 && j + 1 < countPoleSpawn) {
                                                if (SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i + 1, j + 1] == 1) {
                                                    if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                if (SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i + 1, j - 1] == 1) {
                                                    if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Reached at (9,9) only when this block scan made no move.
                                        if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                            variants = true;
                                        }
                                    }
                                }
                            }
                            // The pair scans run only when a full scan reached the last cell.
                            if (variants) {
                                // About 10% of turns grow the bot's own pairs; the rest block
                                // pairs of 1s.
                                if (variant > 0.9) {
                                    for (int i = 0; i < countPoleSpawn; i++) {
                                        if (!SetingsGame.Player) {
                                            for (int j = 0; j < countPoleSpawn; j++) {
                                                if (SetingsGame.Array[i, j] == 2) {
                                                    // Example: 2s at (0,0) and (1,1), with (0,1) and
                                                    // (1,0) not bot marks. The right, left, down and up
                                                    // tests fail, then down-right finds (1,1) and places
                                                    // at (2,2) if it is empty.
                                                    if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 0) {
                                                        SetingsGame.Array[i, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j + 2);
                                                        break;
                                                    } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 2 && SetingsGame.Array[i, j - 2] == 0) {
                                                        SetingsGame.Array[i, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 0) {
                                                        SetingsGame.Array[i + 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j);
                                                        break;
                                                    } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 2 && SetingsGame.Array[i - 2, j] == 0) {
                                                        SetingsGame.Array[i - 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 2 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 2 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                // No pair found: SpawnFisk is set, and the random
                                                // move is deferred to the next frame.
                                                if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                    SpawnFisk = true;
                                                }
                                            }
                                        } else { break; }
                                    }
                                } else {
                                    // Blocks the first pair of 1s found in row-major order.
                                    for (int i = 0; i < countPoleSpawn; i++) {
                                        if (!SetingsGame.Player) {
                                            for (int j = 0; j < countPoleSpawn; j++) {
                                                if (SetingsGame.Array[i, j] == 1) {
                                                    // Example with 1s only at (5,5) and (6,5): at (5,5)
                                                    // the right and left tests fail, the down test finds
                                                    // (6,5), and the move is (7,5) if that is empty.
                                                    if (j + 2 < countPoleSpawn && SetingsGame.Array[i, j + 1] == 1 && SetingsGame.Array[i, j + 2] == 0) {
                                                        SetingsGame.Array[i, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j + 2);
                                                        break;
                                                    } else if (j - 2 >= 0 && SetingsGame.Array[i, j - 1] == 1 && SetingsGame.Array[i, j - 2] == 0) {
                                                        SetingsGame.Array[i, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j] == 1 && SetingsGame.Array[i + 2, j] == 0) {
                                                        SetingsGame.Array[i + 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j);
                                                        break;
                                                    } else if (i - 2 >= 0 && SetingsGame.Array[i - 1, j] == 1 && SetingsGame.Array[i - 2, j] == 0) {
                                                        SetingsGame.Array[i - 2, j] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j + 2 < countPoleSpawn && SetingsGame.Array[i + 1, j + 1] == 1 && SetingsGame.Array[i + 2, j + 2] == 0) {
                                                        SetingsGame.Array[i + 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j + 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j - 2 >= 0 && SetingsGame.Array[i - 1, j - 1] == 1 && SetingsGame.Array[i - 2, j - 2] == 0) {
                                                        SetingsGame.Array[i - 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j - 2);
                                                        break;
                                                    } else if (i + 2 < countPoleSpawn && j - 2 >= 0 && SetingsGame.Array[i + 1, j - 1] == 1 && SetingsGame.Array[i + 2, j - 2] == 0) {
                                                        SetingsGame.Array[i + 2, j - 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i + 2, j - 2);
                                                        break;
                                                    } else if (i - 2 >= 0 && j + 2 < countPoleSpawn && SetingsGame.Array[i - 1, j + 1] == 1 && SetingsGame.Array[i - 2, j + 2] == 0) {
                                                        SetingsGame.Array[i - 2, j + 2] = 2;
                                                        WinBot();
                                                        createFiskBot(i - 2, j + 2);
                                                        break;
                                                    }
                                                }
                                                // No pair to block anywhere: the random move below
                                                // follows in this frame.
                                                if (i == countPoleSpawn - 1 && j == countPoleSpawn - 1) {
                                                    SpawnFisk = true;
                                                }
                                            }
                                        } else { break; }
                                    }
                                    // Same-frame random pick, capped at 500 tries like the others.
                                    if (SpawnFisk) {
                                        for (int x = 0; x < 500; x++) {
                                            switch (SetingsGame.countPole) {
                                                case 9:
                                                    RandCountI = Random.Range(0, 3);
                                                    RandCountJ = Random.Range(0, 3);
                                                    break;
                                                case 25:
                                                    RandCountI = Random.Range(0, 5);
                                                    RandCountJ = Random.Range(0, 5);
                                                    break;
                                                case 100:
                                                    RandCountI = Random.Range(0, 10);
                                                    RandCountJ = Random.Range(0, 10);
                                                    break;
                                            }
                                            if (SetingsGame.Array[RandCountI, RandCountJ] == 0) {
                                                SetingsGame.Array[RandCountI, RandCountJ] = 2;
                                                WinBot();
                                                createFiskBot(RandCountI, RandCountJ);
                                                SpawnFisk = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Reset after the pair step, whichever branch ran.
                                variants = false;
                            }
                        }
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Checks whether the bot (2) has a complete line and ends the game if so. The line length
    /// depends on the board: 3 on 3×3, 4 on 5×5 and 5 on 10×10. It scans the whole grid, not just
    /// the new cell. It is called after the cell is written and before createFiskBot, so the draw
    /// test there sees Win already set.
    /// </summary>
    void WinBot() {
        switch (SetingsGame.countPole) {
            case 9:
                // 3×3 uses fixed bounds and checks each line from one fixed starting cell, so
                // index offsets of up to +2 stay inside the grid.
                for (int i = 0; i < 3; i++) {
                    for (int j = 0; j < 3; j++) {
                        // Rows start at column 0: (i,0), (i,1) and (i,2) all hold 2. Example: bot
                        // marks across row 1 match when i is 1 and j is 0.
                        if (j == 0 && i >= 0 && i <= 2 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2) {
                            winsCount_1_p2 = 3;
                        }
                        // Columns start at row 0 and run down to row 2.
                        if (j >= 0 && i == 0 && j <= 2 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2) {
                            winsCount_1_p2 = 3;
                        }
                        // Main diagonal from (0,0) to (2,2).
                        if (i == 0 && j == 0 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2) {
                            winsCount_1_p2 = 3;
                        }
                        // Other diagonal from (0,2) down-left to (2,0).
                        if (j == 2 && i == 0 && i < 3 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2) {
                            winsCount_1_p2 = 3;
                        }
                    }
                }
                break;
            case 25:
                // 5×5: runs of four may start at any cell where they fit. j + 3 < 5 allows start
                // columns 0 and 1, so each row has two possible runs.
                for (int i = 0; i < countPoleSpawn; i++) {
                    for (int j = 0; j < countPoleSpawn; j++) {
                        if (i < countPoleSpawn && j + 3 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2 && SetingsGame.Array[i, j + 3] == 2) {
                            winsCount_1_p2 = 4;
                        }
                        if (j < countPoleSpawn && i + 3 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2 && SetingsGame.Array[i + 3, j] == 2) {
                            winsCount_1_p2 = 4;
                        }
                        // Down-right diagonals need room on both axes, which gives four start
                        // cells: rows and columns 0 or 1.
                        if (i + 3 < countPoleSpawn && j + 3 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2 && SetingsGame.Array[i + 3, j + 3] == 2) {
                            winsCount_1_p2 = 4;
                        }
                        // Down-left diagonals step to lower column numbers, so the start column
                        // must be at least 3.
                        if (i + 3 < countPoleSpawn && j - 3 >= 0 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2 && SetingsGame.Array[i + 3, j - 3] == 2) {
                            winsCount_1_p2 = 4;
                        }
                    }
                }
                break;
            case 100:
                // 10×10: runs of five. j + 4 < 10 allows start columns 0 to 5, which gives six
                // possible runs per row.
                for (int i = 0; i < countPoleSpawn; i++) {
                    for (int j = 0; j < countPoleSpawn; j++) {
                        if (i < countPoleSpawn && j + 4 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i, j + 1] == 2 && SetingsGame.Array[i, j + 2] == 2 && SetingsGame.Array[i, j + 3] == 2 && SetingsGame.Array[i, j + 4] == 2) {
                            winsCount_1_p2 = 5;
                        }
                        if (j < countPoleSpawn && i + 4 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j] == 2 && SetingsGame.Array[i + 2, j] == 2 && SetingsGame.Array[i + 3, j] == 2 && SetingsGame.Array[i + 4, j] == 2) {
                            winsCount_1_p2 = 5;
                        }
                        // Each diagonal direction has 36 start cells where five steps fit: six
                        // rows by six columns, for example rows 0 to 5 and columns 0 to 5 for
                        // down-right.
                        if (i + 4 < countPoleSpawn && j + 4 < countPoleSpawn && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j + 1] == 2 && SetingsGame.Array[i + 2, j + 2] == 2 && SetingsGame.Array[i + 3, j + 3] == 2 && SetingsGame.Array[i + 4, j + 4] == 2) {
                            winsCount_1_p2 = 5;
                        }
                        if (i + 4 < countPoleSpawn && j - 4 >= 0 && SetingsGame.Array[i, j] == 2 && SetingsGame.Array[i + 1, j - 1] == 2 && SetingsGame.Array[i + 2, j - 2] == 2 && SetingsGame.Array[i + 3, j - 3] == 2 && SetingsGame.Array[i + 4, j - 4] == 2) {
                            winsCount_1_p2 = 5;
                        }
                    }
                }
                break;
        }
        // winsCount_1_p2 is 0 unless a line was found in this call, and every length it can
        // receive is at least 3. This test therefore fires on a bot line on every board size.
        if (winsCount_1_p2 >= 3) {
            // Sets SetingsGame.WinPlayer false for this ending before DestroyGame sets Win.
            SetingsGame.WinPlayer = false;
            // Cleared so that the next check starts from 0.
            winsCount_1_p2 = 0;
            DestroyGame();
        }
    }
    /// <summary>
    /// Spawns the bot's piece on tile (i,j), records it, hands the turn over and checks for a draw.
    /// The grid value must already be 2; this method deals only with the scene object and the
    /// counters.
    /// </summary>
    void createFiskBot(int i, int j) {
        // Incremented before use, so a counter at n stores the new piece in slot n + 1. ArrayFishk
        // must have room for the highest index reached.
        SetingsGame.Fishk++;
        // The copy appears at the tile's position raised 0.2 units on y, with no rotation.
        // SpawnBlock.GameBlock must hold a tile at (i,j).
        SetingsGame.ArrayFishk[SetingsGame.Fishk] = Instantiate(Oblock, SpawnBlock.GameBlock[i, j].transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
        // Setting Player gives the turn away. Update's guard then keeps the bot idle until Player
        // is cleared again.
        SetingsGame.Player = true;
        // Skipped when WinBot has just ended the game, so a winning last move is not also reported
        // as a draw.
        if (!SetingsGame.Win) {
            // The thresholds 8, 24 and 99 are one below the cell counts 9, 25 and 100, and they
            // are compared with the counter after this piece's increment.
            switch (SetingsGame.countPole) {
                case 9:
                    if (SetingsGame.Fishk >= 8) {
                        // draw is set before DestroyGame, so it is already true when the
                        // end-of-game object is created.
                        SetingsGame.draw = true;
                        DestroyGame();
                    }
                    break;
                case 25:
                    if (SetingsGame.Fishk >= 24) {
                        SetingsGame.draw = true;
                        DestroyGame();
                    }
                    break;
                case 100:
                    if (SetingsGame.Fishk >= 99) {
                        SetingsGame.draw = true;
                        DestroyGame();
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Shared ending for a bot line and a draw: it blocks further bot moves and spawns the
    /// end-of-game object.
    /// </summary>
    void DestroyGame() {
        SetingsGame.Player = true;
        // Creates a copy of WinStart at WinStart's own position; the copy, not the referenced
        // object, is what appears for this ending.
        Instantiate(WinStart.gameObject, WinStart.gameObject.transform.position, Quaternion.identity);
        // Win stops Update's guard and also stops the draw test in createFiskBot.
        SetingsGame.Win = true;
        SetingsGame.startText = false;
    }
}
