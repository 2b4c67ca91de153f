/*
 * Holds one question row, filled by GameQuestionDynamic.Init from reader columns 0 to 5 in
 * property order.
 */
using UnityEngine;

public class GameQuestionDynamicItem {
    public int ID { set; get; }
    public int QuestionNO { set; get; }
    public int AnswerType { set; get; }
    public string Des { set; get; }
    public int Time1 { set; get; }
    public int Time2{ set; get; }
}
