using UnityEngine;

/// <summary>
/// 粒子基类
/// </summary>
public class BaseParticle : MonoBehaviour
{
	public CT_Particle ct_particle;
}
