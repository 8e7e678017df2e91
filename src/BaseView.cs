/*
 * On Awake, fills the subclass's public properties from its own hierarchy. Each property is
 * matched to a transform by name, ignoring case, surrounding spaces and "(Clone)". GameObject
 * properties receive the found object, and other properties receive its component of the
 * property's type. CallAwake then runs.
 */
using UnityEngine;
using System.Reflection;
using System;
using System.Diagnostics;

public class BaseView : MonoBehaviour {
	
	
	void Awake()
	{
		Stopwatch w = new Stopwatch();
		w.Start();
		Type type = this.GetType();
		// GetProperties yields public properties only, and those with no matching transform are
		// left unchanged.
		PropertyInfo[] infos = type.GetProperties();
		for(int i=0;i<infos.Length;++i){
			Transform childTransform = FindTransform(transform,infos[i].Name);
			if( childTransform !=null){
				if( infos[i].PropertyType.Name=="GameObject" ){
					infos[i].SetValue(this,childTransform.gameObject,null);
				}
				else{
					// A match lacking a component of that type sets the property to null.
					infos[i].SetValue(this,childTransform.GetComponent(infos[i].PropertyType),null);
				}
			}
		}
		w.Stop();
		GLogger.Log("=======****==="+w.Elapsed);
		// Overrides of CallAwake run after binding, so they can use the bound properties.
		CallAwake();
	}
	
	
	protected virtual void CallAwake(){}
	
	public Transform FindTransform(Transform parent,string childName){
		childName = childName.ToLower();
		// The root itself is checked first, so a property named like the root binds to it.
		if(parent.name.Replace("(Clone)",string.Empty).Trim().ToLower()==childName){
			return parent;
		}
		int childCount = parent.childCount;
		if( childCount>0 ){
			for( int i=0;i<childCount;++i){
				Transform _transform = parent.GetChild(i);
				if( _transform.name.Replace("(Clone)",string.Empty).Trim().ToLower()==childName ){
					return _transform;
				}
			}
			
			// Direct children are scanned before any deeper recursion, so "OkButton" binds to a
			// direct child "okbutton(Clone)" over a deeper match.
			for( int i=0;i<childCount;++i){
				Transform _transform = parent.GetChild(i);
				_transform = FindTransform(_transform,childName);
				if( _transform == null )continue;
				
				if( _transform.name.Replace("(Clone)",string.Empty).Trim().ToLower()==childName ){
					return _transform;
				}
			}
			return null;
		}
		return null;
	}


}
