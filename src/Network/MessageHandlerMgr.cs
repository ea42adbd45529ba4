/*
 * Routes decoded network messages by integer id. RegisterDelegate records the message type for an
 * id and chains the handler onto any handlers already there. GetMessageType tells the caller which
 * type to deserialize, returning null for unknown ids. HandleMsg then invokes the whole chain with
 * the decoded object. Registration must therefore happen before the message arrives.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Network
{
    /// <summary>
    /// 消息处理器管理: 按消息id记录消息类型和处理函数, 收到消息时由id找到类型反序列化, 再交给处理函数
    /// </summary>
    public class MessageHandlerMgr
    {
        private readonly Dictionary<int, Type> m_MsgTypes = new Dictionary<int, Type>();
        private readonly Dictionary<int, Delegate> m_Handlers = new Dictionary<int, Delegate>();

        public void RegisterDelegate<T>(int nMsgId, HandleMsgDelegate<T> handler)
        {
            Delegate old;
            m_Handlers.TryGetValue(nMsgId, out old);
            // Delegate.Combine with a null old returns the handler itself; otherwise handlers run
            // in registration order.
            m_Handlers[nMsgId] = Delegate.Combine(old, handler);
            // The type is overwritten on every registration, so all handlers on one id are
            // expected to take the same T.
            m_MsgTypes[nMsgId] = typeof(T);
        }

        public void RegisterDelegate<T>(Enum msgId, HandleMsgDelegate<T> handler)
        {
            // Convert.ToInt32 turns the enum into its underlying numeric value, which is used as
            // the id.
            RegisterDelegate<T>(Convert.ToInt32(msgId), handler);
        }

        /// <summary>
        /// 最后一个处理函数移除后, 该id的消息类型也一并移除, 之后收到的该id消息被跳过
        /// </summary>
        public void RemoveDelegate<T>(int nMsgId, HandleMsgDelegate<T> handler)
        {
            Delegate old;
            if (!m_Handlers.TryGetValue(nMsgId, out old))
            {
                return;
            }
            // Delegate.Remove takes out the last occurrence of handler in the chain and returns
            // null when nothing remains.
            Delegate rest = Delegate.Remove(old, handler);
            if (rest == null)
            {
                m_Handlers.Remove(nMsgId);
                m_MsgTypes.Remove(nMsgId);
            }
            else
            {
                m_Handlers[nMsgId] = rest;
            }
        }

        public void RemoveDelegate<T>(Enum msgId, HandleMsgDelegate<T> handler)
        {
            RemoveDelegate<T>(Convert.ToInt32(msgId), handler);
        }

        public Type GetMessageType(int nMsgId)
        {
            Type msgType;
            m_MsgTypes.TryGetValue(nMsgId, out msgType);
            return msgType;
        }

        public void HandleMsg(int nMsgId, object msg)
        {
            Delegate handler;
            if (m_Handlers.TryGetValue(nMsgId, out handler))
            {
                try
                {
                    // DynamicInvoke calls every delegate in the chain with msg, which must be
                    // assignable to T. Ids with no handler are ignored.
                    handler.DynamicInvoke(msg);
                }
                catch (TargetInvocationException e)
                {
                    // 处理函数抛出的异常原样抛给调用者
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }
}
