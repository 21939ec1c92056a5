/*
 * On start the object is shifted by PositionOffset and may get a random rotation. While it lives,
 * any attached Light changes intensity over time. Once LifeTime seconds pass, it spawns the
 * optional SpawnEnd object at its current pose and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleSetting : MonoBehaviour
{
	public float LightIntensityMult;
	public float LifeTime;
	public Vector3 PositionOffset;
	public bool RandomRotation;
	public GameObject SpawnEnd;
	private float startTime;

	public ParticleSetting() {
		this.LightIntensityMult = -0.5f;
		this.LifeTime = 1;
	}

	public virtual void Start() {
		this.startTime = Time.time;
		this.gameObject.transform.position = this.gameObject.transform.position + this.PositionOffset;
		if (this.RandomRotation) {
			Quaternion rotation = this.gameObject.transform.rotation;
			// The x, y and z components each come from a separate random rotation, and w keeps its
			// previous value.
			rotation.x = UnityEngine.Random.rotation.x;
			this.gameObject.transform.rotation = rotation;
			rotation = this.gameObject.transform.rotation;
			rotation.y = UnityEngine.Random.rotation.y;
			this.gameObject.transform.rotation = rotation;
			rotation = this.gameObject.transform.rotation;
			rotation.z = UnityEngine.Random.rotation.z;
			this.gameObject.transform.rotation = rotation;
		}
	}

	public virtual void Update() {
		if (Time.time > this.startTime + this.LifeTime) {
			if (this.SpawnEnd) {
				UnityEngine.Object.Instantiate(this.SpawnEnd, this.transform.position, this.transform.rotation);
			}

			UnityEngine.Object.Destroy(this.gameObject);
		}

		// LightIntensityMult is a change per second: at the default of -0.5, an intensity of 1
		// reaches 0 after 2 seconds.
		if (this.gameObject.GetComponent<Light>()) this.GetComponent<Light>().intensity = this.GetComponent<Light>()
		.intensity + this.LightIntensityMult * Time.deltaTime;
	}

}
