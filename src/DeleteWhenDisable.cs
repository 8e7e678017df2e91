/*
 * Destroys its GameObject whenever this component is disabled, including when the object is
 * deactivated.
 */
using UnityEngine;

public class DeleteWhenDisable : MonoBehaviour
	{
		public void OnDisable(){
			Destroy(gameObject);
		}
	}
