// Stand-in for the app store's billing service (not rebuilt). It always answers unpaid: the answer
// goes, as a billing plug-in's does, by message to the game object that handles purchases
// (PurchaseFailed with the product id). Only a test's own call can make it answer paid.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Tests")]

namespace Store
{
    public static class Billing
    {
        /// <summary>The object that receives the store's answers.</summary>
        public const string Listener = "Purchase_Manager";
        internal static bool AnswerPaid;

        public static void Buy(string productId)
        {
            Debug.Log("[Store] buy " + productId + ": " + (AnswerPaid ? "paid" : "not paid"));
            GameObject listener = GameObject.Find(Listener);
            if (listener != null) listener.SendMessage(AnswerPaid ? "PurchaseSuccess" : "PurchaseFailed", productId);
        }
    }
}
