/*
 * Cycles the renderer's material colour back and forth between two colours, each leg taking
 * duration seconds.
 */
using UnityEngine;

public class changeMatColor : MonoBehaviour {

public Color colorStart;
public Color colorEnd;

public float duration = 1f;
private Renderer rend;

	public void Start() {

		rend = GetComponent<Renderer>();

	}

	public void Update() {

		// PingPong with duration 2 at Time.time 3 gives 1, so t is 0.5.
		float t = Mathf.PingPong(Time.time, duration) / duration;
		rend.material.color = Color.Lerp(colorStart, colorEnd, t);

	}
}
