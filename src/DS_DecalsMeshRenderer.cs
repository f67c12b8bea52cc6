/// <summary>
/// Concrete subclass of the decal system's mesh renderer that adds no members.
/// </summary>
public class DS_DecalsMeshRenderer : Edelweiss.DecalSystem.DecalsMeshRenderer
{
}
