/*
 * Registers with Google Play billing through the Prime31 plugin and turns owned products into
 * saved preferences: the no-ads product sets NoAdsBuy to 1 and the level product sets
 * TotalLevelsUnlocked to 30. Both a successful purchase and the startup inventory query apply
 * these values, so products already owned are applied again at each launch.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;


public class AndroidInApps : MonoBehaviour {

	public static AndroidInApps obj;
		void Start()
		{
		obj = this;
		GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
		// Handlers are subscribed before queryInventory runs, so its result reaches
		// queryInventorySucceededEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			GoogleIAB.queryInventory(new string[] { "com.hit.knock.ball.noads" ,"com.hit.knock.ball.unlocklevels" });
		}

void purchaseSucceededEvent( GooglePurchase purchase )
{
    if (purchase.productId == "com.hit.knock.ball.noads") {
        PlayerPrefs.SetInt("NoAdsBuy", 1);
    }
    if (purchase.productId == "com.hit.knock.ball.unlocklevels") {
        PlayerPrefs.SetInt("TotalLevelsUnlocked", 30);
    }
}

void purchaseFailedEvent(string error, int errorcode)
{
	// After a failed purchase the inventory is queried again, so a product that is already owned
	// is still applied.
	GoogleIAB.queryInventory(new string[] { "com.hit.knock.ball.noads", "com.hit.knock.ball.unlocklevels" });
}

void queryInventoryFailedEvent(string error)
{
}

void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
{
		Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject(purchases);
		Prime31.Utils.logObject(skus);

        foreach (var item in purchases)
        {
        if (item.productId == "com.hit.knock.ball.noads")
        {
            PlayerPrefs.SetInt("NoAdsBuy", 1);
        }
        if (item.productId == "com.hit.knock.ball.unlocklevels")
        {
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 30);
        }
    }
}
}
