/*
 * Builds the rider for the current motorbike. init fills the name list, adds the rider component
 * chosen by GameData.bikerIndex, loads it onto bikerParent with the controller's curve, links its
 * ragdoll to the bike, then gives its limb transforms to the animation controller. reset destroys
 * the loaded rider object and removes the added component.
 */
using UnityEngine;

public class CT_Biker : MonoBehaviour {
	public GameObject biker;													//车手
	public Biker myBiker;														//自己添加的
	public GameObject bikerParent;												//车手可控配置
	public Motor_Biker motorBiker;												//摩托
	public string[] bikerList = new string[AdjustData.BIKE_ALL_NUMBER];			//所有车手

	public void init()
	{
		// Must run before chooseBiker, which looks the component up by name in bikerList.
		listInit();

		//加载所有基准车手（bikerList）
		chooseBiker();

		//加载一个基准车手
		myBiker.loadBiker(bikerParent,this,motorBiker.controler.curve);

		//处理车手初始肌体和摩托连接
		myBiker.handleRagdoll();
		
		//允许动作驱动此车手
		limbsInit();
	}

	//运动学与肢体初始化
	public void limbsInit()
	{
		//肢体姿势和运动统计
		motorBiker.controler.ct_bikerAnimation.myBiker = myBiker;
		motorBiker.controler.ct_bikerAnimation.leftFoot = myBiker.leftFoot;
	 	motorBiker.controler.ct_bikerAnimation.leftHand = myBiker.leftHand;
	 	motorBiker.controler.ct_bikerAnimation.rightFoot = myBiker.rightFoot;
	 	motorBiker.controler.ct_bikerAnimation.rightHand = myBiker.rightHand;
	 	motorBiker.controler.ct_bikerAnimation.hips = myBiker.root;
		motorBiker.controler.ct_bikerAnimation.head = myBiker.head;
	}

	//车手种类
	public void listInit()
	{
		bikerList[0] = "BaseBiker";
	}

	//选择车手
	public void chooseBiker()
	{
		// The component is added by type name; only index 0 is filled, so bikerIndex must be 0.
		// The as-cast yields null if the added component is not a Biker.
		myBiker = biker.AddComponent(bikerList[GameData.bikerIndex]) as Biker;
	}

	//重置
	public void reset()
	{
		DestroyImmediate(myBiker.biker);
		DestroyImmediate(biker.GetComponent(bikerList[GameData.bikerIndex]));
	}

	public void stop()
	{

	}

}
