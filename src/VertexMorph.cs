/*
 * Adds weighted vertex offsets into chosen entries of a shared vertex array, scaling them again
 * only when the weight from MorphBase changes.
 */
using UnityEngine;
using System.Linq;

public class VertexMorph : MorphBase {
    public MorphManager.PanelType panel;
    public int[] indices;
    public Vector3[] values;

    float prev_weight_;
    Vector3[] values_cache_;

    public bool Compute(Vector3[] composite) {
        var changed = false;

        var weight = GetWeight(this.transform);
        // With weight 0.5, a value of (2,0,0) is cached as (1,0,0), and the cache is kept until
        // the weight differs.
        if (prev_weight_ != weight || values_cache_ == null) {
            values_cache_ = values.Select(x => x * weight).ToArray();
            prev_weight_ = weight;
            changed = true;
        }

        // Offsets are added, not assigned, so the caller must reset composite before each round.
        for (int n = 0, i = values_cache_.Length; n < i; ++n) {
            composite[indices[n]] += values_cache_[n];
        }

        return changed;
    }
}
