using UnityEngine;

/// <summary>
/// 비서 데이터 클래스
/// </summary>
public class Npc
{
    // 이름
    public string name;
    // 설명
    public string desc;
    // 모습별 별명
    public string nickname_1;
    public string nickname_2;
    public string nickname_3;
    public string nickname_4;
    // 모습별 이미지
    public string image_1;
    public string image_2;
    public string image_3;
    public string image_4;
    // 초상 (charFace_N)
    public string imagePortrait;
    // 성장 레벨
    public int Grade;
    // 모습별 보석 오픈 상태
    public int GemOpen_1;
    public int GemOpen_2;
    public int GemOpen_3;
    public int GemOpen_4;
    // 모습별 보석 가격
    public int Price_1;
    public int Price_2;
    public int Price_3;
    public int Price_4;
    // 채용 상태
    public int secretary;
    // 현재 모습
    public int representNum = 1;
    // 모습 최대수
    public int representMax;
    // 배치 (0 건물, 1 기업, 2 국가)
    public int WorkPosition;
    // 담당 부동산
    public int houseId;
    // 최대보유 증가
    public int houseNumPlus;
    // 월급
    public decimal monthPay;
    // 거래시간 감소(%)
    public float TradeTimeReduce;
    // 이벤트 진행 단계
    public int eventStep;
    // 호감도
    public int feeling;
    // 담당업무
    public string workDesc;
    // 업무시간(초)
    public float workTime;
}
