/// <summary>
/// Concrete subclass of the decal system's projector component that adds no members.
/// </summary>
public class DS_DecalProjector : Edelweiss.DecalSystem.DecalProjectorComponent
{
}
