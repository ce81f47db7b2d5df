/*
 * Defines two parallel sets of string constants for component property groups: display labels
 * shown in the property grid, and data keys. dataNameMap translates a label into its key.
 * StringEditor looks up the label of a grid row's parent in this map and sends the matching key
 * with the Dispatch event. A label constant therefore has to match, character for character, the
 * label the grid shows.
 */
using System.Collections.Generic;


namespace NorroTec
{
    public class PropertyName
    {

        //属性名
        public const string Comp_bag_DarkDataName = "背包属性";
        public const string Comp_Money_DarkDataName = "货币属性";
        public const string Comp_Money_ItemDataName = "货币Item属性";
        public const string CustomCommandTextDataName = "文本命令属性";
        public const string CustomUIButtonDataName = "自定义按钮属性";
        public const string CustomUIComponentDataDataName = "自定义数据属性";
        public const string GridLayoutGroupDataName = "Grid排列属性";
        public const string ScrollRectDataName = "ScrollRect属性";
        public const string GUIToggleDataName = "勾选框属性";
        public const string GUIToggleGroupDataName = "勾选框组属性";
        public const string HorizontalLayoutGroupDataName = "HorizontalLayoutGroup布局属性";
        public const string HorizontalOrVerticalLayoutGroupDataName = "HorizontalOrVerticalLayoutGroup布局属性";
        public const string ImageDataName = "图片属性";
        public const string InputFieldDataName = "输入框属性";
        public const string LayoutElementDataName = "LayoutElement布局属性";
        public const string LayoutGroupDataName = "LayoutGroup布局属性";
        public const string RectTransformDataName = "基本属性";
        public const string TextDataName = "文本属性";
        public const string UI_ChatItem_DarkDataName = "聊天属性";
        public const string UI_MainChatItem_DarkDataName = "主界面底部聊天Item属性";
        public const string VerticalLayoutGroupDataName = "VerticalLayoutGroup布局属性";
        public const string CommandButtonDataName = "按钮命令属性";
        public const string CommandButtonRelevanceDataName = "关联属性";
        public const string CommandImageDataName = "图片命令属性";
        public const string CommandToggleDataName = "命令Toggle";


        //组属性名称常量
        public const string Comp_bag_DarkData = "Comp_bag_DarkData";
        public const string Comp_Money_DarkData = "Comp_Money_DarkData";
        public const string Comp_Money_ItemData = "Comp_Money_ItemData";
        public const string CustomCommandTextData = "CustomCommandTextData";
        public const string CustomUIButtonData = "CustomUIButtonData";
        public const string CustomUIComponentDataData = "CustomUIComponentDataData";
        public const string GridLayoutGroupData = "GridLayoutGroupData";
        public const string GUIToggleData = "GUIToggleData";
        public const string GUIToggleGroupData = "GUIToggleGroupData";
        public const string HorizontalLayoutGroupData = "HorizontalLayoutGroupData";
        public const string HorizontalOrVerticalLayoutGroupData = "HorizontalOrVerticalLayoutGroupData";
        public const string ImageData = "ImageData";
        public const string InputFieldData = "InputFieldData";
        public const string LayoutElementData = "LayoutElementData";
        public const string LayoutGroupData = "LayoutGroupData";
        public const string RectTransformData = "RectTransformData";
        public const string ScrollRectData = "ScrollRectData";
        public const string TextData = "TextData";
        public const string UI_ChatItem_DarkData = "UI_ChatItem_DarkData";
        public const string UI_MainChatItem_DarkData = "UI_MainChatItem_DarkData";
        /// <summary>
        /// This key has no label constant and no dataNameMap entry, so a label lookup never yields
        /// it.
        /// </summary>
        public const string UIBehaviourData = "UIBehaviourData";
        public const string VerticalLayoutGroupData = "VerticalLayoutGroupData";
        public const string CommandButtonData = "CommandButtonData";
        public const string CommandButtonRelevanceData = "CommandButtonRelevanceData";
        public const string CommandImageData = "CommandImageData";
        public const string CommandToggleData = "CommandToggleData";

        /// <summary>
        /// Each of the 25 labels maps to the key of the same group. A duplicate label would throw
        /// while the type initializes, which breaks every later access to PropertyName. A label
        /// missing from the map makes StringEditor send an empty string instead.
        /// </summary>
        public static Dictionary<string, string> dataNameMap = new Dictionary<string, string>{
            { Comp_bag_DarkDataName, Comp_bag_DarkData},
            { Comp_Money_DarkDataName, Comp_Money_DarkData},
            { Comp_Money_ItemDataName, Comp_Money_ItemData},
            { CustomCommandTextDataName, CustomCommandTextData},
            { CustomUIButtonDataName, CustomUIButtonData},
            { CommandButtonDataName, CommandButtonData},
            { CustomUIComponentDataDataName, CustomUIComponentDataData},
            { GridLayoutGroupDataName, GridLayoutGroupData},
            { GUIToggleDataName, GUIToggleData},
            { GUIToggleGroupDataName, GUIToggleGroupData},
            { HorizontalLayoutGroupDataName, HorizontalLayoutGroupData},
            { HorizontalOrVerticalLayoutGroupDataName, HorizontalOrVerticalLayoutGroupData},
            { ImageDataName, ImageData},
            { InputFieldDataName, InputFieldData},
            { LayoutElementDataName, LayoutElementData},
            { LayoutGroupDataName, LayoutGroupData},
            { TextDataName, TextData},
            { UI_ChatItem_DarkDataName, UI_ChatItem_DarkData},
            { UI_MainChatItem_DarkDataName, UI_MainChatItem_DarkData},
            { VerticalLayoutGroupDataName, VerticalLayoutGroupData},
            { RectTransformDataName, RectTransformData},
            { ScrollRectDataName, ScrollRectData},
            { CommandButtonRelevanceDataName, CommandButtonRelevanceData},
            { CommandImageDataName, CommandImageData},
            { CommandToggleDataName, CommandToggleData}
        };
  
    }
}
