/*
 * Concrete subclass of the skinned decal projector group that adds no members.
 */
using UnityEngine;

public class DS_SkinnedDecalProjectorGroup : Edelweiss.DecalSystem.SkinnedDecalProjectorGroup
{
}
