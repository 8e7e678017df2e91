/*
 * Base for views that take data through SetViewInfo overloads, which do nothing unless overridden.
 * Show instantiates a prefab under parent and passes info and callback to the two-argument
 * overload.
 */
using UnityEngine;

public class IBaseView : MonoBehaviour {
	
	public virtual void SetViewInfo(object info){
		
	}
	
	
	public virtual void SetViewInfo(object info,object callbackFuntion){
		
	}
	
	
	public virtual void SetViewInfo(object info,object objects,object callbackFuntion){
		
	}
	
	
	public static IBaseView Show(GameObject parent,string prefabPath,object info,object callbackFuntion){
		GameObject dialogObject = Instantiate(ResManager.LoadRes(prefabPath)) as GameObject;
		NGUITools.AddToChild(parent,dialogObject);
		dialogObject.SetActive(true);
		// The prefab root must carry an IBaseView subclass, or view is null and the next call
		// throws.
		IBaseView view = dialogObject.GetComponent<IBaseView>();
		view.SetViewInfo(info,callbackFuntion);
		return view;
	}
	
}
