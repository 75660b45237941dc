/*
 * A calendar cell whose "Name" label Init looks up and sets; AppendActivity adds a new line to it,
 * so Init must run first.
 */
using UnityEngine;

public class ActivityCalendarItem : MonoBehaviour {

    private UILabel label;

	public void Init (string name) {
        label = transform.FindChild("Name").GetComponent<UILabel>();
        label.text = name;
	}

    public void AppendActivity(string name)
    {
        label.text = label.text + "\n" + name;        
    }
}
