/// <summary>
/// Concrete subclass of the decal system's projector group that adds no members.
/// </summary>
public class DS_DecalProjectorGroup : Edelweiss.DecalSystem.DecalProjectorGroup
{
}
