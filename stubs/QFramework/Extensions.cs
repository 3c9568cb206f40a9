// Stand-in for the QFramework library's helpers: log, JSON, folders, transform, delegate and collection extensions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

namespace QFramework
{
    public static class Log
    {
        public static void I(object msg, params object[] args)
        {
            Debug.Log(args.Length == 0 ? msg : string.Format(msg.ToString(), args));
        }
    }

    public static class SerializeHelper
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public static string ToJson<T>(this T obj)
        {
            return JsonSerializer.Serialize(obj, s_Options);
        }
    }

    public static class IOExtension
    {
        public static string CreateDirIfNotExists(this string dirFullPath)
        {
            Directory.CreateDirectory(dirFullPath);
            return dirFullPath;
        }
    }

    public static class TransformExtension
    {
        public static Transform LocalPositionIdentity(this Transform selfTrans)
        {
            selfTrans.localPosition = new Vector3(0, 0, 0);
            return selfTrans;
        }
    }

    public static class ActionExtension
    {
        public static bool InvokeGracefully(this Action selfAction)
        {
            if (selfAction == null) return false;
            selfAction();
            return true;
        }

        public static bool InvokeGracefully<T>(this Action<T> selfAction, T t)
        {
            if (selfAction == null) return false;
            selfAction(t);
            return true;
        }
    }

    public static class IEnumerableExtension
    {
        public static void ForEach<K, V>(this Dictionary<K, V> selfDict, Action<K, V> action)
        {
            foreach (var pair in selfDict) action(pair.Key, pair.Value);
        }

        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> selfArray, Action<T> action)
        {
            foreach (var item in selfArray) action(item);
            return selfArray;
        }
    }

    public static class StringExtension
    {
        public static string[] SplitAndTrim(this string selfStr, char separator)
        {
            return selfStr.Split(separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }
}
