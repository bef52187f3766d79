using UnityEngine;

[System.Serializable]
public class Waves : MonoBehaviour {
	public float scale;

	public float speed;

	public float power;

	private Mesh mesh;

	private Vector3[] baseVertices;

	public Waves() {
		this.scale = 10f;
		this.speed = 1f;
		this.power = 0.3f;
	}

	public virtual void Awake() {
		this.mesh = this.GetComponent<MeshFilter>().mesh;
	}

	public virtual void Update() {
		if (baseVertices == null) {
			// The rest shape is captured once, so each frame offsets from it instead of
			// accumulating.
			this.baseVertices = mesh.vertices;
		}
		Vector3[] vertices = new Vector3[baseVertices.Length];
		for (int i = 0; (i < vertices.Length); i++) {
			Vector3 vertex = this.baseVertices[i];
			// The sine adds up to ±scale (10 by default). The Perlin term below adds 0 to power
			// (0.3).
			vertex.y = (vertex.y + (Mathf.Sin((((Time.time * speed) + baseVertices[i].x) + baseVertices[i].y) + baseVertices[i].z) * scale));
			vertex.y = (vertex.y + (Mathf.PerlinNoise(baseVertices[i].x, (baseVertices[i].y + Mathf.Sin((Time.time * 0.1f)))) * power));
			vertices[i] = vertex;
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
	}
}
