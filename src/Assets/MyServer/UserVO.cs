/*
 * Serializable containers for a server reply: UserData carries the result, the server time, one
 * user record, a rank record, a list of rank records and a coupon, and UserVO holds a single
 * user's stored data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MyServer
{
    [System.Serializable]
    public class UserData
    {
        //서버 응답
        public string result;

        //서버시간 
        public string serverTime;

        public UserVO userVO;

        public RankVO rankVO;

        public CouponVO couponVO;

        public List<RankVO> rankList;

        /// <summary>
        /// Replaces userVO, rankVO and rankList with fresh objects, whose string fields start as
        /// null rather than empty; serverTime and couponVO are left unchanged.
        /// </summary>
        public void Clear()
        {
            result = string.Empty;

            userVO = new UserVO();

            rankVO = new RankVO(); 

            rankList = new List<RankVO>();
        }
    }

    [System.Serializable]
    public class UserVO
    {
        public string updDtm;
        public string crtDtm;
        public string appSeq;
        //사용자 아이디(고유 ID)
        public string userId;
        //사용자 저장 데이터
        public string userData;
        public string appNm;

        public void Clear()
        {
            updDtm = string.Empty; 
            crtDtm = string.Empty; 
            appSeq = string.Empty; 
            userId = string.Empty; 
            userData = string.Empty; 
            appNm = string.Empty; 
        }
    }
}
