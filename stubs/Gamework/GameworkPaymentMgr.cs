// Stand-in for the Gamework payment SDK: store billing, not rebuilt. It answers unpaid: no product
// is owned unless a test marks one owned itself.
using System;
using System.Collections.Generic;

public enum E_GameStoreConsumable
{
	Consumable
}

public class GameStoreProduct
{
	public string id;
	public E_GameStoreConsumable type;
	public bool owned;

	public GameStoreProduct(string id, E_GameStoreConsumable type)
	{
		this.id = id;
		this.type = type;
	}
}

public class GameworkPaymentMgr
{
	public static readonly GameworkPaymentMgr Instance = new GameworkPaymentMgr();

	public readonly List<GameStoreProduct> products = new List<GameStoreProduct>();

	/// <summary>
	/// Starts a new session with no products.
	/// </summary>
	public void Init()
	{
		products.Clear();
	}

	public void AddProducts(GameStoreProduct product)
	{
		products.Add(product);
	}

	public void RestorePurchases(Action<List<GameStoreProduct>> callback)
	{
		List<GameStoreProduct> owned = products.FindAll(product => product.owned);
		UnityEngine.Debug.Log("RestorePurchases " + owned.Count + " of " + products.Count + " products owned");
		callback(owned);
	}
}
