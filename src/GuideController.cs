/*
 * Runs the tutorial guide flow as one shared controller. showGuide looks up a guide record, checks
 * the player level and that curViewId matches the record's view, plays any opening story through a
 * lazily created Story prefab, then shows the Guide prefab's GuideView. The current record and its
 * finish callback stay in tempGuideData and tempCallback until nextGuide, setNextGuideAndHidden or
 * ClearAll releases them. Progress lives in MyApp.currGuideId, which setNextGuild advances, and
 * records with saveGuideId 1 also send the next id to the server through GuideDataReq. Callers set
 * curViewId before showGuide, since a mismatch hides the guide and runs the callback instead.
 */
using UnityEngine;
using SQLite4Unity3d;
using System;
using System.Collections.Generic;
using NetManager;
using Message;

public class GuideController
{

	private static GuideController instance = new GuideController ();

	public static GuideController GetInstance ()
	{
		if (instance == null) {
			instance = new GuideController ();
		}
		return instance;
	}

	/// <summary>
	/// Guide prefab instance, created on the first showGuideView and reused; hiddeGuide deactivates
	/// it rather than destroying it.
	/// </summary>
	private GameObject guideGb;
	private GuideData tempGuideData; //判断是否使用当前向导数据
	/// <summary>
	/// Finish callback passed to GuideView; cleared whenever the guide advances or is reset.
	/// </summary>
	private GuideView.GuideFinishCallBack tempCallback;
	public int curViewId; //等加载完Home或其他场景  向导如何知道当前界面


	/// <summary>
	/// Set to true only when guide 99 advances; nothing in this class sets it back.
	/// </summary>
	public static bool ShowGuideDup = false;

