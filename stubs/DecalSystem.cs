// Stand-in for the decal library (Edelweiss.DecalSystem, not on NuGet): the base classes that the
// project's DS_ types derive from. Decals and SkinnedDecals make their mesh renderer on a child
// object when they start, through the method that a subclass overrides; no meshes are projected.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour { }
	public class DecalProjectorGroup : MonoBehaviour { }
	public class DecalsMeshRenderer : MonoBehaviour { }
	public class SkinnedDecalProjectorComponent : MonoBehaviour { }
	public class SkinnedDecalProjectorGroup : MonoBehaviour { }
	public class SkinnedDecalsMeshRenderer : MonoBehaviour { }

	public abstract class Decals : MonoBehaviour
	{
		protected void Start()
		{
			GameObject child = new GameObject("Decals Mesh Renderer");
			child.transform.parent = transform;
			AddDecalsMeshRendererComponentToGameObject(child);
		}

		protected abstract DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject);
	}

	public abstract class SkinnedDecals : MonoBehaviour
	{
		protected void Start()
		{
			GameObject child = new GameObject("Skinned Decals Mesh Renderer");
			child.transform.parent = transform;
			AddSkinnedDecalsMeshRendererComponentToGameObject(child);
		}

		protected abstract SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject);
	}
}
