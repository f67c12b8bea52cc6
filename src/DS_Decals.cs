/*
 * Decals container whose renderer factory override creates the DS_DecalsMeshRenderer subclass.
 */
using UnityEngine;

public class DS_Decals : Edelweiss.DecalSystem.Decals
{
	/// <summary>
	/// Attaches and returns a new DS_DecalsMeshRenderer on the given object.
	/// </summary>
	protected override Edelweiss.DecalSystem.DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_DecalsMeshRenderer>();
	}
}
