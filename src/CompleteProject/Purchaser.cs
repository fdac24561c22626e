using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

namespace CompleteProject
{
    // Invokes the Unity Purchasing foundation for the in-game store.

    // Attach this script to a scene object to utilize.
    //
    // 1) Call the Purchase methods (e.g. BuyConsumable) to initiate purchases.
    //
    // 2) ProcessPurchase() applies the purchase rewards for the product catalog.
    //
    // Further, this script handles initialization failure, purchase failure,
    // and 'restoring transactions' (on Apple devices.)
    public class Purchaser : MonoBehaviour,IStoreListener
    {
        /// <summary>
        /// Static so the connection outlives this object and is shared by every Purchaser; Start
        /// initializes only while it is still null.
        /// </summary>
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        /// <summary>
        /// Working copy of the saved "coins" total. Each reward reloads it from PlayerPrefs before
        /// adding, so the field never holds the saved value on its own.
        /// </summary>
        public int coins;

        // Product identifiers for all products capable of being purchased.
        // Define these identifiers also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

        // General product identifiers for the non-consumable and subscription products.
        // Use these handles in the code to reference which product to purchase. Also use these values
        // when defining the Product Identifiers on the store.
        public static string kProductIDNonConsumable     = "coinz1";
        public static string kProductIDNonConsumable2    = "coinz2";
        public static string kProductIDNonConsumable3    = "coinz3";
        public static string kProductIDNonConsumable4    = "coinz4";
        /// <summary>
        /// Neither this nor the subscription identifier is added to the builder in
        /// InitializePurchasing.
        /// </summary>
        public static string kProductIDNonConsumable99   = "nonconsumable"; 
        public static string kProductIDSubscription      = "subscription"; 

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSubscription =  "com.unity3d.subscription.new";

        // Google Play Store-specific product identifier subscription product.
        private static string kProductNameGooglePlaySubscription =  "com.unity3d.subscription.original"; 

  		void Start()
        {
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
            // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows all four
            // buy buttons. ProcessPurchase sets "ostoN" when product N is granted.
            if (PlayerPrefs.GetInt ("osto1") == 1) {
				// Moved off-screen rather than deactivated: GameObject.Find only returns active
				// objects, and ProcessPurchase looks these buttons up by name again.
				GameObject.Find("buybutton1").transform.position = new Vector3(9990,0, 0);
			}
			if (PlayerPrefs.GetInt ("osto2") == 1) {
				GameObject.Find("buybutton2").transform.position = new Vector3(9990,0, 0);
			}
			if (PlayerPrefs.GetInt ("osto3") == 1) {
				GameObject.Find("buybutton3").transform.position = new Vector3(9990,0, 0);
			}
			if (PlayerPrefs.GetInt ("osto4") == 1) {
				GameObject.Find("buybutton4").transform.position = new Vector3(9990,0, 0);
			}
        }


        /// <summary>
        /// Registers the four coin products and starts asynchronous set-up. The references are only
        /// assigned later, in OnInitialized.
        /// </summary>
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

