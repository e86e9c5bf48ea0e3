/// <summary>
/// 基准车手
/// </summary>
public class BaseBiker : Biker
{
}
