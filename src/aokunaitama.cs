/*
 * Drives one bullet, which moves forward at its noUpdate speed and steers toward a random point
 * while z < -0.3. It scores a dodge and vanishes past z 5, or sends Damage to what it touches.
 */
using UnityEngine;

public class aokunaitama : MonoBehaviour {

	//自機狙い
	private float targetx;
	private float targety;

	void Start () {
		targetx = Random.Range(-1.83f,2.01f);//狙いをつける機能
		targety = Random.Range(-0.09f,2.04f);
	}

	void Update () {

		// Any state but playing removes the bullet at the end of this frame.
		if (marisa.gamestate != 2){
			Destroy(gameObject);
		}

		//自機狙い処理
		if (gameObject.transform.position.z < -0.3f){
		Quaternion LookR = Quaternion.LookRotation(new Vector3(targetx,targety,0) - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, LookR, Time.deltaTime*1);
		}

		//規定の位置まで行ったら弾消滅
		if (gameObject.transform.position.z > 5){
			marisa.saketatama++;
			Destroy(gameObject);
		}

		transform.Translate(Vector3.forward * noUpdate.tamaspeedaokunai *  Time.deltaTime );

	}

	void OnTriggerStay(Collider collider) {
		collider.gameObject.SendMessage("Damage", noUpdate.damagEaokunai );
		Destroy(gameObject);
	}

}
