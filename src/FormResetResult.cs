/*
 * Wraps a status int with a FormResetData payload in backObj.
 */
using UnityEngine;

public class FormResetResult
{
	public int status
	{
		get;
		set;
	}

	public FormResetData backObj
	{
		get;
		set;
	}
}
