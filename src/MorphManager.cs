/*
 * Holds only an enum naming the PMD morph panel kinds.
 */
using UnityEngine;

public class MorphManager : MonoBehaviour {
	//PMDのモーフパネル
	public enum PanelType {
		Base,
		EyeBrow,
		Eye,
		Lip,
		Other,
	}
}
