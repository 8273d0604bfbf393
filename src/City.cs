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
    // 부지 10% 가격 (0 이면 아직 팔지 않는다)
    public decimal LandPrice;
    // 부지 쿨타임(일)
    public int Cooltime;
}
