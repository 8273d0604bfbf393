/// <summary>
/// 이벤트 대화 데이터 클래스
/// </summary>
public class EventDialogue
{
}
