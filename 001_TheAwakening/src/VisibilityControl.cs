using UnityEngine;

public class VisibilityControl : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// This toggles the whole GameObject, including its children and components.
    /// </summary>
    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
