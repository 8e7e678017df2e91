/*
 * Status codes for server responses: 200 means success and 500 means failure.
 */
using UnityEngine;
namespace ConfigConst
{
    public class ResponseCode
    {
        public const int SUCCESS = 200;
        public const int FAIL = 500;
        public ResponseCode()
        {
        }
    }
}
