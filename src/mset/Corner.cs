/*
 * Names six anchor positions: left, right and center, along the top and the bottom.
 */
using UnityEngine;

namespace mset
{
    public enum Corner
    {
        TopLeft = 0,
        TopRight = 1,
        TopCenter = 2,
        BottomLeft = 3,
        BottomRight = 4,
        BottomCenter = 5
    }

}
