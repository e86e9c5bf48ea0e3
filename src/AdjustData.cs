/// <summary>
/// 可调整的数据
/// </summary>
public class AdjustData
{
	//车手的总数
	public const int BIKE_ALL_NUMBER = 1;
	//摩托的总数
	public const int MOTOR_ALL_NUMBER = 5;
	//解锁每个大关需要的星星
	public static int[] mapLockStar = new int[]{0, 30, 65, 100};
}
