/*
 * Builds the game board when SetingsGame.Startg is raised. It moves the camera for the board size,
 * places four border pieces, then instantiates a side-by-side grid of tiles into GameBlock,
 * alternating two tile prefabs. SpawnBlocks advances a cursor (xb, yb, zb) that lays tiles along x
 * and steps z at each row end. After building, Update clears Startg and resets the cursor and
 * counter. The static GameBlock and ArrayGrays arrays are what SetingsGame destroys on teardown.
 */
using UnityEngine;

public class SpawnBlock : MonoBehaviour
{
    public GameObject Blocks;
    public GameObject Blocks_2;
    public GameObject GraysBlock;
    public GameObject cameras;
    int count = 0;
    float xb;
    /// <summary>
    /// key picks the prefab for the next tile: true uses Blocks, false uses Blocks_2.
    /// </summary>
    bool key = true;
    float yb = -1;
    float zb = 1;
    int countPoleSpawn;
    Vector3 posBlock = new Vector3(0, -1, 1);
    public static GameObject[] ArrayGrays = new GameObject[4];
    public static GameObject[,] GameBlock = new GameObject[3, 3];

    void Update()
    {
        if (SetingsGame.Startg)
        {
            // The camera is moved, and tilted for 25 and 100, only when it is not already at the
            // target, so repeated frames or builds do not stack the tilt.
            switch (SetingsGame.countPole)
            {
                case 9: if (cameras.transform.position != new Vector3(1, 3, -0.3f))cameras.transform.position = new Vector3(1, 3, -0.3f); break;
                case 25: if (cameras.transform.position != new Vector3(2, 3.5f, 1.8f)) { cameras.transform.position = new Vector3(2, 3.5f, 1.8f); cameras.transform.Rotate(new Vector3(20, 0, 0)); } break;
                case 100: if (cameras.transform.position != new Vector3(4.5f, 7.5f, 3.5f)) { cameras.transform.position = new Vector3(4.5f, 7.5f, 3.5f); cameras.transform.Rotate(new Vector3(20, 0, 0)); } break;
            }

            SpawnGrays();

            SetingsGame.Fishk = -1;
            switch (SetingsGame.countPole)
            {
                // countPole is the cell count and the side is its square root: 9→3, 25→5, 100→10.
                // Any other value keeps the previous countPoleSpawn and GameBlock.
                case 9: countPoleSpawn = 3; GameBlock = new GameObject[3, 3]; break;
                case 25: countPoleSpawn = 5; GameBlock = new GameObject[5, 5]; break;
                case 100: countPoleSpawn = 10; GameBlock = new GameObject[10, 10]; break;
            }

            for (int i = 0; i < countPoleSpawn; i++)
            {
                for(int o = 0; o < countPoleSpawn; o++)
                {
                    if (key)
                    {
                        SpawnBlocks();
                        // The name is set on the prefab before cloning so the clone carries it.
                        // count runs from 0 to n-1 row by row.
                        Blocks.name = "Block" + count;
                        GameBlock[i, o] = Instantiate(Blocks, posBlock, Quaternion.identity);
                        // key flips after every tile except at o == 9, the last column of a
                        // 10-wide board. With that skip, row 0 starts on Blocks and row 1 on
                        // Blocks_2. On odd sides the plain flip already shifts each row, so both
                        // layouts give a checkerboard.
                        if (o != 9)
                        {
                            key = false;
                        }
                    }
                    else
                    {
                        SpawnBlocks();
                        Blocks_2.name = "Block" + count;
                        GameBlock[i, o] = Instantiate(Blocks_2, posBlock, Quaternion.identity);
                        if (o != 9)
                        {
                            key = true;
                        }
                    }
                    count++;
                }
            }
            SetingsGame.Startg = false;
            // Resetting here makes the next board start at x 0, z 1; yb returns to -1 for the 3x3
            // layout.
            xb = 0;
            yb = -1;
            zb = 1;
            count = 0;
        }
    }

    void SpawnBlocks()
    {
        // Each call sets posBlock for the current tile and advances xb, wrapping to 0 and stepping
        // z once xb reaches the side. For 3x3 the positions are (0,-1,1), (1,-1,1), (2,-1,1), then
        // (0,-1,2). The 5x5 and 10x10 boards sit at y -2.
        switch (SetingsGame.countPole)
        {
            case 9:
                if (xb == 3)
                {
                    xb = 0;
                    zb++;
                }
                posBlock = new Vector3(xb, yb, zb);
                xb++;
                break;
            case 25:
                yb = -2;
                if (xb == 5)
                {
                    xb = 0;
                    zb++;
                }
                posBlock = new Vector3(xb, yb, zb);
                xb++;
                break;
            case 100:
                yb = -2;
                if (xb == 10)
                {
                    xb = 0;
                    zb++;
                }
                posBlock = new Vector3(xb, yb, zb);
                xb++;
                break;
        }
    }

    void SpawnGrays()
    {
        // Each border piece is scaled to the board side and placed just outside one edge. Indices
        // 0 and 3 lie on the near and far z edges, turned 90 degrees about y relative to 1 and 2,
        // which lie on the left and right x edges. localScale is set on the prefab, so the clones
        // copy it.
        switch(SetingsGame.countPole)
        {
            case 9:
                GraysBlock.transform.localScale = new Vector3(0.8f, 2f, 0.5f);
                ArrayGrays[0] = Instantiate(GraysBlock, new Vector3(1f, -1.08f, 0.3f), Quaternion.Euler(90,0,90));
                ArrayGrays[1] = Instantiate(GraysBlock, new Vector3(-0.7f, -1.08f, 2f), Quaternion.Euler(90,0,0));
                ArrayGrays[2] = Instantiate(GraysBlock, new Vector3(2.7f, -1.08f, 2f), Quaternion.Euler(90,0,0));
                ArrayGrays[3] = Instantiate(GraysBlock, new Vector3(1f, -1.08f, 3.7f), Quaternion.Euler(90,0,90));
                break;
            case 25:
                GraysBlock.transform.localScale = new Vector3(0.8f, 3f, 0.5f);
                ArrayGrays[0] = Instantiate(GraysBlock, new Vector3(2f, -2.08f, 0.3f), Quaternion.Euler(90, 0, 90));
                ArrayGrays[1] = Instantiate(GraysBlock, new Vector3(-0.7f, -2.08f, 3f), Quaternion.Euler(90, 0, 0));
                ArrayGrays[2] = Instantiate(GraysBlock, new Vector3(4.7f, -2.08f, 3f), Quaternion.Euler(90, 0, 0));
                ArrayGrays[3] = Instantiate(GraysBlock, new Vector3(2f, -2.08f, 5.7f), Quaternion.Euler(90, 0, 90));
                break;
            case 100:
                GraysBlock.transform.localScale = new Vector3(0.9f, 5.3f, 0.5f);
                ArrayGrays[0] = Instantiate(GraysBlock, new Vector3(4.5f, -2f, 0.3f), Quaternion.Euler(90, 0, 90));
                ArrayGrays[1] = Instantiate(GraysBlock, new Vector3(-0.7f, -2.08f, 5.5f), Quaternion.Euler(90, 0, 0));
                ArrayGrays[2] = Instantiate(GraysBlock, new Vector3(9.7f, -2.08f, 5.5f), Quaternion.Euler(90, 0, 0));
                ArrayGrays[3] = Instantiate(GraysBlock, new Vector3(4.5f, -2.08f, 10.7f), Quaternion.Euler(90, 0, 90));
                break;
        }
    }
}
