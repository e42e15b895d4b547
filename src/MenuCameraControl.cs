/*
 * Moves the camera between two anchor transforms by tweening a 0-to-1 blend value, and setting
 * that value repositions the camera at once. Static callbacks announce the start and end of each
 * two-second move toward the game or the menu.
 */
using UnityEngine;

public class MenuCameraControl : MonoBehaviour {

	public Transform pos0, pos1;
	[Range(0,1)] public float _CameraPosition = 0;
	
	public static System.Action onMoveToGameBegin, onMoveToGameFinish;
	public static System.Action onMoveToMenuBegin, onMoveToMenuFinish;
	
	/// <summary>
	/// The tween drives this property by name, so its setter is what moves the camera; writing the
	/// field alone skips UpdatePosition.
	/// </summary>
	public float _camera_position {
		get { return _CameraPosition; }
		set {
			_CameraPosition = value;
			UpdatePosition ( _CameraPosition );
		}
	}

	// Use this for initialization
	void Start () {
		UpdatePosition ( 0 );
	}
	
	public void MoveToGame() {

		if ( onMoveToGameBegin != null ) onMoveToGameBegin();
		
		Go.to ( this, 2,
		       new GoTweenConfig()
				.floatProp("_camera_position", 1)
				.setEaseType( GoEaseType.CubicInOut )
				.onComplete( (f) =>{ 
						if ( onMoveToGameFinish != null ) onMoveToGameFinish();
						} )
		);
	}
	
	public void MoveToMenu() {

		if ( onMoveToMenuBegin != null ) onMoveToMenuBegin();

		Go.to ( this, 2,
		       new GoTweenConfig()
				.floatProp("_camera_position", 0)
				.setEaseType( GoEaseType.CubicInOut )
				.onComplete( (f) =>{ if ( onMoveToMenuFinish != null ) onMoveToMenuFinish(); } )
		);
	}
	
	/// <summary>
	/// Position blends linearly and rotation spherically, so t of 0 gives pos0, 1 gives pos1 and
	/// 0.5 the midpoint.
	/// </summary>
	void UpdatePosition( float t ) {
		
		transform.position = Vector3.Lerp ( pos0.position, pos1.position, t );
		transform.rotation = Quaternion.Slerp ( pos0.rotation, pos1.rotation, t );
		
	}
	
	[ContextMenu("UpdateCameraPos")]
	void UpdatePosDebug() {
		transform.position = Vector3.Lerp ( pos0.position, pos1.position, _camera_position );
		transform.rotation = Quaternion.Slerp ( pos0.rotation, pos1.rotation, _camera_position );
	}
	
}
