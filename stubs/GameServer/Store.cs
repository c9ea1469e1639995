// Stand-in for the game's own server (not rebuilt): what the server keeps (users, points per rank
// type, used coupons) and what each *.do call does, as Server_Manager_Cntr expects it. Kept in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace SlimeGameServer
{
    internal sealed class UserRecord
    {
        public string appSeq = "", userId = "", userData = "", password = "", crtDtm = "", updDtm = "", loginDtm = "";
    }

    internal sealed class PointRecord
    {
        public string appSeq = "", typeSeq = "", userId = "", pointData = "", updDtm = "";
        public long point;
        public long seq;   // order in which the point was reached: earlier ranks first among equal points
    }

    internal sealed class StoreData
    {
        public List<UserRecord> users = new List<UserRecord>();
        public List<PointRecord> points = new List<PointRecord>();
        public List<string> usedCoupons = new List<string>();   // appSeq \n userId \n couponKey
        public long seq;
    }

    internal sealed class Store
    {
        public const string AppName = "SlimeGreatWar";
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        readonly object gate = new object();
        readonly Dictionary<string, string> coupons = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly StoreData data = new StoreData();

        public Store(IEnumerable<string> couponArgs)
        {
            foreach (string c in couponArgs ?? Enumerable.Empty<string>())
            {
                int eq = c == null ? -1 : c.IndexOf('=');
                if (eq <= 0) throw new ArgumentException("a coupon is key=data (e.g. WELCOME=Medal_Count:100|Gem_Count:5|God:3): " + c);
                coupons[c.Substring(0, eq).Trim()] = c.Substring(eq + 1);
            }
        }

        static string Now() { return DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture); }

        /// <summary>Answers one call; note says why (for the log).</summary>
        public Reply Handle(string endpoint, NameValueCollection f, out string note)
        {
            note = null;
            lock (gate)
            {
                switch (endpoint)
                {
                    case "getIsAliveServer.do":
                    case "getServerTime.do": return Ok();
                    case "getUserInfo.do": return GetUserInfo(f, out note);
                    case "registUserInfo.do": return RegistUserInfo(f, out note);
                    case "loginUser.do": return LoginUser(f, out note);
                    case "updatePointByUserId.do": return UpdatePoint(f, out note);
                    case "getRankList.do": return GetRankList(f, out note);
                    case "updateUseGenCoupon.do": return UseCoupon(f, out note);
                    default: return null;
                }
            }
        }

        static Reply Ok() { return new Reply { result = "SUCCESS", serverTime = Now() }; }
        static Reply Fail(string why, out string note) { note = why; return new Reply { result = "FAIL", serverTime = Now() }; }

        UserRecord FindUser(string appSeq, string userId)
        {
            return data.users.FirstOrDefault(u => u.appSeq == appSeq && u.userId == userId);
        }

        static UserVO ToVO(UserRecord u)
        {
            return new UserVO { updDtm = u.updDtm, crtDtm = u.crtDtm, appSeq = u.appSeq, userId = u.userId, userData = u.userData, appNm = AppName };
        }

        // the client keeps its password only inside its save: "...|String:Nickname_Pass:123456"
        static string PasswordIn(string userData)
        {
            foreach (string entry in (userData ?? "").Split('|'))
            {
                string[] p = entry.Split(':');
                if (p.Length > 2 && p[0] == "String" && p[1] == "Nickname_Pass") return p[2];
            }
            return null;
        }

        // ':' and '|' would break the client's own save format ("String:Nickname:NAME|...")
        static bool ValidNickname(string userId)
        {
            return !string.IsNullOrWhiteSpace(userId) && userId.IndexOfAny(new[] { '|', ':' }) < 0 && !userId.Any(char.IsControl);
        }

        static bool Missing(string s) { return string.IsNullOrEmpty(s); }

        Reply GetUserInfo(NameValueCollection f, out string note)
        {
            note = null;
            UserRecord u = FindUser(f["appSeq"], f["userId"]);
            if (u == null) return Fail("no such user", out note);
            Reply r = Ok();
            r.userVO = ToVO(u);
            return r;
        }

        // registers a new nickname (no userData: the client's IE_InsertUserData) or saves the game
        // (with userData: IE_UpdateUserData); a taken nickname, or a save carrying another password, is refused
        Reply RegistUserInfo(NameValueCollection f, out string note)
        {
            note = null;
            string appSeq = f["appSeq"], userId = f["userId"], userData = f["userData"];
            if (Missing(appSeq)) return Fail("no appSeq", out note);
            if (!ValidNickname(userId)) return Fail("bad nickname", out note);
            string incoming = PasswordIn(userData);
            UserRecord u = FindUser(appSeq, userId);
            if (u == null)
            {
                string now = Now();
                u = new UserRecord { appSeq = appSeq, userId = userId, userData = userData ?? "", password = incoming ?? "", crtDtm = now, updDtm = now };
                data.users.Add(u);
                note = userData == null ? "registered" : "registered with data";
            }
            else if (userData == null)
                return Fail("nickname taken", out note);
            else if (u.password != "" && incoming != u.password)
                return Fail("save refused: password differs", out note);
            else
            {
                u.userData = userData;
                if (!string.IsNullOrEmpty(incoming)) u.password = incoming;
                u.updDtm = Now();
                note = "saved " + userData.Length + " chars";
            }
            Reply r = Ok();
            r.userVO = ToVO(u);
            return r;
        }

        // the client sends only appSeq and userId (and ignores the reply)
        Reply LoginUser(NameValueCollection f, out string note)
        {
            note = null;
            UserRecord u = FindUser(f["appSeq"], f["userId"]);
            if (u == null) return Fail("no such user", out note);
            u.loginDtm = Now();
            Reply r = Ok();
            r.userVO = ToVO(u);
            return r;
        }

        // sorted: point descending, then who reached it first; rank = 1 + entries with a higher point
        List<RankVO> Ranked(string appSeq, string typeSeq)
        {
            List<PointRecord> list = data.points.Where(p => p.appSeq == appSeq && p.typeSeq == typeSeq)
                .OrderByDescending(p => p.point).ThenBy(p => p.seq).ToList();
            List<RankVO> ranked = new List<RankVO>();
            int rank = 0;
            for (int i = 0; i < list.Count; i++)
            {
                PointRecord p = list[i];
                if (i == 0 || p.point != list[i - 1].point) rank = i + 1;
                ranked.Add(new RankVO { updDtm = p.updDtm, typeSeq = p.typeSeq, userId = p.userId, point = p.point.ToString(CultureInfo.InvariantCulture), pointData = p.pointData, rank = rank.ToString(CultureInfo.InvariantCulture) });
            }
            return ranked;
        }

        // keeps the latest point per user and type (the client sends the god's current level)
        Reply UpdatePoint(NameValueCollection f, out string note)
        {
            note = null;
            string appSeq = f["appSeq"], userId = f["userId"], typeSeq = f["typeSeq"];
            long point;
            if (Missing(appSeq) || Missing(userId)) return Fail("no user", out note);
            if (Missing(typeSeq)) return Fail("no typeSeq", out note);
            if (!long.TryParse(f["point"], NumberStyles.Integer, CultureInfo.InvariantCulture, out point)) return Fail("bad point", out note);
            PointRecord p = data.points.FirstOrDefault(x => x.appSeq == appSeq && x.typeSeq == typeSeq && x.userId == userId);
            bool changed = p == null || p.point != point;
            if (p == null) data.points.Add(p = new PointRecord { appSeq = appSeq, typeSeq = typeSeq, userId = userId });
            if (changed) { p.point = point; p.seq = ++data.seq; p.updDtm = Now(); }
            p.pointData = f["pointData"] ?? "";
            note = "typeSeq " + typeSeq + " point " + point;
            Reply r = Ok();
            r.rankVO = Ranked(appSeq, typeSeq).First(x => x.userId == userId);
            return r;
        }

        Reply GetRankList(NameValueCollection f, out string note)
        {
            note = null;
            string appSeq = f["appSeq"], typeSeq = f["typeSeq"], userId = f["userId"];
            int start, limit;
            if (Missing(appSeq)) return Fail("no appSeq", out note);
            if (Missing(typeSeq)) return Fail("no typeSeq", out note);
            if (!int.TryParse(f["start"], out start) || start < 0) start = 0;
            if (!int.TryParse(f["limit"], out limit) || limit <= 0) limit = 100;
            limit = Math.Min(limit, 1000);
            List<RankVO> all = Ranked(appSeq, typeSeq);
            Reply r = Ok();
            r.rankList = all.Skip(start).Take(limit).ToList();
            r.rankVO = all.FirstOrDefault(x => x.userId == userId) ?? new RankVO();
            note = "typeSeq " + typeSeq + ", " + r.rankList.Count + " of " + all.Count;
            return r;
        }

        // each coupon once per user; an unknown key and a second use are both FAIL
        Reply UseCoupon(NameValueCollection f, out string note)
        {
            note = null;
            string appSeq = f["appSeq"], userId = f["userId"], key = (f["couponKey"] ?? "").Trim();
            if (Missing(appSeq) || Missing(userId)) return Fail("no user", out note);
            string couponData;
            if (!coupons.TryGetValue(key, out couponData)) return Fail("unknown coupon " + key, out note);
            string canonical = coupons.Keys.First(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
            string used = appSeq + "\n" + userId + "\n" + canonical;
            if (data.usedCoupons.Contains(used)) return Fail("coupon " + canonical + " already used", out note);
            data.usedCoupons.Add(used);
            note = "coupon " + canonical;
            Reply r = Ok();
            r.couponVO = new CouponVO { couponData = couponData };
            return r;
        }
    }
}
