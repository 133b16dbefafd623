using UnityEngine;

namespace SelleLix
{
    /// <summary>
    /// 文字列位置
    /// </summary>
    public enum Alignment
    {
        /// <summary>デフォルト座標</summary>
        None = 0,
        /// <summary>左上基準</summary>
        LeftTop = 1,
        /// <summary>右上基準</summary>
        RightTop = 2,
        /// <summary>左下基準</summary>
        LeftBot = 3,
        /// <summary>右下基準</summary>
        RightBot = 4,
        /// <summary>上中基準</summary>
        MiddleTop = 5,
        /// <summary>下中基準</summary>
        MiddleBot = 6,
    }
}
