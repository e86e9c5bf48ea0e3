/*
 * Poses the rider's hips, hands and feet each frame from marker transforms on the bike. getXY
 * clamps the hips markers into the box set by the front/back and up/down clone markers. updatePose
 * then eases an offset nowHipsDiff toward a target. The target comes from whichever state is
 * active, checked in the order raise, pitch-up, pitch-down, brake. The start methods set the state
 * flags and tilt, and rebase nowHipsDiff so the pose does not jump. updatePose runs in both Update
 * and FixedUpdate. In FixedUpdate it is throttled on small screens.
 */
using UnityEngine;

public class CT_BikerAnimation : MonoBehaviour 
{
	public enum State
	{
		wait,
		startPitchUp,
		startPitchDown
	}


	public Transform leftFoot;												//左脚
	public Transform rightFoot;												//右脚
	public Transform leftHand;												//左手
	public Transform rightHand;												//右手
	public Transform hips;													//胯
	public Transform head;													//头
	
	public Transform leftFootPosition;										//左脚理想位置
	public Transform rightFootPosition;										//右脚理想位置
	public Transform leftHandPosition;										//左手理想位置
	public Transform rightHandPosition;										//右手理想位置
	public Transform headLookAtPosition;									//头旋转中心
	
	public Transform motorBodyPosition;										//底座的实时位置对象
	public Vector3 oldMotorBodyPosition;									//底座的上一个位置
	public Transform hipsZPosition;											//（胯部）Z的实时位置对象
	public Transform hipsYPosition;											//（胯部）Y的实时位置对象
	public Transform hipsZCloneFront;										//（胯部）Z的实时位置对象的前方临界位置对象
	public Transform hipsZCloneBack;										//（胯部）Z的实时位置对象的后方临界位置对象
	public Transform hipsYCloneDown;										//（胯部）Y的实时位置对象底方临界位置对象
	public Transform hipsYCloneUp;											//（胯部）Y的实时位置对象顶方临界位置对象
	public Transform hipsOrg;												//（胯部跟骨骼原点重合）对象位置
	public Transform pitchUp;												//向上抬车头  对象位置
	public Transform pitchDown;												//向下抬车头  对象位置
	public Transform raisePosition;
	/// <summary>
	/// Offset added to the clamped (x, y, z) base to give the drawn hips position; only its y and z
	/// are driven.
	/// </summary>
	public Vector3 nowHipsDiff;												//总的位移
	public Vector3 nowHipsPosition;											//当前位置
	
	public Motor myMotor;													//摩托

	public Biker myBiker;													//车手

	public bool isStartMove;												//是否允许移动
	public bool isPitchUp;													//是否拉头
	public bool isPitchDown;												//是否后压
	public bool isBrake;													//是否刹车
	public bool isRaise;													//是否过坡
	
	private float vel;														//当前速度
	private float brakeTime;												//刹车的时间
	private float damp;														//阻尼
	private float tilt;														//角度
	private float raiseStartTime;											//开始过坡的时间
	/// <summary>
	/// Length in seconds of each raise phase: rising for the first 0.2 s, falling until 0.4 s, then
	/// the raise ends.
	/// </summary>
	private float raiseDownTime = 0.2f;										//下落时所有数据调整为上升时的一半
	/// <summary>
	/// Cycles 1..99 in FixedUpdate to pick which physics steps update the pose on small screens.
	/// </summary>
	private int count;														//计数器,控制位置调整
	//用于调试和查看位置
	public GameObject cubeHipsY;
	public GameObject cubeHipsZ;
	public GameObject cubeHipsPitchDown;
	public GameObject cubeHipsPitchUp;

	/// <summary>
	/// Clamped hips y and z, written by getXY and read by updatePose and the start methods.
	/// </summary>
	public float y;															//允许的y范围
	public float z;															//运行的z范围

	//初始化
    public void reset()
    {
		isStartMove = false;
		isPitchUp = false;
		isPitchDown = false;
		isBrake = false;
		isRaise = false;
		count = 0;
    }

	//开始
	public void startMove()
	{
		isStartMove = true;
	}

