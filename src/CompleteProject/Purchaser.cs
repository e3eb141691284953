using System;
using UnityEngine;
using UnityEngine.Purchasing;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
namespace CompleteProject
{
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        public GameObject shopObj;
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
                                                                    //Change this for every game

        // Product identifiers for all products capable of being purchased: 
        // "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
        // counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers 
        // also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)


        // General product identifiers for the consumable, non-consumable, and subscription products.
        // Use these handles in the code to reference which product to purchase. Also use these values 
        // when defining the Product Identifiers on the store. Except, for illustration purposes, the 
        // kProductIDSubscription - it has custom Apple and Google identifiers. We declare their store-
        // specific mapping to Unity Purchasing's AddProduct, below.
        private static string kProductIDSimpleConsumable = "Simple";
        private static string kProductIDMiniConsumable = "Mini";
        private static string kProductIDMeduimConsumable = "Meduim";
        private static string kProductIDExtraConsumable = "Extra";
        private static string kProductIDNonConsumable = "nonconsumable";
        private static string kProductIDSubscription = "subscription";


        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSimpleConsumable = "com.talsavik.shieldcolorgame.100stars";
        private static string kProductNameAppleMiniConsumable = "com.talsavik.shieldcolorgame.500stars";
        private static string kProductNameAppleMeduimConsumable = "com.talsavik.shieldcolorgame.1000stars";
        private static string kProductNameAppleExtraConsumable = "com.talsavik.shieldcolorgame.2500stars";
        private static string kProductNameAppleNonConsumable = "com.talsavik.shieldcolorgame.removeads";
        
        private static string kProductNameAppleSubscription = "com.unity3d.test.services.purchasing.subscription";



        // Google Play Store-specific product identifier subscription product.

        private static string kProductNameGooglePlaySimpleConsumable = "com.talsavik.shieldcolor.stars100";
        private static string kProductNameGooglePlayMiniConsumable = "com.talsavik.shieldcolor.stars500";
        private static string kProductNameGooglePlayMeduimConsumable = "com.talsavik.shieldcolor.stars1000";
        private static string kProductNameGooglePlayExtraConsumable = "com.talsavik.shieldcolor.stars2500";
        private static string kProductNameGooglePlayNonConsumable = "com.talsavik.shieldcolor.removeads";
        
        private static string kProductNameGooglePlaySubscription = "com.unity3d.test.services.purchasing.subscription";


        static Action<bool> rn;


        void Start()
        {
            // If we have not initialized purchasing then do so
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
        }

        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            builder.AddProduct(kProductIDSimpleConsumable, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleSimpleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlaySimpleConsumable, GooglePlay.Name},
            });

            builder.AddProduct(kProductIDMiniConsumable, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleMiniConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayMiniConsumable, GooglePlay.Name},
            });

            builder.AddProduct(kProductIDMeduimConsumable, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleMeduimConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayMeduimConsumable, GooglePlay.Name},
            });


            builder.AddProduct(kProductIDExtraConsumable, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleExtraConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayExtraConsumable, GooglePlay.Name},
            });


            builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable, new IDs()
            {
                { kProductNameAppleNonConsumable, AppleAppStore.Name },
                 { kProductNameGooglePlayNonConsumable, GooglePlay.Name}

            });

            builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs()
            {
                { kProductNameAppleSubscription, AppleAppStore.Name },
                 { kProductNameGooglePlaySubscription, GooglePlay.Name},
            });


            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }


        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        void ShowPrices()
        {
        }

        public void BuyConsumable()
        {
            // Buy the consumable product, the simple pack, using its general identifier. Expect a
            // response either through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDSimpleConsumable);
        }


        public void BuyNonConsumable()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable);
        }


        public void BuySubscription()
        {
            // Buy the subscription product using its the general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            // Notice how we use the general product identifier in spite of this ID being mapped to
            // custom store-specific identifiers above.
            BuyProductID(kProductIDSubscription);
        }

        public void BuySimplePack()
        {
            BuyProductID(kProductIDSimpleConsumable);
        }
        public void BuyMiniPack()
        {
            BuyProductID(kProductIDMiniConsumable);
        }

        public void BuyMeduimPack()
        {
            BuyProductID(kProductIDMeduimConsumable);
        }

        public void BuyExtraPack()
        {
            BuyProductID(kProductIDExtraConsumable);
        }


        void BuyProductID(string productId)
        {
            try
            {
                // If Purchasing has been initialized ...
                if (IsInitialized())
                {
                    // ... look up the Product reference with the general product identifier and the Purchasing 
                    // system's products collection.
                    Product product = m_StoreController.products.WithID(productId);


                    Debug.Log(product.metadata.localizedPrice);
                                        

                    // If the look up found a product for this device's store and that product is ready to be sold ... 
                    if (product != null && product.availableToPurchase)
                    {
                        Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                        // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                        // asynchronously.
                        m_StoreController.InitiatePurchase(product);
                    }
                    // Otherwise ...
                    else
                    {
                        // ... report the product look-up failure situation  
                        Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    }
                }
                // Otherwise ...
                else
                {
                    // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                    // retrying initiailization.
                    Debug.Log("BuyProductID FAIL. Not initialized.");
                }
            }
            catch (Exception e)
            {
                // ... by reporting any unexpected exception for later diagnosis.
                Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            }
        }


        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) =>
                {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        //  
        // --- IStoreListener
        //

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


		public void OnInitializeFailed (InitializationFailureReason error)
		{
			// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
			Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);

		}
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
            // A consumable product has been purchased by this user.

            #region CONSUMABLES
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDSimpleConsumable, StringComparison.Ordinal))
            {
                int totalstars = PlayerPrefs.GetInt("TotalStarsSave");

                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                GameManager.totalstars += 100;
                PlayerPrefs.SetInt("TotalStarsSave", totalstars + 100);
                shopObj.GetComponent<ShopManager>().UpdateStars();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDMiniConsumable, StringComparison.Ordinal))
            {
                int totalstars = PlayerPrefs.GetInt("TotalStarsSave");

                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                GameManager.totalstars += 500;
                PlayerPrefs.SetInt("TotalStarsSave", totalstars + 500);
                shopObj.GetComponent<ShopManager>().UpdateStars();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDMeduimConsumable, StringComparison.Ordinal))
            {
                int totalstars = PlayerPrefs.GetInt("TotalStarsSave");

                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                GameManager.totalstars += 1000;
                PlayerPrefs.SetInt("TotalStarsSave", totalstars + 1000);
                shopObj.GetComponent<ShopManager>().UpdateStars();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDExtraConsumable, StringComparison.Ordinal))
            {
                int totalstars = PlayerPrefs.GetInt("TotalStarsSave");

                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                GameManager.totalstars += 2500;
                PlayerPrefs.SetInt("TotalStarsSave", totalstars + 2500);
                shopObj.GetComponent<ShopManager>().UpdateStars();
            }
            #endregion

            #region NON Consumables
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                PlayerPrefs.SetInt("RemoveAdsSave", 1);
            }
            #endregion

            #region SUBSCRIPTIONS
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            #endregion
            // Or ... an unknown product has been purchased by this user. Fill in additional products here....
            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }


        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }

        private void loadPrice()
        {
        }
    }
}
