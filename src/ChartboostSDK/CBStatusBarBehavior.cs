/*
 * Three behaviour values whose explicit numbers 0, 1 and 2 stay fixed if members are reordered.
 */
using UnityEngine;
 
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
