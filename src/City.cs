using UnityEngine;

/// <summary>
/// 도시 데이터 클래스
/// </summary>
public class City
{
    // 부지 매입 비율(%)
    public int CityLandBuy;
    // 골드 획득량
    public decimal GoldGain;
}
