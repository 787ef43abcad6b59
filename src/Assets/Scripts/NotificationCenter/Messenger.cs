/*
 * Keeps one multicast delegate per event name; Broadcast runs that name's handlers in the order
 * they were added.
 */
using System;
using System.Collections.Generic;

namespace NotificationCenter
{
    /// <summary>
    /// 事件广播:AddListener注册, Broadcast通知
    /// </summary>
    public static class Messenger
    {
        static Dictionary<string, Action> eventTable = new Dictionary<string, Action>();

        public static void AddListener(string eventType, Action handler)
        {
            // When the key is missing, handlers is null, and null + handler gives just handler; a
            // handler added twice runs twice.
            eventTable.TryGetValue(eventType, out Action handlers);
            eventTable[eventType] = handlers + handler;
        }

        public static void Broadcast(string eventType)
        {
            // A name that was never registered does nothing.
            if (eventTable.TryGetValue(eventType, out Action handlers))
            {
                handlers();
            }
        }
    }
}