	void Update()
	{
		//先进行位置更新
		if (null == hips) return;
		if (null == hipsYPosition) return;
		
		updateHead();
		updatePose();
	}
	
	void FixedUpdate()
	{
		//再进行驱体更新
		if (null == hips) return;
		if (null == hipsYPosition) return;
		
		if (GameData.isFail) return;
		if (GameData.isSmallScreen && !GameData.isOver)
		{
			// Counts 1..99 and wraps at 100 back to 1. Only remainders 1, 2 and 4 of count % 5
			// update, so about three of every five steps. For example, counts 1, 2, 4, 6, 7 and 9
			// update, while 3, 5 and 8 skip.
			count ++;
			if (count >= 100) count = 1;
			if (1 == count % 5 || 4 == count % 5 || 2 == count % 5)  updatePose();
		}
		else updatePose();
	}

	//结束向上状态-oilFull使用-表示结束拉头
	public void endPitchUp()
	{
		if(isPitchUp)
			isPitchUp = false;		
	}

	//结束向下状态-oilFull使用-表示结束后压
	public void endPitchDown()
	{
		if(isPitchDown)
			isPitchDown = false;		
	}

	//开始向上状态-oilFull使用
	public void startPitchUp(float tilt)
    {
		// tilt scales the whole target offset and is clamped to [-1, 1]; a negative value reverses
		// its direction.
		if (tilt > 1.0f) tilt = 1.0f;
		if (tilt < -1.0f) tilt = -1.0f;

		isBrake = false;
		isPitchUp = true;
		isPitchDown = false;	
		getXY();
		// Setting the offset to last drawn position minus the freshly clamped base keeps the hips
		// where they were, so easing starts from the current pose.
		nowHipsDiff = new Vector3(nowHipsPosition.x-hipsYPosition.position.x,nowHipsPosition.y - y,nowHipsPosition.z - z);
		this.tilt = tilt;

    }

	//开始向下状态-oilFull使用
	public void startPitchDown(float tilt)
    {
		if (tilt > 1.0f) tilt = 1.0f;
		if (tilt < -1.0f) tilt = -1.0f;

		isBrake = false;
		isPitchDown = true;
		isPitchUp = false;
		getXY();
		nowHipsDiff = new Vector3(nowHipsPosition.x-hipsYPosition.position.x,nowHipsPosition.y - y,nowHipsPosition.z - z);
		this.tilt = tilt;
    }	

	//刹车后压
	public void brake()
	{
		if (isBrake) return;
		
		//向location右边运动时才有后压
		if (myMotor.motorRigidbody.velocity.z <= 0) return;
		
		//刹车达到一定速度下有后压
		vel = myMotor.motorRigidbody.velocity.magnitude;
		// Speed is capped at 12 and must be at least 5. Another brake lean can start only more
		// than 1 s after the last one. For example, a speed of 9 later scales the lean to 9/12 =
		// 0.75.
		if (vel > 12.0f) vel = 12.0f;
		if (vel < 5.0f) return;
		if (Time.time - brakeTime <= 1.0f) return;
		brakeTime = Time.time;	
		getXY();
		nowHipsDiff = new Vector3(nowHipsPosition.x-hipsYPosition.position.x,nowHipsPosition.y - y,nowHipsPosition.z - z);
		tilt = 1.0f;
		isBrake = true;
	}

	//加速-需要刹车才使用-结束刹车的后压效果
	public void startAcc()
	{
		isBrake = false;
	}

	//撒点后车头上抬
	public void raise()
	{
		isBrake = false;
		isRaise = true;
		raiseStartTime = Time.time;
		tilt = 1.0f;
		getXY();
		nowHipsDiff = new Vector3(nowHipsPosition.x-hipsYPosition.position.x,nowHipsPosition.y - y,nowHipsPosition.z - z);
	}

	//倾斜角度过大,重置
	public void gravityOver()
	{
		// Clears every lean state; updatePose then eases the offset back toward zero.
		isPitchUp = false;
		isPitchDown = false;
		isBrake = false;
		isRaise = false;
		isBrake = false;
	}

