/*
 * Holds public references to components of the game scene, through which other scripts reach one
 * another, plus an animation curve; it has no methods.
 */
using UnityEngine;

/// <summary>
/// 游戏中的控制器，持有游戏场景的各个部分
/// </summary>
public class Controler : MonoBehaviour
{
	public Audio myAudio;
	public ResultClickUI resultClickUI;
	public DieClickUI dieClickUI;
	public CT_Pause ct_pause;
	public CT_Motor ct_motor;
	public PauseDisplayUI pauseDisplayUI;
	public FollowMotor followMotor;
	public CT_Result ct_result;
	public CT_Mission ct_mission;
	public LoadingUI loadingUI;
	public ResultDisplayUI resultDisplayUI;
	public CT_BikerAnimation ct_bikerAnimation;
	//车手的曲线
	public AnimationCurve curve;
}
