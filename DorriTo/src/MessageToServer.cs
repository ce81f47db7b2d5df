/*
 * Turns UI editor events into SyncResp messages and hands them to PacketHandler.Send. Dispatch
 * takes a DataTag, an untyped arg and a class name, and switches on the tag's id. Each case
 * converts arg into the type its sender expects, by an unboxing cast, by ToString, by a
 * JsonParseUtil parse, by scaling a color to 0–1 floats or by joining a string array, and then
 * calls that sender with the tag id as event id. Every sender follows one sequence: a new
 * SyncResp, eventId plus one or two value fields set, write called with the response's own
 * currSeg, then that currSeg passed to PacketHandler.Send. The class keeps no fields, so no state
 * is carried from one message to the next.
 */
namespace DorriTo
{
    using NorroTec;

    /// <summary>
    /// Static only and without fields, so calls can come in any order and each one builds its
    /// message from its arguments alone.
    /// </summary>
    public class MessageToServer
    {
        /// <summary>
        /// The runtime type of arg must match the conversion its case uses, because a mismatched
        /// cast throws before any SyncResp is built and so nothing is sent. className is read only
        /// by the guiEnabledChanged and CommandDataChanged cases. dataTag.cmd is read only by the
        /// five cases that need a second value beside arg.
        /// </summary>
        public static void Dispatch(DataTag dataTag, object arg, string className)
        {
            // The case labels are UIEditorEventCode constants, and the matched id is passed on
            // unchanged as eventId, so the outgoing message carries the same code that picked the
            // branch.
            switch (dataTag.id)
            {
                case UIEditorEventCode.xPosChanged:
                    // arg goes out as its ToString text rather than a number. A boxed float 3.5
                    // becomes "3.5", but under a culture that uses a comma as the decimal
                    // separator it becomes "3,5", because float.ToString follows the current
                    // culture.
                    xPosChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.guiEnabledChanged:
                    // arg must be a boxed bool, or the unboxing cast throws. className is passed
                    // through untouched and ends up in stringValue next to the flag.
                    guiEnabledChanged(dataTag.id, className, (bool)arg);
                    break;
                case UIEditorEventCode.yPosChanged:
                    yPosChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.rotateChangeCallback:
                    // The flag is mapped to one of only two angles. true gives 180f and false
                    // gives 0f, so this case never sends any other rotation.
                    float value;
                    if ((bool)arg)
                    {
                        value = 180f;
                    }
                    else
                    {
                        value = 0f;
                    }

                    rotateChangeCallback(dataTag.id, value);
                    break;
                case UIEditorEventCode.widthChanged:
                    widthChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.heightChanged:
                    heightChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.offsetXChanged:
                    // (float)arg is an unboxing cast, so arg must be a boxed float. A boxed double
                    // or int throws InvalidCastException and a null arg throws
                    // NullReferenceException. The same holds for every (float), (int) and (bool)
                    // cast in this switch.
                    offsetXChanged(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.offsetYChanged:
                    offsetYChanged(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.preserveAspectChanged:
                    preserveAspectChanged(dataTag.id, (bool)arg);
                    break;
                case UIEditorEventCode.TransformAnchorChanged:
                    // The anchor reaches the sender as the raw int from arg, with no range check
                    // here, so any int is forwarded as given.
                    TransformAnchorChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.isShowChangeCallback:
                    // Here arg is read through its text and JsonParseUtil.TryGetBool with false as
                    // the second argument, not by a (bool) cast. A string such as "true" can
                    // therefore reach this case, which the cast used for preserveAspectChanged
                    // would reject.
                    isShowChangeCallback(dataTag.id, JsonParseUtil.TryGetBool(arg.ToString(), false));
                    break;
                case UIEditorEventCode.textColorsChanged:
                    {
                        // Unboxes a System.Drawing.Color, so arg must carry that exact struct
                        // type.
                        var tempColor = (System.Drawing.Color)arg;
                        // Each byte channel (0–255) is divided by 255f to give a value from 0 to
                        // 1, in R, G, B, A order. For example Color.FromArgb(128, 255, 0, 64)
                        // gives {1, 0, 0.2509804, 0.5019608}.
                        var values = new float[]
                           {
                               tempColor.R / 255f,
                               tempColor.G / 255f,
                               tempColor.B / 255f,
                               tempColor.A / 255f
                           };

                        // The array always has four entries here, so textColorsChanged sends
                        // exactly one RGBA value.
                        textColorsChanged(dataTag.id, values);
                    }
                    break;
                case UIEditorEventCode.textFontSizeChanged:
                    textFontSizeChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.textContentChanged:
                    textContentChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.textShadowChanged:
                    textShadowChanged(dataTag.id, JsonParseUtil.TryGetBool(arg.ToString(), false));
                    break;
                case UIEditorEventCode.textShadowContentChanged:
                    // Shadow content is read as text and parsed with FloatTryParse with 0f as the
                    // second argument, so a string such as "1.5" is accepted where a (float) cast
                    // would throw.
                    textShadowContentChanged(dataTag.id, JsonParseUtil.FloatTryParse(arg.ToString(), 0f));
                    break;
                case UIEditorEventCode.textAlignChangeCallback:
                    textAlignChangeCallback(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.lineSpacingChanged:
                    lineSpacingChanged(dataTag.id, JsonParseUtil.FloatTryParse(arg.ToString(), 0f));
                    break;
                case UIEditorEventCode.imageSourcePathChanged:
                    imageSourcePathChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.imageDefaultSizeCallback:
                    // arg is not read in this case, so the message carries only the event id.
                    imageDefaultSizeCallback(dataTag.id);
                    break;
                case UIEditorEventCode.moneyTypeChange:
                    moneyTypeChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.AddItem:
                    // The item value goes through the text route and TryGetInt with 0 as the
                    // second argument, not an (int) cast, so a numeric string is accepted as well
                    // as a boxed int.
                    AddItem(dataTag.id, JsonParseUtil.TryGetInt(arg.ToString(), 0));
                    break;
                case UIEditorEventCode.TypeChange:
                    TypeChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.GridLayoutGroupTypeChange:
                    GridLayoutGroupTypeChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.ScrollRectTypeChange:
                    ScrollRectTypeChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.cellSizeXChange:
                    cellSizeXChange(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.cellSizeYChange:
                    cellSizeYChange(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.GridConstraintChange:
                    GridConstraintChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.GridconstraintCountChange:
                    GridconstraintCountChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.GridstartCornerChange:
                    GridstartCornerChange(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.GridSpacingX:
                    GridSpacingX(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.GridSpacingY:
                    GridSpacingY(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.imageTypeChanged:
                    imageTypeChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.FillMethodChanged:
                    FillMethodChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.fillOriginChanged:
                    fillOriginChanged(dataTag.id,(int) arg);
                    break;
                case UIEditorEventCode.imageAlphaChanged:
                    imageAlphaChanged(dataTag.id, JsonParseUtil.FloatTryParse(arg.ToString(), 0f));
                    break;
                case UIEditorEventCode.InputFieldContentChanged:
                    InputFieldContentChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.InputFieldlimitChanged:
                    InputFieldlimitChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.InputFieldcontentTypeChanged:
                    InputFieldcontentTypeChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.ElementY:
                    ElementY(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.ElementX:
                    ElementX(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.toggleIsOn:
                    toggleIsOn(dataTag.id, (bool)arg);
                    break;
                case UIEditorEventCode.rotateZChangeCallback:
                    rotateZChangeCallback(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.useGroupColor:
                    // The bool is turned into 1 or 0 because useGroupColor fills intValue. For
                    // example true is sent as 1.
                    useGroupColor(dataTag.id, (bool)arg ? 1 : 0);
                    break;
                case UIEditorEventCode.GroupNormalOrSelectColorChanged:
                    {
                        // Same 0-1 RGBA conversion as case textColorsChanged.
                        var tempColorG = (System.Drawing.Color)arg;
                        // Same conversion as the text color case, but this message also needs the
                        // int parsed from dataTag.cmd. That int is sent in intValue beside the
                        // four floats, so both the tag and arg must be filled in.
                        var values = new float[]
                           {
                               tempColorG.R / 255f,
                               tempColorG.G / 255f,
                               tempColorG.B / 255f,
                               tempColorG.A / 255f
                        };
                        GroupNormalOrSelectColorChanged(dataTag.id, JsonParseUtil.TryGetInt(dataTag.cmd, 0), values);
                    }
                    break;
                case UIEditorEventCode.ToggleNormalOrSelectColorChanged:
                    {
                        // Same 0-1 RGBA conversion as case textColorsChanged.
                        var tempColorG = (System.Drawing.Color)arg;
                        var values = new float[]
                           {
                               tempColorG.R / 255f,
                               tempColorG.G / 255f,
                               tempColorG.B / 255f,
                               tempColorG.A / 255f
                        };
                        // Like GroupNormalOrSelectColorChanged, the int parsed from dataTag.cmd
                        // goes in intValue, with 0 if it cannot be parsed.
                        ToggleNormalOrSelectColorChanged(dataTag.id, JsonParseUtil.TryGetInt(dataTag.cmd, 0), values);
                    }
                    break;
                case UIEditorEventCode.bagOpenType:
                    bagOpenType(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.FullScreen_CheckedChanged:
                    // Two inputs meet in one message: the int parsed from dataTag.cmd goes to
                    // intValue, and the bool unboxed from arg goes to boolValue.
                    FullScreen_CheckedChanged(dataTag.id, JsonParseUtil.TryGetInt(dataTag.cmd, 0), (bool)arg);
                    break;
                case UIEditorEventCode.useBagSetCheckedChanged:
                    useBagSetCheckedChanged(dataTag.id, (bool)arg);
                    break;
                case UIEditorEventCode.chatTypeColorChanged:
                    // Here dataTag.cmd is sent as raw text into stringValue, without parsing, and
                    // arg is unboxed as an int into intValue. This is the reverse of
                    // paddingChange, where arg is parsed and cmd stays text.
                    chatTypeColorChanged(dataTag.id, dataTag.cmd, (int)arg);
                    break;
                case UIEditorEventCode.chatTypeSelectedIndexChanged:
                    chatTypeSelectedIndexChanged(dataTag.id, (int)arg);
                    break;
                case UIEditorEventCode.chatReplaceColorChanged:
                    chatReplaceColorChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.chatTypeImagePathChanged:
                    chatTypeImagePathChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.paddingChange:
                    // arg is read as text and parsed with TryGetInt, while dataTag.cmd is passed
                    // on as an unparsed string.
                    paddingChange(dataTag.id, JsonParseUtil.TryGetInt(arg.ToString(), 0), dataTag.cmd);
                    break;
                case UIEditorEventCode.animaScaleChanged:
                    animaScaleChanged(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.verticalSpacing:
                    verticalSpacing(dataTag.id, (float)arg);
                    break;
                case UIEditorEventCode.childAlignmentChanged:
                    childAlignmentChanged(dataTag.id,(int) arg);
                    break;
                case UIEditorEventCode.buttonDataChanged:
                    buttonDataChanged(dataTag.id, arg.ToString());
                    break;
                case UIEditorEventCode.CommandDataChanged:
                    {
                        // The as cast gives null instead of throwing when arg is not a string[],
                        // so any other type, or a null arg, falls through to the else branch.
                        string[] temps = arg as string[];
                        if (temps != null && temps.Length > 0)
                        {
                            // Joins the elements with "|". For example ["a", "b", "c"] gives
                            // "a|b|c" and ["x"] gives "x". A null element adds nothing, because
                            // string concatenation treats null as empty, so ["a", null] gives
                            // "a|".
                            string ss = "";
                            for (int i = 0; i < temps.Length; i++)
                            {
                                // The separator is skipped before index 0, so the result never
                                // starts or ends with "|".
                                if (i != 0)
                                    ss += "|";
                                ss += temps[i];
                            }

                            // className goes first and the joined text second. CommandDataChanged
                            // keeps that order in its two-element array.
                            CommandDataChanged(dataTag.id, className, ss);
                        }
                        else
                        {
                            // An empty array and a missing one both send "", so the message still
                            // carries className and a second string.
                            CommandDataChanged(dataTag.id, className, "");
                        }

                    }
                    break;
                default:
                    // An id with no case here sends no message. It is only logged as "id=="
                    // followed by the id, so id 57 prints "id==57".
                    TInspector.ShowSthInUnityConsole("id==" + dataTag.id);
                    break;
            }
        }

        /// <summary>
        /// Not reached from Dispatch. The event code is fixed to
        /// UIEditorEventCode.selectTreeNodeChanged, and the caller supplies only the instance id,
        /// which travels in intValue.
        /// </summary>
        public static void selectTreeNodeChanged(int instanceId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.selectTreeNodeChanged;
            syncResp.intValue = instanceId;

            // write is called with currSeg before currSeg is handed to Send, so the segment that
            // is sent is the one the response has just written into. Every sender below repeats
            // this order.
            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        public static void deleteNodeDelegate(int instanceId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.deleteNodeDelegate;
            syncResp.intValue = instanceId;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Sends two ints in one message instead of using intValue.
        /// </summary>
        public static void moveTreeNodeDelegate(int instanceId, int v)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.moveTreeNodeDelegate;
            // The array order is the contract: index 0 is instanceId and index 1 is v.
            syncResp.intArrayValue = new int[]
            {
                instanceId,
                v
            };

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// No value field is set. The fixed event code is the whole message.
        /// </summary>
        public static void pasteNode()
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.pasteNode;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// copyNode, copyRelevanceId and copyName have the same shape and differ only in their
        /// fixed event code, so the receiver can tell them apart only by eventId.
        /// </summary>
        public static void copyNode(int instanceId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.copyNode;
            syncResp.intValue = instanceId;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Same payload as copyNode, an instance id in intValue, under its own event code.
        /// </summary>
        public static void copyRelevanceId(int instanceId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.copyRelevanceId;
            syncResp.intValue = instanceId;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same payload again. Only the event code changes.
        /// </summary>
        public static void copyName(int instanceId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.copyName;
            syncResp.intValue = instanceId;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Reached from Dispatch with a bool already parsed from text, and called with the tag id,
        /// so eventId is set by the caller rather than fixed.
        /// </summary>
        public static void isShowChangeCallback(int eventId, bool active)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.boolValue = active;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Dispatch supplies the float from FloatTryParse over arg's text, so a value that cannot
        /// be read arrives as whatever that parse returns for it.
        /// </summary>
        public static void lineSpacingChanged(int eventId, float floatValue)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = floatValue;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// 创建新元件
        /// </summary>
        /// <param name="selectComp"></param>
        public static void CreatNewComponent(ComponentDefine selectComp)
        {
            // Only selectComp.CompType is sent. No other member of ComponentDefine goes into the
            // message, and a null selectComp throws before the message is built.
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.CreatNewComponent;
            syncResp.intValue = selectComp.CompType;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Like pasteNode, this sends only a fixed event code with no value field.
        /// </summary>
        public static void commandZ()
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.commandZ;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same shape as commandZ under its own fixed code. Only eventId tells the two apart.
        /// </summary>
        public static void commandY()
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.commandY;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The x position travels as text in stringValue, unlike offsetXChanged and ElementX, which
        /// send floats. The string is exactly the ToString text that Dispatch produced.
        /// </summary>
        public static void xPosChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Mirrors xPosChanged for y. The text goes out unparsed.
        /// </summary>
        public static void yPosChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// From Dispatch the value is only ever 0f or 180f, because the case maps a bool to those
        /// two angles. A direct caller can pass any float.
        /// </summary>
        public static void rotateChangeCallback(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);

            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Width is carried as text in stringValue, like the x and y positions.
        /// </summary>
        public static void widthChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Same text payload as widthChanged.
        /// </summary>
        public static void heightChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;

            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);

            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Takes a float that Dispatch has already unboxed, and places it in floatValue.
        /// </summary>
        public static void offsetXChanged(int eventId, float f)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = f;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        public static void offsetYChanged(int eventId, float f)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = f;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// A single flag in boolValue. Dispatch unboxes it directly, so arg must be a boxed bool.
        /// </summary>
        public static void preserveAspectChanged(int eventId, bool b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.boolValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The anchor int is forwarded as given, and its meaning is left to the receiver.
        /// </summary>
        public static void TransformAnchorChanged(int eventId, int anchor)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = anchor;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The array is sent as given and is not copied here. Dispatch builds it as four 0–1 floats
        /// in R, G, B, A order.
        /// </summary>
        public static void textColorsChanged(int eventId, float[] s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatArrayValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The font size stays text, the ToString of arg, and is not parsed into a number here.
        /// </summary>
        public static void textFontSizeChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The text content is forwarded unchanged in stringValue.
        /// </summary>
        public static void textContentChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Dispatch produces this flag by parsing arg's text, not by casting.
        /// </summary>
        public static void textShadowChanged(int eventId, bool s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.boolValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The float comes from FloatTryParse in Dispatch.
        /// </summary>
        public static void textShadowContentChanged(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The alignment int comes from an unboxing cast in Dispatch.
        /// </summary>
        public static void textAlignChangeCallback(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The path string is forwarded as given, with no check that it exists.
        /// </summary>
        public static void imageSourcePathChanged(int eventId, string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Not reached from Dispatch. The event code is fixed, and the caller's string is sent
        /// whole in stringValue.
        /// </summary>
        public static void SaveJson(string s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.SaveJson;
            syncResp.stringValue = s;
            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// No value field is set. The event id passed in is the whole message.
        /// </summary>
        public static void imageDefaultSizeCallback(int eventId)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        //货币类型改变
        public static void moneyTypeChange(int eventId, int s)
        {
            // One int in intValue, taken from an unboxing cast in Dispatch.
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Dispatch supplies this int from TryGetInt over arg's text.
        /// </summary>
        public static void AddItem(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// One int in intValue, from a direct (int) cast of arg.
        /// </summary>
        public static void TypeChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same single-int shape as TypeChange under the grid layout code.
        /// </summary>
        public static void GridLayoutGroupTypeChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same single-int shape under the scroll rect code.
        /// </summary>
        public static void ScrollRectTypeChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The cell width is sent in floatValue. cellSizeYChange is sent as a separate message, so
        /// the two sizes never share one message.
        /// </summary>
        public static void cellSizeXChange(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The cell height goes in its own message with the same shape as the width.
        /// </summary>
        public static void cellSizeYChange(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The constraint int goes in intValue.
        /// </summary>
        public static void GridConstraintChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The constraint count is sent as given, and nothing here stops it from being zero or
        /// negative.
        /// </summary>
        public static void GridconstraintCountChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The corner int goes in intValue.
        /// </summary>
        public static void GridstartCornerChange(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The x spacing goes in floatValue. The y spacing has its own method and message.
        /// </summary>
        public static void GridSpacingX(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same float shape as GridSpacingX.
        /// </summary>
        public static void GridSpacingY(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The image type int goes in intValue.
        /// </summary>
        public static void imageTypeChanged(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The fill method int goes in intValue.
        /// </summary>
        public static void FillMethodChanged(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The fill origin int goes in intValue.
        /// </summary>
        public static void fillOriginChanged(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The alpha comes from FloatTryParse over arg's text. It is not clamped to 0–1 here.
        /// </summary>
        public static void imageAlphaChanged(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        //inputfield文本框改变
        public static void InputFieldContentChanged(int eventId, string s)
        {
            // The text is forwarded as given in stringValue.
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        //inputfield字数改变
        public static void InputFieldlimitChanged(int eventId, int s)
        {
            // The limit int comes from an unboxing cast in Dispatch and is not range-checked.
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        //inputfield类型改变
        public static void InputFieldcontentTypeChanged(int eventId, int s)
        {
            // The content type int goes in intValue.
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The y value arrives as a float, unlike yPosChanged, which sends text.
        /// </summary>
        public static void ElementY(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The x value arrives as a float, unlike xPosChanged, which sends text.
        /// </summary>
        public static void ElementX(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The flag is unboxed directly in Dispatch, so arg must be a boxed bool.
        /// </summary>
        public static void toggleIsOn(int eventId, bool s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.boolValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// This sends any float angle as given. Unlike case rotateChangeCallback, the value is not
        /// limited to 0 or 180.
        /// </summary>
        public static void rotateZChangeCallback(int eventId, float s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = s;

            syncResp.write(syncResp.currSeg);

            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Receives 1 or 0 from Dispatch, which converts the bool so that it fits intValue.
        /// </summary>
        public static void useGroupColor(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Sets two value fields in one message: the int parsed from cmd and the four-float color.
        /// </summary>
        public static void GroupNormalOrSelectColorChanged(int eventId, int s,float[] f)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;
            syncResp.floatArrayValue = f;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Same two-field shape as GroupNormalOrSelectColorChanged, told apart only by its event
        /// code.
        /// </summary>
        public static void ToggleNormalOrSelectColorChanged(int eventId, int s, float[] f)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;
            syncResp.floatArrayValue = f;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The int goes in intValue, from an unboxing cast in Dispatch.
        /// </summary>
        public static void bagOpenType(int eventId, int s)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The int in intValue comes from dataTag.cmd and the bool in boolValue comes from arg, so
        /// both travel together.
        /// </summary>
        public static void FullScreen_CheckedChanged(int eventId, int s, bool b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = s;
            syncResp.boolValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// A single flag in boolValue.
        /// </summary>
        public static void useBagSetCheckedChanged(int eventId, bool b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.boolValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        
        /// <summary>
        /// colorType is the raw dataTag.cmd text and color is the int unboxed from arg, sent in
        /// stringValue and intValue.
        /// </summary>
        public static void chatTypeColorChanged(int eventId, string colorType, int color)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = colorType;
            syncResp.intValue = color;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The selected index goes in intValue as given.
        /// </summary>
        public static void chatTypeSelectedIndexChanged(int eventId, int b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The color is sent as text in stringValue, not as the float array the other color senders
        /// use.
        /// </summary>
        public static void chatReplaceColorChanged(int eventId, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The path string is forwarded as given.
        /// </summary>
        public static void chatTypeImagePathChanged(int eventId, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// i is the parsed padding value and b is the unparsed cmd text, sent in intValue and
        /// stringValue.
        /// </summary>
        public static void paddingChange(int eventId, int i, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = i;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The scale float comes from an unboxing cast in Dispatch.
        /// </summary>
        public static void animaScaleChanged(int eventId, float b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// No Dispatch case calls this. The caller supplies both the event id and the string.
        /// </summary>
        public static void customUIDataChanged(int eventId, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The spacing float goes in floatValue.
        /// </summary>
        public static void verticalSpacing(int eventId, float b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.floatValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// The alignment int goes in intValue.
        /// </summary>
        public static void childAlignmentChanged(int eventId, int b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.intValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The button data is forwarded as the ToString text of arg.
        /// </summary>
        public static void buttonDataChanged(int eventId, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// Both strings travel together in stringArrayValue. From Dispatch, a is className and b is
        /// the "|"-joined command text.
        /// </summary>
        public static void CommandDataChanged(int eventId,string a, string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            // The order [a, b] is the contract the receiver reads by position.
            syncResp.stringArrayValue = new string[] { a, b };
            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
        /// <summary>
        /// Sends className in stringValue beside the flag in boolValue.
        /// </summary>
        public static void guiEnabledChanged(int eventId,string s, bool b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = eventId;
            syncResp.stringValue = s;
            syncResp.boolValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }

        /// <summary>
        /// The event code is fixed, and the text is sent as a message. The default branch of
        /// Dispatch, by contrast, writes to the console through TInspector.
        /// </summary>
        public static void DebugLog(string b)
        {
            SyncResp syncResp = new SyncResp();
            syncResp.eventId = UIEditorEventCode.DebugLog;
            syncResp.stringValue = b;

            syncResp.write(syncResp.currSeg);
            PacketHandler.Send(syncResp.currSeg);
        }
    }
}
