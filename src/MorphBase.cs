/*
 * Gives each morph a weight equal to its local z offset plus a fixed group weight.
 */
using UnityEngine;

public class MorphBase : MonoBehaviour {
    public float group_weight;

    public float GetWeight(Transform transform) {
        return transform.localPosition.z + this.group_weight;
    }
}
