/*
 * Maps named layout anchor presets to normalized anchor min, anchor max and pivot pairs, and maps
 * raw values back to a preset. AnchorItem holds three two-element (x, y) arrays in 0..1 space.
 * AnchorUtil builds one static AnchorItem per preset and registers a subset of them in AnchorDic.
 * GetAnchor looks a preset up by enum value. GetAnchorType scans AnchorDic with EqualFloatArray,
 * matching on min and max, and then uses the pivot to tell a preset from a custom setting.
 */
using System;
using System.Collections.Generic;

namespace NorroTec
{
    public class AnchorItem
    {
        public float[] min;//min表示锚点lefttop
        public float[] max;//max表示锚点rightbottom
        public float[] pivot;
        public AnchorItem(float[] minArray, float[] maxArray, float[] pivotArray)
        {
            // The arrays are stored by reference, so mutating minArray, maxArray or pivotArray
            // later changes this item too.
            min = minArray;
            max = maxArray;
            pivot = pivotArray;
        }
        /// <summary>
        /// Single-point form: min, max and pivot all reference the same array, so {0, 1} gives min
        /// = max = pivot = (0,1). Writing into any one of them changes all three.
        /// </summary>
        public AnchorItem(float[] Array)
        {
            min = Array;
            max = Array;
            pivot = Array;
        }
    }
    /// <summary>
    /// 锚点工具
    /// </summary>
    public class AnchorUtil
    {
        /// <summary>
        /// In these presets y grows upward: the top row uses y = 1 and the bottom row uses y = 0.
        /// </summary>
        static float zero = 0f;
        static float one = 1f;
        static float half = 0.5f;
        //左上
        static AnchorItem Anchor_TopLeft = new AnchorItem(
             new float[] { zero, one }
        );
        static AnchorItem Anchor_TopCenter = new AnchorItem(
             new float[] { half, one }
        );
        static AnchorItem Anchor_TopRight = new AnchorItem(
             new float[] { one, one }
        );
        static AnchorItem Anchor_MiddleLeft = new AnchorItem(
             new float[] { zero, half }
        );
        static AnchorItem Anchor_MiddleCenter = new AnchorItem(
             new float[] { half, half }
        );
        static AnchorItem Anchor_MiddleRight = new AnchorItem(
             new float[] { one, half }
        );
        static AnchorItem Anchor_BottomLeft = new AnchorItem(
             new float[] { zero, zero }
        );
        static AnchorItem Anchor_BottomCenter = new AnchorItem(
             new float[] { half, zero }
        );
        static AnchorItem Anchor_BottomRight = new AnchorItem(
             new float[] { one, zero }
        );
        /// <summary>
        /// Stretch presets reuse the point presets' arrays instead of copying them. Here that gives
        /// min (0,0), max (0,1) and pivot (0,0.5). They are declared after the point presets
        /// because static initializers run in text order, and an earlier declaration would read
        /// null.
        /// </summary>
        static AnchorItem Anchor_StretchLeft = new AnchorItem(
            Anchor_BottomLeft.min, Anchor_TopLeft.max, Anchor_MiddleLeft.pivot
       );
        static AnchorItem Anchor_StretchMiddle = new AnchorItem(
            Anchor_BottomCenter.min, Anchor_TopCenter.max, Anchor_MiddleCenter.pivot
       );
        static AnchorItem Anchor_StretchRight = new AnchorItem(
            Anchor_BottomRight.min, Anchor_TopRight.max, Anchor_MiddleRight.pivot
       );
        static AnchorItem Anchor_TopStretch = new AnchorItem(
           Anchor_TopLeft.min, Anchor_TopRight.max, Anchor_TopCenter.pivot
      );
        static AnchorItem Anchor_MiddleStretch = new AnchorItem(
           Anchor_MiddleLeft.min, Anchor_MiddleRight.max, Anchor_MiddleCenter.pivot
      );
        static AnchorItem Anchor_BottomStretch = new AnchorItem(
           Anchor_BottomLeft.min, Anchor_BottomRight.max, Anchor_BottomCenter.pivot
      );
        static AnchorItem Anchor_StretchStretch = new AnchorItem(
           Anchor_BottomLeft.min, Anchor_TopRight.max, Anchor_MiddleCenter.pivot
      );
        /// <summary>
        /// Only the nine point presets and full stretch are registered. Each has a distinct min/max
        /// pair, so at most one entry can match in GetAnchorType.
        /// </summary>
        public static Dictionary<RectAnchor, AnchorItem> AnchorDic =
            new Dictionary<RectAnchor, AnchorItem>{
            { RectAnchor.左上,     Anchor_TopLeft},
            { RectAnchor.上中,     Anchor_TopCenter},
            { RectAnchor.右上,     Anchor_TopRight},
                { RectAnchor.左中,     Anchor_MiddleLeft},
            { RectAnchor.居中,     Anchor_MiddleCenter},
            { RectAnchor.右中,     Anchor_MiddleRight},
                { RectAnchor.左下,     Anchor_BottomLeft},
            { RectAnchor.下中,     Anchor_BottomCenter},
            { RectAnchor.右下,     Anchor_BottomRight},
            { RectAnchor.伸展,   Anchor_StretchStretch}
            };
        /// <summary>
        /// Returns the shared static AnchorItem, not a copy, or null for an enum value missing from
        /// AnchorDic.
        /// </summary>
        public static AnchorItem GetAnchor(RectAnchor rectAnchor)
        {
            if (AnchorDic.ContainsKey(rectAnchor))
            {
                return AnchorDic[rectAnchor];
            }
            return null;
        }
        /// <summary>
        /// Floats are compared exactly. Min (0,1), max (0,1), pivot (0,1) returns 左上. The same
        /// anchors with pivot (0.5,0.5) return 自定义. Min (0,0.999) matches nothing and returns -1.
        /// </summary>
        public static int GetAnchorType(float anchorMinX, float anchorMinY, float anchorMaxX, float anchorMaxY, float pivotX, float pivotY)
        {

            float[] min = new float[] { anchorMinX, anchorMinY };
            float[] max = new float[] { anchorMaxX, anchorMaxY };
            float[] pivot = new float[] { pivotX, pivotY };
            foreach (var item in AnchorDic)
            {
                if (EqualFloatArray(min, item.Value.min) && EqualFloatArray(max, item.Value.max))
                {
                    if (!EqualFloatArray(pivot, item.Value.pivot))
                    {//自定义锚点 
                        return (int)RectAnchor.自定义;
                    }
                    return (int)item.Key;
                }
            }
            return -1;
        }
        /// <summary>
        /// A null array throws. Arrays of different length are unequal without any element
        /// comparison.
        /// </summary>
        public static bool EqualFloatArray(float[] a, float[] b)
        {
            bool isEqual = true;
            if (a.Length != b.Length)
            {
                isEqual = false;
            }
            else
            {
                for (int i = 0; i < a.Length; i++)
                {
                    if (a[i] != b[i])
                    {
                        isEqual = false;
                        break;
                    }
                }
            }
            return isEqual;
        }
    }
}
