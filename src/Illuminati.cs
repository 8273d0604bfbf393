/*
 * Holds one Illuminati table row: multipliers, invest amount, counts, open and defence states, and
 * cooldown values.
 */
using UnityEngine;

/// <summary>
/// Illuminati 테이블 데이터
/// </summary>
public class Illuminati  
{
    public int Index;

	public string Name;

    public string Desc;
    public int LeveragePercent;

    // 레버리지 배율
    public decimal LeveragePercentGold;

    // 획득 배율
	public decimal GetGold;

	public decimal InvestMoney;

    // 투자 횟수
    public int InvestNum;

    // 오픈 상태
    public int Open;
    // 위협 방어
    public int DefenceState;

    public int CooltimeStand;

    // 쿨타임
    public int Cooltime;
    // 쿨타임
    public int CooltimeNow;

    /// <summary>
    /// Counters and states start at 0, and the single Cooltime argument is copied into
    /// CooltimeStand, Cooltime and CooltimeNow, so all three start equal.
    /// </summary>
    public Illuminati(int Index ,decimal LeveragePercentGold ,decimal GetGold ,decimal InvestMoney , int Cooltime)
	{
        this.Index = Index;
		this.LeveragePercentGold = LeveragePercentGold;
		this.GetGold = GetGold;
		this.InvestMoney = InvestMoney;
        LeveragePercent = 0;
        InvestNum = 0;
        Open = 0;
        DefenceState = 0;
        
        CooltimeStand = Cooltime;
        this.Cooltime = Cooltime;
        CooltimeNow = Cooltime;
	}

}
