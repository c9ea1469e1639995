// Stand-in for the game's own server (not rebuilt): the reply the client reads with
// JsonUtility.FromJson<MyServer.UserData>. Field names and order are those of MyServer.UserData,
// UserVO, RankVO and CouponVO (src/Assets/MyServer/); every field is always written,
// strings as "" rather than null, so that the client never meets a missing object.
using System.Collections.Generic;

namespace SlimeGameServer
{
    internal sealed class Reply
    {
        public string result = "";
        public string serverTime = "";
        public UserVO userVO = new UserVO();
        public RankVO rankVO = new RankVO();
        public CouponVO couponVO = new CouponVO();
        public List<RankVO> rankList = new List<RankVO>();
    }

    internal sealed class UserVO
    {
        public string updDtm = "";
        public string crtDtm = "";
        public string appSeq = "";
        public string userId = "";
        public string userData = "";
        public string appNm = "";
    }

    internal sealed class RankVO
    {
        public string updDtm = "";
        public string typeSeq = "";
        public string userId = "";
        public string point = "";
        public string pointData = "";
        public string rank = "";
    }

    internal sealed class CouponVO
    {
        public string couponData = "";
    }
}
