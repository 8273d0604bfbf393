using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 집 데이터 클래스
/// </summary>
public class House
{
	// 아이디
	public int Id;
    // 부동산 이름
	public string Name;
    // 원래가격
	public decimal StandardPrice;
    // 부동산 가격
	public decimal Price;
    // 원래대출금
    public decimal StandardLoan;
	// 부동산 대출 비율
	public decimal Loan;

	public decimal StandardRentPrice;
	// 부동산 임대료
	public decimal RentPrice;

    // 쿨타임(초)
    public int Cooltime = 0;
    public int CooltimeNow = 0;
    // 원래 쿨타임
    public float CooltimeStand;
    public int CooltimeOn = 0;

    // 부동산 가지고 있는 갯수
    public int Num;
    
    // 부동산 리스펙
	public int HouseReputation;
    // 부동산 이미지
	public string HouseImage;
    // 부동산 썸네일 이미지
	public string HouseTumbImage;
    // 부동산 대출 횟수
	public int LoanNum;
    // 부동산 대출 금액
	public decimal LoanTotalMoney;
    // 부동산표 대출금
    public List<decimal> HouseLoanMoney = new List<decimal>();
    // 부동산 설명
	public string Desc;
    // 부동산 이자 갱신 계산
	public int[] HouseDay;

    // 부동산 수선 확률
    public int HouseRepair;
    // 부동산 수선 확률 계산타입
    public int HouseRepairMonth;
    // 부동산 공석 확률
    public int HouseEmpty;
    // 부동산 공석 계산 월
    public int HouseEmptyCount;
    // 부동산 연체료
	public decimal Overdue;
    // 부동산 연체료 계산 횟수
    public int OverdueCount;
    // 부동산 명성도
    public int HouseRate;
		
	/// <summary>
	/// Each value is also copied into its Standard field so later changes can be compared with or
	/// reset to the starting value.
	/// </summary>
	public House(int Id, string Name, int Num,decimal Price,decimal Loan, decimal Rentprice, float CooltimeStand, int HouseReputation , string HouseImage , string HouseThumbImage , decimal LoanTotalMoney ,string Desc)  
	{
        this.Id = Id;
		this.Name = Name;
		this.Num = Num;
		this.Price = Price;
		StandardPrice = Price;
		this.Loan = Loan;
        StandardLoan = Loan;
		RentPrice = Rentprice;
		StandardRentPrice = Rentprice;
        this.CooltimeStand = CooltimeStand;
		this.HouseReputation = HouseReputation;
        // Cooltime is still 0 at this point, so CooltimeNow always starts at 0, not at
        // CooltimeStand.
        CooltimeNow = this.Cooltime;
		this.HouseImage = HouseImage;
		HouseTumbImage = HouseThumbImage;
		this.LoanTotalMoney = LoanTotalMoney;
        this.Desc = Desc;
        // Holds one slot per day, 0 to 30.
        HouseDay = new int[31];
	}


}
