/*
 * Enums whose member order fixes the int sent for each value, so inserting or reordering a member
 * shifts every later value the engine receives.
 */
namespace NorroTec
{
    // 以下枚举的数值以int发给引擎，顺序与引擎一致，从0开始

    /// <summary>
    /// 对齐方式，与AnchorUtil的预设同序，自定义在最后
    /// </summary>
    public enum RectAnchor { 左上, 上中, 右上, 左中, 居中, 右中, 左下, 下中, 右下, 伸展, 自定义 }

    public enum ImageType { 默认, 九宫, 平铺, 填充 }

    public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

    public enum OriginHorizontal { Left, Right }

    public enum OriginVertical { Bottom, Top }

    public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }

    public enum Origin180 { Bottom, Left, Top, Right }

    public enum Origin360 { Bottom, Right, Top, Left }

    /// <summary>
    /// Same nine names as the first nine RectAnchor members, with the same values 0 to 8.
    /// </summary>
    public enum TextAlign { 左上, 上中, 右上, 左中, 居中, 右中, 左下, 下中, 右下 }

    public enum CornerType { 左上, 右上, 左下, 右下 }

    public enum FormAxis { 横向, 纵向 }

    public enum FormConstraint { 自由, 固定列数, 固定行数 }

    /// <summary>
    /// Values run 0 to 9, with Custom as 9.
    /// </summary>
    public enum InputContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }

    public enum ToggleGroupType { 单选, 多选 }

    //频道类型
    public enum ChatType { 世界, 队伍, 帮派, 私聊, 系统 }

    //货币类型
    public enum MoneyType { 金币, 绑定金币, 元宝, 绑定元宝 }

    //背包同时打开的界面
    public enum BagOpenType { 无, 仓库, 商店 }
}
