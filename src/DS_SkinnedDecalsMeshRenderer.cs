/*
 * Concrete subclass of the skinned decals mesh renderer that adds no members.
 */
using UnityEngine;

public class DS_SkinnedDecalsMeshRenderer : Edelweiss.DecalSystem.SkinnedDecalsMeshRenderer
{
}
