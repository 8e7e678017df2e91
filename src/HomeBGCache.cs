/*
 * Exposes the most recently awoken instance and its gb; GetInstance returns null before any Awake
 * has run.
 */
using UnityEngine;

public class HomeBGCache:MonoBehaviour { 
	public GameObject gb;

	private static HomeBGCache instance;
	void Awake()
	{
		instance = this;
	}
	public static HomeBGCache GetInstance()
	{
		return instance;
	}
}
