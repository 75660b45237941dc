/*
 * Loads exam questions, each with a title, content, four answer texts and an integer right answer,
 * from the ExamQuestion table into a static dictionary keyed by id. GetSql gives the query,
 * ReadData turns each row of its reader into an instance, and GetData returns one by id, or null
 * for an unknown id.
 */
using System.Collections.Generic;
using System.Data;

public class ExamQuestion
{
	public int id;
	// 题库名
	public string title;
	// 问题内容
	public string content;
	// 答案A
	public string answerA;
	// 答案B
	public string answerB;
	// 答案C
	public string answerC;
	// 答案D
	public string answerD;
	// 正确答案
	public int rightAnswer;

	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}
	public int getId()
	{
		return id;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}
	public string getTitle()
	{
		return title;
	}

	public string GetContent()
	{
		return content;
	}

	public void SetContent(string value)
	{
		content = value;
	}
	public string getContent()
	{
		return content;
	}

	public string GetAnswerA()
	{
		return answerA;
	}

	public void SetAnswerA(string value)
	{
		answerA = value;
	}
	public string getAnswerA()
	{
		return answerA;
	}

	public string GetAnswerB()
	{
		return answerB;
	}

	public void SetAnswerB(string value)
	{
		answerB = value;
	}
	public string getAnswerB()
	{
		return answerB;
	}

	public string GetAnswerC()
	{
		return answerC;
	}

	public void SetAnswerC(string value)
	{
		answerC = value;
	}
	public string getAnswerC()
	{
		return answerC;
	}

	public string GetAnswerD()
	{
		return answerD;
	}

	public void SetAnswerD(string value)
	{
		answerD = value;
	}
	public string getAnswerD()
	{
		return answerD;
	}

	public int GetRightAnswer()
	{
		return rightAnswer;
	}

	public void SetRightAnswer(int value)
	{
		rightAnswer = value;
	}
	public int getRightAnswer()
	{
		return rightAnswer;
	}

	/// <summary>
	/// Reads columns 0 to 7 by position in the order GetSql names them. A repeated id makes it
	/// return false at once, leaving earlier rows in m_dicValues.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ExamQuestion vo = new ExamQuestion();
			vo.SetId(pReader.GetInt32(0));
			vo.SetTitle(pReader.GetString(1));
			vo.SetContent(pReader.GetString(2));
			vo.SetAnswerA(pReader.GetString(3));
			vo.SetAnswerB(pReader.GetString(4));
			vo.SetAnswerC(pReader.GetString(5));
			vo.SetAnswerD(pReader.GetString(6));
			// rightAnswer is stored as the raw integer from column 7; nothing here maps it to one
			// of the four answer fields.
			vo.SetRightAnswer(pReader.GetInt32(7));
			int key = pReader.GetInt32(0);
			// Guards Dictionary.Add, which would throw on a duplicate key, so the caller instead
			// receives false when the table holds a repeated id.
			if (ExamQuestion.m_dicValues.ContainsKey(key))
				return false;
			ExamQuestion.m_dicValues.Add(key, vo);
		}
		return true;
	}

	public static ExamQuestion GetData(int nKey)
	{
		ExamQuestion data;
		ExamQuestion.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,title,content,answerA,answerB,answerC,answerD,rightAnswer from ExamQuestion;";
	}

	/// <summary>
	/// Filled only by ReadData; loading again into a non-empty dictionary fails on the first id
	/// already present.
	/// </summary>
	public static Dictionary<int, ExamQuestion> m_dicValues = new Dictionary<int, ExamQuestion>();
}
