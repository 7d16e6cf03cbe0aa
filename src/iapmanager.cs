/*
 * Connects the three gold packs to Unity IAP. Start registers three consumable ids and starts the
 * store, and OnInitialized keeps the controller that the three Buy methods use. ProcessPurchase
 * turns a reported purchase into gold. The Buy methods need OnInitialized to have run first,
 * because controller is set only there.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the gold packs through the store; a purchase the store reports adds its gold through
/// levelcheck, and a failed one gives nothing. Instance points to the most recently awoken copy.
/// </summary>
public class iapmanager : MonoBehaviour, IStoreListener
{
    public static iapmanager Instance { get; set; }
    private IStoreController controller;
    private string gold500 = "gold500";
    private string gold1000 = "gold1000";
    private string gold3000 = "gold3000";

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(gold500, ProductType.Consumable);
        builder.AddProduct(gold1000, ProductType.Consumable);
        builder.AddProduct(gold3000, ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy500gold()
    {
        controller.InitiatePurchase(gold500);
    }

    public void Buy1000gold()
    {
        controller.InitiatePurchase(gold1000);
    }

    public void Buy3000gold()
    {
        controller.InitiatePurchase(gold3000);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // Ids are compared by value, and at most one branch matches. An id that matches none
        // grants nothing but still returns Complete.
        if (e.purchasedProduct.definition.id == gold500)
        {
            levelcheck.Instance.g500();
        }
        if (e.purchasedProduct.definition.id == gold1000)
        {
            levelcheck.Instance.g1000();
        }
        if (e.purchasedProduct.definition.id == gold3000)
        {
            levelcheck.Instance.g3000();
        }
        // Complete tells Unity IAP the purchase is finished, so the store does not deliver it
        // again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
    }
}