	//游戏结束时,车手向前弹飞
	public void over()
	{
		myBiker.over();
		// Throws the hips off with 2.5 times the bike's velocity, passed through Func.limitVel,
		// and 4 times its spin.
		hips.rigidbody.velocity = myMotor.motorBody.rigidbody.velocity * 2.5f;
		hips.rigidbody.velocity = Func.limitVel(hips.rigidbody.velocity);
		hips.rigidbody.angularVelocity = myMotor.motorBody.rigidbody.angularVelocity * 4.0f;
	}

	//此时刻胯部骨骼位置=允许范围+胯部Z轴的Y轴位移
	public void getXY()
	{
		float zDown;
		float zUp;
		float yDown;
		float yUp;
		
		//获取前面临界点和后面临界点最小z轴最大值
		if (hipsZCloneFront.position.z > hipsZCloneBack.position.z)
		{
			zDown = hipsZCloneBack.position.z;
			zUp = hipsZCloneFront.position.z;
		}
		else
		{
			zDown = hipsZCloneFront.position.z;
			zUp = hipsZCloneBack.position.z;
		}

		//限定前面临界点和后面临界点最小z轴最大值的范围
		if (hipsZPosition.position.z >= zDown && hipsZPosition.position.z <= zUp)
		{
			// Clamps the marker z into [zDown, zUp]. For example, with bounds 1.0 and 1.4, a
			// marker at 1.6 gives z = 1.4.
			z = hipsZPosition.position.z;
		}
		else
		{
			if (hipsZPosition.position.z  < zDown)
			{
				z = zDown;
			}
			else
			{
				z = zUp;
			}
		}
		
		//获取上面临界点和下面临界点最小y轴最大值
		if (hipsYCloneUp.position.y > hipsYCloneDown.position.y)
		{
			yDown = hipsYCloneDown.position.y;
			yUp = hipsYCloneUp.position.y;
		}
		else
		{
			yDown = hipsYCloneUp.position.y;
			yUp = hipsYCloneDown.position.y;
		}

		//限定上面临界点和下面临界点最小y轴最大值的范围
		if (hipsYPosition.position.y >= yDown && hipsYPosition.position.y <= yUp)
		{
			y = hipsYPosition.position.y;
		}
		else
		{
			if (hipsYPosition.position.y  < yDown)
			{
				y = yDown;
			}
			else
			{
				 y = yUp;
			}
		}		
	}

