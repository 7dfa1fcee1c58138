/*
 * While marisa.gamestate is 2, lowers jikan by one per elapsed second and shows it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeScript : MonoBehaviour {
	private float timeleft;	//制限時間を管理するための変数

	/// <summary>
	/// 開始時
	/// </summary>
	void Start () {
	
	}
	
	/// <summary>
	/// 毎フレーム
	/// </summary>
	void Update () {
		if (marisa.gamestate == 2) {
			timeleft -= Time.deltaTime;
			// timeleft starts at 0, so the first state-2 frame drops jikan at once.
			if (timeleft <= 0) {
				marisa.jikan--;
				timeleft = 1;
			}
		}
		GetComponent<Text>().text = "time:" + marisa.jikan;

	}
}
