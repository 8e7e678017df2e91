/*
 * Numeric states 0 to 3 that track server data: not fetched, fetching, fetched, and fetched with
 * nothing updated.
 */
using UnityEngine;
namespace ConfigConst
{
    public class DataStatusFromServer
    {
        ///<summary>未获取</summary>
        public const int STATUS_0 = 0;
        ///<summary>获取中</summary>
        public const int STATUS_1 = 1;
        ///<summary>已获取</summary>
        public const int STATUS_2 = 2;
        ///<summary>数据无更新</summary>
        public const int STATUS_3 = 3;
    }
}
