using UnityEngine;

/// <summary>
/// 아이템 데이터 클래스
/// </summary>
public class Item  {

	// 아이디
    public int id;

    // 아이템 이름
    public string itemName;

    // 아이템 가격
	public decimal itemPrice;
   
    // 아이템 갯수
	public int itemNum;

    // 아이템 이미지
	public string itemImage;
   
    // 아뒤템 리스펙
	public int itemReputation;

    /// <summary>
    /// Argument order is num before price, unlike the field order; swapping them still compiles.
    /// </summary>
    public Item(int id, string itemName, int itemNum, decimal itemPrice, string itemImage ,int itemReputation )
	{
        this.id = id;
		this.itemName = itemName;
		this.itemNum = itemNum;
		this.itemPrice = itemPrice;
		this.itemImage = itemImage;
		this.itemReputation = itemReputation;
	}

}
