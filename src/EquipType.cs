using UnityEngine;

/// <summary>
/// Declares no fields or logic of its own.
/// </summary>
public class EquipType : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}

}
