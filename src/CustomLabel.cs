/*
 * Holds inspector references to a title object and a label, with no behavior.
 */
using UnityEngine;

public class CustomLabel : MonoBehaviour
{
	public GameObject title;
	public UILabel label;
}
