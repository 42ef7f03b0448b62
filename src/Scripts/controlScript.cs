/*
 * Shows the done or failed panel on request and deactivates every listed button; the panels and
 * the buttons array must be assigned before any call, as Level does.
 */
using UnityEngine;

[System.Serializable]
public class controlScript : MonoBehaviour {
	
	public GameObject levelDonePanel;
	public GameObject levelFailedPanel;
	public GameObject[] buttons;

	public virtual void fireDone (){
		levelDonePanel.SetActive(true);
	}

	public virtual void fireFailed (){
		levelFailedPanel.SetActive(true);
	}

	public virtual void destroyButtons (){
		foreach(GameObject button in buttons)
			Destroy(button);
	}
}
