/*
 * Spins the object about its parent's up axis by speed degrees per frame. Each enable restarts the
 * spin at defaultSpeed, and it slows by delta per frame down to minSpeed.
 */
using UnityEngine;

public class CustomPunchRotator : MonoBehaviour {

	public float minSpeed = 1.0f;
	public float defaultSpeed = 50.0f;
	public float delta = 0.05f;

	private float speed = 10.0f;

	void OnEnable() {
		speed = defaultSpeed;
	}
	
	void Update () {
		transform.Rotate (transform.parent.up, speed, Space.World);
		speed -= delta;
		if (speed <= minSpeed) {
			speed = minSpeed;
		}
	}
}
