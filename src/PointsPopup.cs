using UnityEngine;

//non-Procedural, because of Cursed
public class PointsPopup : MonoBehaviour {

	public UnityEngine.UI.Text _PointsText;
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Shows the score as digits, e.g. 250 becomes "250".
	/// </summary>
	public void SetPoints(int points) {
		_PointsText.text = points.ToString ();
	}
	
	/// <summary>
	/// Destroys the whole popup object.
	/// </summary>
	public void Kill() {
		Destroy ( gameObject );
	}
}
