/*
 * Skinned decals container whose renderer factory override creates DS_SkinnedDecalsMeshRenderer.
 */
using UnityEngine;

public class DS_SkinnedDecals : Edelweiss.DecalSystem.SkinnedDecals
{
	/// <summary>
	/// Attaches and returns a new DS_SkinnedDecalsMeshRenderer on the given object.
	/// </summary>
	protected override Edelweiss.DecalSystem.SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
	}
}
