/*
 * Restarts its object's AudioSource from the beginning when sent saisei.
 */
using UnityEngine;

//クリックで音を最初から鳴らす
public class saiseiScript : MonoBehaviour {
	AudioSource oto;

	void Start () {
		oto = GetComponent<AudioSource>();
	}

	void saisei () {
		oto.Play();
	}
}
