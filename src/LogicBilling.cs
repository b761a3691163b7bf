/*
 * Drives a store screen from four buttons: one requests the product list, two buy the first or
 * second product, and one restores past purchases. The product list arrives asynchronously through
 * the billing event registered in Start and is kept in billingProducts. The buy buttons read that
 * array, so a successful request must finish before either buy button does anything. Purchase and
 * restore results come back through their own events and are only logged.
 */
using System;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LogicBilling : MonoBehaviour
{
	public Button requestProductsBtn;
    public Button buyProduct_1_Btn;
    public Button buyProduct_2_Btn;
    public Button restorePurchasesBtn;

    /// <summary>
    /// Stays null until a product request finishes with no error; it is then replaced whole by the
    /// response array, and the buy buttons take elements 0 and 1.
    /// </summary>
    private BillingProduct[] billingProducts = null;


    private void Start()
	{
					 restorePurchasesBtn.onClick.AddListener (RestoreCompletedTransactions);
			requestProductsBtn.onClick.AddListener (RequestBillingProducts);
			buyProduct_1_Btn.onClick.AddListener( () =>
		{
			// Before any successful response, or after an empty one, the press is only logged.
			if( billingProducts == null || billingProducts.Length == 0)
			{
				Debug.Log("No products to buy!");
				return;
			}

			BuyItem(billingProducts[0]);
		});
			buyProduct_2_Btn.onClick.AddListener( () =>
		{
			// The second button needs at least two products; with exactly one, pressing it logs
			// instead of indexing past the end.
			if( billingProducts == null || billingProducts.Length < 2)
			{
				Debug.Log("No products to buy!");
				return;
			}

			BuyItem(billingProducts[1]);
		});
		
		// Register billing events
		Billing.DidFinishRequestForBillingProductsEvent	+= OnDidFinishProductsRequest;
		Billing.DidFinishProductPurchaseEvent			+= OnDidFinishTransaction;
		Billing.DidFinishRestoringPurchasesEvent		+= OnDidFinishRestoringPurchases;
    }

	void OnDidFinishRestoringPurchases (BillingTransaction[] _transactions, string _error)
	{
		Debug.Log(string.Format("Received restore purchases response. Error = {0}.", _error.GetPrintableString()));

		if(_transactions != null)
		{
			Debug.Log(string.Format("Count of transaction information received = {0}.", _transactions.Length));

			foreach (BillingTransaction _currTransaction in _transactions)
			{
				Debug.Log("Product Identifier = " + _currTransaction.ProductIdentifier);
				Debug.Log("Transaction State = " + _currTransaction.TransactionState);
				Debug.Log("Verification State = " + _currTransaction.VerificationState);
				Debug.Log("Transaction Date[UTC] = " + _currTransaction.TransactionDateUTC);
				Debug.Log("Transaction Date[Local] = " + _currTransaction.TransactionDateLocal);
				Debug.Log("Transaction Identifier = " + _currTransaction.TransactionIdentifier);
				Debug.Log("Transaction Receipt = " + _currTransaction.TransactionReceipt);
				Debug.Log("Error = " + _currTransaction.Error.GetPrintableString());
			}
		}
	}

    //  To restore completed transactions
    private void RestoreCompletedTransactions()
    {
        NPBinding.Billing.RestoreCompletedTransactions();
    }

    private void OnDidFinishTransaction(BillingTransaction _transaction)
	{
		// Only a transaction that is both verified and in the purchased state is logged; any other
		// combination falls through silently.
		if ( _transaction != null && _transaction.VerificationState == eBillingTransactionVerificationState.SUCCESS && _transaction.TransactionState == eBillingTransactionState.PURCHASED)
		{
			Debug.Log("PURCHASED!");
		}
	}

    /// <summary>
    /// Raises the products request finish event.
    /// </summary>
    /// <param name="products">Array products that were received.</param>
    private void OnDidFinishProductsRequest(BillingProduct[] products, string error)
    {
        Debug.Log("OnDidFinishProductsRequest");

        // On error the previous billingProducts array is kept, so products from an earlier
        // successful request stay buyable.
        if (error != null)
        {
            Debug.Log("Error: " + error);
        }
        else
        {
            Debug.Log("products: ");
            foreach (BillingProduct _product in products)
            {
                Debug.Log(_product.ToString());
            }

            billingProducts = products;
        }
    }

    /// <summary>
    /// Buys the item.
    /// </summary>
    /// <param name="_product">Product.</param>
    public void BuyItem(BillingProduct _product)
    {
		// A product the store already reports as owned is not bought again.
		if (NPBinding.Billing.IsProductPurchased(_product))
        {
            Debug.Log("Item already purchased.");
            return;
        }

        NPBinding.Billing.BuyProduct(_product);
        Debug.Log("BuyItem");
    }

    /// <summary>
    /// Requests the billing products.
    /// </summary>
    private void RequestBillingProducts()
    {
        Debug.Log("RequestBillingProducts");
        // The answer arrives later through OnDidFinishProductsRequest.
        NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products);
    }
}