            // Add a product to sell / restore by way of its identifier.
            builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);
            // All are NonConsumable, so the store keeps ownership and an Apple restore can deliver
            // them again through ProcessPurchase.
            builder.AddProduct(kProductIDNonConsumable2, ProductType.NonConsumable);
            builder.AddProduct(kProductIDNonConsumable3, ProductType.NonConsumable);
            builder.AddProduct(kProductIDNonConsumable4, ProductType.NonConsumable);
            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }


        /// <summary>
        /// OnInitialized assigns both references together, so either being null means set-up has
        /// not finished or has failed.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }


        /// <summary>
        /// Buys the same product as BuyNonConsumable.
        /// </summary>
        public void BuyConsumable()
        {
            // Buy the product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable);
        }

         public void BuyConsumable2()
        {
            // Buy the product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable2);
        }
         public void BuyConsumable3()
        {
            // Buy the product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable3);
        }
         public void BuyConsumable4()
        {
            // Buy the product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable4);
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
            BuyProductID(kProductIDSubscription);
        }


        /// <summary>
        /// Every Buy method funnels through here. Rewards are granted only later, in
        /// ProcessPurchase. Unknown or unavailable IDs, and calls made before initialization, are
        /// logged and dropped.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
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
                apple.RestoreTransactions((result) => {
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


        /// <summary>
        /// Both references stay null, so every Buy call after this logs "Not initialized".
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

            
        /// <summary>
        /// Matches the product ID ordinally, which is case-sensitive, and grants the reward by
        /// writing PlayerPrefs and updating named scene objects. Those objects must be active in
        /// the loaded scene. Otherwise Find returns null and the GetComponent call throws before
        /// this method returns.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) 
        {
            // The first coin product has been purchased by this user.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
            {
                 Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                 			// With "offer2" set, the first product grants the same bundle as the
                 			// fourth product and also marks product 1 as owned.
                 			if(PlayerPrefs.GetInt("offer2") == 1 )
				{
					coins = PlayerPrefs.GetInt ("coins");
					coins = coins + 200000000;
					PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("expkerroin", 5);
					PlayerPrefs.SetInt ("exp", 50000);
					// Unlocks items 17, 24, 25 and 26, stored under keys such as "unlocked17".
					PlayerPrefs.SetInt ("unlocked" + 17, 1);
					PlayerPrefs.SetInt ("unlocked" + 24, 1);
					PlayerPrefs.SetInt ("unlocked" + 26, 1);
					PlayerPrefs.SetInt ("unlocked" + 25, 1);
					// Marks product 4 as owned as well, so on the next launch Start hides both
					// buttons.
					PlayerPrefs.SetInt ("osto4", 1);
					PlayerPrefs.SetInt ("osto1", 1);
					GameObject.Find("partslocker").transform.position = new Vector3(9990,0, 0);
					GameObject.Find("buybutton4").transform.position = new Vector3(9990,0, 0);
					GameObject.Find("buybutton1").transform.position = new Vector3(9990,0, 0);
					PlayerPrefs.SetInt ("coins", coins);
					GameObject.Find("exp").GetComponent<Text>().text = "10 Lvl";
					GameObject.Find("exp record").GetComponent<Text>().text = "Exp: " + 50000;
				} else {
					coins = PlayerPrefs.GetInt ("coins");
					// Standard reward: 500000 coins and premium status.
					coins = coins + 500000;
					PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("osto1", 1);
					GameObject.Find("buybutton1").transform.position = new Vector3(9990,0, 0);
					PlayerPrefs.SetInt ("coins", coins);
				}
				// Groups digits with spaces in threes from the right. Example: 12345678 with
				// Insert(5) becomes "12345 678", then Insert(2) gives "12 345 678". The larger
				// index is inserted first so the smaller one is not shifted. Totals of 100000000
				// and above fall to the last branch and show without spaces.
				if (coins > 9999999 && coins < 99999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (5, " ").Insert (2, " ");
				} 
				else if (coins > 999999 && coins < 9999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (4, " ").Insert (1, " ");
				}
				else if (coins > 99999 && coins < 999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (3, " ");
				}
				else if (coins > 9999 && coins < 99999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (2, " ");
				}
				else if (coins > 999 && coins < 9999) 
				{
					// Plain ToString here. For 1234 this gives "1 234".
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ().Insert (1, " ");
				} 
				else
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#");
				}
            }
            // Or ... the second coin product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable2, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                			// With "offer1" set, the second product grants the fourth product's
                			// bundle and marks product 4 as owned. This branch does not set
                			// "osto2".
                			if(PlayerPrefs.GetInt("offer1") == 1 )
				{
					coins = PlayerPrefs.GetInt ("coins");
					coins = coins + 200000000;
					PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("expkerroin", 5);
					PlayerPrefs.SetInt ("exp", 50000);
					PlayerPrefs.SetInt ("unlocked" + 17, 1);
					PlayerPrefs.SetInt ("unlocked" + 24, 1);
					PlayerPrefs.SetInt ("unlocked" + 26, 1);
					PlayerPrefs.SetInt ("unlocked" + 25, 1);
					PlayerPrefs.SetInt ("osto4", 1);
					GameObject.Find("partslocker").transform.position = new Vector3(9990,0, 0);
					GameObject.Find("buybutton4").transform.position = new Vector3(9990,0, 0);

					PlayerPrefs.SetInt ("coins", coins);
					GameObject.Find("exp").GetComponent<Text>().text = "10 Lvl";
					GameObject.Find("exp record").GetComponent<Text>().text = "Exp: " + 50000;
				} else {
					coins = PlayerPrefs.GetInt ("coins");
					// Standard reward: 5000000 coins, premium status and an "expkerroin" of 2
					// rather than 5.
					coins = coins + 5000000;
					PlayerPrefs.SetInt ("expkerroin", 2);
					PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("osto2", 1);
					GameObject.Find("buybutton2").transform.position = new Vector3(9990,0, 0);
					PlayerPrefs.SetInt ("coins", coins);
				}
				if (coins > 9999999 && coins < 99999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (5, " ").Insert (2, " ");
				} 
				else if (coins > 999999 && coins < 9999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (4, " ").Insert (1, " ");
				}
				else if (coins > 99999 && coins < 999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (3, " ");
				}
				else if (coins > 9999 && coins < 99999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (2, " ");
				}
				else if (coins > 999 && coins < 9999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ().Insert (1, " ");
				} 
				else
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString("#");
				}
            }
             else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable3, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                
					
                    // Third product: 50000000 coins, premium status and "expkerroin" 5, with no
                    // unlocks and no exp change.
                    coins = PlayerPrefs.GetInt ("coins");
                    coins = coins + 50000000;
                    PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("expkerroin", 5);
                    PlayerPrefs.SetInt ("osto3", 1);
                    GameObject.Find("buybutton3").transform.position = new Vector3(9990,0, 0);
                    PlayerPrefs.SetInt ("coins", coins);
				if (coins > 9999999 && coins < 99999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (5, " ").Insert (2, " ");
				} 
				else if (coins > 999999 && coins < 9999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (4, " ").Insert (1, " ");
				}
				else if (coins > 99999 && coins < 999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (3, " ");
				}
				else if (coins > 9999 && coins < 99999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (2, " ");
				}
				else if (coins > 999 && coins < 9999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ().Insert (1, " ");
				} 
				else
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString("#");
				}
				
            }
             else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable4, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                  // The fourth product grants the full bundle whatever the offer flags hold.
                  coins = PlayerPrefs.GetInt ("coins");
					coins = coins + 200000000;
					PlayerPrefs.SetInt ("ispremium", 1);
					PlayerPrefs.SetInt ("expkerroin", 5);
					PlayerPrefs.SetInt ("exp", 50000);
					PlayerPrefs.SetInt ("unlocked" + 17, 1);
					PlayerPrefs.SetInt ("unlocked" + 24, 1);
					PlayerPrefs.SetInt ("unlocked" + 26, 1);
					PlayerPrefs.SetInt ("unlocked" + 25, 1);
					PlayerPrefs.SetInt ("osto4", 1);
					GameObject.Find("partslocker").transform.position = new Vector3(9990,0, 0);
					GameObject.Find("buybutton4").transform.position = new Vector3(9990,0, 0);

					PlayerPrefs.SetInt ("coins", coins);
					GameObject.Find("exp").GetComponent<Text>().text = "10 Lvl";
					GameObject.Find("exp record").GetComponent<Text>().text = "Exp: " + 50000;
				if (coins > 9999999 && coins < 99999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (5, " ").Insert (2, " ");
				} 
				else if (coins > 999999 && coins < 9999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (4, " ").Insert (1, " ");
				}
				else if (coins > 99999 && coins < 999999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (3, " ");
				}
				else if (coins > 9999 && coins < 99999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#").Insert (2, " ");
				}
				else if (coins > 999 && coins < 9999) 
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ().Insert (1, " ");
				} 
				else
				{
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString("#");
				}	
		
            }
            // Or ... a subscription product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
            {
                // A subscription product has been purchased by this user.
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Or ... an unknown product has been purchased by this user.
            else 
            {
                // Unrecognized IDs are still returned as Complete below, so the store will not
                // deliver them again.
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }


        /// <summary>
        /// Logs the store-specific ID, which can differ from the general identifiers above.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
