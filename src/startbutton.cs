/*
 * Labels a child text with the current stage each frame; startPush sends saisei to two scene
 * objects and starts play with stage-scaled time.
 */
using UnityEngine;
using UnityEngine.UI;

public class startbutton : MonoBehaviour {
	GameObject tekisuto;
	GameObject potittona;
	GameObject playbgm;

	/// <summary>
	/// 開始時
	/// </summary>
	void Start () {
		tekisuto = transform.FindChild("Text").gameObject;
		playbgm = GameObject.Find ("playbgm");
		potittona = GameObject.Find ("poo");
		 
	}
	
	/// <summary>
	/// 毎フレーム
	/// </summary>
	void Update () {
		tekisuto.GetComponent<Text> ().text = "Stage " + noUpdate.stageflg;
	}

	public void startPush() {
		potittona.gameObject.SendMessage ("saisei");
		playbgm.gameObject.SendMessage ("saisei");
		// Copied first because the time below reads marisa.stageflg, so stage 2 gives 18 + 2 * 3 =
		// 24.
		marisa.stageflg = noUpdate.stageflg;
		marisa.gamestate = 2;
		//ステージ数に応じて時間を増やす
		marisa.jikan = 18 + marisa.stageflg * 3;
	}
}
