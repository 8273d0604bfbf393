using UnityEngine;

/// <summary>
/// 국가 데이터 클래스
/// </summary>
public class Country
{
    // 국가 이름
    public string CountryName;
    // 오픈 상태
    public int Open;
    // 부지 자동구매 남은 횟수
    public int LandAutoBuy;
    // 부동산 이자 수익
    public decimal EstateProfit;
}
