/*
 * Base behaviour for the mini games. Subclasses override the lifecycle hooks, and gameOver records
 * a result flag. The flag is then sent to the owner's callback or, for a positive result when an
 * FSM is set, to that FSM's show event.
 */
using UnityEngine;

public class SmallGameView : MonoBehaviour {
	public delegate void GameOverCallBack (int flag);

	public GameOverCallBack gameOverCallback;
	public int resultFlag = -1;
	//0没有结果  1合格  2良好 3 优秀

	public int gameType;

	public int initGameLevel = 1;

	public int step;

	public bool start;

	public PlayMakerFSM pFsm;

	public virtual void startGame(int gameLevel) {
		
	}

	public virtual void stopGame(){
		
	}

	public virtual void recoverGame(){
		
	}

	public virtual void gameOver(int flag){
		resultFlag = flag;
		if (pFsm != null && flag > 0) {
			pFsm.SendEvent ("show");
		} else {
			callGameOverCallBack();
		}
	}

	public void callGameOverCallBack(){
		if (gameOverCallback != null) {
			gameOverCallback (resultFlag);
		}
	}

	/**
	 * 重置应为游戏
	 * */
	public virtual void resetGame(){
	}

	public virtual void backOneStepGame(){
	}

	/// <summary>
	/// Default scoring where fewer is better, e.g. moves: at or under the three-star condition
	/// gives 3, at or under two-star gives 2, and anything else gives 1.
	/// </summary>
	public virtual int isSuccess (int condition){
		SmallGame miniGame = SQLiteDataManager.GetInstance().getSmallGameData(this.gameType, this.initGameLevel);
		if (miniGame == null) {
			return -1;
		}
		if (condition <= miniGame.threeStartCondition) {
			return 3;
		}
		if (condition <= miniGame.twoStartCondition) {
			return 2;
		}
		return 1;
	}
}
