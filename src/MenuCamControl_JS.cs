/*
 * Each frame the camera eases toward currentMount and widens its field of view by how far it moved
 * that frame, so setMount alone retargets it. Position always closes 10% of the gap per frame,
 * while speedFactor sets only the rotation blend.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuCamControl_JS : MonoBehaviour
{
	public float speedFactor;
	public float zoomFactor;
	public Transform currentMount;
	public Camera cameraComponent;
	private Vector3 lastPosition;

	public MenuCamControl_JS() {
		this.speedFactor = 0.1f;
		this.zoomFactor = 1f;
	}

	public virtual void Start() => this.lastPosition = this.transform.position;

	public virtual void Update() {
		this.transform.position = Vector3.Lerp(this.transform.position, this.currentMount.position, 0.1f);
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, this.currentMount.rotation, this.speedFactor);
		// Distance covered this frame in world units, not divided by Time.deltaTime.
		float currentSpeed = Vector3.Magnitude(this.transform.position - this.lastPosition);
		// At rest this gives 60; faster frames widen it by zoomFactor per unit moved.
		this.cameraComponent.fieldOfView = 60 + currentSpeed * this.zoomFactor;
		// Stored after moving so the next frame measures only that frame's motion.
		this.lastPosition = this.transform.position;
	}

	public virtual void setMount(Transform newMount) => this.currentMount = newMount;

}
