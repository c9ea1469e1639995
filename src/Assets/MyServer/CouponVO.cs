/*
 * Serializable holder for a single coupon string; Clear resets that string to empty.
 */
using UnityEngine;

namespace MyServer
{
    [System.Serializable]
    public class CouponVO
    {
        public string couponData;

        public void Clear()
        {
            couponData = string.Empty;
        }

        public CouponVO()
        {

        }
    }
}
