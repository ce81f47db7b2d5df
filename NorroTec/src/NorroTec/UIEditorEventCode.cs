/*
 * Integer event codes that serve as keys of UIEditorEventManager's listener table. A listener
 * registered under a code receives every SendEvent for that code. The codes form a 1–4 group, a
 * 1000-range group and a 2000-range group of tree, menu and property-change events. Each value
 * must be unique, because two names sharing a number would receive each other's events. Being
 * const, the values are compiled into the code that uses them, so changing one requires rebuilding
 * everything that references it.
 */
namespace NorroTec
{
    public class UIEditorEventCode
    {
        //消息事件 1000-1900 事件分发状态转换顺序如下
        public const int COMPONENT_DATALIST = 1;
        public const int CLOSE_FORM = 2;
        public const int LOADFORMTRUE = 3;
        /// <summary>
        /// StringEditor sends this code with two arguments: the property's DataTag, and a
        /// PropertyName data key or an empty string.
        /// </summary>
        public const int Dispatch = 4;

        //主体-属性
        public const int SyncUIData = 1000;
        public const int RefreshPos = 1001;           //刷新界面
        public const int RefreshProertyInspectorInfo = 1002;           //刷新界面属性
        public const int ChangeSelectedTreeNodeByInstanceID = 1003;           //定位界面
        public const int AddNodeToTreeView = 1004;           //添加到树数节点
        public const int RefreshSize = 1005;           //刷新大小
        public const int RefreshChatImage = 1006;           //刷新聊天大小
        public const int RefreshProertyComponentInfo = 1007;//显示当前类型的组件属性
        public const int InitSelectTransformsList = 1008;//添加
        public const int textShadowDefaultWidthChanged = 1009;//修改文本阴影
        public const int deletTreeNode = 1010;// 删掉树节点
        public const int MessageBox = 1011;

        //TREE
        public const int selectTreeNodeChanged = 2000;//TreeView刷新界面
        public const int deleteNodeDelegate = 2001;//TreeView删除节点
        public const int moveTreeNodeDelegate = 2002;//TreeView移动节点
        public const int copyNode = 2003;//双击复制内容

        //菜单
        public const int pasteNode = 2004;//复制过来粘贴的
        public const int jsonDataLoadCallback = 2005;//加载后构建
        public const int copyRelevanceId = 2006;//复制关联ID
        //属性
        public const int xPosChanged = 2007;//修改坐标
        public const int yPosChanged = 2008;//修改坐标
        public const int rotateChangeCallback = 2009;//修改旋转
        public const int widthChanged = 2010;
        public const int heightChanged = 2011;
        public const int offsetXChanged = 2012;
        public const int offsetYChanged = 2013;
        public const int preserveAspectChanged = 2014;
        /// <summary>
        /// 2015 is not assigned in this class.
        /// </summary>
        public const int TransformAnchorChanged = 2016;
        public const int isShowChangeCallback = 2017;
        public const int textColorsChanged = 2018;
        public const int textFontSizeChanged = 2019;
        public const int textContentChanged = 2020;//文本修改内容
        public const int textShadowChanged = 2021;//是否阴影
        public const int textShadowContentChanged = 2022;
        public const int textAlignChangeCallback = 2023;
        public const int lineSpacingChanged = 2024;
        public const int imageSourcePathChanged = 2025;
        public const int imageDefaultSizeCallback = 2026;
        /// <summary>
        /// 2027 is not assigned in this class.
        /// </summary>
        public const int moneyTypeChange = 2028;
        public const int AddItem = 2029;
        public const int TypeChange = 2030;
        public const int GridLayoutGroupTypeChange = 2031;
        public const int cellSizeXChange = 2032;
        public const int cellSizeYChange = 2033;
        public const int GridConstraintChange = 2034;
        public const int GridconstraintCountChange = 2035;
        public const int GridstartCornerChange = 2036;
        public const int GridSpacingX = 2037;
        public const int GridSpacingY = 2038;
        public const int imageTypeChanged = 2039;
        public const int imageAlphaChanged = 2040;
        public const int InputFieldContentChanged = 2041;
        public const int InputFieldlimitChanged = 2042;
        public const int InputFieldcontentTypeChanged = 2043;
        public const int ElementX = 2044;//LayoutElementX
        public const int ElementY = 2045;//LayoutElementY
        public const int toggleIsOn = 2046;
        public const int rotateZChangeCallback = 2047;//修改旋转Z
        public const int useGroupColor = 2048;//使用组颜色
        public const int GroupNormalOrSelectColorChanged = 2049;//使用组普通或选中颜色
        public const int ToggleNormalOrSelectColorChanged = 2050;//使用Toggle普通选中
        public const int bagOpenType = 2051;//背包打开类型
        public const int FullScreen_CheckedChanged = 2052;//是否全屏
        public const int useBagSetCheckedChanged = 2053;//是否背包设置
        public const int copyName = 2054;//复制代码名称
        //属性 聊天
        public const int chatTypeColorChanged = 2055;
        public const int chatTypeSelectedIndexChanged = 2056;//聊天类型改变
        public const int chatReplaceColorChanged = 2057;//聊天关键字替换
        public const int chatTypeImagePathChanged = 2058;//聊天类型改变
        public const int paddingChange = 2059;//布局Padding

        //属性组件 
        public const int animaScaleChanged = 2060;//按钮动画缩放
        //关联类型
        public const int CommandDataChanged = 2061;//命令类型
        public const int verticalSpacing = 2062;//布局
        public const int buttonDataChanged = 2063;//按钮常用
        /// <summary>
        /// 2064 is not assigned in this class.
        /// </summary>
        public const int guiEnabledChanged = 2065;//勾选框组类型
        public const int Form1Close = 2066;//弹出窗体使用完毕关闭
        public const int CreatNewComponent = 2067;//添加新组件类型
        public const int commandZ = 2068;//命令Z
        public const int commandY = 2069;//命令Y
        public const int SaveJson = 2070;//需要保存json
        public const int DebugLog = 2071;//调试持续发lOG
        public const int ScrollRectTypeChange = 2072;//SCrollRect类型
        /// <summary>
        /// 2073 to 2075 are not assigned in this class.
        /// </summary>
        public const int childAlignmentChanged = 2076;//布局对齐方式
        public const int FillMethodChanged = 2077;//弧形图片
        public const int fillOriginChanged = 2078;//弧形图片
    }
}
