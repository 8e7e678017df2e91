/*
 * Controls the parts of an item icon cell: borders, tags, level and count labels, image, name,
 * sutra level, and the empty or locked backgrounds. Awake fills these references from a
 * GetCommponent on the same object when one exists, caches the transform and disables
 * ClickIconShowDetailView. Callers reset a cell with InitGameObject, which clears the gray state
 * and spawned children, after which ResetIcon picks which parts are visible for a layout type.
 * ShowSutraAnimation and HiddenAnima manage one spawned animation child, found again by its clone
 * name.
 */
using UnityEngine;

public class PackageIcon : MonoBehaviour
{
	public UISprite border;
	public UISprite border2;
	public UISprite battleTag;
	public UISprite professionBoard;
	public UISprite professionIcon;
	public UITexture grayGb;
	public UILabel level;
	public UILabel countLabel;
	public UISprite cardImg;
	public GameObject lightImg;
	public UILabel cardName;
	public UITexture lightUITexture;
	public GameObject ani;
	public UILabel sutraLevel;
	public UISprite sutraLevelBoard;
	public GameObject emptyGridBg;
	public GameObject lockedGridBg;

	private Transform tf;

	private void Awake() {
		InitProp ();
		tf = this.transform;
		ClickIconShowDetailView iconShowDetail = this.gameObject.GetComponent<ClickIconShowDetailView> ();
		// Kept disabled until one of its Set...DetailInfo methods enables it again.
		if (iconShowDetail != null) {
			iconShowDetail.enabled = false;	
		}
	}
	
