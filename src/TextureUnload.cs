/*
 * Keeps one persistent instance across scene loads and holds shared textures in static fields.
 * Awake destroys any second copy. loadTexture fills each texture from Resources only while it is
 * null, so repeated calls reuse what is loaded. unLoadMap drops the map reference and asks Unity
 * to free assets nothing references.
 */
using UnityEngine;

public class TextureUnload : MonoBehaviour {
	public static TextureUnload textureManager;
	public static Texture daoju1;
	public static Texture daoju2;
	public static Texture daoju4;
	public static Texture daoju5;
	public static Texture car1;
	public static Texture car2;
	public static Texture jizhuangxiang;
	public static Texture cheku;
	
	public static GameObject map;

	void Awake ()
	{
		if(textureManager != null)
		{
			Destroy(gameObject);
		}
		else
		{
			// The first instance registers itself, takes its type name as its object name and
			// survives scene changes.
			textureManager = this;
			gameObject.name = GetType().ToString ();
			DontDestroyOnLoad(this);
		}		
	}
	
	public static void loadTexture()
	{
		if(daoju1 == null)
			daoju1 = Resources.Load("Texture/daoju1") as Texture;
		if(daoju2 == null)
			daoju2 = Resources.Load("Texture/daoju2") as Texture;
		if(daoju4 == null)
			daoju4 = Resources.Load("Texture/daoju4") as Texture;
		if(daoju5 == null)
			daoju5 = Resources.Load("Texture/daoju5") as Texture;
		if(car2 == null)
			car2 = Resources.Load("Texture/car2") as Texture;
		if(car1 == null)
			car1 = Resources.Load("Texture/car1") as Texture;
		if(jizhuangxiang == null)
			jizhuangxiang = Resources.Load("Texture/jizhuangxiang") as Texture;
		if(cheku == null)
			cheku = Resources.Load("Texture/cheku") as Texture;
	}
	
	public static void loadMap()
	{
	}	
	
	public static void unLoadMap()
	{
		map = null;
		// The map must be dropped first so its assets count as unused here.
		Resources.UnloadUnusedAssets();
	}
}