	//图片位置更新
	public void updatePose()
	{
		if (GameData.isFail) return;
		if (null == hips) return;
		
		//获取y 与 z 轴允许的值
		getXY();
	
	    // Clamped hips position relative to hipsOrg, used below to reduce the vertical target.
	    Vector3 before = new Vector3(0 , y - hipsOrg.position.y, z - hipsOrg.position.z);

		// Base easing rate per call. At a fixed step of 0.02 s this is 0.06, scaled to 0.18 while
		// rising, 0.12 while falling, 0.048 for pitch and 0.024 for brake.
		damp = 3.0f * Time.fixedDeltaTime;

		Vector2 newHipsDiff = Vector2.zero;

		if (isRaise)
		{	
			//过坡状态里-上升阶段
			if (Time.time - raiseStartTime < raiseDownTime)
			{
				// If the hips marker lies between the up and down clones, the target is the down
				// clone relative to the marker; otherwise it is the full down-minus-up span.
				if (hipsYCloneDown.transform.position.y <= hipsYPosition.position.y && hipsYCloneUp.transform.position.y >= hipsYPosition.position.y)
				{
					newHipsDiff = new Vector2(hipsYCloneDown.transform.position.y - hipsYPosition.position.y, hipsYCloneDown.transform.position.z - hipsYPosition.position.z);
				}
				else
				{
					newHipsDiff = new Vector2(hipsYCloneDown.transform.position.y - hipsYCloneUp.transform.position.y, hipsYCloneDown.transform.position.z - hipsYCloneUp.transform.position.z);	
				}
				damp *= 3.0f;
			}
			//过坡状态里-下落阶段
			else if (Time.time - raiseStartTime < 2.0f * raiseDownTime)
			{
				if (hipsYCloneDown.transform.position.y <= hipsYPosition.position.y && hipsYCloneUp.transform.position.y >= hipsYPosition.position.y)
				{
					newHipsDiff = new Vector2(hipsYCloneUp.transform.position.y - hipsYPosition.position.y,hipsYCloneUp.transform.position.z - hipsYPosition.position.z);
				}
				else
				{
					newHipsDiff = new Vector2(hipsYCloneUp.transform.position.y - hipsYCloneDown.transform.position.y, hipsYCloneUp.transform.position.z - hipsYCloneDown.transform.position.z);	
				}
				damp *= 2.0f;
			}
			else
			{
				// Once 0.4 s have passed the raise ends. This call's target stays zero, so the
				// offset starts easing back.
				isRaise = false;
			}
		}
		//拉头状态
		else if (isPitchUp)
		{
       		damp *= 0.8f;
			newHipsDiff = new Vector2(pitchUp.transform.position.y - hipsYPosition.position.y,pitchUp.transform.position.z - hipsYPosition.position.z);
		}
		//下压状态
		else if (isPitchDown)
		{
       		damp *= 0.8f;
			newHipsDiff = new Vector2(pitchDown.transform.position.y - hipsYPosition.position.y,pitchDown.transform.position.z - hipsYPosition.position.z);
		}
		//刹车状态
		else if (isBrake)
		{
        	damp *= 0.4f;
			// The brake lean toward pitchDown is scaled by the capped speed saved in brake().
			newHipsDiff = new Vector2(pitchDown.transform.position.y - hipsYPosition.position.y, pitchDown.transform.position.z- hipsYPosition.position.z) * (vel / 12.0f);
		}

		// The 2D (y, z) result is placed into y and z and scaled by tilt.
		Vector3 targetHipsDiff = new Vector3(0,newHipsDiff.x,newHipsDiff.y) * tilt;

		if (isBrake || isPitchUp || isPitchDown || isRaise)
		{
			{
				// While a lean is active, the vertical target keeps only the part beyond the
				// current clamped hips height; if it does not exceed that, vertical movement is
				// dropped.
				if (Mathf.Abs(targetHipsDiff.y) - Mathf.Abs(before.y) >  0)
				{
					targetHipsDiff = new Vector3(0,targetHipsDiff.y -before.y,targetHipsDiff.z);
				}
				else
				{
					targetHipsDiff = new Vector3(0,0,targetHipsDiff.z);
				}
			}
		}
		
		nowHipsDiff = Vector3.Lerp(nowHipsDiff,targetHipsDiff,damp);
		// Only z is compared, but the whole offset snaps to the target once z is within 0.0001.
		if (Mathf.Abs(nowHipsDiff.z - targetHipsDiff.z) < 0.0001f)  nowHipsDiff = targetHipsDiff;
		if (isBrake)
		{
			// Braking ends once the offset reaches 94% of the target z, or when the target z is
			// about zero, which avoids dividing by it.
			if (Mathf.Abs(targetHipsDiff.z) < 0.0001f) isBrake = false;
			else if (Mathf.Abs(nowHipsDiff.z / targetHipsDiff.z) >= 0.94f) isBrake = false;
		}
		
		//图片位置更新
		nowHipsPosition = new Vector3(hipsYPosition.position.x,y,z) + nowHipsDiff;

		// The hips copy the bike body's rotation. Limbs are then pinned to their ideal markers by
		// position only.
		hips.transform.rotation = motorBodyPosition.transform.rotation;
		hips.transform.position = nowHipsPosition;
		
		//四肢同理
		leftFoot.transform.position = leftFootPosition.transform.position;
		leftHand.transform.position = leftHandPosition.transform.position;
		rightFoot.transform.position =  rightFootPosition.transform.position;
		rightHand.transform.position =  rightHandPosition.transform.position;
	}

	//车手头部运动
	public void updateHead()
	{
		if (GameData.isFail) return;
		if (null == head) return;
		Vector3 diff = headLookAtPosition.position - head.position;
		// Forward is fixed to world -x and the up axis is aimed at the look-at marker, so the head
		// tilts toward that point.
		head.rotation = Quaternion.LookRotation(-Vector3.right,diff);
	}
}
