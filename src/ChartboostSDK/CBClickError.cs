/*
 * Four error values with implicit underlying numbers 0 to 3, in declared order.
 */
using UnityEngine;
 
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
}
