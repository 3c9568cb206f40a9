namespace QFramework
{
	/// <summary>
	/// FUI文件下资源
	///  不要直接修改此文件，此文件由ResKit自动生成，重新生成会覆盖掉这里的改动
	/// </summary>
	public class Basics_Source
	{
	}
}
