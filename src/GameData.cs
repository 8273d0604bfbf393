/// <summary>
/// 게임 진행 데이터 클래스
/// </summary>
public class GameData
{
    // 날짜
    public int Day;
    public int Month;
    public int Age;
    // 보석, 골드
    public int gem;
    public int gold;
    // 소지금
    public decimal TotalMoney;
    // 대출금, 월 상환액
    public decimal Loan;
    public decimal LoanMonthPay;
    // 월수입, 월급
    public decimal MonthMoney;
    public decimal WorkMonthMoney;
    // 명예도, 등급
    public ulong Reputation;
    public int ReputationGrade;
    // 대표 비서
    public int Manager;
    // 회사 퇴사 상태, 퇴사 가능 나이
    public int Company;
    public int leftCompanyYear;
    // 부동산 최대 보유수
    public int HouseMaxNum;
    public int StandHouseMaxNum;
    public int HouseSumNum;
    // 리셋 보너스
    public int ResetHouseBonus;
    public int ResetOn;
    public int ResetSecre;
    // 광고 상품
    public int AddAuto;
    public int AddReset;
    public int UpAdd;
    // 기부금
    public decimal Donation;
    // 나이별 자산
    public decimal asset40;
    public decimal asset60;
    public decimal asset80;
    public decimal asset100;
}
