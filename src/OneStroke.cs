/*
 * Runs a one-stroke puzzle on a grid of dots. Each entry of a level's map names a dot and the dots
 * it joins, and these are shown as blank guide lines; every guide line must be traced once in one
 * continuous stroke. A background press starts the stroke at the touched dot, and dragging
 * stretches a white line from the current dot to the finger. Reaching a dot across an untraced
 * guide line fixes that segment and starts the next one. passLines and whiteLines grow together so
 * moves can be undone, and the seconds left when all lines are traced set the score.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OneStroke : SmallGameView
{
    /// <summary>
    /// Parents for the blank guide lines, the dots and the white traced lines; whitelineC is faded
    /// through its TweenAlpha when the puzzle is solved, and resetGame empties all three.
    /// </summary>
    public GameObject blankLineC;
    public GameObject blankPointC;
    public GameObject whitelineC;
    /// <summary>
    /// Prefabs cloned under those parents; each needs a UISprite, and the white line prefab also
    /// needs a UIEventListener.
    /// </summary>
    public UnityEngine.Object blankPointPref;
    public UnityEngine.Object blankLinePref;
    public UnityEngine.Object whiteLinePref;
    /// <summary>
    /// Background button whose press and drag start and steer the stroke.
    /// </summary>
    public UIButton bgBtn;

    /// <summary>
    /// Shows the seconds left.
    /// </summary>
    public UILabel leftTime;

    /// <summary>
    /// Dot objects keyed by grid position; only the first number of each map entry gets a dot.
    /// </summary>
    private Dictionary<int, GameObject> basePoints;

    /// <summary>
    /// Undirected guide edges as {from, to}; pushBaseLine keeps each pair once, in whichever order
    /// it came first.
    /// </summary>
    private List<int[]> baseLines;

    /// <summary>
    /// Edges traced so far, in stroke order; the last one is what backOneStepGame undoes.
    /// </summary>
    private List<int[]> passLines;

    /// <summary>
    /// Fixed white segment for each traced edge, kept index-aligned with passLines.
    /// </summary>
    private List<GameObject> whiteLines;

    /// <summary>
    /// The segment that follows the finger, rooted at the current dot; null before the stroke
    /// starts and after the puzzle is solved.
    /// </summary>
    private GameObject currWhiteLine;

    private Vector2 defaultDelta;

    private bool isPress = false;

    /// <summary>
    /// Map entries cached by startGame so resetGame can rebuild without reading the data again.
    /// </summary>
    private string[] currentGame;

    private string whitePointSpriteName = "UI_Jinzhi22_D";

    private string greePointSpriteName = "UI_Jinzhi21_D";

    private string blankPointSpriteName = "UI_Jinzhi20_D";

    private int currentlevel = 0;

    /// <summary>
    /// Position of the stroke's current dot, or -1 while no stroke has started.
    /// </summary>
    private int currentPos = -1;

    /// <summary>
    /// Cells per grid row and cell size in pixels; position p is cell p % titleRow of row p /
    /// titleRow.
    /// </summary>
    private int titleRow = 26;
    public int titleW = 12;
    // Use this for initialization
    void Start()
    {
        // Only the background is hooked here; drags on a white segment reach dragMoveWhiteLine
        // through onDragMove.
        bgBtn.GetComponent<UIEventListener>().onPress = bgClick;
        bgBtn.GetComponent<UIEventListener>().onDrag = bgOndrag;
    }

    public override void startGame(int gameLevel)
    {
        initGameLevel = gameLevel;
        // Each entry has the form from_to_to..., e.g. "30_31_57" joins dot 30 to dots 31 and 57.
        string[] level = OneStroke.OneStrokeArray.getFormation(gameLevel);
        currentGame = level;
        if (level == null)
        {
            GLogger.Log("the one stroke config is error " + gameLevel);
            callGameOverCallBack();
            return;
        }
        // init must run before the loop: it creates the empty collections that createPoint and
        // createLine fill, and it starts the countdown.
        init();
        for (int i = 0; i < level.Length; i++)
        {
            string[] array = level[i].Split('_');
            int firstPos = Convert.ToInt32(array[0]);
            // Dictionary.Add throws on a repeated key, so every entry must start with a different
            // position; a position that appears only after an underscore gets a line end but no
            // dot to touch.
            createPoint(firstPos);
            createLine(array);
        }
    }

    private void createPoint(int pos)
    {
        int row = pos % titleRow;
        int col = pos / titleRow;
        GameObject gb = NGUITools.AddChild(this.blankPointC, this.blankPointPref as GameObject);
        Vector3 localPos = getTitlePixel(row, col);
        gb.transform.localPosition = localPos;
        basePoints.Add(pos, gb);
    }

    /// <summary>
    /// Centre of a cell in local pixels: the row argument sets x and col sets y, which grows
    /// downward as a negative value, and the row index is shifted by one because positions within a
    /// row count from 1. E.g. position 30 is row 4, col 1 and sits at (42, -18).
    /// </summary>
    private Vector3 getTitlePixel(int row, int col)
    {
        return new Vector3((row - 1) * titleW + titleW * 0.5f, -(col * titleW + titleW * 0.5f), 0);
    }

    /// <summary>
    /// Reverses the createPoint mapping: truncating x and -y by titleW picks the cell, and the +1
    /// undoes the shift in getTitlePixel. E.g. (42, -18) gives col 1, row 3 and position 1*26 + 3 +
    /// 1 = 30.
    /// </summary>
    private int getPos(Vector3 pixel)
    {
        int col = Mathf.Abs((int)(-pixel.y) / titleW);
        int row = Mathf.Abs((int)(pixel.x) / titleW);
        return ((col) * titleRow + row + 1);
    }

    /// <summary>
    /// Handles the stroke reaching dot gb. With no stroke yet, the dot turns green and a white line
    /// is rooted on it. Otherwise the move is refused unless currentPos to gb is a guide edge that
    /// has not been traced yet.
    /// </summary>
    private void pointClick(GameObject gb, bool state)
    {
        if (!state) return;
        int firstPos = currentPos;
        int endPos = getPos(gb.transform.localPosition);
        int row = endPos % titleRow;
        int col = endPos / titleRow;
        Vector3 endWhiteLinePos = getTitlePixel(row, col);
        if (firstPos == -1)
        {
            currentPos = endPos;
            changePointSpriteName(gb, greePointSpriteName);
            createWhiteLine(endWhiteLinePos);

            return;
        }
        if (!isExistInArray(baseLines, firstPos, endPos))
        {
            GLogger.Log("==========isExistInArray======");
            return;
        }
        if (isExistInArray(baseLines, firstPos, endPos) && isExistInArray(passLines, firstPos, endPos))
        {
            GLogger.Log("==========isExistInArray===222==");
            return;
        }
        currentPos = endPos;
        row = firstPos % titleRow;
        col = firstPos / titleRow;
        Vector3 staticStartPixel = getTitlePixel(row, col);
        // Always true here, since an already traced edge was refused above; the segment is
        // recorded so passLines and whiteLines stay aligned.
        bool Needrecord = pushBaseLine(passLines, firstPos, currentPos);

        // The new head turns green, and the dot just left turns white.
        changePointSpriteName(gb, greePointSpriteName);

        changePointSpriteName(basePoints[firstPos], whitePointSpriteName);

        // currWhiteLine is already rooted at firstPos, so this call returns without creating a
        // line, and that finger-following line becomes the fixed segment.
        createWhiteLine(staticStartPixel);

        if (Needrecord)
        {
            whiteLines.Add(currWhiteLine);
        }

        //改变角度
        currWhiteLine.GetComponent<UISprite>().height = (int)(Mathf.CeilToInt(Vector3.Distance(staticStartPixel, endWhiteLinePos)));
        // Snaps the segment to the exact dot-to-dot length and angle, replacing the values
        // dragMoveWhiteLine gave it while it followed the finger.
        float angel = GameUtils.getRotateAngel2(staticStartPixel, endWhiteLinePos);
        currWhiteLine.transform.localRotation = Quaternion.Euler(0, 0, angel);

        bool isFinish = checkIsFinish();
        // The fixed segment stops reacting to drags. A new segment starts at the new dot unless
        // the puzzle is now solved, in which case currWhiteLine stays null.
        currWhiteLine.GetComponent<UIEventListener>().onDrag -= onDragMove;
        currWhiteLine = null;
        if (!isFinish)
        {
            createWhiteLine(endWhiteLinePos);
            AudioManager.GetInstance().PlayWhichEffect(27);
        }
    }

    /// <summary>
    /// Does nothing while a segment is already active, so at most one line follows the finger. The
    /// new line starts 15 pixels long at the given point and sends its drags to onDragMove.
    /// </summary>
    private void createWhiteLine(Vector3 orginal)
    {
        if (currWhiteLine != null)
        {
            return;
        }
        currWhiteLine = NGUITools.AddChild(whitelineC, this.whiteLinePref as GameObject);
        NGUITools.UpdateWidgetCollider(currWhiteLine);
        currWhiteLine.GetComponent<UISprite>().height = 15;
        currWhiteLine.GetComponent<UIEventListener>().onDrag = this.onDragMove;
        currWhiteLine.transform.localPosition = orginal;
    }



    private void bgOndrag(GameObject gb, Vector2 delta)
    {
        dragMoveWhiteLine();

    }

    /// <summary>
    /// Acts on press-down only. If no line is active yet, a touch landing in a dot's cell starts
    /// the stroke there; then the active line is stretched to the touch.
    /// </summary>
    private void bgClick(GameObject gb, bool state)
    {
        if (!state)
        {
            return;
        }
        isPress = state;

        if (currWhiteLine == null)
        {
            // A ray from the touch is intersected with the plane through this transform facing
            // along its back axis, and the hit, converted to this transform's local space, is
            // looked up as a grid position.
            Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);
            Plane playerPlane = new Plane(this.transform.rotation * Vector3.back, this.transform.position);

            float dist = 0;
            if (playerPlane.Raycast(ray, out dist))
            {
                Vector3 hitPoint = ray.GetPoint(dist);
                Vector3 localPos = this.transform.InverseTransformPoint(hitPoint);

                int pos = getPos(localPos);
                if (basePoints.ContainsKey(pos))
                {
                    pointClick(basePoints[pos], true);
                }
            }
        }
        dragMoveWhiteLine();
    }

    private void onDragMove(GameObject gb, Vector2 delta)
    {
        dragMoveWhiteLine();
    }

    /// <summary>
    /// Stretches the active line from its root to the touch point. Once the touch enters the cell
    /// of a dot other than the current one, it tries that dot as the next step through pointClick.
    /// Does nothing after the game stops or before a line exists.
    /// </summary>
    private void dragMoveWhiteLine()
    {
        if (!start)
        {
            return;
        }
        if (currWhiteLine == null)
        {
            GLogger.Log("please create white line");
            return;
        }
        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);
        Plane playerPlane = new Plane(this.transform.rotation * Vector3.back, this.transform.position);

        float dist = 0;
        if (playerPlane.Raycast(ray, out dist))
        {
            Vector3 hitPoint = (ray.GetPoint(dist));
            Vector3 localPos = this.transform.InverseTransformPoint(hitPoint);


            // Height is the rounded-up distance from root to touch; the collider is resized so the
            // stretched line still catches drags.
            currWhiteLine.GetComponent<UISprite>().height = (int)(Mathf.CeilToInt(Vector3.Distance(currWhiteLine.transform.localPosition, localPos)));
            NGUITools.UpdateWidgetCollider(currWhiteLine);
            float angel = getRangle(currWhiteLine.transform.localPosition, localPos);
            currWhiteLine.transform.localRotation = Quaternion.Euler(0, 0, angel);
            int pos = getPos(localPos);
            if (currentPos != pos && basePoints.ContainsKey(pos))
            {
                pointClick(basePoints[pos], true);
            }
        }
    }

    /// <summary>
    /// Returns the z rotation that turns the -y direction to point from start toward endPos. temp2
    /// = start - end, and its angle to its own vertical part gives 0 to 90 degrees off vertical;
    /// the two sign flips and the -180 pick the quadrant. E.g. from (0,0): to (0,-10) gives 0, to
    /// (0,10) gives 180, to (10,10) gives 135, to (10,-10) gives 45.
    /// </summary>
    private float getRangle(Vector3 start, Vector3 endPos)
    {
        float retanle;

        Vector2 temp2 = new Vector2(start.x, start.y) - new Vector2(endPos.x, endPos.y);

        float retanle2 = Vector2.Angle(temp2, new Vector2(0, temp2.y));

        if (temp2.y < 0)
        {
            retanle2 *= -1;
        }
        if (temp2.x > 0)
        {
            retanle2 *= -1;
        }
        float flatAngel = start.y - endPos.y > 0 ? -180 : 0;
        retanle = retanle2 + flatAngel;
        retanle = retanle + 180;
        return retanle;
    }

    /// <summary>
    /// The puzzle is solved when passLines has as many edges as baseLines and every guide edge is
    /// traced in either direction. On success this stops the countdown, scores the seconds left
    /// through isSuccess, fades the white lines and clears start, so later touches and ticks are
    /// ignored.
    /// </summary>
    private bool checkIsFinish()
    {
        if (passLines.Count != baseLines.Count)
        {
            return false;
        }
        bool isFinfh = true;
        for (int i = 0; i < baseLines.Count; i++)
        {
            int[] temp = baseLines[i];
            if (!isExistInArray(passLines, temp[0], temp[1]))
            {
                isFinfh = false;
            }
        }

        if (isFinfh)
        {
            cancelInvoke();
            gameOver(isSuccess(this.step));
            whitelineC.GetComponent<TweenAlpha>().enabled = true;
            start = false;
            GLogger.Log("===========isfinish======" + this.step);
        }
        return isFinfh;
    }

    private void changePointSpriteName(GameObject gb, string spriteName)
    {
        gb.GetComponent<UISprite>().spriteName = spriteName;
    }

    /// <summary>
    /// Scores the seconds remaining, where more is better, against the FuWen level's star
    /// thresholds; a threshold of 0 or less disables its tier. E.g. with thresholds 30, 15 and 1
    /// and 20 seconds left, the three-star test fails and the two-star test returns 2; with 0
    /// seconds left the result is -1.
    /// </summary>
    public override int isSuccess(int condition)
    {
        SmallGame miniGame = SQLiteDataManager.GetInstance().getSmallGameData(SmallGameType.FuWen, this.initGameLevel);
        if (miniGame == null)
        {
            return -1;
        }
        if (condition >= miniGame.threeStartCondition && miniGame.threeStartCondition > 0)
        {
            return 3;
        }
        if (condition >= miniGame.twoStartCondition && miniGame.twoStartCondition > 0)
        {
            return 2;
        }
        if (condition >= miniGame.oneStartCondition && miniGame.oneStartCondition > 0)
        {
            return 1;
        }

        return -1;
    }

    /// <summary>
    /// Draws one blank guide line from the entry's first position to each later one. Pairs already
    /// added in either order are skipped, so an edge listed by both of its dots is drawn once.
    /// </summary>
    private void createLine(string[] array)
    {
        if (array.Length < 1)
        {
            return;
        }
        int fromPos = Convert.ToInt32(array[0]);
        int row = fromPos % titleRow;
        int col = fromPos / titleRow;
        Vector3 fromPixel = getTitlePixel(row, col);
        for (int i = 1; i < array.Length; i++)
        {
            int toPos = Convert.ToInt32(array[i]);
            bool isNeedDrewLine = pushBaseLine(baseLines, fromPos, toPos);
            if (!isNeedDrewLine)
            {
                continue;
            }
            row = toPos % titleRow;
            col = toPos / titleRow;
            Vector3 toPixel = getTitlePixel(row, col);
            GameObject bindding = NGUITools.AddChild(this.blankLineC, this.blankLinePref as GameObject);
            // The line is rooted at fromPixel, stretched to the distance between the dots and
            // rotated toward toPixel.
            bindding.transform.localPosition = fromPixel;


            bindding.GetComponent<UISprite>().height = (int)(Mathf.CeilToInt(Vector3.Distance(fromPixel, toPixel)));
            float angel = GameUtils.getRotateAngel2(fromPixel, toPixel);
            bindding.transform.localRotation = Quaternion.Euler(0, 0, angel);


        }
    }

    /// <summary>
    /// Adds {from, to} unless the pair is already present in either order, and returns whether it
    /// was added.
    /// </summary>
    private bool pushBaseLine(List<int[]> lines, int fromPos, int toPos)
    {
        if (isExistInArray(lines, fromPos, toPos))
        {
            return false;
        }
        lines.Add(new int[] { fromPos, toPos });
        return true;
    }

    /// <summary>
    /// Linear scan that treats edges as undirected.
    /// </summary>
    private bool isExistInArray(List<int[]> lines, int fromPos, int toPos)
    {
        for (int i = 0; i < lines.Count; i++)
        {
            int[] temp = lines[i];
            if ((temp[0] == fromPos && temp[1] == toPos)
                || (temp[0] == toPos && temp[1] == fromPos))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Resets per-round state and the countdown. step holds the seconds left, taken from the
    /// level's limitTime; with no data row, or a limit of 0, no countdown starts and the round is
    /// untimed.
    /// </summary>
    private void init()
    {
        basePoints = new Dictionary<int, GameObject>();
        baseLines = new List<int[]>();
        passLines = new List<int[]>();
        whiteLines = new List<GameObject>();
        currentPos = -1;

        this.step = 0;
        start = true;
        SmallGame miniGame = SQLiteDataManager.GetInstance().getSmallGameData(SmallGameType.FuWen, this.initGameLevel);
        if (miniGame != null)
        {
            GLogger.Log("limitTime---" + miniGame.name + miniGame.limitTime);
            this.step = miniGame.limitTime;
        }


        leftTime.text = step + "";
        if (this.step > 0)
        {
            startReduceTime();
        }

    }


    /// <summary>
    /// Called once per second by InvokeRepeating; after start is cleared the repeat keeps firing
    /// but returns at once. At zero it runs a last finish check and, if the puzzle is unsolved,
    /// ends the game with isSuccess(0), which is -1 under the positive-threshold rule.
    /// </summary>
    private void reduceTime()
    {
        if (!start)
            return;
        this.step--;
        leftTime.text = step + "";
        if (step <= 0)
        {
            start = false;
            bool flag = checkIsFinish();
            if (!flag)
            {
                gameOver(isSuccess(step));
            }
        }
    }

    /// <summary>
    /// Cancels first, so repeated calls never leave two countdowns running; the first tick comes
    /// one second later.
    /// </summary>
    private void startReduceTime()
    {
        cancelInvoke();
        InvokeRepeating("reduceTime", 1, 1);
    }

    private void cancelInvoke()
    {
        CancelInvoke("reduceTime");
    }

    /// <summary>
    /// Pauses by cancelling the tick; step keeps the seconds left for recoverGame.
    /// </summary>
    public override void stopGame()
    {
        cancelInvoke();
    }

    /// <summary>
    /// Resumes after a fresh one-second delay, so a partly elapsed second is not counted. A level
    /// without a time limit has no countdown to resume.
    /// </summary>
    public override void recoverGame()
    {
        if (this.step > 0)
        {
            startReduceTime();
        }
    }

    /// <summary>
    /// Destroys every dot and line and rebuilds the cached level; init restarts the countdown from
    /// the full limit.
    /// </summary>
    public override void resetGame()
    {
        GameUtils.ClearContainer(whitelineC);
        GameUtils.ClearContainer(blankLineC);
        GameUtils.ClearContainer(blankPointC);
        string[] level = currentGame;
        if (level == null)
        {
            GLogger.Log("the one stroke config is error " + initGameLevel);
            callGameOverCallBack();
            return;
        }
        init();
        for (int i = 0; i < level.Length; i++)
        {
            string[] array = level[i].Split('_');
            int firstPos = Convert.ToInt32(array[0]);
            createPoint(firstPos);
            createLine(array);
        }
    }

    /// <summary>
    /// Undoes the last traced segment while the game runs. With one segment left it calls resetGame
    /// instead, which also restarts the countdown.
    /// </summary>
    public override void backOneStepGame()
    {
        if (!start)
        {
            return;
        }
        if (passLines.Count <= 0)
        {
            return;
        }
        // The two lists must be index-aligned, so that the popped sprite belongs to the popped
        // edge.
        if (passLines.Count != whiteLines.Count)
        {
            GLogger.Log("program is not find back white line");
            return;
        }
        if (passLines.Count == 1)
        {
            resetGame();
            return;
        }

        int[] currLastBase = passLines[passLines.Count - 1];
        passLines.RemoveAt(passLines.Count - 1);


        GameObject whiteline = whiteLines[whiteLines.Count - 1];
        whiteLines.RemoveAt(whiteLines.Count - 1);

        // The dot left behind stays white if another traced edge still touches it and otherwise
        // goes back to blank; the segment's start dot becomes the green head again.
        changePointSpriteName(basePoints[currLastBase[1]], passLines.Exists(l => l[0] == currLastBase[1] || l[1] == currLastBase[1]) ? whitePointSpriteName : blankPointSpriteName);
        changePointSpriteName(basePoints[currLastBase[0]], greePointSpriteName);
        // Detaching removes the segment from whitelineC at once, since Destroy only takes effect
        // after the current frame.
        whiteline.transform.parent = null;
        UnityEngine.Object.Destroy(whiteline);
        currentPos = currLastBase[0];
        int row = currLastBase[0] % titleRow;
        int col = currLastBase[0] / titleRow;
        Vector3 toPiexl = this.getTitlePixel(row, col);
        // currWhiteLine is only cleared when the puzzle is solved, which also clears start, so it
        // is set here; it is moved back to the restored head and shrunk to 30 pixels.
        currWhiteLine.transform.localPosition = toPiexl;
        currWhiteLine.GetComponent<UISprite>().height = 30;
        NGUITools.UpdateWidgetCollider(currWhiteLine);
    }

    public class OneStrokeArray
    {
        /// <summary>
        /// Reads the FuWen map text for the level and splits it at commas into per-dot entries.
        /// </summary>
        public static string[] getFormation(int level)
        {
            string[] ss = SQLiteDataManager.GetInstance().GetMiniGameMap(SmallGameType.FuWen, level).Split(',');
            GLogger.Log("一笔画小游戏，关卡"+level+"－－－－地图－－－" + ss);
            return ss;
        }
    }
}
