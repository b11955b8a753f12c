// Stand-in for the app store: every purchase unpaid and nothing owned, unless a test marks a product paid.
using System;
using System.Collections.Generic;
using UnityEngine;

// Delivers a store answer on the next frame, as a store answers after its own dialog.
class StoreAnswer : MonoBehaviour
{
	public Action answer;

	void Start()
	{
		answer();
		Destroy(gameObject);
	}
}

public static class AppStore
{
	static readonly List<string> paid = new List<string>();

	public static void Purchase(string productId, Action<bool> onPaid)
	{
		bool ok = paid.Contains(productId);
		Console.WriteLine("[store] purchase " + productId + (ok ? ": paid" : ": not paid"));
		Later(() => onPaid(ok));
	}

	public static void Restore(Action<string[]> onOwned)
	{
		Console.WriteLine("[store] restore: " + string.Join(", ", paid));
		string[] owned = paid.ToArray();
		Later(() => onOwned(owned));
	}

	static void Later(Action answer)
	{
		new GameObject("StoreAnswer").AddComponent<StoreAnswer>().answer = answer;
	}

	public static void MarkPaid(string productId)
	{
		paid.Add(productId);
		Console.WriteLine("[store] " + productId + " marked paid");
	}

	public static void Clear()
	{
		paid.Clear();
		Console.WriteLine("[store] marks cleared");
	}
}
