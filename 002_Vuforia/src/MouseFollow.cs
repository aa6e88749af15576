/*
 * Makes this object follow the mouse in its local XZ plane. The offset from its starting local
 * position is the cursor's distance from screen centre divided by a width-based scale.
 */
using UnityEngine;

public class MouseFollow : MonoBehaviour {

	public Camera camera;
	public float zValue;
	public Vector3 xyz;
	
	public Vector3 martyOriginal;

	private Transform transform;
	
	
	
	public float scale=125;
	
	
	public enum CoordinateSystem { World, Screen, Viewport }
	
	public CoordinateSystem convertTo;

	// Use this for initialization
	void Awake () {
		transform = GetComponent<Transform>();
		
	}
	
	void Start(){
		if(camera == null){
			camera = Camera.main;
		}
		// This is captured before Update moves the object, so every offset is measured from the
		// starting spot.
		martyOriginal=transform.localPosition;
		// This turns scale into pixels per unit. On a 1250-pixel-wide screen it becomes 10, so a
		// cursor at the right edge gives x = (1250-625)/10 = 62.5.
		scale=Screen.width/scale;
	}

	void Update () {
		Vector3 pos = Input.mousePosition;
		xyz = pos;
		pos.x = (pos.x - Screen.width/2)/scale;
		pos.z = (pos.y - Screen.height/2)/scale;
		pos.y = 0;

		if(convertTo == CoordinateSystem.World){
			pos = camera.ScreenToWorldPoint(pos);
		}else if(convertTo == CoordinateSystem.Screen){
			//Do Nothing
		}else if(convertTo == CoordinateSystem.Viewport){
			pos = camera.ScreenToViewportPoint(pos);
		}
		transform.localPosition = martyOriginal + pos;
	}

}
