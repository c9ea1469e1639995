/*
 * Serializable rank record whose fields, including point and rank, are all stored as strings.
 * Clear resets every one of the six fields to an empty string.
 */
using UnityEngine;

namespace MyServer
{
    [System.Serializable]
    public class RankVO
    {
        public string updDtm;
        public string typeSeq;
        public string userId;
        public string point;
        public string pointData;
        /// <summary>
        /// 랭킹 순위
        /// </summary>
        public string rank;

        public void Clear()
        {
            updDtm = string.Empty;
            typeSeq = string.Empty;
            userId = string.Empty;
            point = string.Empty;
            pointData = string.Empty;
            rank = string.Empty;
        }
    }
}
