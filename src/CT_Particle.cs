/*
 * Keeps named particle effects under this object. register stores each by key, links it back and
 * renames it; reset destroys them all and empties the map.
 */
using UnityEngine;
using System.Collections.Generic;

public class CT_Particle : MonoBehaviour {

	public Dictionary<string,BaseParticle> baseParticleDir = new Dictionary<string, BaseParticle>(); 
	public Controler controler;
	public int sumNumber;

	public void register(BaseParticle baseParticle,string s)
	{
		// Dictionary.Add throws on a duplicate key.
		baseParticleDir.Add(s,baseParticle);
		baseParticle.ct_particle = this;
		baseParticle.gameObject.name = s;
		baseParticle.transform.parent = transform;
	}

	public void reset()
	{
		foreach(KeyValuePair<string, BaseParticle> pair in baseParticleDir)
		{
			DestroyImmediate(pair.Value.gameObject);
		}	
		baseParticleDir.Clear();
	}
}
