/*
 * Builds the item catalogues for cones, scoops, sprinkles, syrups, wafers and flavours. Each
 * static method creates a new dictionary on every call, fills it with BaseItem entries and returns
 * it, so nothing is shared between callers and changes to one returned dictionary do not reach
 * later calls. Every entry uses CurrencyType.Default and zero for the fourth constructor argument.
 * Only the boolean argument varies: it is false for the first three entries of each catalogue and
 * true for the rest.
 */
using UnityEngine;
using System.Collections.Generic;

public static class DataProvider {

    /// <summary>
    /// Returns six cone entries keyed "Cone0" to "Cone5", with the category string "Cone".
    /// </summary>
    public static Dictionary<string, BaseItem> GetConeDictionary()
    {
        // A fresh dictionary is allocated on each call, so a caller may add or remove entries
        // without affecting other callers.
        Dictionary<string, BaseItem> ConeDic = new Dictionary<string, BaseItem>();

        // Each key matches the BaseItem's first argument. Dictionary.Add throws ArgumentException
        // on a duplicate key, so any new entry needs a unique key.
        ConeDic.Add("Cone0", new BaseItem("Cone0", "Cone", BaseItem.CurrencyType.Default, 00.0f, false));
        ConeDic.Add("Cone1", new BaseItem("Cone1", "Cone", BaseItem.CurrencyType.Default, 00.0f, false));
        ConeDic.Add("Cone2", new BaseItem("Cone2", "Cone", BaseItem.CurrencyType.Default, 00.0f, false));
        // From index 3 onward the final argument switches to true, splitting each catalogue into
        // three false entries and three true ones.
        ConeDic.Add("Cone3", new BaseItem("Cone3", "Cone", BaseItem.CurrencyType.Default, 00.0f, true));
        ConeDic.Add("Cone4", new BaseItem("Cone4", "Cone", BaseItem.CurrencyType.Default, 00.0f, true));
        ConeDic.Add("Cone5", new BaseItem("Cone5", "Cone", BaseItem.CurrencyType.Default, 00.0f, true));
		
        return ConeDic;
    }

    public static Dictionary<string, BaseItem> GetScoopDictionary()
    {
        Dictionary<string, BaseItem> ScoopDic = new Dictionary<string, BaseItem>();
        // Scoop entries pass an integer zero where cones pass 00.0f, but the stored value is the
        // same zero.
        ScoopDic.Add("Scoop0", new BaseItem("Scoop0", "Scoop", BaseItem.CurrencyType.Default, 00, false));
        ScoopDic.Add("Scoop1", new BaseItem("Scoop1", "Scoop", BaseItem.CurrencyType.Default, 00, false));
        ScoopDic.Add("Scoop2", new BaseItem("Scoop2", "Scoop", BaseItem.CurrencyType.Default, 00, false));
        ScoopDic.Add("Scoop3", new BaseItem("Scoop3", "Scoop", BaseItem.CurrencyType.Default, 00, true));
        ScoopDic.Add("Scoop4", new BaseItem("Scoop4", "Scoop", BaseItem.CurrencyType.Default, 00, true));
        ScoopDic.Add("Scoop5", new BaseItem("Scoop5", "Scoop", BaseItem.CurrencyType.Default, 00, true));

        return ScoopDic;
    }
	
	public static Dictionary<string, BaseItem> GetSprinklesDictionary()
    {
        Dictionary<string, BaseItem> SpinkleDic = new Dictionary<string, BaseItem>();
        // These keys start in lowercase ("sprinkles0") while the category is "Sprinkles". The
        // default string comparer is case-sensitive, so looking up "Sprinkles0" finds nothing.
        SpinkleDic.Add("sprinkles0", new BaseItem("sprinkles0", "Sprinkles", BaseItem.CurrencyType.Default, 00, false));
        SpinkleDic.Add("sprinkles1", new BaseItem("sprinkles1", "Sprinkles", BaseItem.CurrencyType.Default, 00, false));
        SpinkleDic.Add("sprinkles2", new BaseItem("sprinkles2", "Sprinkles", BaseItem.CurrencyType.Default, 00, false));
        SpinkleDic.Add("sprinkles3", new BaseItem("sprinkles3", "Sprinkles", BaseItem.CurrencyType.Default, 00, true));
        SpinkleDic.Add("sprinkles4", new BaseItem("sprinkles4", "Sprinkles", BaseItem.CurrencyType.Default, 00, true));
        SpinkleDic.Add("sprinkles5", new BaseItem("sprinkles5", "Sprinkles", BaseItem.CurrencyType.Default, 00, true));

        return SpinkleDic;
    }
	
