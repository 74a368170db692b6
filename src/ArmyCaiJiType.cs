/// <summary>
/// Lists kinds with None as -1; HuangMo implicitly takes 1.
/// </summary>
public enum ArmyCaiJiType
{
	None = -1,	
	DiGong = 0,
	HuangMo
}
