/*
 * Runs a sliding-block puzzle on a grid 4 cells wide and 5 deep, whose cells in path are either
 * PASS (empty) or BARRIER. A level's map places each piece and marks the empty cells. Pressing a
 * piece records its position, drags set a target point, and release turns the larger offset into
 * one of four directions. getAroundPoint lists the cells the piece would enter and leave, and
 * onMovePiece moves it only if every entered cell is empty. The game ends when the 2 by 2 piece
 * stops on the exit cell, scored by move count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WuXing : SmallGameView
{
    /// <summary>
    /// Piece groups by shape. btns joins them in the order hTwobtns, vTwobtns, onebtns, fourbtns,
    /// and a map's 1-based piece index refers to that order.
    /// </summary>
    public GameObject [] hTwobtns;
    public GameObject[] vTwobtns;
    public GameObject[] onebtns;
    public GameObject fourbtns;
    private List<GameObject> btns;

    /// <summary>
    /// Board root, hidden until a round starts.
    /// </summary>
    public GameObject parentGb;

    public UILabel currentStep;
    /// <summary>
    /// Shape code of the piece last passed to getAroundPoint; checkIsSuccess reads it, so it must
    /// run after that call.
    /// </summary>
    private int currOccupyType;
    /// <summary>
    /// Piece position at press time; its difference from toPoint decides the move direction.
    /// </summary>
    private Vector2 point;

    Vector2 toPoint;

    public Transform exitTexture;

    /// <summary>
    /// Cells indexed [x, y], with x from 0 to 3 and y from 0 to 4 counting down, each holding
    /// PointType.PASS or BARRIER.
    /// </summary>
    private int[,] path = new int[4, 5];
    //出口坐标
    private List<int> exitIndex = new List<int>();

    private static Dictionary<string, int> ep;


    /// <summary>
    /// Cell size in local pixels; a piece at cell (x, y) sits at (x*100, -y*100).
    /// </summary>
    private int stepGap = 100;

    /// <summary>
    /// Builds btns before any level is placed, because initBtnPos indexes pieces by its order.
    /// </summary>
    private void Awake()
    {
        parentGb.SetActive(false);
        
        btns = new List<GameObject>();
        btns.AddRange(new List<GameObject>(hTwobtns));
        btns.AddRange(new List<GameObject>(vTwobtns));
        btns.AddRange(new List<GameObject>(onebtns));
        btns.Add(fourbtns);
        for (int i = 0; i < btns.Count; i++)
        {
            btns[i].GetComponent<UIEventListener>().onPress = onPressHandler;
            btns[i].GetComponent<UIEventListener>().onDrag = onDragHandler;
        }
    }

    public override void startGame(int gameLevel)
    {
        initGameLevel = gameLevel;
        init();
    }

    public override void resetGame()
    {
        init();
    }

    /// <summary>
    /// Press-down resets the drag to zero; release attempts the move.
    /// </summary>
    private void onPressHandler(GameObject gb,bool state)
    {
        if (state)
        {
            point = new Vector2(gb.transform.localPosition.x, gb.transform.localPosition.y);
            toPoint = point;
        }
        else
        {
            onMovePiece(gb);
        }
    }

    private void updateStep() {
        currentStep.text = step + "";
    }

    /// <summary>
    /// Picks the axis with the larger offset. A tie, including no drag at all, counts as vertical,
    /// and then as Down because a zero y offset is not above zero.
    /// </summary>
    private string Direct()
    {
        float xoffset = toPoint.x - point.x;
        float yoffset = toPoint.y - point.y;
        string direct;
        if (Math.Abs(xoffset) > Math.Abs(yoffset))
        {
            if (xoffset > 0)
            {
                direct = "Right";
            }
            else
            {
                direct = "Left";
            }
        }
        else
        {
            if (yoffset > 0)
            {
                direct = "Up";
            }
            else
            {
                direct = "Down";
            }
        }
        return direct;
    }

    private void onMovePiece(GameObject gb)
    {
        if (!start) {
            return;
        }
        string direct = Direct();
        List<int[]> updatePath = getAroundPoint(gb, direct);
        // updatePath holds the cells to enter, the cells to leave and the cell step {dx, dy},
        // where +y is up on screen.
        int[] clearPiexl = updatePath[0];
        int[] changePisel = updatePath[1];
        int[] pos = updatePath[2];//相对移动的坐标

        int row = 0;
        int col = 0;
        bool exist = false;
        // Every entered cell must be on the board and empty; the first failure stops the check and
        // the move is dropped.
        for (int i = 0; i < clearPiexl.Length; i += 2)
        {
            row = (int)clearPiexl[i];
            col = (int)clearPiexl[i + 1];
            if (isInArray(row, col) && path[row, col] == PointType.PASS)
            {
                exist = true;
            }
            else
            {
                exist = false;
                break;
            }
        }
        if (exist)
        {
            // Entered cells become BARRIER and vacated cells PASS; the piece is then tweened 100
            // pixels per cell over 0.1 seconds.
            for (int i = 0; i < clearPiexl.Length; i += 2)
            {
                row = (int)clearPiexl[i];
                col = (int)clearPiexl[i + 1];
                path[row, col] = PointType.BARRIER;
            }
            for (int i = 0; i < changePisel.Length; i += 2)
            {
                row = (int)changePisel[i];
                col = (int)changePisel[i + 1];
                path[row, col] = PointType.PASS;
            }
            step++;
            updateStep();
            AudioManager.GetInstance().PlayWhichEffect(28);
            Vector3 endPos = new Vector3(gb.transform.localPosition.x + (int)pos[0] * stepGap, gb.transform.localPosition.y + (int)pos[1] * stepGap, 0);
            Hashtable hash = new Hashtable();
            hash.Add("x", endPos.x);
            hash.Add("y", endPos.y);
            hash.Add("time", 0.1f);
            hash.Add("islocal", true);
            hash.Add("easeType", iTween.EaseType.linear);
            iTween.MoveTo(gb, hash);

            // The win test uses the computed end position, because the tweened piece is still
            // moving.
            checkIsSuccess(endPos);
        }
    }

    /// <summary>
    /// Each drag event replaces toPoint with the press position plus that event's delta, so only
    /// the latest delta decides the direction.
    /// </summary>
    private void onDragHandler(GameObject gb, Vector2 delta) {
        toPoint = point + delta;
    }

    /// <summary>
    /// Finds the cell of the end position by truncating division by 100. E.g. the 2 by 2 piece
    /// ending at (100, -300) gives (1, -3), the exit cell, and ends the game.
    /// </summary>
    private void checkIsSuccess(Vector3 stopPos) {
        Vector2 exitPos = new Vector2(1, -3);
        Vector2 Temp = new Vector2((int)(stopPos.x / 100), (int)(stopPos.y / 100));
        if ((int)currOccupyType == PointType.OCCUPY_4)
        {
            if (Temp == exitPos)
            {
                gameOver(isSuccess(step));
            }
        }
        
    }

    /// <summary>
    /// Bounds check for path.
    /// </summary>
    private bool isInArray(int row, int col)
    {
        if (row < 0 || row >= 4 || col < 0 || col >= 5)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reads the piece's cell from its position (x/100 and y/100 rounded, with y made positive) and
    /// returns the cells entered, the cells vacated and the step {dx, dy}. Pieces are anchored at
    /// their top-left cell: shape 1 covers only that cell, shape 2 adds the cell below, shape 3 the
    /// cell to the right, and shape 4 the 2 by 2 block. E.g. shape 3 at (1, 2) moving Right enters
    /// (3, 2) and vacates (1, 2).
    /// </summary>
    private List<int[]> getAroundPoint(GameObject gb, string direct)
    {
        List<int[]> temp = new List<int[]>();
        int row = Convert.ToInt32(gb.transform.localPosition.x / stepGap);
        int col = Math.Abs(Convert.ToInt32(gb.transform.localPosition.y / stepGap));
        int size = getGameObjectOccupySize(gb);
        currOccupyType = size;
        switch (direct)
        {
            case "Right":
                if (size == PointType.OCCUPY_1)
                {
                    temp.Add(new int[] { row + 1, col });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_2)
                {
                    temp.Add(new int[] { row + 1, col, row + 1, col + 1 });
                    temp.Add(new int[] { row, col, row, col + 1 });

                }
                else if (size == PointType.OCCUPY_3)
                {
                    temp.Add(new int[] { row + 2, col });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_4)
                {
                    temp.Add(new int[] { row + 2, col, row + 2, col + 1 });
                    temp.Add(new int[] { row, col, row, col + 1 });

                }
                temp.Add(new int[] { 1, 0 });
                break;
            case "Left":
                if (size == PointType.OCCUPY_1)
                {
                    temp.Add(new int[] { row - 1, col });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_2)
                {
                    temp.Add(new int[] { row - 1, col, row - 1, col + 1 });
                    temp.Add(new int[] { row, col, row, col + 1 });
                }
                else if (size == PointType.OCCUPY_3)
                {
                    temp.Add(new int[] { row - 1, col });
                    temp.Add(new int[] { row + 1, col });
                }
                else if (size == PointType.OCCUPY_4)
                {
                    temp.Add(new int[] { row - 1, col,row - 1, col + 1 });
                    temp.Add(new int[] { row + 1, col,row + 1, col + 1 });
                }
                temp.Add(new int[] { -1, 0 });
                break;
            case "Up":
                if (size == PointType.OCCUPY_1)
                {
                    temp.Add(new int[] { row, col - 1 });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_2)
                {
                    temp.Add(new int[] { row, col - 1 });
                    temp.Add(new int[] { row, col + 1 });
                }
                else if (size == PointType.OCCUPY_3)
                {
                    temp.Add(new int[] { row, col - 1, row + 1, col - 1 });
                    temp.Add(new int[] { row, col, row + 1, col });
                }
                else if (size == PointType.OCCUPY_4)
                {
                    temp.Add(new int[] { row, col - 1, row + 1, col - 1 });
                    temp.Add(new int[] { row, col + 1,row + 1, col + 1 });
                }
                temp.Add(new int[] { 0, 1 });
                break;
            case "Down":
                if (size == PointType.OCCUPY_1)
                {
                    temp.Add(new int[] { row, col + 1 });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_2)
                {
                    temp.Add(new int[] { row, col + 2 });
                    temp.Add(new int[] { row, col });
                }
                else if (size == PointType.OCCUPY_3)
                {
                    temp.Add(new int[] { row, col + 1, row + 1, col + 1 });
                    temp.Add(new int[] { row, col, row + 1, col });
                }
                else if (size == PointType.OCCUPY_4)
                {
                    temp.Add(new int[] { row, col + 2, row + 1, col + 2 });
                    temp.Add(new int[] { row, col, row + 1, col });
                }
                temp.Add(new int[] { 0, -1 });
                break;
        }
        return temp;
    }

    //判断游戏对象大小
    private int getGameObjectOccupySize(GameObject gb)
    {
        // onebtns gives OCCUPY_1, hTwobtns OCCUPY_2, vTwobtns OCCUPY_3 and fourbtns OCCUPY_4; an
        // object in none of the groups gives 0.
        for (int i = 0; i < onebtns.Length; i++)
        {
            if (onebtns[i] == gb)
            {
                return PointType.OCCUPY_1;
            }
        }
        for (int i = 0; i < hTwobtns.Length; i++)
        {
            if (hTwobtns[i] == gb)
            {
                return PointType.OCCUPY_2;
            }
        }
        for (int i = 0; i < vTwobtns.Length; i++)
        {
            if (vTwobtns[i] == gb)
            {
                return PointType.OCCUPY_3;
            }
        }
        if (fourbtns == gb)
        {
            return PointType.OCCUPY_4;
        }
        return 0;
    }

    /// <summary>
    /// Resets the move count and shows the board, then blocks every cell (1 is BARRIER), so only
    /// cells the map lists as empty can be entered and cells under pieces stay blocked.
    /// </summary>
    private void init()
    {
        step = 0;
        updateStep();
        parentGb.SetActive(true);
        start = true;
        //初始化
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                path[i, j] = 1;
            }
        }
        initBtnPos(initGameLevel);
    }

    /// <summary>
    /// Each map entry is "piece_cell", both 1-based, with cells numbered across rows of 4: e.g.
    /// "3_6" puts btns[2] on cell (1, 1), at (100, -100). An index past the last piece marks that
    /// cell empty instead. Entries without exactly two parts are skipped, and a cell off the board
    /// stops placement with start false, so no move is accepted.
    /// </summary>
    private void initBtnPos(int level)
    {
        for (int i = 0; i < btns.Count; i++)
        {
            btns[i].SetActive(false);
        }
        string[] strs = PieceArray.getFormation(level);
        GLogger.Log(strs);
        for (int i = 0; i < strs.Length; i++)
        {
            string[] piecePos = strs[i].Split('_');
            if (piecePos.Length != 2)
            {
                GLogger.Log("piece pos is error");
                continue;
            }
            int btnIndex = Convert.ToInt32(piecePos[0])-1;
            int pos = Convert.ToInt32(piecePos[1])-1;
            int row = pos % 4;
            int col = pos / 4;

            if (!isInArray(row, col))
            {
                start = false;
                GLogger.LogError("init piece pos is error: index is "+btnIndex+" error pos is :"+pos);
                return;
            }
            if (btnIndex < btns.Count)
            {
                GameObject gb = btns[btnIndex];
                gb.SetActive(true);
                gb.transform.localPosition = new Vector3(row* stepGap, -col * stepGap,0);
                
            }
            else {
                path[row, col] = PointType.PASS;
                exitIndex.Add(row);
                exitIndex.Add(col);
            }

            // The exit marker is placed on cell (1, 3), the same cell checkIsSuccess tests.
            Vector2 exitPos = new Vector2(1, -3);
            Vector3 ExitLocalPos = new Vector3(exitPos.x * 100, exitPos.y * 100);
            Vector3 ExitLocalPos2 = ExitLocalPos;
            exitTexture.localPosition = ExitLocalPos2;

        }
    }
    /// <summary>
    /// Cell states and piece shape codes; BARRIER and OCCUPY_1 share the value 1.
    /// </summary>
    public class PointType
    {
        public static int PASS = 0;
        public static int BARRIER = 1;
        public static int OCCUPY_1 = 1;
        //几格单位移动
        public static int OCCUPY_2 =2;
        public static int OCCUPY_3 = 3;
        public static int OCCUPY_4 = 4;
    }

    /// <summary>
    /// Reads the WuXing map for a level and splits it at commas into piece entries.
    /// </summary>
    public class PieceArray
    {
        public static string[] getFormation(int level)
        {
            string[] ss = SQLiteDataManager.GetInstance().GetMiniGameMap(SmallGameType.WuXing, level).Split(',');
            return ss;
        }
    }
}
