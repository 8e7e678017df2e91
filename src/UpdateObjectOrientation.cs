/*
 * Mirrors this object through the sign of its local scale to match whether observerTarget is
 * active: active gives a negative x or y, inactive a positive one. Mathf.Abs keeps the magnitude,
 * so repeated calls give the same result.
 */
using UnityEngine;

public class UpdateObjectOrientation : MonoBehaviour
	{
		public GameObject observerTarget;
		/// <summary>
		/// 反转标记 展开true
		/// </summary>
		public bool isOpen = false;
		
		public void HorizontalReversal ()
		{
			if (NGUITools.GetActive (observerTarget) == true) {
				transform.localScale = new Vector3(-Mathf.Abs(transform.localScale.x),transform.localScale.y,transform.localScale.z);
			} else {
				transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x),transform.localScale.y,transform.localScale.z);				
			}
		}
		
		public void VerticalReversal ()
		{
			// The vertical flip reads the target's state 0.1 s after the call, not at call time.
			Invoke("DoVerticalReversal", 0.1f);
			
		}
		
		public void DoVerticalReversal()
		{
			if (NGUITools.GetActive (observerTarget) == true) {
				transform.localScale = new Vector3(transform.localScale.x,-Mathf.Abs(transform.localScale.y),transform.localScale.z);
			} else {
				transform.localScale = new Vector3(transform.localScale.x,Mathf.Abs(transform.localScale.y),transform.localScale.z);				
			}
			// isOpen toggles on every run, whichever branch set the scale, and HideReversal reads
			// it.
			isOpen = !isOpen;
		}

		public void HideReversal() {
			if (isOpen) {
				transform.localScale = new Vector3(transform.localScale.x,-Mathf.Abs(transform.localScale.y),transform.localScale.z);
			} 
		}
	}
