/*
 * Concrete subclass of the skinned decal projector component that adds no members.
 */
using UnityEngine;

public class DS_SkinnedDecalProjector : Edelweiss.DecalSystem.SkinnedDecalProjectorComponent
{
}
