/*
 * Forwards each OnGUI call to the sibling Reporter component's drawing method.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour {
	private Reporter reporter;
	
	
	private void Awake () 
    {
		reporter = gameObject.GetComponent<Reporter>();        
	}
	
	void OnGUI ()
    {		
		reporter.OnGUIDraw();
	}
}
