using UnityEngine;

//non-Procedural, because of Cursed
public class SpriteRotator : MonoBehaviour {

	public Vector3 _Rotation, _MushroomMove;
	float timer = 0;
	Vector3 vel, dest;
	
	
	// Update is called once per frame
	void Update () {
		transform.Rotate( _Rotation * Time.deltaTime);
		
		timer -= Time.deltaTime;
		if ( timer < 0 ) {
			// Every two seconds a new target lies on a sphere scaled by _MushroomMove.
			timer = 2;
			dest = Vector3.Scale ( Random.onUnitSphere, _MushroomMove );
		}
		
		// Eases over about two seconds; vel persists across frames.
		transform.localPosition = Vector3.SmoothDamp ( transform.localPosition, dest, ref vel, 2 );
	}
}
