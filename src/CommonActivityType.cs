/// <summary>
/// Copy activity ids (CopyActivityBase.id). Exam is 23, the row id ExamManager uses for the exam
/// (ExamTbl, a CommonActivityReference row), taken to be the same id; Arena has no value implied by
/// the code and is numbered after CopySceneDefine.Activity.
/// </summary>
public enum CommonActivityType
{
    Arena = 9,
    Exam = 23
}
