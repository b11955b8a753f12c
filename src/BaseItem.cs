// An item that can be locked: a flavour, cone, scoop or topping.
public class BaseItem {

	public enum CurrencyType { Default }

	public string itemId;
	public string itemName;
	public CurrencyType currencyType;
	public float price;
	public bool isLocked;

	public BaseItem(string itemId, string itemName, CurrencyType currencyType, float price, bool isLocked)
	{
		this.itemId = itemId;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.price = price;
		this.isLocked = isLocked;
	}
}
