/*
 * Makes an icon's GameObject open a detail popup when clicked, for one of four item kinds. A
 * Set...DetailInfo call stores the item, enables the component and installs the matching
 * Show...Detail method as the UIEventListener click handler. On click, that handler instantiates
 * the kind's prefab, pops it up through GameUtils.PopupComponent and passes the stored item to the
 * prefab's IBaseView. Only one handler is installed at a time, so the latest Set call decides
 * which kind opens.
 */
using UnityEngine;

public class ClickIconShowDetailView : MonoBehaviour
{
	private Card m_card;
	private Sutra m_sutra;
	private Prop m_prop;
	private Fusion m_fusion;
	private int propNum;
	private bool isHideButton = false;
	
	public void SetCardDetailInfo(Card card,bool isHideButton = true)
	{
		this.enabled = true;
		m_card = card;
		this.isHideButton = isHideButton;
		this.enabled = true;
		// Assigning onClick replaces any handler set by an earlier Set call; item fields from
		// earlier calls stay stored but go unused.
		UIEventListener.Get (this.gameObject).onClick = ShowCardDetail;

	}

	public void SetSutraDetailInfo(Sutra sutra,bool isHideButton = true)
	{
		this.enabled = true;
		m_sutra = sutra;
		this.isHideButton = isHideButton;
		this.enabled = true;
		UIEventListener.Get (this.gameObject).onClick = ShowSutraDetail;
		
	}

	public void SetPropDetailInfo(Prop prop,int number = 1,bool isHideButton = true)
	{
		this.enabled = true;
		m_prop = prop;
		propNum = number;
		this.isHideButton = isHideButton;
		this.enabled = true;
		UIEventListener.Get (this.gameObject).onClick = ShowPropDetail;
		
	}

	public void SetFusionDetailInfo(Fusion fusion,bool isHideButton = true)
	{
		
		m_fusion = fusion;
		this.isHideButton = isHideButton;
		this.enabled = true;
		UIEventListener.Get (this.gameObject).onClick = ShowFusionDetail;
		
	}

	public void ShowFusionDetail(GameObject gb)
	{
		GameObject go = Instantiate (ResManager.LoadRes ("Prefab/Fusion/FusionDetail")) as GameObject;
		GameUtils.PopupComponent (go);
		IBaseView baseView = go.GetComponent<IBaseView> ();
		baseView.SetViewInfo (m_fusion);
	}

	private void ShowCardDetail(GameObject go)
	{
		GameObject cardDetail = Instantiate (ResManager.LoadRes ("Prefab/Card/CardDetail")) as GameObject;
		GameUtils.PopupComponent (cardDetail);
		IBaseView baseView = cardDetail.GetComponent<IBaseView> ();
	    baseView.SetViewInfo (m_card);
	}
	
	private void ShowSutraDetail(GameObject go)
	{
		GameObject sutraDetail = Instantiate (ResManager.LoadRes ("Prefab/Sutra/SutraDetail")) as GameObject;
		sutraDetail.SetActive (true);
		GameUtils.PopupComponent (sutraDetail);
		IBaseView baseView = sutraDetail.GetComponent<IBaseView> ();
		baseView.SetViewInfo (m_sutra);
	}
	
	private void ShowPropDetail(GameObject go)
	{
		GameObject propDetail = Instantiate (ResManager.LoadRes ("Prefab/Prop/PropInfoDetail")) as GameObject;
		propDetail.SetActive (true);
		GameUtils.PopupComponent (propDetail);
		IBaseView baseView = propDetail.GetComponent<IBaseView> ();
		// The prop view is the only one that also receives a count, which defaults to 1 in
		// SetPropDetailInfo.
		baseView.SetViewInfo (m_prop,propNum);
	}

}
