/*
 * Drives one scene's per-frame presentation from static state on the marisa class. It picks which
 * of three BGM objects is audible, shows or hides the title, play, result and gallery UI, and
 * spawns prefabs on timers while marisa.gamestate is 2. Start caches every UI and audio object by
 * name, and Update then only toggles and writes to those cached references. The gallery runs on
 * the static gallaryflg and gallarypage: Update writes the caption or an unlock message,
 * gohokirikae swaps the prefab parented to the main camera, and gallaryPush and serihukirikae send
 * "saisei" to the poo object before flipping their flags.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class sihaisyacanvas : MonoBehaviour {
	/// <summary>
	/// Holds the prefab most recently loaded by gohokirikae. Each unlocked page overwrites it, and
	/// a locked page leaves the previous prefab here.
	/// </summary>
	public GameObject saiseione;
	/// <summary>
	/// Update shows the gallery caption when this is 1 and blanks it when this is 0. Start sets it
	/// to 1 and serihukirikae flips it; being static, it is shared by every instance and by other
	/// scripts.
	/// </summary>
	public static int serihuflg;
	GameObject potittona,serihuonoff,serihuText,title;
	
	/// <summary>
	/// With gallaryflg 1, Update shows the gallery widgets and hides the title controls.
	/// gallarypage selects the caption and prefab, and only pages 1 to 15 are handled. Start resets
	/// gallarypage to 1 but leaves gallaryflg unchanged, so its earlier value persists for as long
	/// as the static does.
	/// </summary>
	public static int gallaryflg,gallarypage;//フラグ好きに
	GameObject migibutton,hidaributton,startButton,lifeText,timeText,kaihiText,GameOver,gotitleButton,saikaiButton;
	GameObject stageclear,hanteiButton,galleryButton,pageText;
	GameObject saiseiRaw,migigalleryButton,hidarigalleryButton;
	/// <summary>
	/// Per-spawner timers in seconds. They advance only while gamestate is 2 and are reset only
	/// inside Update, so a partial count carries over when play stops and into the next play.
	/// </summary>
	float timeElapsed1,timeElapsed2,timeElapsed3,timeElapsed4,timeElapsed5,timeElapsed6,timeElapsed7;
	GameObject titlebgm,playbgm,clearbgm;
	/// <summary>
	/// Spawn prefabs. This class never assigns them, so each must be set before Update instantiates
	/// it.
	/// </summary>
	public GameObject akanaihu,aokunai,kinaihu,midorimaru,tamahuda,tamaonmyo,tamamurasakiuroko;
	/// <summary>
	/// Spawn intervals in seconds. Update recomputes them every frame, so any value set from
	/// outside is overwritten on the next frame.
	/// </summary>
	public float syoukankankakuakanaihu,syoukankankakuaokunai,syoukankankakukinaihu,syoukankankakumidorimaru,syoukankankakutamahuda,syoukankankakutamaonmyo,syoukankankakutamamurasakiuroko;
	// Use this for initialization
	int katihajime;	
	/// <summary>
	/// The camera whose children form the gallery display. kosakujo and gohokirikae destroy all of
	/// its children, so anything else parented to this camera is removed too.
	/// </summary>
	GameObject maincamesan;
	/// <summary>
	/// Resets the static caption and page state, then caches objects by name. GameObject.Find skips
	/// inactive objects and returns null when nothing matches, so each named object must exist and
	/// be active at this point. Update later deactivates many of them and relies on these cached
	/// references to turn them back on.
	/// </summary>
	void Start () 
	{
		serihuflg = 1;
		gallarypage = 1;
		
		potittona = GameObject.Find("poo");
		serihuonoff = GameObject.Find("serihuonoff");
		serihuText = GameObject.Find("serihuText");
		// Initializes the Unity Ads SDK with test mode off; no other line in this class calls the
		// ads API.
		Advertisement.Initialize("YOUR_GAME_ID", false); // 引数に ID を指定します; // どのサイトに広告として出すかという目印
		
		pageText = GameObject.Find("pageText");
		
		maincamesan = GameObject.Find("Main Camera");
		
		// Searches for the name seiseiRaw, so the scene object must carry that spelling even
		// though the field is saiseiRaw.
		saiseiRaw = GameObject.Find("seiseiRaw");
		
		migigalleryButton = GameObject.Find("migigalleryButton");
		hidarigalleryButton = GameObject.Find("hidarigalleryButton");
		
		hanteiButton = GameObject.Find("hanteiButton");
		galleryButton = GameObject.Find("galleryButton");
		title = GameObject.Find("title");
		titlebgm = GameObject.Find("titlebgm");
		clearbgm = GameObject.Find("clearbgm");
		playbgm = GameObject.Find("playbgm");
		migibutton = GameObject.Find("migibutton");
		hidaributton = GameObject.Find("hidaributton");
		
		startButton = GameObject.Find("startButton");
		lifeText = GameObject.Find("lifeText");
		timeText = GameObject.Find("timeText");
		
		kaihiText = GameObject.Find("kaihiText");
		
		
		GameOver = GameObject.Find("GameOver");
		gotitleButton = GameObject.Find("gotitleButton");
		saikaiButton = GameObject.Find("saikaiButton");
		stageclear = GameObject.Find("stageclear");
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Each page block first writes the caption, then replaces it with a lock message when
		// marisa.toutatustage is at or below that page's threshold. Example: with toutatustage 25,
		// page 2 checks 25 <= 20, which is false, so the caption stays; page 3 checks 25 <= 30,
		// which is true, so the lock text shows. A page outside 1 to 15 leaves the text as an
		// earlier frame set it.
		if(gallarypage == 1){
		serihuText.GetComponent<Text>().text = "【あざとい魔理沙ちゃん】";
			if(marisa.toutatustage<=10){serihuText.GetComponent<Text>().text="このギャラリーは、10ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 2){
		serihuText.GetComponent<Text>().text = "【霊夢vs魔理沙】";	
		if(marisa.toutatustage<=20){serihuText.GetComponent<Text>().text="このギャラリーは、20ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 3){
		serihuText.GetComponent<Text>().text = "【妹紅と対峙する魔理沙】";	
		if(marisa.toutatustage<=30){serihuText.GetComponent<Text>().text="このギャラリーは、30ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 4){
		serihuText.GetComponent<Text>().text = "【かっこいい歩き方を模索する魔理\n沙さん】";	
		if(marisa.toutatustage<=40){serihuText.GetComponent<Text>().text="このギャラリーは、40ステージを\nクリアで解禁されます";}
			}	
		if(gallarypage == 5){
		serihuText.GetComponent<Text>().text = "【斬られ役を熱演する魔理沙さん\n１】";	
		if(marisa.toutatustage<=50){serihuText.GetComponent<Text>().text="このギャラリーは、50ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 6){
		serihuText.GetComponent<Text>().text = "【反抗期魔理沙ちゃん1】";	
		if(marisa.toutatustage<=60){serihuText.GetComponent<Text>().text="このギャラリーは、60ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 7){
		serihuText.GetComponent<Text>().text = "【斬られ役を熱演する魔理沙さん\n２】";	
		if(marisa.toutatustage<=70){serihuText.GetComponent<Text>().text="このギャラリーは、70ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 8){
		serihuText.GetComponent<Text>().text = "【宙返りする魔理沙ちゃん】";	
		if(marisa.toutatustage<=80){serihuText.GetComponent<Text>().text="このギャラリーは、80ステージを\nクリアで解禁されます";}
			}	
		if(gallarypage == 9){
		serihuText.GetComponent<Text>().text = "【臨戦態勢魔理沙さん】";	
		if(marisa.toutatustage<=90){serihuText.GetComponent<Text>().text="このギャラリーは、90ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 10){
		serihuText.GetComponent<Text>().text = "【伝統芸能】";	
		if(marisa.toutatustage<=100){serihuText.GetComponent<Text>().text="このギャラリーは、100ステージを\nクリアで解禁されます";}
		}	
		// From here the thresholds step by 20 instead of 10: page 11 needs more than 120 and page
		// 15 more than 200. These match the checks in gohokirikae.
		if(gallarypage == 11){
		serihuText.GetComponent<Text>().text = "【怪しいダンスを踊る魔理沙ちゃん\n１】";	
		if(marisa.toutatustage<=120){serihuText.GetComponent<Text>().text="このギャラリーは、120ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 12){
		serihuText.GetComponent<Text>().text = "【反抗期魔理沙ちゃん2】";	
		if(marisa.toutatustage<=140){serihuText.GetComponent<Text>().text="このギャラリーは、140ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 13){
		serihuText.GetComponent<Text>().text = "【怪しいダンスを踊る魔理沙ちゃん\n２】";	
		if(marisa.toutatustage<=160){serihuText.GetComponent<Text>().text="このギャラリーは、160ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 14){
		serihuText.GetComponent<Text>().text = "【反抗期魔理沙ちゃん3】";	
		if(marisa.toutatustage<=180){serihuText.GetComponent<Text>().text="このギャラリーは、180ステージを\nクリアで解禁されます";}
		}	
		if(gallarypage == 15){
		serihuText.GetComponent<Text>().text = "【蹂躙されてしまう魔理沙】ここま\nで遊んでくれてありがとう！";	
		if(marisa.toutatustage<=200){serihuText.GetComponent<Text>().text="このギャラリーは、200ステージを\nクリアで解禁されます";}
		}	
		// Runs after every page block, so blanking overrides any caption or lock message written
		// above in the same frame.
		if(serihuflg == 0){
		serihuText.GetComponent<Text>().text =string.Empty;
		}
		
		// katihajime turns this into an edge trigger. "saisei" goes to clearbgm only on the first
		// frame gamestate is 4. The next block clears the latch as soon as the state changes, so
		// each new entry into state 4 triggers it again.
		if(katihajime == 0 &&marisa.gamestate == 4){
		katihajime = 1;
		clearbgm.gameObject.SendMessage("saisei");
		
		}
		if(marisa.gamestate != 4){
		katihajime = 0;
		}
		
		// Exactly one of the three AudioSources is unmuted each frame: state 1 picks titlebgm,
		// state 4 picks clearbgm, and every other value, including 2 and 3, picks playbgm. Only
		// mute changes here, so nothing in this block restarts or stops playback.
		if(marisa.gamestate == 1){
		titlebgm.GetComponent<AudioSource>().mute = false;
		playbgm.GetComponent<AudioSource>().mute = true;
		clearbgm.GetComponent<AudioSource>().mute = true;
		} else if(marisa.gamestate == 4) {
		titlebgm.GetComponent<AudioSource>().mute = true;
		clearbgm.GetComponent<AudioSource>().mute = false;	
		playbgm.GetComponent<AudioSource>().mute = true;
		} else {
		// Writes a log line on every frame that takes this branch.
		Debug.Log(marisa.gamestate + "+now");
		clearbgm.GetComponent<AudioSource>().mute = true;
		titlebgm.GetComponent<AudioSource>().mute = true;
		playbgm.GetComponent<AudioSource>().mute = false;
		}
		
		
		// The page number and marisa.saketatama are rewritten every frame, even while these texts
		// are inactive.
		pageText.GetComponent<Text>().text = "Page:" + gallarypage;
		kaihiText.GetComponent<Text>().text = "これまでに避けた弾数:" + (marisa.saketatama) ;
		
		// Each interval is a fixed factor divided by marisa.kisokankaku, so a larger kisokankaku
		// spawns faster. Example: kisokankaku 2 gives 1.6/2 = 0.8 s here and 10/2 = 5 s for
		// tamaonmyo. With kisokankaku 0 the float division gives infinity and no timer ever
		// reaches its interval. A negative value makes every interval negative, so every timer
		// fires each frame.
		syoukankankakuakanaihu = 1.6f*(1f/marisa.kisokankaku);
		syoukankankakuaokunai = 0.6f*(1f/marisa.kisokankaku);
		syoukankankakukinaihu = 1.4f*(1f/marisa.kisokankaku);
		syoukankankakumidorimaru = 2.5f*(1f/marisa.kisokankaku);
		syoukankankakutamahuda = 0.7f*(1f/marisa.kisokankaku);
		syoukankankakutamaonmyo = 10f*(1f/marisa.kisokankaku);
		syoukankankakutamamurasakiuroko = 2f*(1f/marisa.kisokankaku);
		
		
		// Each timer adds the frame time and fires on reaching its interval. Which spawners fire
		// depends on marisa.stageflg % 50, so the pattern repeats every 50 stages and a remainder
		// of 0 (stage 50, 100, ...) enables all seven. Example: stage 8 enables the first four
		// timers, while stage 83 gives 33 and enables only the first and last. A negative stageflg
		// gives a negative remainder, which matches none of the conditional timers.
		if(marisa.gamestate == 2){
		
			// Paced by the akanaihu interval but instantiates aokunai. It has no stage condition,
			// so it fires on every stage.
			timeElapsed1 += Time.deltaTime;
			if (timeElapsed1 >= syoukankankakuakanaihu) {
 			Instantiate(aokunai,new Vector3( -1.23f,3.25f,-12f), new Quaternion(0, 0, 0, 0));
   			timeElapsed1 = 0.0f;
			}
			
			timeElapsed2 += Time.deltaTime;
			// Paced by the aokunai interval but instantiates akanaihu. The reset sits inside the
			// stage check, so on unlisted stages this timer keeps growing and fires on the first
			// frame of a listed stage.
			if (timeElapsed2 >= syoukankankakuaokunai) {
				if(marisa.stageflg %50 == 2 || marisa.stageflg %50 ==4 || marisa.stageflg %50 ==7 || marisa.stageflg %50 ==8 || marisa.stageflg %50 ==13 || marisa.stageflg %50 ==14 || marisa.stageflg %50 ==15 || marisa.stageflg %50 ==16 || marisa.stageflg %50 ==25 || marisa.stageflg %50 ==26 || marisa.stageflg %50 ==27 || marisa.stageflg %50 ==28 || marisa.stageflg %50 ==29 || marisa.stageflg %50 ==30 || marisa.stageflg %50 ==31 || marisa.stageflg %50 ==32 || marisa.stageflg %50 ==49|| marisa.stageflg %50 ==0  ){
   			timeElapsed2 = 0.0f;
 			Instantiate(akanaihu,new Vector3( -1.23f,1.33f,-12f), new Quaternion(0, 0, 0, 0));
				}
			}
			
			timeElapsed3 += Time.deltaTime;
			// From here each timer resets whenever it expires, whether or not the stage matched,
			// so an unlisted stage only skips that spawn.
			if (timeElapsed3 >= syoukankankakukinaihu) {
				if(marisa.stageflg %50 == 3 ||marisa.stageflg %50 == 4|| marisa.stageflg %50 == 6|| marisa.stageflg %50 == 8|| marisa.stageflg %50 == 11|| marisa.stageflg %50 == 12 || marisa.stageflg %50 == 15|| marisa.stageflg %50 == 16 || marisa.stageflg %50 == 21|| marisa.stageflg %50 == 22|| marisa.stageflg %50 == 23|| marisa.stageflg %50 == 24|| marisa.stageflg %50 == 29|| marisa.stageflg %50 == 30 || marisa.stageflg %50 == 31|| marisa.stageflg %50 == 32|| marisa.stageflg %50 == 41|| marisa.stageflg %50 == 42|| marisa.stageflg %50 == 43|| marisa.stageflg %50 == 44|| marisa.stageflg %50 == 45|| marisa.stageflg %50 == 46|| marisa.stageflg %50 == 47|| marisa.stageflg %50 == 48|| marisa.stageflg %50 ==0 ){
				Instantiate(kinaihu,new Vector3( 3.82f,1.334412f,-12f), new Quaternion(0, 0, 0, 0));
				Instantiate(kinaihu,new Vector3( -8.05f,1.334412f,-12f), new Quaternion(0, 0, 0, 0));
				}
   			timeElapsed3 = 0.0f;
			}
			
			timeElapsed4 += Time.deltaTime;
			if (timeElapsed4 >= syoukankankakumidorimaru) {
				if(marisa.stageflg %50 == 5 || marisa.stageflg %50 == 6|| marisa.stageflg %50 == 7|| marisa.stageflg %50 == 8|| marisa.stageflg %50 == 10|| marisa.stageflg %50 == 12|| marisa.stageflg %50 == 14|| marisa.stageflg %50 == 16|| marisa.stageflg %50 == 19 || marisa.stageflg %50 == 20|| marisa.stageflg %50 == 23|| marisa.stageflg %50 == 24|| marisa.stageflg %50 == 27|| marisa.stageflg %50 == 28|| marisa.stageflg %50 == 31|| marisa.stageflg %50 == 32|| marisa.stageflg %50 == 37 || marisa.stageflg %50 == 38 || marisa.stageflg %50 == 39|| marisa.stageflg %50 == 40|| marisa.stageflg %50 == 45|| marisa.stageflg %50 == 46 || marisa.stageflg %50 == 47|| marisa.stageflg %50 == 48 || marisa.stageflg %50 == 49|| marisa.stageflg %50 ==0 ){
				// Four copies, one at each corner of the rectangle from x -1.38 to 0.91 and y
				// -0.12 to 1.82.
				Instantiate(midorimaru,new Vector3( 0.91f,-0.12f,-12f), new Quaternion(0, 0, 0, 0));
				Instantiate(midorimaru,new Vector3( 0.91f,1.82f,-12f), new Quaternion(0, 0, 0, 0));
				Instantiate(midorimaru,new Vector3( -1.38f,-0.12f,-12f), new Quaternion(0, 0, 0, 0));
				Instantiate(midorimaru,new Vector3( -1.38f,1.82f,-12f), new Quaternion(0, 0, 0, 0));
				
				}
   			timeElapsed4 = 0.0f;
			}
			
			timeElapsed5 += Time.deltaTime;
			if (timeElapsed5 >= syoukankankakutamahuda) {
				if(marisa.stageflg %50 == 9 || marisa.stageflg %50 == 10|| marisa.stageflg %50 == 11|| marisa.stageflg %50 == 12|| marisa.stageflg %50 == 13|| marisa.stageflg %50 == 14|| marisa.stageflg %50 == 15|| marisa.stageflg %50 == 16|| marisa.stageflg %50 == 18|| marisa.stageflg %50 == 20|| marisa.stageflg %50 == 22|| marisa.stageflg %50 == 24|| marisa.stageflg %50 == 26|| marisa.stageflg %50 == 28|| marisa.stageflg %50 == 30|| marisa.stageflg %50 == 32|| marisa.stageflg %50 == 35 || marisa.stageflg %50 == 36 || marisa.stageflg %50 == 39|| marisa.stageflg %50 == 40|| marisa.stageflg %50 == 43|| marisa.stageflg %50 == 44 || marisa.stageflg %50 == 46|| marisa.stageflg %50 == 47 || marisa.stageflg %50 == 48|| marisa.stageflg %50 == 49|| marisa.stageflg %50 == 0 ){
				// Spawned at z -36, while the other prefabs here use z -12 to -20.
				Instantiate(tamahuda,new Vector3( -1.23f,1.33f,-36f), new Quaternion(0, 0, 0, 0));
				}
   			timeElapsed5 = 0.0f;
			}
			
			timeElapsed6 += Time.deltaTime;
			if (timeElapsed6 >= syoukankankakutamaonmyo) {
				// Eight copies at fixed points on each firing, paced by the longest base factor
				// (10).
				if(marisa.stageflg %50 ==17|| marisa.stageflg %50 ==18 || marisa.stageflg %50 ==19|| marisa.stageflg %50 ==20|| marisa.stageflg %50 ==21|| marisa.stageflg %50 ==22 || marisa.stageflg %50 ==23|| marisa.stageflg %50 ==24|| marisa.stageflg %50 ==25|| marisa.stageflg %50 ==26|| marisa.stageflg %50 ==27|| marisa.stageflg %50 ==28|| marisa.stageflg %50 ==29|| marisa.stageflg %50 ==30|| marisa.stageflg %50 ==31|| marisa.stageflg %50 ==32 || marisa.stageflg %50 ==34|| marisa.stageflg %50 ==36|| marisa.stageflg %50 ==38|| marisa.stageflg %50 ==40|| marisa.stageflg %50 ==42|| marisa.stageflg %50 ==44 || marisa.stageflg %50 ==46|| marisa.stageflg %50 ==48|| marisa.stageflg %50 ==49|| marisa.stageflg %50 ==0 ){
				Instantiate(tamaonmyo,new Vector3( -1.94f,6.62f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( -1.94f,-3.09f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( 3.41f,1.6f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( -9.29f,1.6f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( 2.25f,4.94f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( 2.25f,-2.25f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( -6.3f,-2.25f,-20f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamaonmyo,new Vector3( -6.3f,4.94f,-20f), new Quaternion(0, 0, 0, 0));
				}
   			timeElapsed6 = 0.0f;
			}
			
			timeElapsed7 += Time.deltaTime;
			if (timeElapsed7 >= syoukankankakutamamurasakiuroko) {
				// A range test instead of a list: remainders 33 to 49, plus 0.
				if(marisa.stageflg %50 >= 33 || marisa.stageflg %50 == 0){
				Instantiate(tamamurasakiuroko,new Vector3( 10.66f,-7.68f,-18f), new Quaternion(0, 0, 0, 0));
				Instantiate(tamamurasakiuroko,new Vector3( -15.4f,-7.68f,-18f), new Quaternion(0, 0, 0, 0));
				}
   			timeElapsed7 = 0.0f;
			}
		}
		
		// State 3 shows GameOver with both buttons. State 4 shows stageclear with gotitleButton
		// only. Any other state hides all four.
		if(marisa.gamestate == 3){
		GameOver.SetActiveRecursively(true);
		gotitleButton.SetActiveRecursively(true);
		saikaiButton.SetActiveRecursively(true);
		stageclear.SetActiveRecursively(false);
		}else if(marisa.gamestate == 4){
		stageclear.SetActiveRecursively(true);
		GameOver.SetActiveRecursively(false);
		gotitleButton.SetActiveRecursively(true);
		saikaiButton.SetActiveRecursively(false);
		}else{
		stageclear.SetActiveRecursively(false);
		GameOver.SetActiveRecursively(false);
		gotitleButton.SetActiveRecursively(false);
		saikaiButton.SetActiveRecursively(false);
		}
		
		
		// State 1 shows the title controls and hides the play HUD. Every other state does the
		// reverse, so a value outside 1 to 4 still gets the play HUD.
		if(marisa.gamestate == 1){
		
		galleryButton.SetActiveRecursively(true);
		title.SetActiveRecursively(true);
		migibutton.SetActiveRecursively(true);
		hidaributton.SetActiveRecursively(true);
		
		startButton.SetActiveRecursively(true);
		
		lifeText.SetActiveRecursively(false);
		timeText.SetActiveRecursively(false);
		kaihiText.SetActiveRecursively(false);
		hanteiButton.SetActiveRecursively(false);}
		else
		{
		galleryButton.SetActiveRecursively(false);
		title.SetActiveRecursively(false);
		migibutton.SetActiveRecursively(false);
		hidaributton.SetActiveRecursively(false);
		startButton.SetActiveRecursively(false);
		hanteiButton.SetActiveRecursively(true);
		
		lifeText.SetActiveRecursively(true);
		timeText.SetActiveRecursively(true);
		kaihiText.SetActiveRecursively(true);
		
		}
		
		// Runs after the title block, so with gallaryflg 1 it hides title, both arrow buttons and
		// startButton even in state 1. galleryButton keeps whatever the title block set. Any value
		// other than 1 hides the gallery widgets.
		if(gallaryflg == 1){ 
		
		serihuonoff.SetActiveRecursively(true);
		serihuText.SetActiveRecursively(true);
		pageText.SetActiveRecursively(true);
		
		saiseiRaw.SetActiveRecursively(true);
		migigalleryButton.SetActiveRecursively(true);
		hidarigalleryButton.SetActiveRecursively(true);
		
		title.SetActiveRecursively(false);
		hidaributton.SetActiveRecursively(false);
		migibutton.SetActiveRecursively(false);
		startButton.SetActiveRecursively(false);
		}else{
		serihuonoff.SetActiveRecursively(false);
		serihuText.SetActiveRecursively(false);
		pageText.SetActiveRecursively(false);
		
		saiseiRaw.SetActiveRecursively(false);
		migigalleryButton.SetActiveRecursively(false);
		hidarigalleryButton.SetActiveRecursively(false);
		}
	}
	/// <summary>
	/// Sends "saisei" to the poo object, clears the camera's children, then toggles gallaryflg: 1
	/// becomes 0 and any other value becomes 1. Because the camera is cleared first, both opening
	/// and closing start from an empty display. A page prefab appears only after gohokirikae runs.
	/// </summary>
	public void gallaryPush(){
	
	potittona.gameObject.SendMessage("saisei");
	kosakujo();
		if(gallaryflg == 1){
		gallaryflg = 0;
		} else {
		gallaryflg = 1;
		}
	
	
	}
	
	/// <summary>
	/// Destroys every child of the main camera. Destroy takes effect at the end of the frame, so
	/// the loop over the transform is not disturbed, and the children remain for the rest of this
	/// frame.
	/// </summary>
	public void kosakujo(){
		foreach (Transform child in maincamesan.transform)
			{
                Destroy(child.gameObject);
            }
	}	
	
	/// <summary>
	/// Repeats the clearing done by kosakujo. Then, if the current page is unlocked, it loads that
	/// page's prefab from Resources and parents an instance to the camera. Each threshold matches
	/// the lock check in Update, so a page shows content exactly when no lock message shows.
	/// Example: toutatustage 35 loads page 3 (30 &lt; 35), but page 4 (40 &lt; 35 fails) leaves the
	/// camera empty. gallarypage is only read here, never changed.
	/// </summary>
	public void gohokirikae(){
	
		foreach (Transform child in maincamesan.transform)
			{
                Destroy(child.gameObject);
            }
    
            if(gallarypage == 1 &&10 < marisa.toutatustage){
            
            // Resources.Load returns null for a missing path, and Instantiate then throws, so the
            // asset must exist under a Resources folder at this path.
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/toitoi106");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			// After parenting, local position, rotation and scale are set relative to the camera.
			// The instance therefore sits 4 units along the camera's forward axis at scale 1.05,
			// wherever the camera is. The world position passed to Instantiate is overwritten.
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }
            
             if(gallarypage == 2 &&20 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/taiketu064");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }  
            
             if(gallarypage == 3 &&30 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/mokoutai120");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
             if(gallarypage == 4 && 40 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/honda106");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
             if(gallarypage == 5 && 50 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/yarare156");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
             if(gallarypage == 6 && 60 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/hanmari2136");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }
            
             if(gallarypage == 7 && 70< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/yarare2078");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }   
            
              if(gallarypage == 8 && 80< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/tyuu18");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }
           
              if(gallarypage == 9 && 90< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/kamae168");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
              if(gallarypage == 10 && 100< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/dentou26");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
              if(gallarypage == 11 &&120< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/syukyo1204");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }  
            
              if(gallarypage == 12 && 140< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/hanmari1110");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }
            
              if(gallarypage == 13 && 160 < marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/syukyo242");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            }   
            
              if(gallarypage == 14 && 180< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/hanmari3046");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
            } 
            
              if(gallarypage == 15 && 200< marisa.toutatustage){
            
            saiseione = (GameObject) Resources.Load("魔理沙フライトギャラリー/jurin009");
	  		GameObject saiseioneobject = (GameObject)Instantiate(saiseione,new Vector3( 0f,0f, 4f ),new Quaternion(0,0,0,0));
			saiseioneobject.transform.parent = maincamesan.transform;
			saiseioneobject.transform.localPosition = new Vector3(0f, 0f, 4f);
			saiseioneobject.transform.localRotation = new Quaternion(0,0,0,0);
			saiseioneobject.GetComponent<Transform>().localScale = new Vector3(1.05f,1.05f,1.05f);
                        	}
                  	// Runs on every call, whether or not a page was loaded, and asks Unity to
                  	// release loaded assets that nothing references.
                  	Resources.UnloadUnusedAssets(); 
	}
	
	/// <summary>
	/// Sends "saisei" to the poo object, then flips serihuflg: 0 becomes 1 and any other value
	/// becomes 0. Update reads the flag each frame, so the caption changes on the next frame.
	/// </summary>
	public void serihukirikae(){
	potittona.gameObject.SendMessage("saisei");
		if(serihuflg == 0){
		serihuflg = 1;
		} else {
		serihuflg = 0;
		}

	}
}
