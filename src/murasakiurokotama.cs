/*
 * Moves a bullet forward each frame while slowly turning it toward a random aim point, and
 * destroys it when the game state is not 2, when it passes z 5 (incrementing marisa.saketatama),
 * or when it touches a collider.
 */
using UnityEngine;

public class murasakiurokotama : MonoBehaviour {

    //プレイヤーを追いかける感じでいい自機狙い
	private float targetx;
    private float targety;
	private float nowx;
	private float nowy;
	private float nowz;

	void Start () {

		//玉自体の生成処理
		nowz = -12;//発射地点の指定
		// The aim point is chosen once per bullet, and Update gives it z 0.
		targetx = Random.Range(-1.83f,2.01f);//狙いをつける機能
		targety = Random.Range(-0.09f,2.04f);
		
	}

	void Update () {

		if (marisa.gamestate != 2){
			Destroy(gameObject);
		}

			//自機狙い処理
		if (gameObject.transform.position.z < -0.3f){
		Quaternion LookR = Quaternion.LookRotation(new Vector3(targetx,targety,0) - transform.position);
		// Using deltaTime as the Slerp fraction turns the bullet only part of the way each frame,
		// so it curves toward the target instead of snapping.
		transform.rotation = Quaternion.Slerp(transform.rotation, LookR, Time.deltaTime*1);
		}
		
		//規定の位置まで行ったら弾消滅
		if (gameObject.transform.position.z > 5){
			marisa.saketatama++;
			Destroy(gameObject);
		}

		// The speed is read from noUpdate, which recomputes it every frame.
		transform.Translate(Vector3.forward * noUpdate.tamaspeedmurasakikunai *  Time.deltaTime );
		
	}
	
	void OnTriggerStay(Collider collider) {
		// SendMessage requires a receiver by default, so the touched object should have a Damage
		// method.
		collider.gameObject.SendMessage("Damage", noUpdate.damagEmurasakikunai );
        Destroy(gameObject);
     }

}
