/*
 * Queues popup labels and reveals them one at a time. The PopUp methods create children under this
 * object from prefabs and append them to a list. A repeating timer started in Start takes the
 * oldest entry, activates it, plays its tweens and drops it from the list.
 */
using System.Collections.Generic;
using GameSys.Window;
using UnityEngine;

public class MidasAnimationController : MonoBehaviour
{
	/// <summary>
	/// Pending popups in arrival order; entries are removed from the list once shown but are not
	/// destroyed here.
	/// </summary>
	private List<GameObject> objList = new List<GameObject>();
	
	void Start () {
		// The first call comes after 0.1 seconds and then once per second, so three queued popups
		// take about two seconds to all appear.
		InvokeRepeating("ShowAnimation", 0.1f, 1);
	}
	
	/// <summary>
	/// Does nothing on an empty queue; otherwise shows only the head item, so each tick reveals at
	/// most one popup.
	/// </summary>
	void ShowAnimation()
	{
		if (objList.Count > 0)
		{
			objList[0].SetActive(true);
			TweenPosition position = objList[0].GetComponent<TweenPosition>();
			if (position != null)
		        position.Play();
			
			// Alpha tweens are gathered from children as well, while the position and scale tweens
			// are read only from the item itself.
			TweenAlpha[] alpha = objList[0].GetComponentsInChildren<TweenAlpha>();
			if (alpha.Length != 0)
			{
				for (int i = 0; i < alpha.Length; i++)
				{
					alpha[i].Play();
				}
			}
				
			TweenScale scale = objList[0].GetComponent<TweenScale>();
			if (scale != null)
				scale.Play();
			
			objList.RemoveAt(0);
		}
	}
	
	public void PopUpSilver(int number)
	{		
		// Shows the gain over the player's current soulPower, for example 150 against 100 gives
		// the label " +50", and a zero difference adds nothing.
		int pokeNum = number - PlayerDataManager.GetInstance().GetPlayerInfo().soulPower;
		if (pokeNum == 0)
			return;
		
		GameObject item = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/MidasTouch/MidasSilver") as GameObject);
		item.SetActive(false);
		item.transform.localScale = new Vector3(2, 2, 1);
		item.GetComponent<UILabel>().text = string.Format(" +{0}", pokeNum);
		objList.Add(item);
	}
	
	public void PopUpStrike(int number)
	{
		GameObject item = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/MidasTouch/MidasStrike") as GameObject);
		item.SetActive(false);
		item.transform.localScale = new Vector3(2, 2, 1);
		item.GetComponent<UILabel>().text = string.Format("暴击{0}倍", number.ToString());
		objList.Add(item);
	}
	
	public void PopUpInfo(string info)
	{
		// Unlike the other popups this one is queued without being deactivated first.
		GameObject go = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/Faction/FlutterInfo") as GameObject);
		go.transform.localScale = new Vector3(2, 2, 1);
		go.GetComponent<UILabel>().text = info;
		objList.Add(go);
	}
}
