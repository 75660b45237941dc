/// <summary>
/// Targets of the quick level-up panel, passed to ExaminationTool.OpenPanel, which switches on
/// ExaminationTool.SolutionType: the loop task is PaoHuanGang (the gang cycle). SandTable has no
/// value implied by the code and is numbered after SolutionType's last.
/// </summary>
public enum quicklevelUpType
{
    SandTable = 53,
    LoopTask = (int)ExaminationTool.SolutionType.PaoHuanGang
}
