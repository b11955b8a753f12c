using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataProviderTests
{
	[Fact]
	public void GettersBuildFreshItemsWithTheFirstThreeUnlocked()
	{
		Dictionary<string, BaseItem>[] all = { DataProvider.GetConeDictionary(), DataProvider.GetScoopDictionary(), DataProvider.GetSprinklesDictionary(), DataProvider.GetSyrupsDictionary(), DataProvider.GetwaferDictionary(), DataProvider.GetFlavoursDictionary() };
		foreach (Dictionary<string, BaseItem> items in all)
		{
			int i = 0;
			foreach (KeyValuePair<string, BaseItem> pair in items)
			{
				Assert.Equal(pair.Key, pair.Value.itemId);
				Assert.Equal(i++ >= 3, pair.Value.isLocked);
			}
		}
		Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" }, all[5].Keys);
		Assert.Equal("Mango Flavour", all[5]["5"].itemName);
		Assert.Equal("Choc,raspberry Flavour", all[5]["11"].itemName);
		Assert.True(all[4].ContainsKey("waffers0"));

		all[5]["5"].isLocked = false;
		Assert.True(DataProvider.GetFlavoursDictionary()["5"].isLocked);
	}
}
