using UnityEngine;
 
namespace ChartboostSDK
{
    /// <summary>
    /// Values start at 1, so default(CBLevelType), which is 0, names no member.
    /// </summary>
    public enum CBLevelType
    {
        // See https://answers.chartboost.com/categories/20158297/posts/25617 for description of each level type
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }
}
