/*
 * Draws a product field and a button; pressing the button sends a canvas payment request for the
 * typed product.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            LabelAndTextField("Product: ", ref this.payProduct);
            if (Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            // The quantity is fixed at 1, and the response goes to HandleResult.
            FB.Canvas.Pay(this.payProduct, "purchaseitem", 1, callback: this.HandleResult);
        }
    }
}
