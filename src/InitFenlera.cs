/*
 * Sets up the payment manager, registers the store products with it and then initialises the SDK
 * manager, all from Start, so every product is registered before the SDK manager starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class InitFenlera : MonoBehaviour
{
    /// <summary>
    /// InitProducts runs between the two Init calls, so products are added after the payment
    /// manager's Init call and before the SDK manager's.
    /// </summary>
    private void Start()
    {
        //Init fenleraPayment
        GameworkPaymentMgr.Instance.Init();
        InitProducts();
        //Init fenleraTGSDK
        FenleraTGSDKMgr.Instance.Init();
    }

    /// <summary>
    /// Registers each product identifier with the payment manager, each one marked as consumable; a
    /// new store item needs another AddProducts call here with its identifier.
    /// </summary>
    public void InitProducts(){
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_test01",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy01",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy02",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy03",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy03a",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy04",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy04a",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy05",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy06",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy07",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy08",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("nekobachi_buy09",E_GameStoreConsumable.Consumable));
        GameworkPaymentMgr.Instance.AddProducts(new GameStoreProduct("subscription01",E_GameStoreConsumable.Consumable));
        // This runs only after all thirteen AddProducts calls above have returned.
        Debug.Log("init products");
    }

    private void Update()
    {
    }
}
