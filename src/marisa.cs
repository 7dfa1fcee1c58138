/*
 * Player component whose statics hold state every script shares. While playing (gamestate 2),
 * Update ends the game at life 0 or below (3) before checking for time out (4). It then writes the
 * life text and shows the hitbox marker when hanteihyoujiflg is 1.
 */
using UnityEngine;
using UnityEngine.UI;

//自機
public class marisa : MonoBehaviour {

	//1タイトル 2プレイ中 3ゲームオーバー 4ステージクリア
	public static int gamestate = 1;
	public static float life = 100;
	public static int jikan;
	public static int stageflg;
	public static int toutatustage;
	public static int saketatama;
	public static int hanteihyoujiflg;

	//弾速と召喚間隔の基礎倍率
	public static float kisospeed = 1;
	public static float kisokankaku = 1;

	GameObject lifeText;
	GameObject hantei;

	/// <summary>
	/// Loads the reached stage from saves, with 1 as the default.
	/// </summary>
	void Awake () {
		//noUpdateのStartより先に読み込む
		toutatustage = PlayerPrefs.GetInt("toutatustage", 1);
	}

	void Start () {
		lifeText = GameObject.Find("lifeText");
		hantei = transform.FindChild("hantei").gameObject;
	}

	void Update () {
		if (gamestate == 2){
			if (life <= 0){
				gamestate = 3;
			} else if (jikan <= 0){
				gamestate = 4;
			}
		}

		lifeText.GetComponent<Text>().text = "life:" + life;
		//当たり判定表示
		hantei.SetActiveRecursively(hanteihyoujiflg == 1);
	}

	void Damage (float damage) {
		life -= damage;
	}

	void save () {
		PlayerPrefs.SetInt("toutatustage", toutatustage);
		PlayerPrefs.Save();
	}
}
