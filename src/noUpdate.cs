/*
 * Recomputes shared bullet speeds and damage every frame from marisa's base speed and stage, and
 * handles the menu buttons. These buttons select a stage between 1 and the highest reached stage,
 * return to the title, resume play with an ad, toggle marisa.hanteihyoujiflg, and page the
 * gallery. Each button first sends saisei to the object poo.
 */
using UnityEngine;
using UnityEngine.Advertisements;

//名前はnoupdateだが今はupdateしながら惨事設定してる(´・ω・`)
public class noUpdate : MonoBehaviour {
	
	//初期に使用する変数
	private GameObject sihaisya;
	private GameObject potittona;

	//ステージ調整変数
	public static int stageflg;

	//弾速を制御する変数
	public static float tamaspeedakanaihu;
	public static float tamaspeedaokunai;
	public static float tamaspeedkinaihu;

	public static float tamaspeedmidorimaru;
	public static float tamaspeedhuda;
	public static float tamaspeedonmyo;
	public static float tamaspeedmurasakikunai;
	
	
	//ダメージを制御する変数
	public static float damagEakanaihu;
	public static float damagEkinaihu;
	public static float damagEaokunai;

	public static float damagEmidorimaru;
	public static float damagEhuda;
	public static float damagEonmyo;
	public static float damagEmurasakikunai;

	//bgm設定
	private GameObject titlebgm;
	private GameObject marissa;

	void Start () {


		potittona = GameObject.Find("poo"	);
		sihaisya = GameObject.Find("Canvas"	);
		marissa = GameObject.Find("霧雨魔理沙1");
		titlebgm = GameObject.Find("titlebgm");

		 Advertisement.Initialize ("YOUR_GAME_ID", false); //広告初期化

		stageflg = 1;

		//1から選んだ場合、前回のステージを選び直すようにする。   4から選んだ場合3から選び直し。
		if (marisa.toutatustage != 1){
			stageflg = marisa.toutatustage -1;
		}


	}

	void Update () {

//スカーレットみたいに周期でずっと設定しないとダメ

		tamaspeedakanaihu = 4 * marisa.kisospeed ;
		tamaspeedaokunai = 5 * marisa.kisospeed ;
		tamaspeedkinaihu = 3.5f * marisa.kisospeed ;

		tamaspeedmidorimaru = 3 * marisa.kisospeed ;
		tamaspeedhuda = 10 * marisa.kisospeed;
		tamaspeedonmyo = 3 * marisa.kisospeed;
		tamaspeedmurasakikunai = 3 * marisa.kisospeed;

		// Set every frame from marisa.stageflg, the stage being played, not from this class's
		// stageflg. Each stage adds 3: at stage 2 this is 16+6=22.
		damagEakanaihu = 16 + marisa.stageflg * 3;
		damagEkinaihu = 18 + marisa.stageflg * 3	;
		damagEaokunai = 20 + marisa.stageflg * 3;

		damagEmidorimaru = 17 + marisa.stageflg * 3;
		damagEhuda = 19 + marisa.stageflg * 3;
		damagEonmyo = 18 + marisa.stageflg * 3;
		damagEmurasakikunai = 19 + marisa.stageflg * 3;
	
	}

	//ここからボタンシリーズ

	public void migiPush(){
		potittona.gameObject.SendMessage("saisei");
		
		stageflg ++;
		// The value is clamped to 200 and then to toutatustage, so the selector never passes the
		// highest reached stage.
		if (stageflg > 200){stageflg = 200;}
		if (stageflg > marisa.toutatustage){
		stageflg = marisa.toutatustage;
		}


	}
	public void hidariPush(){
		potittona.gameObject.SendMessage("saisei");
		
		stageflg--;
		// The lower bound is 1, matching the floor set in Start.
		if (stageflg < 1){stageflg = 1;}


	}
	public void gotitlePush(){
		potittona.gameObject.SendMessage("saisei");

		marisa.gamestate = 1;
		marisa.life = 100;
		
		// The reached stage advances only when the stage just played is the highest reached one.
		if (marisa.stageflg == marisa.toutatustage){
		marisa.toutatustage ++;
		}

		titlebgm.gameObject.SendMessage("saisei");
		marissa.gameObject.SendMessage("save");

	}

	public void saikaiPush(){
		potittona.gameObject.SendMessage("saisei");
		// Life is refilled before state 2 restarts play, and the ad is shown only if Advertisement
		// reports that it is ready.
		marisa.life = 100;
		marisa.gamestate = 2;

		//はい！広告だしまーす！

		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		}

	}

	public void hanteiPush(){
		potittona.gameObject.SendMessage("saisei");

			// The flag flips between 0 and 1, and any value other than 0 becomes 0.
			if (marisa.hanteihyoujiflg == 0){

				marisa.hanteihyoujiflg = 1;
			} else {

				marisa.hanteihyoujiflg = 0;
			}

	}

	public void gallarymigiPush(){
		potittona.gameObject.SendMessage("saisei");
		// kosakujo is sent to Canvas before the page changes, and gallery pages stay between 1 and
		// 15.
		sihaisya.gameObject.SendMessage("kosakujo");
		sihaisyacanvas.gallarypage ++;
		if (sihaisyacanvas.gallarypage >15){sihaisyacanvas.gallarypage = 15;}
		
	}
	public void gallaryhidariPush(){
		potittona.gameObject.SendMessage("saisei");
		sihaisya.gameObject.SendMessage("kosakujo");
		sihaisyacanvas.gallarypage --;
		// The lower bound keeps the gallery page at 1 or above.
		if (sihaisyacanvas.gallarypage < 1){sihaisyacanvas.gallarypage = 1;}
	}
}
