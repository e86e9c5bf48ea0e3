// Unity 引擎的替身（stand-in for the Unity engine）：GUI 贴图与文字、贴图、材质、相机、刚体（不做绘制与物理）
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>
		/// 屏幕上的矩形：物体位置（视口坐标）加上 pixelInset
		/// </summary>
		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public Material material;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>
		/// 视口坐标换成世界坐标：相机位置加上以视口中心为原点的偏移，z 为离相机的距离
		/// </summary>
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			// Projection, camera rotation and rect are ignored here, unlike Unity, which maps
			// viewport points through the camera's full projection.
			return transform.position + new Vector3(position.x - 0.5f, position.y - 0.5f, position.z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
	}
}
