/*
 * Formats log messages, tags them with a severity prefix and the local time, and notifies any
 * MessageSent subscribers with the plain text. It then writes the tagged text to the Unity console
 * at the matching severity. The four public entry points differ only in the MessageType they pass
 * to Send, which calls the two stamp helpers and does all formatting and dispatch.
 */
using System;
using System.Globalization;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Discord.Logging
{
    public enum MessageType
    {
        Error,
        Warning,
        Info,
        Debug
    }

    public class MessageArgs : EventArgs
    {
        public readonly MessageType Type;
        public readonly string Message;

        public MessageArgs(MessageType type, string message)
        {
            Type = type;
            Message = message;
        }
    }

    public static class Log
    {
        /// <summary>
        /// Raised with a null sender and the formatted message without its prefix or time stamp,
        /// before the Unity console write.
        /// </summary>
        public static event EventHandler<MessageArgs> MessageSent;

        public static void Error(string format, params object[] args)
        {
            Send(MessageType.Error, format, args);
        }

        public static void Warning(string format, params object[] args)
        {
            Send(MessageType.Warning, format, args);
        }

        public static void Message(string format, params object[] args)
        {
            Send(MessageType.Info, format, args);
        }

        public static void Debug(string format, params object[] args)
        {
            Send(MessageType.Debug, format, args);
        }

        static void Send(MessageType type, string format, params object[] args)
        {
            string timeStamp = GenerateTimeStamp();
            string typeStamp = GenerateTypeStamp(type);
            // Composite formatting: a placeholder with no matching argument throws FormatException
            // before anything is logged or raised.
            string message = String.Format(format, args);
            // For example, Error("x={0}", 5) yields ###ERROR::, then the local time, then ::x=5.
            string actualMessage = String.Format("{0}{1}::{2}", typeStamp, timeStamp, message);

            // A subscriber that throws stops the Unity console write below.
            if (MessageSent != null)
                MessageSent(null, new MessageArgs(type, message));

            switch (type)
            {
                case MessageType.Error:
                    UnityEngine.Debug.LogError(actualMessage);
                    break;

                case MessageType.Warning:
                    UnityEngine.Debug.LogWarning(actualMessage);
                    break;

                case MessageType.Info:
                    UnityEngine.Debug.Log(actualMessage);
                    break;

                // Debug messages reach the same console level as Info, so only the prefix tells
                // them apart.
                case MessageType.Debug:
                    UnityEngine.Debug.Log(actualMessage);
                    break;

                default:
                    throw new NotImplementedException("unknown logging message type requested");
            }
        }

        static string GenerateTimeStamp()
        {
            // Invariant culture keeps the time format the same whatever the machine's locale
            // settings.
            return DateTime.Now.ToString(CultureInfo.InvariantCulture);
        }

        static string GenerateTypeStamp(MessageType type)
        {
            switch (type)
            {
                case MessageType.Error:
                    return "###ERROR::";

                case MessageType.Warning:
                    return "!!!Warning";

                case MessageType.Info:
                    return "";
                    
                case MessageType.Debug:
                    return "[DEBUG]::";

                default:
                    throw new NotImplementedException("unknown message type requested for type stamps");
            }
        }
    }
}
