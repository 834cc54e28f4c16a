/*
 * Sells coin packs, gem packs and an ad-removal unlock through Unity IAP, and credits them into
 * PlayerPrefs. Start calls InitializePurchasing, which registers every product ID and begins the
 * asynchronous store setup. The store answers through OnInitialized, which fills the two static
 * fields, or through OnInitializeFailed. Every Buy method goes through BuyProductID, which only
 * logs until both static fields are set. A completed purchase comes back through ProcessPurchase,
 * which adds the pack's amount to the matching counters; a failed one comes back through
 * OnPurchaseFailed, which only logs.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public class IAPManager : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// These IDs are used to register, buy and recognise each product, so changing a value here
	/// changes all three places at once. They are static fields rather than constants, so they can
	/// be reassigned at run time.
	/// </summary>
	public static string PRODUCT_500_COINS = "500coins";
	public static string PRODUCT_2000_COINS = "2000coins";
	public static string PRODUCT_10000_COINS = "10000coins";
	public static string PRODUCT_50000_COINS = "50000coins";

	public static string PRODUCT_5_GEMS = "5gems";
	public static string PRODUCT_20_GEMS = "20gems";
	public static string PRODUCT_100_GEMS = "100gems";

	public static string PRODUCT_NO_ADS = "removeads";

	/// <summary>
	/// These are static, so every IAPManager instance shares them and they outlive any single
	/// instance. Both stay null until OnInitialized runs.
	/// </summary>
	private static IStoreController m_StoreController;          // The Unity Purchasing system.
	private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.


	void Start()
	{
		// Only the controller is checked here. A new instance created after a successful setup
		// reuses the shared store instead of initializing again.
		if (m_StoreController == null)
		{
			InitializePurchasing ();
		}
	}

	public void InitializePurchasing() 
	{
		if (IsInitialized())
		{
			return;
		}

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		builder.AddProduct(PRODUCT_500_COINS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_2000_COINS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_10000_COINS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_50000_COINS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_5_GEMS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_20_GEMS, ProductType.Consumable);
		builder.AddProduct(PRODUCT_100_GEMS, ProductType.Consumable);
		// Coin and gem packs are consumable, so they can be bought repeatedly. Ad removal is
		// non-consumable, so the store keeps the player's ownership of it and can restore it.
		builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);

		// This call returns before the store is ready. The outcome arrives later in OnInitialized
		// or OnInitializeFailed, and any purchase attempted in between is refused in BuyProductID.
		UnityPurchasing.Initialize(this, builder);
	}


	/// <summary>
	/// True only after OnInitialized has stored both objects.
	/// </summary>
	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}


	public void Buy500Coins()
	{
		BuyProductID(PRODUCT_500_COINS);
	}
	public void Buy2000Coins()
	{
		BuyProductID(PRODUCT_2000_COINS);
	}
	public void Buy10000Coins()
	{
		BuyProductID(PRODUCT_10000_COINS);
	}
	public void Buy50000Coins()
	{
		BuyProductID(PRODUCT_50000_COINS);
	}
	public void Buy5Gems()
	{
		BuyProductID(PRODUCT_5_GEMS);
	}
	public void Buy20Gems()
	{
		BuyProductID(PRODUCT_20_GEMS);
	}
	public void Buy100Gems()
	{
		BuyProductID(PRODUCT_100_GEMS);
	}
	public void BuyNoAds()
	{
		BuyProductID(PRODUCT_NO_ADS);
	}


	/// <summary>
	/// WithID returns null for an ID that was never registered. availableToPurchase is false when
	/// the store does not offer the product. In either case the method only logs.
	/// </summary>
	void BuyProductID(string productId)
	{
		if (IsInitialized())
		{
			Product product = m_StoreController.products.WithID(productId);

			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// The purchase runs asynchronously. Its result goes to ProcessPurchase on success
				// or to OnPurchaseFailed otherwise; nothing is returned here.
				m_StoreController.InitiatePurchase(product);
			}
			else
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		else
		{
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}


	public void RestorePurchases()
	{
		if (!IsInitialized())
		{
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// A restore is requested only on iPhone and macOS players; on every other platform this
		// method only logs.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
		{
			Debug.Log("RestorePurchases started ...");

			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

			// The callback only reports whether the restore request ran. Restored products, such
			// as ad removal, are delivered to ProcessPurchase like new purchases.
			apple.RestoreTransactions((bool result) =>
				{
					Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				});
		}
		else
		{
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}



	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("OnInitialized: PASS");

		// Setting these two fields makes IsInitialized true, which enables buying and restoring.
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}


	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}


	/// <summary>
	/// The purchased ID is matched by exact ordinal comparison. Each coin pack adds its amount to
	/// both Points and CoinsAlltime, and each gem pack adds to both Gems and GemsAlltime. GetInt
	/// returns 0 for a missing key, so a first 500-coin purchase on a fresh install sets Points to
	/// 0 + 500 = 500.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_500_COINS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Points", (PlayerPrefs.GetInt ("Points") + 500));
			PlayerPrefs.SetInt("CoinsAlltime", (PlayerPrefs.GetInt ("CoinsAlltime") + 500));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_2000_COINS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Points", (PlayerPrefs.GetInt ("Points") + 2000));
			PlayerPrefs.SetInt("CoinsAlltime", (PlayerPrefs.GetInt ("CoinsAlltime") + 2000));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_10000_COINS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Points", (PlayerPrefs.GetInt ("Points") + 10000));
			PlayerPrefs.SetInt("CoinsAlltime", (PlayerPrefs.GetInt ("CoinsAlltime") + 10000));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_50000_COINS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Points", (PlayerPrefs.GetInt ("Points") + 50000));
			PlayerPrefs.SetInt("CoinsAlltime", (PlayerPrefs.GetInt ("CoinsAlltime") + 50000));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_5_GEMS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			PlayerPrefs.SetInt("GemsAlltime", (PlayerPrefs.GetInt ("GemsAlltime") + 5));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_20_GEMS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Gems", (PlayerPrefs.GetInt ("Gems") + 20));
			PlayerPrefs.SetInt("GemsAlltime", (PlayerPrefs.GetInt ("GemsAlltime") + 20));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_100_GEMS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			PlayerPrefs.SetInt("Gems", (PlayerPrefs.GetInt ("Gems") + 100));
			PlayerPrefs.SetInt("GemsAlltime", (PlayerPrefs.GetInt ("GemsAlltime") + 100));
		}
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			// This is a flag rather than a counter, so restoring the product any number of times
			// leaves it at 1.
			PlayerPrefs.SetInt("RemovedAllAds", 1);
		}
		else 
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Complete tells the store the purchase is finished so it is not delivered again. It is
		// returned for unrecognized IDs as well.
		return PurchaseProcessingResult.Complete;
	}


	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}
}
