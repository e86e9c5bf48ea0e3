using System;

/// <summary>
/// 启动程序：代替 Unity 运行游戏脚本，从标准输入逐行读命令
/// </summary>
public class Program
{
	public static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Host.run(line);
		}
	}
}
