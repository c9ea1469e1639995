/*
 * Defines the named string values GOD_0_RANK through GOD_60_RANK as public static fields, one for
 * each level from 0 to 60. The values are strings, so callers compare and pass them as text rather
 * than as numbers. Because the fields are neither const nor readonly, any code can reassign them
 * at runtime, and every reader then sees the new value.
 */
using UnityEngine;

namespace UserRank
{
    public class RankType
    {
        /// <summary>
        /// The values do not follow the level number: GOD_0 holds 69 while GOD_1 to GOD_5 hold 8 to
        /// 12, so a value cannot be computed from its index.
        /// </summary>
        public static string GOD_0_RANK = "69";
        public static string GOD_1_RANK = "8";
        public static string GOD_2_RANK = "9";
        public static string GOD_3_RANK = "10";
        public static string GOD_4_RANK = "11";
        public static string GOD_5_RANK = "12";
        /// <summary>
        /// GOD_6 and GOD_7 hold 15 and 14 in reverse order, and 13 appears nowhere in the list, so
        /// look values up by name here instead of deriving them.
        /// </summary>
        public static string GOD_6_RANK = "15";
        public static string GOD_7_RANK = "14";
        public static string GOD_8_RANK = "16";
        public static string GOD_9_RANK = "17";
        public static string GOD_10_RANK = "18";
        public static string GOD_11_RANK = "19";
        public static string GOD_12_RANK = "20";
        public static string GOD_13_RANK = "21";
        public static string GOD_14_RANK = "22";
        public static string GOD_15_RANK = "23";
        public static string GOD_16_RANK = "24";
        public static string GOD_17_RANK = "25";
        public static string GOD_18_RANK = "26";
        public static string GOD_19_RANK = "27";
        public static string GOD_20_RANK = "28";
        public static string GOD_21_RANK = "29";
        public static string GOD_22_RANK = "30";
        public static string GOD_23_RANK = "31";
        public static string GOD_24_RANK = "32";
        public static string GOD_25_RANK = "33";
        public static string GOD_26_RANK = "34";
        public static string GOD_27_RANK = "35";
        public static string GOD_28_RANK = "36";
        public static string GOD_29_RANK = "37";
        public static string GOD_30_RANK = "38";
        public static string GOD_31_RANK = "39";
        public static string GOD_32_RANK = "40";
        public static string GOD_33_RANK = "41";
        public static string GOD_34_RANK = "42";
        public static string GOD_35_RANK = "43";
        public static string GOD_36_RANK = "44";
        public static string GOD_37_RANK = "45";
        public static string GOD_38_RANK = "46";
        public static string GOD_39_RANK = "47";
        public static string GOD_40_RANK = "48";
        public static string GOD_41_RANK = "49";
        public static string GOD_42_RANK = "50";
        public static string GOD_43_RANK = "51";
        public static string GOD_44_RANK = "52";
        public static string GOD_45_RANK = "53";
        public static string GOD_46_RANK = "54";
        public static string GOD_47_RANK = "55";
        public static string GOD_48_RANK = "56";
        public static string GOD_49_RANK = "57";
        public static string GOD_50_RANK = "58";
        public static string GOD_51_RANK = "59";
        public static string GOD_52_RANK = "60";
        public static string GOD_53_RANK = "61";
        public static string GOD_54_RANK = "62";
        public static string GOD_55_RANK = "63";
        public static string GOD_56_RANK = "64";
        public static string GOD_57_RANK = "65";
        public static string GOD_58_RANK = "66";
        public static string GOD_59_RANK = "67";
        /// <summary>
        /// GOD_60 holds 68, which closes the consecutive run that starts with 16 at GOD_8.
        /// </summary>
        public static string GOD_60_RANK = "68";
    }
}