	public static Dictionary<string, BaseItem> GetSyrupsDictionary()
    {
        Dictionary<string, BaseItem> SyrupsDic = new Dictionary<string, BaseItem>();
        // Keys and category both use the plural "Syrups", for example "Syrups3".
        SyrupsDic.Add("Syrups0", new BaseItem("Syrups0", "Syrups", BaseItem.CurrencyType.Default, 00, false));
        SyrupsDic.Add("Syrups1", new BaseItem("Syrups1", "Syrups", BaseItem.CurrencyType.Default, 00, false));
        SyrupsDic.Add("Syrups2", new BaseItem("Syrups2", "Syrups", BaseItem.CurrencyType.Default, 00, false));
        SyrupsDic.Add("Syrups3", new BaseItem("Syrups3", "Syrups", BaseItem.CurrencyType.Default, 00, true));
        SyrupsDic.Add("Syrups4", new BaseItem("Syrups4", "Syrups", BaseItem.CurrencyType.Default, 00, true));
        SyrupsDic.Add("Syrups5", new BaseItem("Syrups5", "Syrups", BaseItem.CurrencyType.Default, 00, true));

        return SyrupsDic;
    }
	
	public static Dictionary<string, BaseItem> GetwaferDictionary()
    {
        Dictionary<string, BaseItem> WaferDic = new Dictionary<string, BaseItem>();
        // Keys are spelled "waffers0" to "waffers5", and lookups must use that spelling rather
        // than the method name's "wafer".
        WaferDic.Add("waffers0", new BaseItem("waffers0", "Waffers", BaseItem.CurrencyType.Default, 00, false));
        WaferDic.Add("waffers1", new BaseItem("waffers1", "Waffers", BaseItem.CurrencyType.Default, 00, false));
        WaferDic.Add("waffers2", new BaseItem("waffers2", "Waffers", BaseItem.CurrencyType.Default, 00, false));
        WaferDic.Add("waffers3", new BaseItem("waffers3", "Waffers", BaseItem.CurrencyType.Default, 00, true));
        WaferDic.Add("waffers4", new BaseItem("waffers4", "Waffers", BaseItem.CurrencyType.Default, 00, true));
        WaferDic.Add("waffers5", new BaseItem("waffers5", "Waffers", BaseItem.CurrencyType.Default, 00, true));
		
		return WaferDic;
    }

    public static Dictionary<string, BaseItem> GetFlavoursDictionary()
    {
        // Unlike the other catalogues, this one is keyed by decimal index strings and keeps a
        // display name as the second argument.
        Dictionary<string, BaseItem> FlavourSerialDic = new Dictionary<string, BaseItem>();
        // An integer index must be converted to a string before lookup. For example, 4 becomes
        // "4", which selects the "Guava Flavour" entry. There are twelve keys, "0" to "11"; any
        // other value is not present.
        FlavourSerialDic.Add("0", new BaseItem("0", "Strawberry Flavour", BaseItem.CurrencyType.Default, 00, false));
        FlavourSerialDic.Add("1", new BaseItem("1", "Coconut Flavour", BaseItem.CurrencyType.Default, 00, false));
        FlavourSerialDic.Add("2", new BaseItem("2", "Water-melon Flavour", BaseItem.CurrencyType.Default, 00, false));
        // As in the other catalogues, indices 0 to 2 carry false and every index from 3 through 11
        // carries true.
        FlavourSerialDic.Add("3", new BaseItem("3", "Banana Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("4", new BaseItem("4", "Guava Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("5", new BaseItem("5", "Mango Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("6", new BaseItem("6", "Blue-berry Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("7", new BaseItem("7", "Fig Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("8", new BaseItem("8", "Choc,orange Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("9", new BaseItem("9", "Choc,cherry Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("10", new BaseItem("10", "Choc,mint Flavour", BaseItem.CurrencyType.Default, 00, true));
        FlavourSerialDic.Add("11", new BaseItem("11", "Choc,raspberry Flavour", BaseItem.CurrencyType.Default, 00, true));
        
        
        return FlavourSerialDic;
    }

}
