using UnityEngine;

[System.Serializable]
public class WaterMovement : MonoBehaviour {
	public float speed;

	public float alpha;

	public float waveScale;

	public WaterMovement() {
		this.speed = 0.7f;
		this.alpha = 0.5f;
		this.waveScale = 3;
	}

	public virtual void Update() {
		// PingPong keeps Time.time * speed between 0 and 100, so the offset sweeps 0 to 15 and
		// back. At speed 0.7 one sweep takes about 143 s.
		float f = Mathf.PingPong(Time.time * speed, 100) * 0.15f;
		this.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(f, f);
		Color color = this.gameObject.GetComponent<Renderer>().material.color;
		color.a = alpha;
		this.gameObject.GetComponent<Renderer>().material.color = color;
		this.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(waveScale, waveScale);
	}
}
