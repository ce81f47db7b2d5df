/*
 * Static publish/subscribe hub keyed by UIEditorEventCode values. RegistListener appends a
 * Callback to a code's list, and UnRegistListener removes one and drops the list once it is empty.
 * SendEvent invokes the code's listeners with the caller's argument array, and does nothing when
 * no one listens. The table is process-wide static state shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorroTec
{

    public static class UIEditorEventManager
    {
        static Dictionary<int, List<Callback>> eventTable = new Dictionary<int, List<Callback>>();

        public static void RegistListener(int eventCode, Callback handler)
        {
            if (eventTable.ContainsKey(eventCode))
            {
                // A handler added twice is kept twice and runs twice per send.
                eventTable[eventCode].Add(handler);
            }
            else
            {
                List<Callback> actions = new List<Callback>();
                actions.Add(handler);
                eventTable.Add(eventCode, actions);
            }
        }

        public static void UnRegistListener(int eventCode, Callback handler)
        {
            List<Callback> actions;
            if (eventTable.TryGetValue(eventCode, out actions))
            {
                // Remove takes out only the first occurrence, so a handler registered twice needs
                // two calls.
                if (actions.Contains(handler))
                    actions.Remove(handler);

                if (actions.Count == 0)
                    eventTable.Remove(eventCode);
            }
        }

        /// <summary>
        /// 清除指定事件名的所有注册的事件
        /// </summary>
        /// <param name="eventCode"></param>
        public static void ClearEvent(int eventCode)
        {
            eventTable.Remove(eventCode);
        }
        public static void SendEvent(int eventCode, params object[] args)
        {
            List<Callback> actions = null;
            eventTable.TryGetValue(eventCode, out actions);

            if (actions != null)
            {
                // With a single listener, its exception reaches the caller. With several, they run
                // over a copy of the list, so handlers may register or unregister during dispatch.
                // An exception from one of them is discarded so the rest still run.
                if (actions.Count == 1)
                {
                    actions[0].Invoke(args);
                }
                else
                {
                    var tempActions = new List<Callback>();
                    tempActions.AddRange(actions);

                    foreach (var action in tempActions)
                    {
                        try
                        {
                            action.Invoke(args);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        public static void SendEvent(int eventCode)
        {
            // The null binds to the params array itself, so listeners get args == null, not an
            // array holding null.
            SendEvent(eventCode, null);
        }
        /// <summary>
        /// 获取调试打印KeyValue信息
        /// </summary>
        /// <returns></returns>
        private static string GetEventTableToString()
        {
            // Writes "code=MethodName__" once per registered listener, in table order.
            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<int, List<Callback>> entry in eventTable)
            {
                for (int i = 0; i < entry.Value.Count; i++)
                {
                    builder.AppendFormat("{0}={1}__", entry.Key, entry.Value[i].Method.Name);
                }
            }
            return builder.ToString();
        }
    }
}
