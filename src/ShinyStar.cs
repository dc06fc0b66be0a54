/*
 * After an initial delay, sweeps the shine rectangle from y 130 down to -130 at 400 units per
 * second, restarting from the top every 4 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ShinyStar : MonoBehaviour {

	public RectTransform shine;

	float t,y,d;
	float top = 130f;
	float speed = 400f;
	float step = 4f;
	public float delay = 1f;

	void Start () {
		y = top;
	}

	
	void Update () {
		if (d < delay) {
			d += Time.deltaTime;
		} else {
			t += Time.deltaTime;
			if (y > -top) {
				y -= Time.deltaTime * speed;
				shine.anchoredPosition = new Vector2 (0f, y);
			} if (t > step) {
				y = top;
				t = 0;
			}
		}
	}
}