	/// <summary>
	/// When guides are off or the player is below needlevel, the callback runs at once and nothing
	/// is shown. On success the record and callback are stored before any story plays, because
	/// showGuideView reads them later.
	/// </summary>
	public void showGuide (int guideId, GuideView.GuideFinishCallBack callBack = null)
	{
		if (!GlobalConfig.isShowGuide || !CheckGuideLevel (guideId)) {
			GLogger.Log ("guide level is not enough" + guideId);
			if (callBack != null) {
				callBack();
			}
			return;
		}
		GuideData gd = SQLiteDataManager.GetInstance ().GetGuideData (guideId);
		GLogger.Log ((guideId) + "==========showGuild========" + curViewId);
		if (gd == null || checkIsCurrView(gd.viewId, guideId) == false) {
			if(gd == null)
			{
				GLogger.Log("the guide data is not find :" + guideId);
			}
			else
			{
				GLogger.Log(curViewId+"the guide view  is not error :" + gd.viewId);
			}
			// For a record on another view, a positive skipHomeGuideId redirects to that guide.
			// Ids above 10000 also become currGuideId: with skipHomeGuideId 10005, currGuideId
			// becomes 10005 before recursing, while 500 recurses without changing it. A skip id
			// equal to the guide's own id is refused, since recursing on it would repeat the same
			// failing check forever.
			if(gd != null && gd.skipHomeGuideId > 0)
			{
				GLogger.Log("the guide skip to home guide :" + guideId);
				if(gd.skipHomeGuideId != gd.guideId)
				{
					if(gd.skipHomeGuideId > 10000)
					{
						setNextGuild(gd.skipHomeGuideId);
					}
					showGuide(gd.skipHomeGuideId, callBack);
					return;
				}
				else{
					GLogger.Log("the guide skip to home guideid == current guideid is error :" + guideId);
				}
			}
			// Failure path: the caller's callback still runs, and any visible guide is hidden.
			if(callBack != null)
			{
				callBack();
			}
			hiddeGuide();
			return;//界面没有停留在相关界面
		}
		this.tempCallback = callBack;
		this.tempGuideData = gd;
		// Opening story items; showGuideView runs directly when the list is empty, or as the
		// story's end callback.
		List<StoryItem> storyIds = gd.getStoryItems (null);
		GLogger.Log(storyIds.Count + "============getStoryItems=================");
		if (storyIds.Count <= 0) {//如果没有剧情对话框
			showGuideView ();
		} else {
			showStory (storyIds, showGuideView);
		}
	}
	/// <summary>
	/// True only when the record's view equals curViewId.
	/// </summary>
	bool checkIsCurrView (int viewId, int guideId)
	{
		return curViewId == viewId;
	}
	/// <summary>
	/// Lets a view that finishes loading later trigger the stored guide. It fires only when that
	/// guide's viewId equals the given viewId, and it passes no callback.
	/// </summary>
	public void delayTriggerGuild (int viewId)
	{
		GuideData data = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);
		if (data != null && data.viewId == viewId) {
			showGuide (MyApp.GetInstance ().currGuideId);
		}
	}

	private GameObject StoryObject;
	private bool IsStoryView;

	/// <summary>
	/// An empty list goes straight to the callback. Otherwise the Story prefab is created under the
	/// shared public object on first use, then reused and handed the list and the end callback.
	/// </summary>
	private void showStory (List<StoryItem> list, StoryControllerDelegate.StoryEndDel storyEndCallback)
	{
		if (list.Count <= 0) {
			storyEndCallback ();
			return;
		}
		if (StoryObject == null) {
			StoryObject = NGUITools.AddChild (PublicGameObject.publicGameObj, ResManager.LoadRes ("Prefab/Story/Story") as GameObject);
		}
		StoryObject.SetActive (true);
		StoryObject.GetComponent<IBaseView> ().SetViewInfo (list, storyEndCallback);
	}

	/// <summary>
	/// Chooses by guideType: 5 hides the guide and opens the name popup, 4 hides it and switches to
	/// the empty scene, and every other type shows GuideView at step 0 with the stored callback.
	/// </summary>
	void showGuideView ()
	{
		if (tempGuideData != null) {
			if (tempGuideData.guideType == 5) { //当向导类型为等级时 弹出输入名字
				hiddeGuide ();

				InputPlayerNameController.shwo ();
				return;
			}
		}
		if (tempGuideData == null) {
			return;
		}
		if (tempGuideData.guideType == 4) {
			hiddeGuide ();

			SceneSwitch.GetInstance ().toEmptyScene ();
			return;
		}
		
		if (guideGb == null) {
			guideGb = NGUITools.AddChild (PublicGameObject.publicGameObj, ResManager.LoadRes ("Prefab/Guide/Guide") as GameObject);
		}
		
		guideGb.SetActive (true);
		GuideView gdv = guideGb.GetComponent<GuideView> ();
		gdv.HiddenAndShow (true);
		gdv.finishCallback = this.tempCallback;
		gdv.showGuild (tempGuideData, 0);
	}

	/// <summary>
	/// Does nothing before the first guide view exists; otherwise it hides the view, stops its
	/// animation and disables drag.
	/// </summary>
	void hiddeGuide ()
	{
		if (guideGb != null) {
			guideGb.SetActive (false);
			guideGb.GetComponent<GuideView> ().destoryAnim ();
			guideGb.GetComponent<GuideView> ().DisableDrag (true);
		}
	}

	/// <summary>
	/// A missing record counts as failing, so an unknown id always returns false. Example:
	/// needlevel 5 passes at player level 5 and fails at level 4.
	/// </summary>
	public bool CheckGuideLevel (int guideId)
	{
		GuideData gd = SQLiteDataManager.GetInstance ().GetGuideData (guideId);
		if (gd != null) {
			if (gd.needlevel <= PlayerDataManager.GetInstance ().GetPlayerInfo ().level) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Shows or hides the story and guide overlays together. IsStoryView records that the story was
	/// active when it was hidden. The next call while it is inactive uses that flag and clears it,
	/// so one hide pairs with one following call.
	/// </summary>
	public void HiddenGuideMask (bool value)
	{
		if (StoryObject != null) {
			if (StoryObject.activeSelf) {
				IsStoryView = true;
				StoryObject.SetActive (value);
			} else {
				if (IsStoryView) {
					IsStoryView = false;
					StoryObject.SetActive (value);
				}
			}
		}

		// The guide view is toggled only while its object is active.
		if (guideGb != null && guideGb.activeSelf) {
			guideGb.GetComponent<GuideView> ().HiddenAndShow (value);
		}
	}
	//如果遮罩不来自向导 需要神仙点击固定的banner直接跳过向导 
	private string gameObjectName;

	/// <summary>
	/// Advances the stored guide after a click. The level is checked again before the stored click
	/// name is used by ShowNextGuide.
	/// </summary>
	public void nextGuide (string gameObjectName = null)
	{
		GLogger.Log ("============nextGuide==================" + gameObjectName);
		if (tempGuideData == null) {
			GLogger.Log ("the guide data is null");
			return;
		}	
		if (!CheckGuideLevel (tempGuideData.guideId)) {
			return;//从战斗跳回来的 过程中可能会升级导致 之前点击的向导xx
		}
		this.gameObjectName = gameObjectName;
		ShowNextGuide ();
	}

	/// <summary>
	/// After an ending story, shows the guide that currGuideId now names, with no callback.
	/// </summary>
	private void StoryEndCallBack ()
	{
		showGuide (MyApp.GetInstance ().currGuideId);
	}

	private void ShowNextGuide ()
	{
		GLogger.Log (tempGuideData.saveGuideId + "============nextGuide==222================" + tempGuideData.guideId);
		if(tempGuideData.guideId == 99)
		{
			ShowGuideDup = true;
		}
		// Ending story items come from the record's endStoryIds.
		List<StoryItem> storyIds = tempGuideData.getStoryItems (tempGuideData.endStoryIds);
		// Save-point records advance from the currGuideId record and need no matching click name.
		// The next id is sent to the server unless SaveGuide already sent it, in which case the
		// marker is reset instead. Example: SaveGuide stored 12, and here nextGuideId 12 skips the
		// request and sets saveedGuideId to 0. The callback runs only if that record's view is
		// still current.
		if (tempGuideData.saveGuideId == 1) { 
			hiddeGuide ();
			GLogger.Log ("===========save=nextGuidenextGuide=======6666===========" + MyApp.GetInstance ().currGuideId);
			GuideData guideData = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);
			if (guideData != null) { 
				if(guideData.nextGuideId != saveedGuideId)
				{ 
					GuideDataReq.GetInstance().setGuideId(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, guideData.nextGuideId, setGuideCallBack);
				}
				else {
					saveedGuideId = 0;
				}
				setNextGuild (guideData.nextGuideId);
				if (guideData.viewId == curViewId && tempCallback != null) { 
					tempCallback ();
				}
				tempCallback = null;
				tempGuideData = null;
				showStory (storyIds, StoryEndCallBack);
			}
			GLogger.Log ("============nextGuide=======nulllll===========" + gameObjectName);
			return;
		}
		// A click on any other object is ignored and the guide stays up.
		if (gameObjectName != tempGuideData.guideObjectName) {
			GLogger.Log ("click gameobject is error" + gameObjectName);
			return;
		}
		// The next record is read before the state is cleared, because clearing tempGuideData
		// removes its nextGuideId.
		GuideData data = SQLiteDataManager.GetInstance ().GetGuideData (tempGuideData.nextGuideId);
		
	
		setNextGuild (tempGuideData.nextGuideId);
		GLogger.Log ("=====show guide ++3333333++=====" + curViewId);
		tempCallback = null;
		tempGuideData = null;
		hiddeGuide ();
		// The ending story, and through StoryEndCallBack the next guide, start only when the next
		// guide belongs to the current view. Otherwise only currGuideId moves on, and the guide
		// waits for delayTriggerGuild or another showGuide.
		if (data != null && data.viewId == curViewId ) {
			GLogger.Log (data.viewId + "=====show guide ++++=====" + MyApp.GetInstance ().currGuideId);
			showStory (storyIds, StoryEndCallBack);
		}
		GLogger.Log ("============nextGuide=======nulllll=33333==========" + gameObjectName);
	}

	/// <summary>
	/// Next guide id already sent by SaveGuide; 0 means none is pending.
	/// </summary>
	int saveedGuideId = 0; 

	/// <summary>
	/// For save-point records, the next id is sent early only while curViewId is 45, 2, 58 or 19.
	/// It is recorded so that ShowNextGuide does not send it again.
	/// </summary>
	public void SaveGuide(){
		GuideData guideData = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);
		GLogger.Log (MyApp.GetInstance ().currGuideId + " * * * ** *  ** * * ready fight save " + this.curViewId);
		if (guideData == null) {
			return;
		}
		if (guideData.saveGuideId == 1) {//是存储界面  
			if ((curViewId == 45 || curViewId == 2 || curViewId == 58 ||  curViewId == 19) ) {
				saveedGuideId = guideData.nextGuideId;
				GuideDataReq.GetInstance().setGuideId(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, guideData.nextGuideId, setGuideCallBack);
			}
		}
	}
	/// <summary>
	/// Skips the rest of the current guide. It needs a stored tempGuideData, advances from the
	/// currGuideId record, hides the view, saves to the server for save points and drops the stored
	/// callback without calling it.
	/// </summary>
	public void setNextGuideAndHidden ()
	{
		if (tempGuideData == null) {
			GLogger.Log ("setNextGuideAndHidden : the guide data is null");
			return;
		}
		GuideData mgd = SQLiteDataManager.GetInstance ().GetGuideData (MyApp.GetInstance ().currGuideId);
		if (mgd != null) {
			setNextGuild (mgd.nextGuideId);
			hiddeGuide ();
			if (mgd.saveGuideId == 1) {//是存储界面  
				GuideDataReq.GetInstance().setGuideId(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, mgd.nextGuideId, setGuideCallBack);
			}
			this.tempCallback = null;
			this.tempGuideData = null;
		}
	}

	/// <summary>
	/// curViewId 0 afterwards matches only records whose viewId is 0.
	/// </summary>
	public void ClearAll ()
	{
		this.tempGuideData = null;
		this.tempCallback = null;
		this.curViewId = 0;
	}

	/// <summary>
	/// Response handler for guide saves. It acts only on a CommonResult&lt;DeleteCard&gt; with
	/// status 1 and a positive cardId: that card is removed from the battle array and then from the
	/// package. Any other payload is ignored.
	/// </summary>
	private void setGuideCallBack (EventBase eb)
	{
		object obj = eb.eventValue;	
		if (obj != null) {
			if (obj is CommonResult<DeleteCard>) {
				CommonResult<DeleteCard> cr = (CommonResult<DeleteCard>)obj;
				
				if (cr == null || cr.data == null) {
					return;
				}
				
				if (cr.data.status != 1) { //删除失败  
					return;
				}
				
				int cardId = cr.data.cardId;
				
				if (cardId <= 0) {
					return;
				}
				
				BattleArrayDataManager.GetInstance ().DeleteCardInBattleArray (cardId);
				CardDataManager.GetInstance ().RemoveCardFromPackageById (cardId);
			}
		}
	}
	
	
	/// <summary>
	/// Only moves MyApp.currGuideId; it makes no server call and shows nothing.
	/// </summary>
	private void setNextGuild (int guideId)
	{
		GLogger.Log ("next guide is :" + guideId);
		MyApp.GetInstance ().currGuideId = guideId;
	}
	//跳过向导
	public void SkipGuide (int startId, int endId)
	{
		// Jumps to endId by making its record current and moving curViewId to its view, then
		// simulating a click on its guideObjectName so that nextGuide advances past it.
		this.tempGuideData = SQLiteDataManager.GetInstance ().GetGuideData (endId);
		curViewId = tempGuideData.viewId;
		MyApp.GetInstance ().currGuideId = endId;
		this.nextGuide (tempGuideData.guideObjectName);
	}
	
}
