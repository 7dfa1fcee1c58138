/*
 * Adds weighted UV offsets into chosen entries of a shared UV array, rebuilding the scaled offsets
 * only when the weight from MorphBase changes.
 */
using UnityEngine;
using System.Linq;

public class UvMorph : MorphBase {
    public MorphManager.PanelType panel;
    public int[] indices;
    public Vector2[] values;

    float prev_weight_;
    Vector2[] values_cache_;

    public bool Compute(Vector2[] composite) {
        var changed = false;

        var weight = GetWeight(this.transform);
        // The null check forces a first build even when the weight equals the default prev_weight_
        // of 0.
        if (prev_weight_ != weight || values_cache_ == null) {
            values_cache_ = values.Select(x => x * weight).ToArray();
            prev_weight_ = weight;
            changed = true;
        }

        // Entry n adds to composite[indices[n]], so indices needs at least as many entries as
        // values; the return reports only whether the weight changed.
        for (int n = 0, i = values_cache_.Length; n < i; ++n) {
            composite[indices[n]] += values_cache_[n];
        }

        return changed;
    }
}
