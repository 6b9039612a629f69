/*
 * Component with no behaviour; RayCast finds the key by its object name.
 */
using UnityEngine;

[System.Serializable]
public class Key : MonoBehaviour {

	public virtual void Start ()
	{
		
	} //Start
	
	public virtual void Update ()
	{
		
	} //Update
} //Key
