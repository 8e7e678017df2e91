/*
 * A tip entry: a numeric id paired with its text content.
 */
using UnityEngine;

public class TipData 
{
	public TipData ()
	{
	}
	
	public int id{ get;set;}
	public string content{get;set;}
}
