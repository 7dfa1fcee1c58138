/*
 * Checks two model components on real GameObjects. The morph components must write their values
 * into arrays the caller supplies and must report from Compute whether anything changed. The
 * physics manager must drop its bone list once a frame has run.
 */
using UnityEngine;
using Xunit;

/// <summary>The model components.</summary>
public class ModelTests {
	[Fact]
	public void Morphs_AddWeightedValuesAndReportARebuild() {
		var model = new GameObject("morphs", typeof(VertexMorph), typeof(UvMorph));
		model.transform.localPosition = new Vector3(0, 0, 0.3f);
		var vertex = model.GetComponent<VertexMorph>();
		vertex.group_weight = 0.2f;
		vertex.indices = new[] { 2, 0 };
		vertex.values = new[] { new Vector3(2, 4, 6), new Vector3(1, 0, 0) };
		var uv = model.GetComponent<UvMorph>();
		uv.indices = new[] { 1 };
		uv.values = new[] { new Vector2(10, 20) };

		var composite = new Vector3[3];
		Assert.True(vertex.Compute(composite));
		// With nothing changed, a second Compute must return false, so only the first call signals
		// a rebuild.
		Assert.False(vertex.Compute(composite));
		Assert.Equal(new Vector3(1, 0, 0), composite[0]);
		Assert.Equal(new Vector3(2, 4, 6), composite[2]);

		var uvs = new Vector2[2];
		Assert.True(uv.Compute(uvs));
		// The test expects moving the object along z to make the UV morph report a change again.
		model.transform.localPosition = new Vector3(0, 0, 0.5f);
		Assert.True(uv.Compute(uvs));
		Assert.Equal(8f, uvs[1].x, 4);
		Assert.Equal(16f, uvs[1].y, 4);
	}

	[Fact]
	public void PhysicsManager_DropsItsBoneListOnStart() {
		Engine.Clear();
		var manager = new GameObject("physics", typeof(PhysicsManager)).GetComponent<PhysicsManager>();
		manager.connect_bone_list = new[] { new PhysicsManager.ConnectBone() };
		// One frame lets the manager start, after which its bone list must be null.
		Engine.Frame(Game.FrameTime);
		Assert.Null(manager.connect_bone_list);
	}
}