	private void InitProp(){
		// When a GetCommponent is present, its entries override the inspector references below;
		// without one, the inspector values stay.
		GetCommponent gb = this.gameObject.GetComponent<GetCommponent> ();
		if (gb != null) {
			border = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.border);
			border2 = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.border2);
			battleTag = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.battleTag);
			professionBoard = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.professionBoard);
			professionIcon = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.professionIcon);
			grayGb = gb.GetDefaultGB<UITexture>((int)Enum_GetCommponent.grayGb);
			level = gb.GetDefaultGB<UILabel>((int)Enum_GetCommponent.level);
			countLabel= gb.GetDefaultGB<UILabel>((int)Enum_GetCommponent.countLabel);
			cardImg = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.cardImg);
			lightImg = gb.GetDefaultGB<GameObject>((int)Enum_GetCommponent.lightImg);
			cardName = gb.GetDefaultGB<UILabel>((int)Enum_GetCommponent.cardName);
			sutraLevel = gb.GetDefaultGB<UILabel>((int)Enum_GetCommponent.sutraLevel);
			sutraLevelBoard = gb.GetDefaultGB<UISprite>((int)Enum_GetCommponent.boardSutraLevel);
			// These two are read straight from defaultGameObject by index rather than through
			// GetDefaultGB.
			emptyGridBg = gb.defaultGameObject[(int)Enum_GetCommponent.backgroundEmptyGrid];
			lockedGridBg = gb.defaultGameObject[(int)Enum_GetCommponent.backgroundLockedGrid];
			if(lightImg != null){
				// lightUITexture is derived from lightImg, so it keeps its inspector value when
				// lightImg is null.
				lightUITexture = lightImg.GetComponent<UITexture>();
			}
		}
	}
	
	public void GrayBg(bool value){
		grayGb.gameObject.SetActive (value);
		if(cardName != null)
			cardName.color = value ? Color.gray : Color.white;
	}

	public void HiddenAnima(){
		// NGUITools.AddChild names instances after the prefab with a "(Clone)" suffix, so this
		// lookup finds an animation added earlier by ShowSutraAnimation.
		Transform tmpTf = tf.FindChild ("SutraAnimation(Clone)");
		if (tmpTf != null) {
			tmpTf.gameObject.SetActive (false);		
		}	
	}

	public void ShowSutraAnimation(int quality){
		quality = GameUtils.getQuality (quality);
		Transform tmpTf = tf.FindChild ("SutraAnimation(Clone)");
		// Example: a mapped quality of 3 hides any existing animation and returns; 4 or more
		// creates the child once and shows it, so repeated calls never add a second copy.
		if (quality < 4){
			if(tmpTf != null){tmpTf.gameObject.SetActive(false);}
			return ;		
		}
		else{
			if(tmpTf == null){
				tmpTf = NGUITools.AddChild(this.gameObject,ResManager.LoadRes("Prefab/Sutra/SutraAnimation")as GameObject).transform;
			}
			tmpTf.gameObject.SetActive (true);	
		}

	}

	public void ShowSutraAnimation(){
		Transform tmpTf = tf.FindChild ("SutraAnimation(Clone)");
		if (tmpTf == null) {
			tmpTf = NGUITools.AddChild (this.gameObject, ResManager.LoadRes ("Prefab/Sutra/SutraAnimation") as GameObject).transform;
		}
		tmpTf.gameObject.SetActive (true);	
	}

	public void InitGameObject(int type){
		GrayBg(false);
		// Covers calls made before Awake has cached the transform.
		if(tf == null){tf = this.transform;}
		Transform tmpTf = tf.FindChild ("SutraAnimation(Clone)");
		if (tmpTf != null) {
			tmpTf.gameObject.SetActive (false);			
		}
		tmpTf = tf.FindChild ("multipleMark(Clone)");
		if (tmpTf != null) {
			// Destroy takes effect at the end of the frame; detaching first removes the mark from
			// the hierarchy right away, so a lookup in the same frame no longer finds it.
			tmpTf.transform.parent = null;
			GameObject.Destroy(tmpTf.gameObject); 		
		}

		ResetIcon (type);	
	}

	public void ResetIcon(int type){
		// cardName must be set and carry a TweenColorEffect, because the effect is stopped before
		// any layout is applied.
		cardName.GetComponent<TweenColorEffect>().StopEffect();
		// Types 1 and 2 show a card layout that differs in border, tag and profession parts. Type
		// 3 shows border2, the count and the image. Type -1 shows only the empty-grid background,
		// and -2 only the locked one. Any other value changes no visibility.
		switch (type) {
		case 1:
			border.gameObject.SetActive(true);
			border2.gameObject.SetActive(false);
			battleTag.gameObject.SetActive(true);
			professionBoard.gameObject.SetActive(true);
			professionIcon.gameObject.SetActive(true);
			grayGb.gameObject.SetActive(false);
			level.gameObject.SetActive(true);
			countLabel.gameObject.SetActive(false);
			cardImg.gameObject.SetActive(true);
			lightImg.SetActive(false);
			cardName.gameObject.SetActive(true);
			sutraLevel.gameObject.SetActive(false);
			sutraLevelBoard.gameObject.SetActive(false);
			emptyGridBg.SetActive(false);
			lockedGridBg.SetActive(false);
			break;
		case 2:
			border.gameObject.SetActive(false);
			border2.gameObject.SetActive(true);
			battleTag.gameObject.SetActive(false);
			professionBoard.gameObject.SetActive(false);
			professionIcon.gameObject.SetActive(false);
			grayGb.gameObject.SetActive(false);
			level.gameObject.SetActive(true);
			countLabel.gameObject.SetActive(false);
			cardImg.gameObject.SetActive(true);
			lightImg.SetActive(false);
			cardName.gameObject.SetActive(true);
			sutraLevel.gameObject.SetActive(false);
			sutraLevelBoard.gameObject.SetActive(false);
			emptyGridBg.SetActive(false);
			lockedGridBg.SetActive(false);
			break;
		case 3:
			border2.gameObject.SetActive(true);
			// In type 3 the remaining parts are hidden only when cardName is set, while border2,
			// count, image and light are set either way.
			if(cardName != null){
				border.gameObject.SetActive(false);
				battleTag.gameObject.SetActive(false);
				professionBoard.gameObject.SetActive(false);
				professionIcon.gameObject.SetActive(false);
				level.gameObject.SetActive(false);
				grayGb.gameObject.SetActive(false);
				cardName.gameObject.SetActive(true);
				sutraLevel.gameObject.SetActive(false);
				sutraLevelBoard.gameObject.SetActive(false);
				emptyGridBg.SetActive(false);
				lockedGridBg.SetActive(false);
			}
			countLabel.gameObject.SetActive(true);
			cardImg.gameObject.SetActive(true);
			lightImg.SetActive(false);
			break;
		case -1:
			border.gameObject.SetActive(false);
			border2.gameObject.SetActive(false);
			battleTag.gameObject.SetActive(false);
			professionBoard.gameObject.SetActive(false);
			professionIcon.gameObject.SetActive(false);
			grayGb.gameObject.SetActive(false);
			level.gameObject.SetActive(false);
			countLabel.gameObject.SetActive(false);
			cardImg.gameObject.SetActive(false);
			lightImg.SetActive(false);
			cardName.gameObject.SetActive(false);
			sutraLevel.gameObject.SetActive(false);
			sutraLevelBoard.gameObject.SetActive(false);
			emptyGridBg.SetActive(true);
			lockedGridBg.SetActive(false);
			break;
		case -2:
			border.gameObject.SetActive(false);
			border2.gameObject.SetActive(false);
			battleTag.gameObject.SetActive(false);
			professionBoard.gameObject.SetActive(false);
			professionIcon.gameObject.SetActive(false);
			grayGb.gameObject.SetActive(false);
			level.gameObject.SetActive(false);
			countLabel.gameObject.SetActive(false);
			cardImg.gameObject.SetActive(false);
			lightImg.SetActive(false);
			cardName.gameObject.SetActive(false);
			sutraLevel.gameObject.SetActive(false);
			sutraLevelBoard.gameObject.SetActive(false);
			emptyGridBg.SetActive(false);
			lockedGridBg.SetActive(true);
			break;
		}
	}
}
