/*
 * Fills an Image from GlobalData.Health on a 0–100 scale, starting empty and clamping negative
 * health to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillArea : MonoBehaviour {
	public Image progress;
	float HelthValTemp = 100f;
	// Use this for initialization
	void Start () {
		progress.fillAmount = 0;
	}
	
	void FixedUpdate () {
		HelthValTemp = GlobalData.Health / 100f;
		if (HelthValTemp <= 0 || GlobalData.Health <= 0) {
			HelthValTemp = 0;
		}
		// Drops ease down 0.2 per second; rises snap immediately.
		if (progress.fillAmount > HelthValTemp) {
			progress.fillAmount -= 0.2f*Time.deltaTime;
		} else {
			progress.fillAmount = HelthValTemp;
		}
	}
}
