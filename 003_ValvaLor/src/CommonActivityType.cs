/// <summary>
/// Activity table ids. No value implied by the code except Exam, ExamManager's exam table id 23;
/// Arena is numbered from 1.
/// </summary>
public enum CommonActivityType
{
    Arena = 1,
    Exam = 23
}
