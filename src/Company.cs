using UnityEngine;

/// <summary>
/// 기업 데이터 클래스
/// </summary>
public class Company
{
    // 기업 이름
    public string Name;
    // 인수 비율(%)
    public int MAPer;
    // 기업 가격
    public decimal TotalPrice;
    // 월 수익
    public decimal MonthProfitPrice;
    // 인수 쿨타임(초)
    public int Cooltime;
    public int CooltimeNow;
}
